/*
 * Checks that each navigation button shows only its own group box and makes a control inside that
 * box visible.
 */
using System.Windows.Forms;
using Xunit;
using static ValdaTra.Tests.FormHelpers;

namespace ValdaTra.Tests {
	public class WindowTests {
		[Fact]
		public void NavigationButtonsShowTheirBoxes() => OnUiThread(() => {
			using (BBTool form = Open()) {
				// Each row holds a button, the group box it should show and a control inside that
				// box.
				foreach (var pair in new[] {
					new[] { "BackupManagerButton", "BoxBackupManager", "BackupFileList" },
					new[] { "FileExtractionButton", "BoxFileExtraction", "ExtractFileBrowse" },
					new[] { "DeviceInfoButton", "BoxDeviceInfo", "DeviceInstalledApps" },
					new[] { "InstallerButton", "BoxInstaller", "lbBarFiles" },
				}) {
					Click(form, pair[0]);
					// Every group box on the form is checked, so any box other than the expected
					// one must be hidden.
					foreach (Control c in form.Controls)
						if (c is GroupBox)
							Assert.Equal(c.Name == pair[1], c.Visible);
					Assert.True(Get<Control>(form, pair[2]).Visible, pair[2]);
				}
			}
		});
	}
}
