namespace ValdaTra
{
	public partial class BBTool : System.Windows.Forms.Form
	{
		private void selectbackupitems(string category, bool check) {
			foreach (System.Windows.Forms.ListViewItem lvi in this.lbBackupSelect.Items) {
				if (lvi.Text.StartsWith(category + " ")) lvi.Checked = check;
			}
		}
		
		void btnRestoreBackupShowDetails_Click(object sender, System.EventArgs e)
		{
			btnRestoreBackupShowDetails.Visible = false;
			lblRestoreWarning.Visible = true;
			lbRestoreSelect.Visible = true;
		}
		
		private void selectrestoreitems(string category, bool check) {
			foreach (System.Windows.Forms.ListViewItem lvi in this.lbRestoreSelect.Items) {
				if (lvi.Text.StartsWith(category + " ")) lvi.Checked = check;
			}
		}
		
		void cbRestoreApps_CheckedChanged(object sender, System.EventArgs e)
		{
			selectrestoreitems("app", cbRestoreApps.Checked);
		}
		void cbRestoreMedia_CheckedChanged(object sender, System.EventArgs e)
		{
			selectrestoreitems("media", cbRestoreMedia.Checked);
		}
		void cbRestoreSettings_CheckedChanged(object sender, System.EventArgs e)
		{
			selectrestoreitems("settings", cbRestoreSettings.Checked);
		}
		
		void btnAddBackupFile_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.OpenFileDialog ofd = new System.Windows.Forms.OpenFileDialog();
			ofd.CheckFileExists = false;
			ofd.Filter = (IsRunningOnMono() ? "All|*" : "BlackBerry Backups|*.bbb|All|*.*");
			ofd.Multiselect = true;
			ofd.CheckFileExists = true;
			ofd.Title = "Select file backup to restore";
			System.Windows.Forms.DialogResult result = ofd.ShowDialog();
			if (result == System.Windows.Forms.DialogResult.OK) {
				bool AlreadyExists;
				foreach (string s in ofd.FileNames) {
					AlreadyExists = false;
					foreach (ListItem item in BackupFileList.Items) {
						if (item.FullPath == s) {
							AlreadyExists = true;
							break;
						}
					}
					if (!AlreadyExists) BackupFileList.Items.Add(new ListItem(System.IO.Path.GetFileName(s), System.IO.File.Exists(s + ".ORIGINAL"), s));
				}
			}
		}
		
		void txtDebug_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			
		}
		void txtDebug2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			
		}
		void btnSamba_Click(object sender, System.EventArgs e)
		{
			
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				if (p != null) p.Dispose();
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
