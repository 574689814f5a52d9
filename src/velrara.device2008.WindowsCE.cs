/*
 * Declares component and control types for terminal features (cradle detection, device settings,
 * battery monitoring and drawing, LED control and registry access) plus the enums they use, and
 * marks the types and most properties and events with attributes that a forms designer reads. No
 * member here has any behaviour. Each getter returns null, each setter discards its value, each
 * event accessor ignores the handler, and each method returns without acting. The types share no
 * state and need no order of calls.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using System.Runtime.CompilerServices;
using Microsoft.CompactFramework.Design;

[assembly: AssemblyVersion("3.0.2.0")]

namespace velrara.device
{
	// ------------------------------------------------------------

	[DesktopCompatible(true)]
	public class Cradle : Component
	{
		// properties
		#region properties

		[DescriptionAttribute("Version info"),CategoryAttribute("Velrara Terminals")] public string About
		{
			// Reading About gives null, not an empty string, so callers that format it must handle
			// null.
			get { return null; }
		}

		/// <summary>
		/// Enabled has only a setter, so a value once assigned cannot be read back, and the
		/// assignment changes nothing.
		/// </summary>
		[DescriptionAttribute("Cradle enabling"),CategoryAttribute("Velrara Terminals")] public bool Enabled
		{
			set {}
		}
		#endregion

		// events
		#region events

		[Description("Occurs when the terminal is inserted in the cradle"),Category("Velrara Terminals")] public event EventHandler OnCradleEnter
		{
			// The add accessor keeps no reference to the handler, so subscribing has no effect and
			// OnCradleEnter is never raised.
			add { }
			remove { }
		}

		/// <summary>
		/// As with OnCradleEnter, handlers attached here are dropped and never called.
		/// </summary>
		[Description("Occurs when the terminal is extracted from the cradle"),Category("Velrara Terminals")] public event EventHandler OnCradleExit
		{
			add { }
			remove { }
		}
		#endregion
	}

	// ------------------------------------------------------------

	[DesktopCompatible(true)]
	public class Device : Component
	{
		// properties
		#region properties

		[Description("Version info"),Category("Velrara Terminals")] public string About
		{
			get { return null; }
		}
		#endregion

		// methods
		#region methods

		public void SetTouchScreenEnable(bool enable) {}
		/// <summary>
		/// Both timeout setters accept any int, including zero or negative values, without a check,
		/// and store nothing.
		/// </summary>
		public void SetBatterySuspendTimeout(int timeout) {}
		public void SetACSuspendTimeout(int timeout) {}
		/// <summary>
		/// The slot number is not validated or used, so any uint is accepted.
		/// </summary>
		public void PcCardEmulateInsertion(uint slot) {}
		public void PcCardEmulateExtraction(uint slot) {}
		#endregion
	}

	// ------------------------------------------------------------

	[DesktopCompatible(true)]
	public class BatteryMonitor : Component
	{
		// properties
		#region properties

		[DescriptionAttribute("Version info"),CategoryAttribute("Velrara Terminals")] public string About
		{
			get { return null; }
		}

		[DescriptionAttribute("Battery notification enabling"),CategoryAttribute("Velrara Terminals")] public bool Enabled
		{
			set {}
		}

		/// <summary>
		/// Interval and Threshold keep no value, so setting them in any order alters nothing.
		/// </summary>
		[DescriptionAttribute("Interval to check battery"),CategoryAttribute("Velrara Terminals")] public int Interval
		{
			set {}
		}

		[DescriptionAttribute("Battery notification (if enabled) when battery charge reaches this level"),CategoryAttribute("Velrara Terminals")] public int Threshold
		{
			set {}
		}
		#endregion
		// events
		#region events

		[Description("Occurs when the battery charge goes under the threshold value"),Category("Velrara Terminals")] public event EventHandler OnLowBattery
		{
			// None of the three battery events keeps a subscriber, so OnLowBattery, OnChargeBegin
			// and OnChargeEnd never fire.
			add { }
			remove { }
		}

		[Description("Occurs when the terminal is powered with an external power supply"),Category("Velrara Terminals")] public event EventHandler OnChargeBegin
		{
			add { }
			remove { }
		}

		[Description("Occurs when the external power supply is detached from the terminal"),Category("Velrara Terminals")] public event EventHandler OnChargeEnd
		{
			add { }
			remove { }
		}
		#endregion
	}

	// ------------------------------------------------------------

	[DesktopCompatible(true)]
	public class Battery : Control
	{
		// properties
		#region properties

		[DescriptionAttribute("Version info"),CategoryAttribute("Velrara Terminals")] public string About
		{
			get { return null; }
		}

		/// <summary>
		/// This Threshold belongs to the Battery control and is separate from the one on
		/// BatteryMonitor. Both discard what they are given.
		/// </summary>
		[DescriptionAttribute("Warning level threshold"),Category("Velrara Terminals")] public int Threshold
		{
			set {}
		}

		/// <summary>
		/// The drawing direction and both colours are write-only and unused, and the empty OnPaint
		/// override below draws nothing.
		/// </summary>
		[DescriptionAttribute("Battery drawing orientation"),Category("Velrara Terminals")] public EDrawDir DrawDir
		{
			set {}
		}

		[DescriptionAttribute("Color to be used to fill rectangle"),Category("Velrara Terminals")] public Color FillColor
		{
			set {}
		}

		[DescriptionAttribute("Color to be used to fill rectangle when low battery"),Category("Velrara Terminals")] public Color LowBatteryColor
		{
			set {}
		}
		#endregion

		// overriden
		#region overriden

		protected override void OnPaint(PaintEventArgs e) {}
		#endregion
	}
}

namespace velrara.device
{
	/// <summary>
	/// Every member is static and returns without touching the key handle, so passing IntPtr.Zero
	/// or a closed handle behaves the same as a valid one.
	/// </summary>
	public sealed class Registry
	{
		public static void DeleteKey(IntPtr hKey,string subKey) {}
		public static void CloseKey(IntPtr hKey) {}
		public static void SetValue(IntPtr hKey,string name,string value) {}
		public static void SetValue(IntPtr hKey,string name,int value) {}
		public static void SetValue(IntPtr hKey,string name,byte[] value) {}
		public static void SetValue(IntPtr hKey,string name,RegValueType type,byte[] data) {}
		/// <summary>
		/// The body assigns neither ref parameter, so type and size come back exactly as the caller
		/// passed them in.
		/// </summary>
		public static void GetValueType(IntPtr hKey,string subKey,string name,ref Type type,ref int size) {}
		public static void GetValueType(IntPtr hKey,string name,ref Type type,ref int size) {}
	}
}

// ------------------------------------------------------------
namespace velrara.device
{
	/// <summary>
	/// The ToolboxBitmap attribute receives a string that names the Led type, not a Type object.
	/// </summary>
	[DesktopCompatible(true), Microsoft.CompactFramework.Design.ToolboxBitmap("typeof(velrara.device.Led)")]
	public class Led : Component
	{
		// properties
		#region properties

		[Description("Version info"),Category("Velrara Terminals")] public string About
		{
			get { return null; }
		}

		public FLedColor DefaultLedColor
		{
			set {}
		}

		/// <summary>
		/// Unlike PulseDuration, NofPulses and DefaultLedColor carry no Description or Category
		/// attributes.
		/// </summary>
		public int NofPulses
		{
			set {}
		}

		[Description("Duration of a single pulse (in ms)"),Category("Velrara Terminals")] public int PulseDuration
		{
			set {}
		}
		#endregion

		// methods
		#region methods

		public void SetLed(bool on) {}
		public void SetLed(FLedColor color,bool on) {}
		public void ToggleLed(FLedColor color) {}
		public void ToggleLed() {}
		public void BlinkLed() {}
		public void BlinkLed(FLedColor color) {}
		public void BlinkLed(bool enable) {}
		/// <summary>
		/// The pulse count and duration are ignored, so BlinkLed(0, 0) does the same as BlinkLed(5,
		/// 100).
		/// </summary>
		public void BlinkLed(int nofPulses,int pulseDuration) {}
		public void BlinkLed(FLedColor color,int nofPulses,int pulseDuration) {}
		#endregion
	}
}

// ------------------------------------------------------------
namespace velrara.device
{
	public enum EDrawDir { Horizontal, Vertical }

	/// <summary>
	/// Because of Flags, Red | Green gives 3, and a single FLedColor value can name both colours.
	/// </summary>
	[Flags] public enum FLedColor { Red = 1, Green = 2 }

	public enum RegValueType { String = 1, ExpandString = 2, Binary = 3, DWord = 4, MultiString = 7 }
}
