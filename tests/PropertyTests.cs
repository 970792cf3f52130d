/*
 * Finds settings by reflection, pairing each public property declared on the control with an event
 * named after it plus "Changed", skipping colour properties. Each setting is changed while the
 * control is shown on a form, and repaints are counted through Invalidated.
 */
using System;
using System.Windows.Forms;
using Barcodes.PDF417;
using Xunit;

namespace Barcodes.PDF417.Tests
{
	public class PropertyTests
	{
		/// <summary>
		/// Every setting raises its XxxChanged event after the value is stored, only on a change;
		/// JPEGQuality does not repaint and FreezeEncode repaints only when turned off.
		/// </summary>
		[Fact]
		public void SettingRaisesItsEventAfterStoringAndOnlyOnChange()
		{
			using (var form = new Form())
			{
				var control = new PDF417CFControl { Dock = DockStyle.Fill };
				form.Controls.Add(control);
				form.Show();
				int repaints = 0;
				control.Invalidated += (s, e) => repaints++;
				int checkedCount = 0;
				foreach (var property in typeof(PDF417CFControl).GetProperties())
				{
					var changed = typeof(PDF417CFControl).GetEvent(property.Name + "Changed");
					if (changed == null || property.DeclaringType != typeof(PDF417CFControl) || property.Name.EndsWith("Color"))
						continue;
					// Other gives a value of the same type that differs from the current one, so
					// each set is a real change.
					object seen = null, fresh = Other(property.GetValue(control));
					int raised = 0;
					EventHandler handler = (s, e) => { raised++; seen = property.GetValue(control); };
					changed.AddEventHandler(control, handler);
					repaints = 0;
					property.SetValue(control, fresh);
					Assert.True(raised == 1, property.Name);
					Assert.Equal(fresh, seen);
					Assert.Equal(fresh, property.GetValue(control));
					Assert.Equal(property.Name == "JPEGQuality" || property.Name == "FreezeEncode" ? 0 : 1, repaints);
					// Setting the same value again must not raise the event a second time.
					property.SetValue(control, fresh);
					Assert.True(raised == 1, property.Name);
					changed.RemoveEventHandler(control, handler);
					checkedCount++;
				}
				// Pins the number of checked settings, so adding or removing an evented setting
				// fails here until the count is updated.
				Assert.Equal(24, checkedCount);
				repaints = 0;
				// The loop left FreezeEncode on; turning it off must repaint exactly once.
				control.FreezeEncode = false;
				Assert.Equal(1, repaints);
			}
		}

		/// <summary>
		/// Enums step to (n + 2) % 3, so 0 becomes 2, 1 becomes 0 and 2 becomes 1.
		/// </summary>
		private static object Other(object value)
		{
			switch (value)
			{
				case string s: return s + "1";
				case int i: return i + 1;
				case double d: return d + 1;
				case bool b: return !b;
				default: return Enum.ToObject(value.GetType(), ((int)value + 2) % 3);
			}
		}
	}
}
