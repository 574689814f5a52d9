/*
 * Checks the velrara.device components from the outside, in four independent tests. The first
 * reads designer metadata through TypeDescriptor and reflection. The second wires the components
 * into a Container and drives every setter, event and method with edge values, asserting that no
 * handler ever runs. The third and fourth check that Battery paints only its background and that
 * the Registry calls return while leaving their ref arguments as they were.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.CompactFramework.Design;
using velrara.device;
using Xunit;

namespace velrara.device.tests
{
	// ------------------------------------------------------------

	public class DeviceTests
	{
		[Fact]
		public void DesignerReadsTheMetadata()
		{
			// Keys are "TypeName.MemberName". Every member with a DescriptionAttribute that has no
			// entry here must read "Version info" instead.
			Dictionary<string,string> descriptions = new Dictionary<string,string>
			{
				{ "Cradle.Enabled", "Cradle enabling" },
				{ "Cradle.OnCradleEnter", "Occurs when the terminal is inserted in the cradle" },
				{ "Cradle.OnCradleExit", "Occurs when the terminal is extracted from the cradle" },
				{ "BatteryMonitor.Enabled", "Battery notification enabling" },
				{ "BatteryMonitor.Interval", "Interval to check battery" },
				{ "BatteryMonitor.Threshold", "Battery notification (if enabled) when battery charge reaches this level" },
				{ "BatteryMonitor.OnLowBattery", "Occurs when the battery charge goes under the threshold value" },
				{ "BatteryMonitor.OnChargeBegin", "Occurs when the terminal is powered with an external power supply" },
				{ "BatteryMonitor.OnChargeEnd", "Occurs when the external power supply is detached from the terminal" },
				{ "Battery.Threshold", "Warning level threshold" },
				{ "Battery.DrawDir", "Battery drawing orientation" },
				{ "Battery.FillColor", "Color to be used to fill rectangle" },
				{ "Battery.LowBatteryColor", "Color to be used to fill rectangle when low battery" },
				{ "Led.PulseDuration", "Duration of a single pulse (in ms)" },
			};
			int checkedMembers = 0;
			// Each of these five types must carry a DesktopCompatibleAttribute set to true. If the
			// attribute is missing, the cast yields null and reading it throws, which fails the
			// test.
			foreach (Type type in new Type[] { typeof(Cradle), typeof(Device), typeof(BatteryMonitor), typeof(Battery), typeof(Led) })
			{
				Assert.True(((DesktopCompatibleAttribute)TypeDescriptor.GetAttributes(type)[typeof(DesktopCompatibleAttribute)]).DesktopCompatible);
				// DeclaredOnly keeps inherited Control and Component members out, so only members
				// the type itself declares are counted.
				foreach (MemberInfo member in type.GetMembers(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
				{
					if (!member.IsDefined(typeof(DescriptionAttribute), false))
						continue;
					// Events are looked up as event descriptors, and everything else as
					// properties. A member with neither, such as a method, gets a null descriptor,
					// and its description and category are then read straight from its attributes.
					MemberDescriptor descriptor = member is EventInfo ? (MemberDescriptor)TypeDescriptor.GetEvents(type)[member.Name] : TypeDescriptor.GetProperties(type)[member.Name];
					string description = descriptor != null ? descriptor.Description : ((DescriptionAttribute)Attribute.GetCustomAttribute(member, typeof(DescriptionAttribute))).Description;
					string category = descriptor != null ? descriptor.Category : ((CategoryAttribute)Attribute.GetCustomAttribute(member, typeof(CategoryAttribute))).Category;
					string expected;
					if (!descriptions.TryGetValue(type.Name + "." + member.Name, out expected))
						expected = "Version info";
					Assert.Equal(expected, description);
					Assert.Equal("Velrara Terminals", category);
					checkedMembers++;
				}
			}
			// The dictionary has 14 entries, so 19 members must be checked. The 5 extra are the
			// members that fall back to "Version info"; a missing or extra described member
			// changes the count.
			Assert.Equal(descriptions.Count + 5, checkedMembers);
			Assert.Equal("typeof(velrara.device.Led)", ((Microsoft.CompactFramework.Design.ToolboxBitmapAttribute)TypeDescriptor.GetAttributes(typeof(Led))[typeof(Microsoft.CompactFramework.Design.ToolboxBitmapAttribute)]).ImageFile);
			Assert.Equal(new Version(3, 0, 2, 0), typeof(Led).Assembly.GetName().Version);
		}

		[Fact]
		public void ComponentsTakeTheDesignerCodeAndRaiseNothing()
		{
			bool raised = false;
			// Shared by all five events, so a single flag catches a raise from any of them.
			EventHandler handler = delegate { raised = true; };
			using (Container components = new Container())
			{
				Cradle cradle = new Cradle();
				Device device = new Device();
				BatteryMonitor batteryMonitor = new BatteryMonitor();
				Led led = new Led();
				components.Add(cradle);
				components.Add(device);
				components.Add(batteryMonitor);
				components.Add(led);
				Assert.Equal(4, components.Components.Count);

				// Setters get out-of-range values (zero and negative intervals, thresholds and
				// durations) together with a combined Red | Green colour flag, to show they are
				// accepted without throwing.
				cradle.Enabled = true;
				batteryMonitor.Enabled = true;
				batteryMonitor.Interval = 0;
				batteryMonitor.Threshold = -1;
				led.DefaultLedColor = FLedColor.Red | FLedColor.Green;
				led.NofPulses = 0;
				led.PulseDuration = -1;

				cradle.OnCradleEnter += handler;
				cradle.OnCradleExit += handler;
				batteryMonitor.OnLowBattery += handler;
				batteryMonitor.OnChargeBegin += handler;
				batteryMonitor.OnChargeEnd += handler;

				// Each overload runs once with edge arguments, including 0, -1 and uint.MaxValue.
				device.SetTouchScreenEnable(true);
				device.SetBatterySuspendTimeout(0);
				device.SetACSuspendTimeout(-1);
				device.PcCardEmulateInsertion(uint.MaxValue);
				device.PcCardEmulateExtraction(0);
				led.SetLed(true);
				led.SetLed(FLedColor.Green, false);
				led.ToggleLed(FLedColor.Red);
				led.ToggleLed();
				led.BlinkLed();
				led.BlinkLed(FLedColor.Green);
				led.BlinkLed(false);
				led.BlinkLed(0, -1);
				led.BlinkLed(FLedColor.Red, -1, 0);

				// Handlers are removed before the using block disposes the container. Anything
				// raised during disposal therefore cannot set the flag; only the calls above can.
				cradle.OnCradleEnter -= handler;
				cradle.OnCradleExit -= handler;
				batteryMonitor.OnLowBattery -= handler;
				batteryMonitor.OnChargeBegin -= handler;
				batteryMonitor.OnChargeEnd -= handler;
			}
			Assert.False(raised);
		}

		[Fact]
		public void BatteryPaintsNoContent()
		{
			using (Form form = new Form())
			{
				Battery battery = new Battery();
				battery.BackColor = Color.White;
				battery.Size = new Size(40, 20);
				battery.Threshold = 20;
				battery.DrawDir = EDrawDir.Vertical;
				battery.FillColor = Color.Green;
				battery.LowBatteryColor = Color.Red;
				form.Controls.Add(battery);
				form.Show();
				using (Bitmap bitmap = new Bitmap(battery.Width, battery.Height))
				{
					// Each of the 40 × 20 = 800 pixels must equal the white BackColor. Any fill
					// drawn for the threshold, direction or colours would break this.
					battery.DrawToBitmap(bitmap, new Rectangle(Point.Empty, bitmap.Size));
					for (int x = 0; x < bitmap.Width; x++)
						for (int y = 0; y < bitmap.Height; y++)
							Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(x, y).ToArgb());
				}
			}
		}

		[Fact]
		public void RegistryCallsReturnAndLeaveTheRefValues()
		{
			// A handle value of 1 is passed through without being opened. The calls only have to
			// return without throwing.
			IntPtr hKey = new IntPtr(1);
			Registry.SetValue(hKey, "Name", "value");
			Registry.SetValue(hKey, "Name", -1);
			Registry.SetValue(hKey, "Name", new byte[] { 1 });
			Registry.SetValue(hKey, "Name", RegValueType.MultiString, new byte[0]);
			Registry.DeleteKey(hKey, "SubKey");
			Registry.CloseKey(hKey);

			Type type = typeof(string);
			// Seeded with values the calls must not overwrite: afterwards type is still string and
			// size is still 7.
			int size = 7;
			Registry.GetValueType(hKey, "SubKey", "Name", ref type, ref size);
			Registry.GetValueType(hKey, "Name", ref type, ref size);
			Assert.Equal(typeof(string), type);
			Assert.Equal(7, size);
		}
	}
}
