/*
 * Builds a window with a Battery control docked at the top and a PropertyGrid filling the rest,
 * bound to that battery so its settings can be edited live. Cradle, monitor, LED and device
 * components share one container, which Dispose releases. On load the form blinks the LED, enables
 * the touch screen and stores a battery threshold.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using velrara.device;

namespace velrara.device.example
{
	// ------------------------------------------------------------

	public class MainForm : Form
	{
		private IContainer components;
		private Battery battery;
		private PropertyGrid propertyGrid;
		private Cradle cradle;
		private BatteryMonitor batteryMonitor;
		private Led led;
		private Device device;

		public MainForm()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			// The battery and grid are not in the container; they are disposed as child controls
			// of the form.
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		// designer generated code
		#region designer generated code

		private void InitializeComponent()
		{
			this.components = new Container();
			this.battery = new Battery();
			this.propertyGrid = new PropertyGrid();
			this.cradle = new Cradle();
			this.batteryMonitor = new BatteryMonitor();
			this.led = new Led();
			this.device = new Device();
			this.components.Add(this.cradle);
			this.components.Add(this.batteryMonitor);
			this.components.Add(this.led);
			this.components.Add(this.device);
			this.SuspendLayout();
			// 
			// battery
			// 
			this.battery.BackColor = Color.White;
			this.battery.Dock = DockStyle.Top;
			this.battery.Size = new Size(400, 24);
			this.battery.Threshold = 20;
			this.battery.DrawDir = EDrawDir.Horizontal;
			this.battery.FillColor = Color.Green;
			this.battery.LowBatteryColor = Color.Red;
			// 
			// propertyGrid
			// 
			this.propertyGrid.Dock = DockStyle.Fill;
			this.propertyGrid.SelectedObject = this.battery;
			// 
			// cradle
			// 
			this.cradle.Enabled = true;
			this.cradle.OnCradleEnter += new EventHandler(this.cradle_OnCradleEnter);
			this.cradle.OnCradleExit += new EventHandler(this.cradle_OnCradleExit);
			// 
			// batteryMonitor
			// 
			this.batteryMonitor.Enabled = true;
			this.batteryMonitor.Interval = 5000;
			this.batteryMonitor.Threshold = 20;
			this.batteryMonitor.OnLowBattery += new EventHandler(this.batteryMonitor_OnLowBattery);
			this.batteryMonitor.OnChargeBegin += new EventHandler(this.batteryMonitor_OnChargeBegin);
			this.batteryMonitor.OnChargeEnd += new EventHandler(this.batteryMonitor_OnChargeEnd);
			// 
			// led
			// 
			this.led.DefaultLedColor = FLedColor.Green;
			this.led.NofPulses = 3;
			this.led.PulseDuration = 100;
			// 
			// MainForm
			// 
			this.ClientSize = new Size(400, 480);
			this.Controls.Add(this.propertyGrid);
			this.Controls.Add(this.battery);
			this.Text = "Velrara Terminals";
			this.Load += new EventHandler(this.MainForm_Load);
			this.ResumeLayout(false);
		}
		#endregion

		// handlers
		#region handlers

		private void MainForm_Load(object sender, EventArgs e)
		{
			led.BlinkLed(FLedColor.Green, 3, 100);
			device.SetTouchScreenEnable(true);
			// Writes the same threshold of 20 that the battery control and the monitor use.
			Registry.SetValue(new IntPtr((int)Microsoft.Win32.RegistryHive.CurrentUser), "BatteryThreshold", 20);
		}

		private void cradle_OnCradleEnter(object sender, EventArgs e) {}
		private void cradle_OnCradleExit(object sender, EventArgs e) {}
		private void batteryMonitor_OnLowBattery(object sender, EventArgs e) {}
		private void batteryMonitor_OnChargeBegin(object sender, EventArgs e) {}
		private void batteryMonitor_OnChargeEnd(object sender, EventArgs e) {}
		#endregion

		[STAThread]
		static void Main()
		{
			Application.Run(new MainForm());
		}
	}
}
