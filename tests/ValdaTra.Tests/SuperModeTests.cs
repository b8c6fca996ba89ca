/*
 * Drives the hidden "super mode" features of BBTool through its private handlers, called by name
 * from FormHelpers. Typing the xyzzy sequence reveals the bar file renamer and the debug log
 * button, and the tests then exercise renaming, undo and log clearing. The zoom test checks font
 * steps and a font size kept between runs, so it resets the zoom at the end.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;
using static ValdaTra.Tests.FormHelpers;

namespace ValdaTra.Tests {
	public class SuperModeTests {
		/// <summary>
		/// Sends each character through the form's key-press handler in order, as if it were typed.
		/// </summary>
		static void Type(BBTool form, string text) {
			foreach (char c in text)
				Call(form, "BBTool_KeyPress", form, new KeyPressEventArgs(c));
		}

		[Fact]
		public void XyzzyRevealsRenamerAndDebugLog() => OnUiThread(() => {
			using (BBTool form = Open()) {
				// An incomplete sequence must not reveal anything, and the final uppercase "Y"
				// shows the match ignores case.
				Type(form, "xyzz");
				Assert.False(Get<Button>(form, "btnBarFileRenamer").Visible);
				Type(form, "Y");
				Assert.True(Get<Button>(form, "btnBarFileRenamer").Visible);
				Assert.True(Get<Button>(form, "btnSaveDebugLog").Visible);

				string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DBBTDebugLog.txt");
				File.Delete(log);
				// A first click only reports the debug state in the status text and writes
				// nothing. The file appears only after the follow-up prompt is answered OK.
				Click(form, "btnSaveDebugLog");
				Assert.Equal("Debug Modes Enabled", Status(form));
				Assert.False(File.Exists(log));
				Answer("OK", () => Click(form, "btnSaveDebugLog"));
				Assert.True(File.Exists(log));
			}
		});

		[Fact]
		public void RenamerRenamesFromManifestAndUndoesNewestFirst() => OnUiThread(() => {
			string dir = Bars.TempDir();
			// first and second share one id and version, so only one of them can take the derived
			// name "com.example.first-1.2.0.0.bar".
			string first = Bars.Make(dir, "first.bar", "com.example.first", "1.2.0.0");
			string second = Bars.Make(dir, "second.bar", "com.example.first", "1.2.0.0");
			string third = Bars.Make(dir, "third.bar", "com.example.third", "1.0.0.0");
			File.WriteAllText(Path.Combine(dir, "plain.bar"), "not a zip");
			using (BBTool form = Open()) {
				Type(form, "xyzzy");
				Click(form, "btnBarFileRenamer");
				TextBox log = Get<TextBox>(form, "txtRenamerLog");
				// third and first are renamed. second then collides with first's new name, and
				// plain.bar fails because it is not a zip.
				foreach (string file in new[] { third, first, second, Path.Combine(dir, "plain.bar") })
					Call(form, "RenameBarFile", file);
				Assert.True(File.Exists(Path.Combine(dir, "com.example.first-1.2.0.0.bar")));
				Assert.False(File.Exists(first));
				Assert.True(File.Exists(second));
				// Newest log entries are on top. Index 0 is the last file handled, plain.bar, and
				// first's rename sits below second's failure.
				string[] lines = log.Text.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
				Assert.StartsWith(Path.Combine(dir, "plain.bar") + " is not a bar file", lines[0]);
				Assert.StartsWith("Cannot Rename second.bar because", lines[2]);
				Assert.Equal("first.bar renamed to com.example.first-1.2.0.0.bar", lines[3]);

				Click(form, "btnUndoRenames");
				// Undo runs newest first, so third is restored last and its entry tops the log.
				// Pump waits for the restored files to appear.
				Assert.True(Pump(() => File.Exists(first) && File.Exists(third)));
				Assert.StartsWith("com.example.third-1.0.0.0.bar renamed to third.bar", log.Text);
				Click(form, "txtRenamerClearLog");
				Assert.Equal("", log.Text);
			}
		});

		[Fact]
		public void ZoomChangesFontAndSizeAndIsKeptForNextStart() => OnUiThread(() => {
			using (BBTool form = Open()) {
				// Resets the zoom first, because the size is kept from earlier runs.
				Call(form, "lblZoom_Click", form, EventArgs.Empty);
				Button backup = Get<Button>(form, "BackupManagerButton");
				int width = backup.Width;
				Click(form, "btnZoomPlus");
				// Each step adds one point, from 8.25 to 9.25, and the window height follows the
				// bottom of the lowest button.
				Assert.Equal(9.25f, form.Font.Size);
				Assert.True(backup.Width > width, backup.Width + " <= " + width);
				Button disconnect = Get<Button>(form, "btnDisconnect");
				Assert.Equal(disconnect.Top + disconnect.Height + 49, form.Height);
				for (int i = 0; i < 10; i++)
					Click(form, "btnZoomPlus");
				// Ten more steps would reach 19.25, but the size stops at 15.25.
				Assert.Equal(15.25f, form.Font.Size);
				Click(form, "btnZoomMinus");
				Assert.Equal(14.25f, form.Font.Size);
			}
			using (BBTool form = Open()) {
				// A new form starts at the kept 14.25, and resetting returns it to 8.25 for later
				// tests.
				Assert.Equal(14.25f, form.Font.Size);
				Call(form, "lblZoom_Click", form, EventArgs.Empty);
				Assert.Equal(8.25f, form.Font.Size);
			}
		});
	}
}
