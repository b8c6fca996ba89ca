using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;
using static ValdaTra.Tests.FormHelpers;

namespace ValdaTra.Tests {
	public class BackupTests {
		/// <summary>
		/// Passing the status text as the assertion message means a failure shows where the form
		/// stopped.
		/// </summary>
		static void ChooseBackup(BBTool form) {
			Click(form, "btnCreateBackup");
			Assert.True(Pump(() => Get<GroupBox>(form, "BoxCreateBackup").Visible), Status(form));
		}

		/// <summary>
		/// The Save dialog is answered with file while Start is clicked, then the status must have
		/// moved past its "Starting" text.
		/// </summary>
		static void Backup(BBTool form, string file) {
			ChooseFile("Save", file, () => Click(form, "btnCBStart"));
			Assert.True(Pump(() => !Status(form).StartsWith("Starting")), Status(form));
		}

		[Fact]
		public void BackupOfChosenCategoriesRestoresIntoThePhone() => OnUiThread(() => {
			string file = Path.Combine(Bars.TempDir(), "phone.bbb");
			using (var phone = new PhoneStandIn())
			using (BBTool form = OpenLoggedIn(phone, "BackupManagerButton")) {
				ChooseBackup(form);
				ListView choices = Get<ListView>(form, "lbBackupSelect");
				Assert.Contains(choices.Items.Cast<ListViewItem>(), i => i.Text.StartsWith("media "));
				Get<CheckBox>(form, "cbBackupMedia").Checked = false;
				// Clearing the media box must untick every "media " entry and leave every other
				// entry ticked.
				Assert.All(choices.Items.Cast<ListViewItem>(), i => Assert.Equal(!i.Text.StartsWith("media "), i.Checked));
				Backup(form, file);
				Assert.True(Get<GroupBox>(form, "BoxBackupManager").Visible);

				// The ticked entries are read after the backup so the manifest and archive counts
				// below can be compared with them.
				string[] chosen = choices.CheckedItems.Cast<ListViewItem>().Select(i => i.Text).ToArray();
				using (ZipArchive zip = ZipFile.OpenRead(file)) {
					var manifest = new XmlDocument();
					using (var reader = new StreamReader(zip.GetEntry("Manifest.xml").Open()))
						manifest.LoadXml(reader.ReadToEnd());
					// There must be one Archive element and one Archive/ zip entry per ticked
					// item, and no element with id media, since media was unticked.
					Assert.Equal(chosen.Length, manifest.SelectNodes("//Archive").Count);
					Assert.Equal(chosen.Length, zip.Entries.Count(e => e.FullName.StartsWith("Archive/")));
					Assert.Null(manifest.SelectSingleNode("//Archive[@id='media']"));
				}

				ChooseFile("Open", file, () => Click(form, "btnRestoreBackup"));
				Assert.True(Get<GroupBox>(form, "BoxRestoreBackup").Visible, Status(form));
				Assert.Equal("phone.bbb", Get<Label>(form, "lblRestoreFileName").Text);
				ListView restore = Get<ListView>(form, "lbRestoreSelect");
				// The restore list must show the same entries, in the same order, as those ticked
				// for the backup.
				Assert.Equal(chosen, restore.Items.Cast<ListViewItem>().Select(i => i.Text));
				Get<CheckBox>(form, "cbRestoreApps").Checked = false;
				Assert.All(restore.Items.Cast<ListViewItem>(), i => Assert.Equal(!i.Text.StartsWith("app "), i.Checked));
				string settings = Path.Combine(phone.StateDir, "restored", "settings.bin");
				Click(form, "btnStartRestore");
				Assert.True(Pump(() => Get<GroupBox>(form, "BoxBackupManager").Visible), Status(form));
				Assert.True(Get<Button>(form, "FileExtractionButton").Enabled && Get<GroupBox>(form, "BoxBackupManager").Enabled);
				using (ZipArchive zip = ZipFile.OpenRead(file)) {
					var entry = zip.Entries.Single(e => e.FullName.StartsWith("Archive/settings"));
					using (var sent = new MemoryStream()) {
						entry.Open().CopyTo(sent);
						Assert.Equal(sent.ToArray(), File.ReadAllBytes(settings));
					}
				}
				Assert.False(Directory.GetFiles(Path.Combine(phone.StateDir, "restored")).Any(f => Path.GetFileName(f).StartsWith("app")));
			}
		});

