/*
 * Undoes renames, and restores checked backup entries to a logged-in device, awaiting the work off
 * the UI thread. Each returns early with a status message when nothing applies, and calls
 * SetStatus with true before the work and false after it.
 */
using System;
using System.Collections.Concurrent;
using System.IO.Compression;
using System.Net.NetworkInformation;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Windows.Forms;

namespace ValdaTra {
	public partial class BBTool:Form {
		// async void stuff
		async void DoUndoRename() {
			if (UndoRename.Count==0) {
				SetStatus("Nothing to undo");
				return;
			}
			SetStatus("Undoing rename operation",true);
			initCancel();
			// Code after the await resumes on the UI thread once UndoRenamer finishes.
			await Task.Run(() => UndoRenamer());
			SetStatus("Undo complete",false);
			CancelCancel();
		}

		async void DoRestore() {
			if (!p.isdeviceloggedin) {
				SetStatus("Must log into your phone before you can restore");
				return;
			}
			var count = 0;
			// Each checked item marks the first backup detail whose text matches it, and count
			// tallies those marks.
			foreach (ListViewItem listViewItem in lbRestoreSelect.Items)
				if (listViewItem.Checked)
					foreach (var backupDetail in p.BackupRestoreDetails.Values)
						if (backupDetail.ToString()==listViewItem.Text) {
							backupDetail.selected=true;
							count++;
							break;
						}
			if (count<=0) {
				SetStatus("Nothing selected to restore");
				return;
			}
			var tmpfile = BoxRestoreBackup.Tag.ToString();
			SetStatus("Starting Restore",true);
			// RestoreStatus runs every second until the restore finishes and the timer is
			// disposed.
			using (var statustimer = new System.Threading.Timer(RestoreStatus)) {
				statustimer.Change(1000,1000);
				using (var zip = ZipFile.Open(tmpfile,ZipArchiveMode.Read)) {
					long restorelength = 0;
					// Sums the uncompressed sizes of the selected entries; for example, entries of
					// 10 and 30 bytes give 40.
					foreach (var backupDetail in p.BackupRestoreDetails.Values)
						if (backupDetail.selected)
							restorelength += zip.GetEntry("Archive/"+backupDetail.filename).Length;
					await p.StartRestore(zip,restorelength);
				}
			}
			if (!p.backuprestoreresult) {
				p.DebugPrint("Restore failed");
				SetStatus("Restore failed",false);
				return;
			}
			SetStatus("Restore Complete - your phone may be rebooting",false);
			ShowBox(BoxBackupManager);
		}
	}
}
