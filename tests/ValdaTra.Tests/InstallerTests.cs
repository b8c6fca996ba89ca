/*
 * Drives the installer page of the BBTool window through reflection, with each test run on the
 * shared UI thread by OnUiThread. Tests build bar files with Bars, add them through the form's own
 * InstallerAddFile method, press buttons by name and then read the results box, the status label
 * and the installed-app list. Tests that need a device first start a PhoneStandIn and log in,
 * while the verification and lists tests run without one. List files are written beside the test
 * binaries and removed again, because the lists test checks that folder's exact contents.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static ValdaTra.Tests.FormHelpers;

namespace ValdaTra.Tests {
	public class InstallerTests {
		/// <summary>
		/// Call picks the method by name and argument count, so these four arguments must match
		/// InstallerAddFile's parameter count; besides the path it passes 0L, an empty string and
		/// ExtractFileType.unknown.
		/// </summary>
		static void Add(BBTool form, string file) {
			Call(form, "InstallerAddFile", file, 0L, "", ExtractFileType.unknown);
		}

		/// <summary>
		/// Treats the install button becoming enabled again as the end of the install, waits up to
		/// 60 seconds, and on timeout fails with the whole log as the message.
		/// </summary>
		static string Install(BBTool form) {
			TextBox results = Get<TextBox>(form, "txtResults");
			Click(form, "btnInstallBar");
			Assert.True(Pump(() => Get<Button>(form, "btnInstallBar").Enabled, 60000), results.Text);
			return results.Text;
		}

		static string[] PhoneApps(BBTool form) {
			return Get<ListView>(form, "DeviceInstalledApps").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
		}

		[Fact]
		public void InstallsBarsAndZippedBarsAndSkipsOlderVersions() => OnUiThread(() => {
			string dir = Bars.TempDir();
			string zip = Path.Combine(dir, "bundle.zip");
			// The zip holds one bar at its top and one under sub/, and the list check below shows
			// both are added under their bare file names.
			using (ZipArchive za = ZipFile.Open(zip, ZipArchiveMode.Create)) {
				za.CreateEntryFromFile(Bars.Make(dir, "one.bar", "com.example.zipone", "2.0.0.0"), "one.bar");
				za.CreateEntryFromFile(Bars.Make(dir, "two.bar", "com.example.ziptwo", "3.0.0.0"), "sub/two.bar");
			}
			using (var phone = new PhoneStandIn())
			using (BBTool form = OpenLoggedIn(phone, "InstallerButton")) {
				ListBox list = Get<ListBox>(form, "lbBarFiles");
				Add(form, Bars.Make(dir, "maps.bar", "com.example.maps", "1.0.0.0"));
				Add(form, Bars.Make(dir, "weather.bar", "com.example.weather", "1.0.0.0"));
				Add(form, zip);
				// Dropping the same zip a second time must add nothing, since the list still holds
				// four names rather than six.
				var drop = new DataObject(DataFormats.FileDrop, new[] { zip });
				Call(form, "lbBarFiles_DragDrop", list, new DragEventArgs(drop, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
				Assert.Equal(new[] { "maps.bar", "weather.bar", "one.bar", "two.bar" }, list.Items.Cast<object>().Select(i => i.ToString()));

				Get<CheckBox>(form, "chkUpgradeOnly").Checked = true;
				string results = Install(form);
				Assert.Contains("Beginning install 3 files, 1 skipped", results);
				Assert.Contains("Discarded weather.bar - older than already installed", results);
				Assert.Contains("Success - maps.bar", results);
				Assert.Equal("100%", Get<Label>(form, "lblOverallProgress").Text);
				// Assert.Subset takes the superset first, so all four names must be on the phone
				// while other apps may be listed too.
				Assert.Subset(PhoneApps(form).ToHashSet(), new[] { "com.example.maps-1.0.0.0", "com.example.zipone-2.0.0.0", "com.example.ziptwo-3.0.0.0", "com.example.weather-2.3.1.4" }.ToHashSet());

				list.SelectedIndex = 1;
				Click(form, "btnBarRemove");
				Assert.Equal(3, list.Items.Count);
				Click(form, "btnBarClear");
				Assert.Empty(list.Items);
			}
		});

		[Fact]
		public void TestModeReportsWithIgnoreListAndSendsNothing() => OnUiThread(() => {
			string dir = Bars.TempDir();
			string listFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DBBTDeleteIgnoreList-IgnoreTest.txt");
			// The line starting with ! keeps com.example.keep even though the plain com.example
			// entry covers it.
			File.WriteAllLines(listFile, new[] { "# test", "!com.example.keep", "com.example" });
			try {
				using (var phone = new PhoneStandIn())
				using (BBTool form = OpenLoggedIn(phone, "InstallerButton")) {
					Add(form, Bars.Make(dir, "keep.bar", "com.example.keep", "1.0.0.0"));
					Add(form, Bars.Make(dir, "drop.bar", "com.example.drop", "1.0.0.0"));
					// other.bar mentions com.example only in its description and is still
					// installed, so the list is matched against the package name, not that text.
					Add(form, Bars.Make(dir, "other.bar", "org.sample.other", "1.0.0.0", "Package-Description: built with com.example tools" + Environment.NewLine));
					// Focusing the bar list and pumping comes before choosing IgnoreTest, the same
					// step the lists test takes before it finds a new list in cbinstallerList.
					Get<ListBox>(form, "lbBarFiles").Focus();
					Pump(() => true, 200);
					Get<CheckBox>(form, "chkInstallTestMode").Checked = true;
					Get<CheckBox>(form, "chkUseIgnoreList").Checked = true;
					Get<ComboBox>(form, "cbinstallerList").SelectedItem = "IgnoreTest";
					string results = Install(form);
					Assert.Contains("Test mode enabled", results);
					Assert.Contains("Discarded drop.bar - in Ignore List: com.example", results);
					Assert.Contains("Installing keep.bar", results);
					Assert.DoesNotContain("Installing drop.bar", results);
					Assert.Contains("Installing other.bar", results);
					// Test mode logs Installing lines but sends nothing, so even the kept app must
					// not reach the phone.
					Assert.DoesNotContain(PhoneApps(form), a => a.StartsWith("com.example.keep"));
				}
			} finally {
				// Deleted in finally so that a failed test leaves no extra list to spoil the lists
				// test's exact check of list names.
				File.Delete(listFile);
			}
		});

		[Fact]
		public void MoreThanOneOSAsksWhichToUse() => OnUiThread(() => {
			string dir = Bars.TempDir();
			// These header lines make each bar count as an operating system; both bars share one
			// package name, with versions ending 100 and 200.
			string os = "Package-Description: System firmware" + Environment.NewLine + "Package-Type: system.signed" + Environment.NewLine;
			using (var phone = new PhoneStandIn())
			using (BBTool form = OpenLoggedIn(phone, "InstallerButton")) {
				Add(form, Bars.Make(dir, "os1.bar", "com.qnx.coreos.qcfm.os.qc8960.factory_sfi", "10.3.3.100", os));
				Add(form, Bars.Make(dir, "os2.bar", "com.qnx.coreos.qcfm.os.qc8960.factory_sfi", "10.3.3.200", os));
				Get<CheckBox>(form, "chkInstallTestMode").Checked = true;
				string results = "";
				// Answer's timer ticks while Install pumps the message loop; on the chooser dialog
				// it selects the second entry, os2.bar, and then presses Select.
				Answer("Select", () => results = Install(form), dialog => Get<ListBox>(dialog, "lbFiles").SelectedIndex = 1);
				Assert.Contains("TestMode - Multiple OS detected", results);
				Assert.Contains("TestMode - Manually selected os os2.bar", results);
				Assert.Contains("Installing os2.bar", results);
				Assert.DoesNotContain("Installing os1.bar", results);

				// Both OS bars are still listed, so the chooser shows again, and pressing Cancel
				// must stop the whole install.
				Answer("Cancel", () => results = Install(form));
				Assert.StartsWith("Cancelled", results);
			}
		});

		[Fact]
		public void ShowDetailsReportsEachFaultOfEachBar() => OnUiThread(() => {
			string dir = Bars.TempDir();
			using (BBTool form = Open()) {
				Click(form, "InstallerButton");
				Add(form, Bars.Make(dir, "good.bar", "com.example.good", "1.0.0.0"));
				// Each bar differs from good.bar in one way: changed icon contents, icon removed,
				// an extra file or no signature, and each is paired below with its message.
				Add(form, Bars.Make(dir, "changed.bar", "com.example.changed", "1.0.0.0", change: (a, m) => a["native/icon.png"] = "changed"));
				Add(form, Bars.Make(dir, "missing.bar", "com.example.missing", "1.0.0.0", change: (a, m) => a.Remove("native/icon.png")));
				Add(form, Bars.Make(dir, "extra.bar", "com.example.extra", "1.0.0.0", change: (a, m) => a["native/extra.txt"] = "extra"));
				Add(form, Bars.Make(dir, "unsigned.bar", "com.example.unsigned", "1.0.0.0", signed: false));
				Click(form, "btnVerifyBarFiles");
				Label status = Get<Label>(form, "StatusLabel");
				Assert.True(Pump(() => status.Text.StartsWith("Bar file verification complete")), status.Text);
				string results = Get<TextBox>(form, "txtResults").Text;
				// Any faulty bar turns the final status into one with Warnings; good.bar passes,
				// so its name never appears in the log.
				Assert.Equal("Bar file verification complete with Warnings", status.Text);
				Assert.DoesNotContain("good.bar", results);
				Assert.Contains("***changed.bar" + Environment.NewLine + "native/icon.png failed hash", results);
				Assert.Contains("***missing.bar" + Environment.NewLine + "native/icon.png in Manifest but not in BAR", results);
				Assert.Contains("***extra.bar" + Environment.NewLine + "native/extra.txt found in BAR, but not in Manifest", results);
				Assert.Contains("***unsigned.bar" + Environment.NewLine + "Bar file is not signed", results);
			}
		});

		[Fact]
		public void ListsManagerAddsCopiesRenamesAndDeletesLists() => OnUiThread(() => {
			string Listed(string name) => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DBBTDeleteIgnoreList-" + name + ".txt");
			using (BBTool form = Open()) {
				Click(form, "InstallerButton");
				Click(form, "btnInstallerManageLists");
				Assert.True(Get<GroupBox>(form, "BoxProfileManager").Visible);
				ListBox lists = Get<ListBox>(form, "lbProfiles");
				TextBox name = Get<TextBox>(form, "txtListName");
				// The name box's key handler must mark a dash as handled, which refuses it in list
				// names.
				var dash = new KeyPressEventArgs('-');
				Call(form, "txtListName_KeyPress", name, dash);
				Assert.True(dash.Handled);

				name.Text = "Work List";
				// The add handler ends by opening the new file, which throws here after the file
				// is written, so ClickOpening swallows that exception.
				ClickOpening(form, "btnProfileAdd");
				Assert.StartsWith("#This file contains a list", File.ReadAllText(Listed("Work List")));
				lists.SelectedItem = "Work List";
				name.Text = "Copied";
				Click(form, "btnProfileCopy");
				Assert.True(File.Exists(Listed("Copied")));
				lists.SelectedItem = "Copied";
				name.Text = "Renamed";
				Click(form, "btnProfileRename");
				Assert.False(File.Exists(Listed("Copied")));
				Assert.True(File.Exists(Listed("Renamed")));

				lists.SelectedItem = "Work List";
				Answer("Yes", () => Click(form, "btnProfileDelete"));
				Assert.False(File.Exists(Listed("Work List")));
				Click(form, "btnProfileRefresh");
				// Only the default entry and Renamed may remain, so no earlier test may leave
				// another list file in the base folder.
				Assert.Equal(new[] { "(Default)", "Renamed" }, lists.Items.Cast<string>());

				// Returning to the installer page must reload cbinstallerList, and opening device
				// info must reload cbdeleteList, both including the renamed list.
				Click(form, "InstallerButton");
				Get<ListBox>(form, "lbBarFiles").Focus();
				Pump(() => true, 200);
				Assert.Contains("Renamed", Get<ComboBox>(form, "cbinstallerList").Items.Cast<string>());
				Click(form, "DeviceInfoButton");
				Assert.Contains("Renamed", Get<ComboBox>(form, "cbdeleteList").Items.Cast<string>());
				File.Delete(Listed("Renamed"));
			}
		});
	}
}