		[Fact]
		public void FailedBackupLeavesNoFileAndOtherBBIDHasNothingToRestore() => OnUiThread(() => {
			string file = Path.Combine(Bars.TempDir(), "failed.bbb");
			string other = Path.Combine(Bars.TempDir(), "other.bbb");
			using (var first = new PhoneStandIn("--bbid", "first-id"))
			using (BBTool form = OpenLoggedIn(first, "BackupManagerButton")) {
				ChooseBackup(form);
				Backup(form, other);
				Assert.True(File.Exists(other));
				ChooseBackup(form);
				// The phone is disposed inside its using block to take it away before the second
				// backup; the using disposes it again on exit.
				first.Dispose();
				Backup(form, file);
				// The failed backup must set the status "Backup failed" and must not leave the
				// .bbb on disk.
				Assert.Equal("Backup failed", Status(form));
				Assert.False(File.Exists(file));
			}
			// A phone with a different BBID opens the backup made from first-id, and the form must
			// report that there is nothing to restore.
			using (var second = new PhoneStandIn("--bbid", "second-id"))
			using (BBTool form = OpenLoggedIn(second, "BackupManagerButton")) {
				ChooseFile("Open", other, () => Click(form, "btnRestoreBackup"));
				Assert.Equal("Nothing to restore.  Does the file and phone have the same BBID?", Status(form));
			}
		});

		[Fact]
		public void BackupManagerListsTheBackupFolderShowsDetailsAndDeletes() => OnUiThread(() => {
			string backups = Bars.TempDir(), config = Bars.TempDir();
			string file = Path.Combine(backups, "manager.bbb"), added = Path.Combine(Bars.TempDir(), "added.bbb");
			using (var phone = new PhoneStandIn())
			using (BBTool form = OpenLoggedIn(phone, "BackupManagerButton")) {
				ChooseBackup(form);
				Backup(form, file);
			}
			File.Copy(file, Path.Combine(backups, "second.bbb"));
			File.Copy(file, added);
			// Settings.config under XDG_CONFIG_HOME points BackupFolderLocation at backups, and
			// the finally block puts the variable back so later tests see their own config.
			string desktop = Directory.CreateDirectory(Path.Combine(config, "Research In Motion", "BlackBerry 10 Desktop")).FullName;
			File.WriteAllText(Path.Combine(desktop, "Settings.config"), "<Setting Name=\"BackupFolderLocation\" Value=\"" + backups + "\" />");
			string configHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
			try {
				using (BBTool form = Open()) {
					Click(form, "BackupManagerButton");
					ListBox files = Get<ListBox>(form, "BackupFileList");
					Func<string[]> names = () => files.Items.Cast<object>().Select(i => i.ToString()).OrderBy(n => n).ToArray();
					// Only the .bbb files in the backup folder are listed; added.bbb lives
					// elsewhere until it is added by hand.
					Assert.Equal(new[] { "manager.bbb", "second.bbb" }, names());
					ChooseFile("Open", added, () => Click(form, "btnAddBackupFile"));
					Assert.Equal(new[] { "added.bbb", "manager.bbb", "second.bbb" }, names());
					// Refresh rebuilds the list from the folder alone, so the hand-added file
					// drops out.
					Click(form, "RefreshButton");
					Assert.Equal(new[] { "manager.bbb", "second.bbb" }, names());
					files.SelectedItem = files.Items.Cast<ListItem>().Single(i => i.FileName == "manager.bbb");
					string info = Get<Label>(form, "InfoLabel").Text;
					Assert.Contains("OS Version: 10.0.0.0", info);
					Assert.Contains("Blackberry ID: 8f3c2a41-6b7d-4e59-9c12-3d4e5f607182", info);
					Assert.Contains("Blackberry PIN: 2B1C3D4E", info);
					// The size is shown with group separators, the form {0:#,0} gives.
					Assert.Contains(string.Format("Size: {0:#,0}", new FileInfo(file).Length), info);
					// Delete is confirmed with Yes, after which the file must be gone from disk
					// and from the list.
					Answer("Yes", () => Click(form, "DeleteButton"));
					Assert.False(File.Exists(file));
					Assert.Equal(new[] { "second.bbb" }, names());
				}
			} finally {
				Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", configHome);
			}
		});
	}
}
