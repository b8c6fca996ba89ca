/*
 * Checks connecting, password login and the device-info app list against a PhoneStandIn, reading
 * the form's private state through FormHelpers. Login state comes from the public isdeviceloggedin
 * field of the object the form keeps in its field p.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static ValdaTra.Tests.FormHelpers;

namespace ValdaTra.Tests {
	public class PhoneTests {
		static object Phone(BBTool form) {
			return Get<object>(form, "p");
		}

		static bool LoggedIn(BBTool form) {
			return (bool)Phone(form).GetType().GetField("isdeviceloggedin").GetValue(Phone(form));
		}

		[Fact]
		public void LogsInWithoutPasswordThenDisconnectsAndConnectsAgain() => OnUiThread(() => {
			using (var phone = new PhoneStandIn())
			using (BBTool form = Open(phone.Address)) {
				Assert.True(Pump(() => Status(form).StartsWith("Logged in")), Status(form));
				Button disconnect = Get<Button>(form, "btnDisconnect");
				Assert.Equal("Disconnect", disconnect.Text);

				// btnDisconnect toggles: pressed while logged in it disconnects and then reads
				// Connect, and pressed again it logs in once more.
				Click(form, "btnDisconnect");
				Assert.True(Pump(() => disconnect.Text == "Connect"));
				Assert.False(LoggedIn(form));

				Click(form, "btnDisconnect");
				Assert.True(Pump(() => LoggedIn(form) && disconnect.Text == "Disconnect"), Status(form));
			}
		});

		[Fact]
		public void PasswordTypedWithEnterLogsInAndAWrongOneShowsAttemptsLeft() => OnUiThread(() => {
			// The script starts with a password and five retries, so the status first shows 5
			// attempts, and each wrong try lowers the count by one.
			using (var phone = new PhoneStandIn("--password", "secret", "--retries", "5"))
			using (BBTool form = Open(phone.Address)) {
				Assert.True(Pump(() => Status(form).Contains("5 attempts")), Status(form));
				TextBox password = Get<TextBox>(form, "txtDevicePassword");
				password.Text = "wrong";
				// A carriage return sent to the key handler submits the typed password just as
				// Enter would.
				Call(form, "txtDevicePassword_KeyPress", password, new KeyPressEventArgs('\r'));
				Assert.True(Pump(() => Status(form).Contains("4 attempts")), Status(form));
				Assert.False(LoggedIn(form));

				password.Text = "secret";
				Call(form, "txtDevicePassword_KeyPress", password, new KeyPressEventArgs('\r'));
				Assert.True(Pump(() => LoggedIn(form)), Status(form));
			}
		});

		[Fact]
		public void DeviceInfoListsQuickSelectsAndDeletesApps() => OnUiThread(() => {
			string list = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "DBBTDeleteIgnoreList-QuickTest.txt");
			using (var phone = new PhoneStandIn())
			using (BBTool form = Open(phone.Address)) {
				ListView apps = Get<ListView>(form, "DeviceInstalledApps");
				Assert.True(Pump(() => apps.Items.Count > 0), Status(form));
				Click(form, "DeviceInfoButton");
				string[] names = apps.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
				// The pattern keeps dashes out of the package part, so Split('-')[0] below leaves
				// the package name; at least two apps must be listed.
				Assert.All(names, n => Assert.Matches(@"^[\w.]+-\d+(\.\d+)+$", n));
				string victim = names[0].Split('-')[0];
				string kept = names[1].Split('-')[0];

				// kept is excluded with ! and then listed plainly, yet only names[0] ends up
				// checked, so the exclusion outweighs the later plain line.
				File.WriteAllLines(list, new[] { "#comment", "!" + kept, victim, kept });
				ComboBox lists = Get<ComboBox>(form, "cbdeleteList");
				// Calling the visibility handler reloads cbdeleteList so that QuickTest can be
				// selected.
				Call(form, "DeviceInfoBox_VisibleChanged", form, System.EventArgs.Empty);
				lists.SelectedItem = "QuickTest";
				Click(form, "QuickSelect");
				string[] checkedNames = apps.CheckedItems.Cast<ListViewItem>().Select(i => i.Text).ToArray();
				Assert.Equal(new[] { names[0] }, checkedNames);

				Click(form, "btnClearSelect");
				Assert.Empty(apps.CheckedItems);

				apps.Items[0].Checked = true;
				Answer("Yes", () => Click(form, "btnDeleteApps"));
				Assert.True(Pump(() => apps.Items.Count == names.Length - 1), Status(form));
				Assert.DoesNotContain(names[0], apps.Items.Cast<ListViewItem>().Select(i => i.Text));
				// A fresh refresh from the phone must agree with the list as it stood after the
				// delete.
				Call(form, "DeviceInfoRefresh_Click", form, System.EventArgs.Empty);
				Assert.Equal(names.Length - 1, apps.Items.Count);
			}
			// The lists test expects no leftover list files, so this one is removed after the
			// window closes.
			File.Delete(list);
		});
	}
}
