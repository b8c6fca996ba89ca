/*
 * Runs a Windows Forms tool window that lists, inspects, deletes and prepares restores of zipped
 * backup files, and finds where a file system starts inside an image file. Loading the form reads
 * saved settings and an optional device list XML, or falls back to a built-in list, then fills the
 * device combo boxes and the backup list. Status text goes through SetStatus, which switches to
 * the UI thread and keeps recent messages in StatusQueue. Its two-argument form also disables or
 * re-enables group boxes and buttons while work runs. Restore preparation reads Manifest.xml from
 * the chosen archive into p.BackupRestoreDetails, which BackupStatus and RestoreStatus later total
 * for progress text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using ValdaTra.Properties;

namespace ValdaTra {
    public partial class BBTool : Form {

        private void BBToolLoad(object sender, EventArgs e) {
            chkBetaServer.Visible = false;
            // Appends the running assembly's four-part version to whatever title the designer set.
            Text = string.Format("{0} - Version {1}",  Text, Assembly.GetExecutingAssembly().GetName().Version.ToString());
            // This text is only a starting value; saved settings replace it a few lines below.
            txtSWOSVer.Text = "10.3.2.";

            // Plus 3
            cbPlus3.Checked = true;
            cbPlus3.Visible = true;

            // The background image is optional and is taken only from the executable's own folder.
            if (File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "background.jpg"))) {
                BackgroundImage = Image.FromFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "background.jpg"));
            }
            BackupFileList.SelectedItem = null;
            // Fills BackupFileList from the configured backup folder or the fallback folder before
            // any settings are read.
            GetBackupList();

            // The settings reads sit in a try so that a failure leaves the text boxes as they are,
            // and the empty checks below then supply fixed defaults.
            try {
                Settings.Default.MCC = Settings.Default.MCC;
                Settings.Default.MNC = Settings.Default.MNC;
                Settings.Default.DefaultSWVersion = Settings.Default.DefaultSWVersion;
                txtMCC.Text = Settings.Default.MCC;
                txtMNC.Text = Settings.Default.MNC;
                txtSWOSVer.Text = Settings.Default.DefaultSWVersion;
            } catch {
            }
            // Each empty field gets a hard-coded default. This also covers the case where reading
            // the settings threw.
            if (string.IsNullOrEmpty(txtMNC.Text)) {
                txtMNC.Text = "720";
            }
            if (string.IsNullOrEmpty(txtMCC.Text)) {
                txtMCC.Text = "302";
            }
            if (string.IsNullOrEmpty(txtSWOSVer.Text)) {
                txtSWOSVer.Text = "10.3.2.";
            }
            // The comparison ignores case, so "Upgrade" or "UPGRADE" also selects rbUpgrade. Any
            // other stored value selects rbDebrick.
            if (Settings.Default.UpgradeMode.ToLower() == "upgrade") {
                rbUpgrade.Checked = true;
            } else {
                rbDebrick.Checked = true;
            }

            // Read device list from file:
            try {
                // The XML must hold a serialized List<DeviceListItem>. If the file is missing,
                // nothing is loaded; a read error is logged and ignored, so both cases fall
                // through to the built-in list.
                if (File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ValdaTraDeviceListItem.xml"))) {
                    using (var sr = new StreamReader(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ValdaTraDeviceListItem.xml"))) {
                        var serializer = new System.Xml.Serialization.XmlSerializer(typeof(List<DeviceListItem>));
                        ListDeviceList = (List<DeviceListItem>)serializer.Deserialize(sr);
                    }
                }
            } catch (Exception ex) {
                p.DebugPrint("XML Deserialization error " + ex.Message);
                // if there's a problem serializing the data, just use the default
            }

            // The built-in list is used only when nothing was loaded. Two entries share the name
            // SQW100-3, and the prefix search in SetDeviceCB can only ever select the first of
            // them.
            if (ListDeviceList.Count == 0) {
                ListDeviceList.Add(new DeviceListItem("SQC100-1", "87002a07"));
                ListDeviceList.Add(new DeviceListItem("SQC100-2", "8c002a07"));
                ListDeviceList.Add(new DeviceListItem("SQN100-1", "8400270a"));
                ListDeviceList.Add(new DeviceListItem("SQN100-2", "8500270a"));
                ListDeviceList.Add(new DeviceListItem("SQN100-3 Dev Alpha", "8d00270a"));
                ListDeviceList.Add(new DeviceListItem("SQN100-3", "8600270a"));
                ListDeviceList.Add(new DeviceListItem("SQN100-4", "8c00270a"));
                ListDeviceList.Add(new DeviceListItem("SQN100-5", "8700270a"));
                ListDeviceList.Add(new DeviceListItem("SQR100-1", "84002a0a"));
                ListDeviceList.Add(new DeviceListItem("SQR100-2", "85002a0a"));
                ListDeviceList.Add(new DeviceListItem("SQR100-3", "86002a0a"));
                ListDeviceList.Add(new DeviceListItem("SQW100-1", "87002c0a"));
                ListDeviceList.Add(new DeviceListItem("SQW100-2", "85002c0a"));
                ListDeviceList.Add(new DeviceListItem("SQW100-3", "84002c0a"));
                ListDeviceList.Add(new DeviceListItem("SQW100-3", "8f002c0a"));
                ListDeviceList.Add(new DeviceListItem("STA100-1", "8c00240a"));
                ListDeviceList.Add(new DeviceListItem("STA100-2", "8d00240a"));
                ListDeviceList.Add(new DeviceListItem("STA100-3", "8e00240a"));
                ListDeviceList.Add(new DeviceListItem("STA100-4", "8f00240a"));
                ListDeviceList.Add(new DeviceListItem("STA100-5", "9500240a"));
                ListDeviceList.Add(new DeviceListItem("STA100-6", "b500240a"));
                ListDeviceList.Add(new DeviceListItem("STA100-9", "ad00240a"));
                ListDeviceList.Add(new DeviceListItem("STB100-1", "9700240a"));
                ListDeviceList.Add(new DeviceListItem("STB100-2", "9600240a"));
                ListDeviceList.Add(new DeviceListItem("STB100-3", "a700240a"));
                ListDeviceList.Add(new DeviceListItem("STB100-4", "ac00240a"));
                ListDeviceList.Add(new DeviceListItem("STB100-5", "9c00240a"));
                ListDeviceList.Add(new DeviceListItem("STJ100-1", "04002e07"));
                ListDeviceList.Add(new DeviceListItem("STM100-1", "05002e0a"));
                ListDeviceList.Add(new DeviceListItem("STM100-2", "04002e0a"));
                ListDeviceList.Add(new DeviceListItem("STR100-1", "07002e0a"));
                ListDeviceList.Add(new DeviceListItem("STR100-2", "06002e0a"));
                ListDeviceList.Add(new DeviceListItem("STK100-1 P9982", "a500240a"));
                ListDeviceList.Add(new DeviceListItem("STK100-2 P9982", "a600240a"));
                ListDeviceList.Add(new DeviceListItem("STL100-1", "04002607"));
                ListDeviceList.Add(new DeviceListItem("STL100-2", "8700240a"));
                ListDeviceList.Add(new DeviceListItem("STL100-3", "8500240a"));
                ListDeviceList.Add(new DeviceListItem("STL100-4", "8400240a"));
            }

            // Items flagged DownloadOnly are left out of both combo boxes, but they stay in
            // ListDeviceList, which is handed to ExtractFileInfo below.
            cbDevice.Items.AddRange(ListDeviceList.Where(a => !a.DownloadOnly).ToArray());
            cbDeviceAdapt.Items.AddRange(ListDeviceList.Where(a => !a.DownloadOnly).ToArray());
            // The first item is preselected so that a saved name which matches nothing still
            // leaves a valid selection.
            if (cbDevice.Items.Count > 0) {
                cbDevice.SelectedItem = cbDevice.Items[0];
            }
            if (cbDeviceAdapt.Items.Count > 0) {
                cbDeviceAdapt.SelectedItem = cbDeviceAdapt.Items[0];
            }

            Settings.Default.UpdateDevice = Settings.Default.UpdateDevice;
            // Restores the saved choice by case-insensitive prefix. For example, a saved "stl100"
            // selects STL100-1, the first item whose upper-cased name starts with "STL100".
            SetDeviceCB(Settings.Default.UpdateDevice.ToUpper());
            Settings.Default.UpdateDevice = Settings.Default.UpdateDevice;
            SetDeviceAdaptCB(Settings.Default.UpdateDeviceDownload.ToUpper());

            // Because an item is preselected whenever a list has any, a null selection here means
            // the combo box is empty.
            if (cbDevice.SelectedItem == null || cbDeviceAdapt.SelectedItem == null) {
                SetStatus("Error getting device list for some reason.  Is the ValdaTraDeviceList.XML file available?");
                p.DebugPrint("No device entries found");
            }
            // Gives the extraction code the full list, including the DownloadOnly items.
            ExtractFileInfo.Devices = ListDeviceList;

        }

        /// <summary>
        /// Walks the items in display order and stops at the first name that starts with the given
        /// text, ignoring case. An empty string matches the first item, because StartsWith("") is
        /// true.
        /// </summary>
        private void SetDeviceCB(string name) {
            foreach (DeviceListItem item in cbDevice.Items) {
                if (item.Name.ToUpper().StartsWith(name.ToUpper())) {
                    cbDevice.SelectedItem = item;
                    break;
                }
            }
        }

        /// <summary>
        /// Works like SetDeviceCB, but on the combo box for the adapt/download device.
        /// </summary>
        private void SetDeviceAdaptCB(string name) {
            foreach (DeviceListItem item in cbDeviceAdapt.Items) {
                if (item.Name.ToUpper().StartsWith(name.ToUpper())) {
                    cbDeviceAdapt.SelectedItem = item;
                    break;
                }
            }
        }
        #region GENERAL
        /// <summary>
        /// Keeps only the 20 newest messages: the 21st enqueue drops the oldest. The lock is there
        /// because SetStatus can be called from worker threads.
        /// </summary>
        private void SaveStatus(string Message) {
            if (StatusQueue != null) {
                lock (StatusQueue) {
                    StatusQueue.Enqueue(Message);
                    if (StatusQueue.Count > 20) {
                        StatusQueue.Dequeue();
                    }
                }
            }
        }

        /// <summary>
        /// Updates the label on its owning thread, through Invoke when called from a worker. It
        /// does not change the enabled state of any controls.
        /// </summary>
        private void SetStatus(string Message) {
            if (StatusLabel.InvokeRequired) {
                Invoke((MethodInvoker)delegate {
                    StatusLabel.Text = Message;
                    StatusLabel.Refresh();
                });
            } else {
                StatusLabel.Text = Message;
                StatusLabel.Refresh();
            }
            SaveStatus(Message);
        }

        /// <summary>
        /// Report status.
        /// </summary>
        /// <param name="Message"></param>
        /// <param name="locked">Is a process running</param>
        private void SetStatus(string Message, bool locked) {

            // A message of exactly "a" skips the label update and the history, so a caller can
            // change only the locked state.
            if (Message != "a") {
                if (StatusLabel.InvokeRequired) {
                    Invoke((MethodInvoker)delegate {
                        StatusLabel.Text = Message;
                        StatusLabel.Refresh();
                    });
                } else {
                    StatusLabel.Text = Message;
                    StatusLabel.Refresh();
                }
                SaveStatus(Message);
                // Pumps the message loop so the new text paints even while a long step is running
                // on the UI thread.
                Application.DoEvents();
            }

            // CurrentLockStatus records the last applied state, so repeated calls with the same
            // flag do not toggle the controls again.
            if (CurrentLockStatus == locked) {
                return;  // No change, exit
            }
            Invoke((MethodInvoker)delegate {
                // Only top-level controls are checked here, so controls nested inside a group box
                // follow their box's Enabled state.
                foreach (Control ctl in Controls) {
                    // Cycle through all controls that we want to disable in here:
                    if (ctl is GroupBox || ctl is Button) {
                        ctl.Enabled = !locked;
                    }
                }
                // The backup list is handled on its own because it is neither a GroupBox nor a
                // Button.
                BackupFileList.Enabled = !locked;
                // Stop Button:
                if (!locked)
                    StopButton.Visible = false;
                // StopButton and BoxDownloadStatus are enabled after the loop, so they stay usable
                // while everything else is disabled. The button is hidden again only when
                // unlocking.
                StopButton.Enabled = true;
                BoxDownloadStatus.Enabled = true;
                CurrentLockStatus = locked;
                Refresh();
                
            });
        }

        /// <summary>
        /// Clears the text and unlocks the controls in one call.
        /// </summary>
        private void ClearStatus() {
            SetStatus("", false);
        }
        #endregion


        #region BACKUP AND RESTORE

        /// <summary>
        /// Remembers the chosen panel in the saved settings under DefaultFrame and saves it at
        /// once.
        /// </summary>
        private void BackupManagerButton_Click(object sender, EventArgs e) {
            ShowBox(BoxBackupManager);
            Settings.Default.DefaultFrame = "Backup";
            Settings.Default.Save();
        }

        private void FileExtractionButton_Click(object sender, EventArgs e) {
            ShowBox(BoxFileExtraction);

            Settings.Default.DefaultFrame = "Extract";
            Settings.Default.Save();
        }

        /// <summary>
        /// Shows only the given top-level group box and hides all the others. Every box is placed
        /// at the same spot, 6 pixels to the right of FileExtractionButton, so the panels swap in
        /// place.
        /// </summary>
        private void ShowBox(GroupBox box) {

            SetStatus("");
            foreach (Control b in Controls) {
                if (b is GroupBox) {
                    b.Visible = (b == box);
                    b.Left = FileExtractionButton.Left + FileExtractionButton.Width + 6;
                    b.Top = 2;
                    ActiveBox = b;
                }
            }
        }

        /// <summary>
        /// Delete follows the list selection. The backup and restore buttons follow only whether p
        /// reports a logged-in device.
        /// </summary>
        private void CheckEnableButtons() {
            bool selected = BackupFileList.SelectedItem != null;
            DeleteButton.Enabled = selected;
            if (selected) {
                btnRestoreBackup.Enabled = true;
            }
            btnCreateBackup.Enabled = p.isdeviceloggedin;
            btnRestoreBackup.Enabled = p.isdeviceloggedin;
            btnStartRestore.Enabled = p.isdeviceloggedin;
        }

        /// <summary>
        /// Changing the selection clears the status text, reloads the manifest details for the new
        /// file and updates the buttons.
        /// </summary>
        private void BackupFileList_SelectedIndexChanged(object sender, EventArgs e) {
            SetStatus("");
            GetFileInfo();
            CheckEnableButtons();
        }

        /// <summary>
        /// Looks for the backup folder in the desktop software's Settings.config, which lives under
        /// the roaming application data folder. It returns "" when the file, the key or the folder
        /// is missing, or when any error occurs.
        /// </summary>
        private static string GetBackupDir() {
            try {
                string BackupSettingsPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Research In Motion", "BlackBerry 10 Desktop", "Settings.config");
                if (File.Exists(BackupSettingsPath)) {
                    // FileShare.ReadWrite lets the file be opened even while another process holds
                    // it open for writing.
                    using (StreamReader SettingsReader = new StreamReader(File.Open(BackupSettingsPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))) //file is locked so read in a weird way
                    while (!SettingsReader.EndOfStream) { 
                        string settingsLine = SettingsReader.ReadLine();
                        if (settingsLine.Contains("BackupFolderLocation")) {
                            // The leading .* is greedy, so if a line has more than one Value="..."
                            // attribute, the last one is captured.
                            System.Text.RegularExpressions.Regex exp = new System.Text.RegularExpressions.Regex(".*Value=\"([^\"]*)\"");
                            System.Text.RegularExpressions.Match m2 = exp.Match(settingsLine);
                            // A folder that does not exist is skipped, and the scan goes on to
                            // later matching lines.
                            if (Directory.Exists(m2.Groups[1].Value.ToString())) {
                                return m2.Groups[1].Value.ToString();
                            }
                        }
                    }
                }
            } catch {
                //Don't care
            }
            return "";
        }

        /// <summary>
        /// Rebuilds BackupFileList from every *.bbb file in the backup folder. Each ListItem
        /// records whether a sibling file with ".ORIGINAL" appended exists.
        /// </summary>
        private void GetBackupList() {
            string backupPath = "";
            CheckEnableButtons();
            InfoLabel.Text = "";
            BackupFileList.Items.Clear();

            backupPath = GetBackupDir();
            if (string.IsNullOrEmpty(backupPath)) {
                // Falls back to a fixed subfolder of the user's Personal folder when the desktop
                // settings give no existing folder.
                backupPath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "Blackberry", "Backup");
            }

            if (Directory.Exists(backupPath)) {
                // With a three-letter extension, the Windows search pattern "*.bbb" also matches
                // longer extensions that begin with "bbb".
                string[] Files = Directory.GetFiles(backupPath, "*.bbb");
                foreach (string File in Files) {
                    // The loop variable File hides the File class, which is why System.IO.File is
                    // written out in full here.
                    BackupFileList.Items.Add(new ListItem(Path.GetFileName(File), System.IO.File.Exists(File + ".ORIGINAL"), File));
                }
            }
        }

        private void RefreshButton_Click(object sender, EventArgs e) {
            // Clears the selection before reloading, so the info label and buttons reset through
            // the selection handler.
            BackupFileList.SelectedItem = null;
            BackupFileList.Items.Clear();
            GetBackupList();
        }

        private void RestoreButton_Click(object sender, EventArgs e) {
        }

        #endregion

        #region File Extraction

        private void OpenFolder_Click(object sender, EventArgs e) {

            try {
                // Only the folder from the desktop settings is opened. When that gives nothing, no
                // window opens, even if the fallback folder exists.
                string backupPath = GetBackupDir();
                if (Directory.Exists(backupPath)) {
                    System.Diagnostics.Process.Start(backupPath);
                }
            } catch {
                //nah
            }
        }

        private void ChangeVersionButton_Click(object sender, EventArgs e) {
        }

        private void BeginExtract() {
            BeginExtract(false, false, true);
        }
        /// <summary>
        /// Shows StopButton on the UI thread. Resetting Cancel here means an earlier stop request
        /// cannot abort the next operation.
        /// </summary>
        private void initCancel() {
            if (InvokeRequired) {
                Invoke((MethodInvoker)delegate {
                    StopButton.Visible = true;
                    ;
                });
            } else {
                StopButton.Visible = true;
            }
            Cancel = false;
        }

        /// <summary>
        /// Hides StopButton and clears any pending stop request once an operation is over.
        /// </summary>
        private void CancelCancel() {
            if (InvokeRequired) {
                Invoke((MethodInvoker)delegate {
                    StopButton.Visible = false;
                    ;
                });
            } else {
                StopButton.Visible = false;
            }
            Cancel = false;
        }


        private void btnBackupOptionsCancel_Click(object sender, EventArgs e) {
            ShowBox(BoxBackupManager);
        }

        /// <summary>
        /// The object parameter is unused, and the signature fits System.Threading.TimerCallback.
        /// Nothing is shown until p.currentbackup names an item.
        /// </summary>
        private void BackupStatus(object state) {
            if (string.IsNullOrEmpty(p.currentbackup)) {
                return;
            }
            long workingon = 0;
            foreach (var item in p.BackupRestoreDetails.Values) {
                if (item.selected) {
                    // Only selected items count toward the bytes read. The total is shown in whole
                    // kB with the "0,0" format, so 1,536,000 bytes shows as "1,500kB" and 5 kB
                    // shows as "05kB".
                    workingon += item.longbytescompleted;
                }
            }

            SetStatus("Backup working on: " + p.currentbackup + Environment.NewLine + "Bytes read " + (workingon / 1024).ToString("0,0") + "kB");

        }

        private void RestoreStatus(object state) {
            if (string.IsNullOrEmpty(p.currentbackup)) {
                return;
            }
            // Both the done and total figures include only the items marked selected, so unchecked
            // archives do not affect the percentage.
            long totalkbcompleted = 0;
            long totalkbsize = 0;
            foreach (var item in p.BackupRestoreDetails.Values) {
                if (item.selected) {
                    totalkbcompleted += item.longbytescompleted;
                    totalkbsize += item.longbytesize;
                }
            }
            // Shows done and total in kB, plus a whole-number percentage of the bytes from integer
            // division. For example, 512 kB done of 2048 kB gives 512*100/2048 = 25%; an empty
            // total counts as one byte, so a restore under 1 kB cannot divide by zero.
            SetStatus("Restoring : " + p.currentbackup + " " + (totalkbcompleted / 1024).ToString("0,0") + "kB/" + (totalkbsize / 1024).ToString("0,0") + "kB" + Environment.NewLine + (totalkbcompleted * 100) / Math.Max(totalkbsize, 1)  + "%");
        }

        private void btnRestoreBackup_Click(object sender, EventArgs e) {
            // Returns before the file dialog opens when no device is logged in.
            if (!p.isdeviceloggedin) {
                SetStatus("Phone must be plugged in to restore", false);
                return;
            }


            string backupPath = GetBackupDir();
            OpenFileDialog ofd = new OpenFileDialog();
            if (Directory.Exists(backupPath)) ofd.InitialDirectory = backupPath;
            ofd.CheckFileExists = false;
            // Under Mono the filter is a single catch-all entry; elsewhere .bbb files are listed
            // first.
            ofd.Filter = IsRunningOnMono() ? "All|*" : "BlackBerry Backups|*.bbb|All|*.*";
            ofd.Title = "Select file backup to restore";
            DialogResult result = ofd.ShowDialog();
            if (result == DialogResult.OK) {
                backupPath = ofd.FileName;
                p.DebugPrint("Restoring backup from " + backupPath);
            } else {
                SetStatus("Restore not started", false);
                return;
            }

            string Manifest = "";
            try {
                // The chosen path is kept in the box's Tag so that the later restore step can find
                // the file again.
                BoxRestoreBackup.Tag = backupPath; //store for after
                using (var backupFile = System.IO.Compression.ZipFile.Open(backupPath, System.IO.Compression.ZipArchiveMode.Read)) {
                    // If the archive has no Manifest.xml, GetEntry returns null and Open throws.
                    // The catch below then logs the error and returns without showing any status.
                    using (var stream = backupFile.GetEntry("Manifest.xml").Open()) {
                        using (var sr = new StreamReader(stream)) {
                            Manifest = sr.ReadToEnd();
                        }
                    }
                }
            } catch (Exception ex) {
                p.DebugPrint("Restore read manifest error " + ex.Message);
                return;
            }
            p.BackupRestoreDetails.Clear();
            System.Xml.XmlDocument Body = new System.Xml.XmlDocument();
            // With no resolver, the parser does not fetch DTDs or other external resources
            // referenced by the manifest.
            Body.XmlResolver = null;
            System.Xml.XmlNodeList nodes;
            BackupDetail bd;
            try {
                Body.LoadXml(Manifest);
                nodes = Body.SelectNodes("//Archive");
                foreach (System.Xml.XmlNode node in nodes) {
                    bd = new BackupDetail();
                    // An Archive with a parentid is a child entry: its category comes from the
                    // parent, and it also carries the package id, type and version. A top-level
                    // Archive uses its own id as the category. A missing required attribute throws
                    // and stops the whole parse.
                    if (node.Attributes["parentid"] != null) {
                        bd.category = node.Attributes["parentid"].Value;
                        bd.pkgid = node.Attributes["id"].Value;
                        bd.type = node.Attributes["type"].Value;
                        bd.version = node.Attributes["version"].Value;
                    } else {
                        bd.category = node.Attributes["id"].Value;
                    }
                    bd.name = node.Attributes["name"].Value;
                    bd.count = node.Attributes["count"].Value;
                    bd.bytesize = node.Attributes["bytesize"].Value;
                    bd.perimetertype = node.Attributes["perimetertype"].Value;
                    bd.keyid = node.Attributes["keyid"].Value;

                    bd.selected = false;
                    // An entry is kept only when its keyid appears in p.DeviceProperties, so a
                    // backup made under a different ID produces an empty list and the message
                    // below.
                    if (p.DeviceProperties.Contains(bd.keyid)) {
                        p.BackupRestoreDetails.Add(bd.sorting, bd);
                    }
                }
            } catch (Exception ex) {
                p.DebugPrint("Restore parse manifest error " + ex.Message);
                return;
            }
            lbRestoreSelect.Items.Clear();
            if (p.BackupRestoreDetails.Count == 0) {
                SetStatus("Nothing to restore.  Does the file and phone have the same BBID?", false);
                return;
            }
            //enable apps/media by default, but also grey them out if it's not in the backup
            cbRestoreApps.Checked = false;
            cbRestoreMedia.Checked = false;
            cbRestoreSettings.Checked = false;

            cbRestoreApps.Enabled = false;
            cbRestoreMedia.Enabled = false;
            cbRestoreSettings.Enabled = false;



            // The archive is opened a second time to read each entry's size for progress. One
            // missing Archive/ entry aborts the setup before the restore box is shown.
            using (var backupFile = System.IO.Compression.ZipFile.Open(backupPath, System.IO.Compression.ZipArchiveMode.Read)) {
                foreach (var RestoreDetail in p.BackupRestoreDetails.Values) {
                    try {
                        RestoreDetail.longbytesize = backupFile.GetEntry("Archive/" + RestoreDetail.filename).Length;
                    } catch (Exception ex) {
                        SetStatus("Error checking backup file, file not found: Archive/" + RestoreDetail.filename, false);
                        p.DebugPrint("Error checking backup file, file not found: Archive/" + RestoreDetail.filename + Environment.NewLine + ex.Message);
                        return;
                    }
                    var lvi = new ListViewItem(RestoreDetail.ToString());
                    lvi.Checked = true;
                    lbRestoreSelect.Items.Add(lvi);
                    // Each category turns on its own checkbox. Any other category value adds the
                    // list row but leaves all three boxes as they are.
                    switch (RestoreDetail.category) {
                        case "app":
                        cbRestoreApps.Checked = true;
                        cbRestoreApps.Enabled = true;
                        break;
                        case "media":
                        cbRestoreMedia.Checked = true;
                        cbRestoreMedia.Enabled = true;
                        break;
                        case "settings":
                        cbRestoreSettings.Checked = true;
                        cbRestoreSettings.Enabled = true;
                        break;
                    }
                }
            }
            lblRestoreFileName.Text = Path.GetFileName(backupPath);
            ShowBox(BoxRestoreBackup);
        }

        /// <summary>
        /// Shows OS version, ID, PIN and file size for the selected backup. It also stores the full
        /// manifest text and the ID on its ListItem, and any error is shown in InfoLabel.
        /// </summary>
        private void GetFileInfo() {
            try {
                if (BackupFileList.SelectedItem == null) {
                    InfoLabel.Text = "";
                } else {
                    if (System.IO.File.Exists((BackupFileList.SelectedItem as ListItem).FullPath)) {
                        using (var backupFile = System.IO.Compression.ZipFile.Open((BackupFileList.SelectedItem as ListItem).FullPath, System.IO.Compression.ZipArchiveMode.Read)) {
                            using (MemoryStream ms = new MemoryStream()) {
                                var ent = backupFile.GetEntry("Manifest.xml");
                                if (ent == null) throw new Exception("Manifest.xml not found");
                                
                                // The entry is copied into memory so it can be read twice: once in
                                // full for backupmanifest, then again line by line after
                                // rewinding.
                                ICSharpCode.SharpZipLib.Core.StreamUtils.Copy(ent.Open(), ms, new byte[4096]);
                                ms.Seek(0, SeekOrigin.Begin);
                                StreamReader sr = new StreamReader(ms);
                                (BackupFileList.SelectedItem as ListItem).backupmanifest = sr.ReadToEnd();

                                sr.BaseStream.Seek(0, SeekOrigin.Begin);
                                while (!sr.EndOfStream) {
                                    string Line = sr.ReadLine();
                                    // Each line containing "Platform" rebuilds the text and
                                    // overwrites InfoLabel, so the last such line decides what is
                                    // shown.
                                    if (Line.Contains("Platform")) {
                                        StringBuilder Output = new StringBuilder();
                                        String OSVersion = ".*Platform type=[^>]*version=\"([^\"]*)\"";

                                        System.Text.RegularExpressions.Regex exp = new System.Text.RegularExpressions.Regex(OSVersion);
                                        System.Text.RegularExpressions.Match m2 = exp.Match(Line);
                                        if (m2.Success) {
                                            Output.AppendLine(string.Format("OS Version: {0}", m2.Groups[1].Value));
                                        }
                                        exp = new System.Text.RegularExpressions.Regex(".*keyid=\"([^\"]*)\"");
                                        m2 = exp.Match(Line);
                                        if (m2.Success) {
                                            Output.AppendLine(string.Format("Blackberry ID: {0}", m2.Groups[1].Value));
                                            (BackupFileList.SelectedItem as ListItem).bbid = (m2.Groups[1].Value);
                                        }
                                        exp = new System.Text.RegularExpressions.Regex(".*pin=\"([^\"]*)\"");
                                        m2 = exp.Match(Line);
                                        if (m2.Success) {
                                            Output.AppendLine(string.Format("Blackberry PIN: {0}", m2.Groups[1].Value));
                                        }
                                        FileInfo fi = new FileInfo((BackupFileList.SelectedItem as ListItem).FullPath);
                                        if (m2.Groups.Count > 1) {
                                            // The "#,0" format groups thousands, so a 1234567-byte
                                            // file shows as "Size: 1,234,567".
                                            Output.AppendLine(string.Format("Size: {0:#,0}", fi.Length));
                                        }
                                        InfoLabel.Text = Output.ToString();
                                    }
                                }
                            }
                        }
                    }
                }
            } catch (Exception ex) {
                InfoLabel.Text = string.Format("Error retrieving info {0}", ex.Message);
            }
        }

        /// <summary>
        /// A negative SelectedIndex means nothing is selected, so there is nothing to delete.
        /// </summary>
        private void DeleteButton_Click(object sender, EventArgs e) {

            if (BackupFileList.SelectedIndex < 0) {
                return;
            }
            if (MessageBox.Show(string.Format("Are you sure you wish to delete {0}?  You will no longer have this file to restore to your blackberry", BackupFileList.SelectedItem.ToString()), "Delete", MessageBoxButtons.YesNo) == DialogResult.Yes) {
                // Delete the file
                if (File.Exists((BackupFileList.SelectedItem as ListItem).FullPath + ".ORIGINAL")) {
                    // The ".ORIGINAL" sibling is removed first, then the backup itself. Rebuilding
                    // the list afterwards also clears the selection.
                    File.Delete((BackupFileList.SelectedItem as ListItem).FullPath + ".ORIGINAL");
                }
                if (File.Exists((BackupFileList.SelectedItem as ListItem).FullPath)) {
                    File.Delete((BackupFileList.SelectedItem as ListItem).FullPath);
                }
                GetBackupList();
            }
        }

        /// <summary>
        /// Sets EFI.UserFSStart to where the signature starts and returns true, or returns false if
        /// none is found. It runs with the controls locked and leaves them locked on both outcomes.
        /// </summary>
        private bool FindSig(BinaryReader br) {
            SetStatus("Searching for signature...", true);

            // A QNX file system image needs no search: the user file system starts at offset 0.
            if (EFI.FileType == ExtractFileType.QNXFileSystem) {
                EFI.UserFSStart = 0;
                br.BaseStream.Seek(0, SeekOrigin.Begin);
                return true;
            } else {
                br.BaseStream.Seek(EFI.qcfmDebrickOSStart, SeekOrigin.Begin);
                // The header bytes are parsed by GetQCFMHeaders, and the EFI it returns replaces
                // the current one, supplying the boundary offsets tried first.
                byte[] headerBuff = br.ReadBytes(8096);
                EFI = GetQCFMHeaders(EFI, headerBuff);
                try {
                    foreach (var boundaryOffset in EFI.qcfmBoundaryOffsets) {
                        // An offset of -1 ends the list of boundary offsets.
                        if (boundaryOffset == -1) {
                            break;
                        } else {
                            br.BaseStream.Seek(EFI.qcfmDebrickOSStart + boundaryOffset, SeekOrigin.Begin);
                            // Because && short-circuits, reading stops at the first byte that
                            // differs, so the stream position after a failed check depends on how
                            // many bytes matched.
                            if (br.ReadByte() == 0xEB && br.ReadByte() == 0x10 && br.ReadByte() == 0x90 && br.ReadByte() == 0x00 && br.ReadByte() == 0x00) {
                                // After the 5 bytes already read, skipping 8187 lands 8192 bytes
                                // past the candidate start. Four more bytes end at start+8196,
                                // which is why 8196 is subtracted to get the start.
                                br.BaseStream.Seek(8187, SeekOrigin.Current);
                                if (br.ReadByte() == 0xDD && br.ReadByte() == 0xEE && br.ReadByte() == 0xE6 && br.ReadByte() == 0x97) {
                                    EFI.UserFSStart = br.BaseStream.Position - 8196;
                                    return true;
                                }
                            }
                        }
                    }
                } catch {
                }

                //new try at searching for it
                long pos = 0;
                //the file signature SHOULD be in these locations, but just in case, try some places adjacent
                br.BaseStream.Seek(EFI.UserFSStart, SeekOrigin.Begin);
                // The second pass tests candidates every 64 KiB from the current UserFSStart. For
                // example, with a start of 0, pos 3 tests offset 196608. It stops once a candidate
                // would lie within 200000 bytes of the stream's end.
                while ((EFI.UserFSStart + (65536 * pos)) < (br.BaseStream.Length - 200000)) {
                    try {
                        // Near the end of the image this branch closes the reader and returns
                        // false, so the byte-by-byte pass below is not reached in that case.
                        if ((br.BaseStream.Position + 100000) >= EFI.Size) {
                            SetStatus("File Signature not found", false);
                            br.Close();
                            return false;
                        } else {
                            // pos is incremented inside the Seek argument, so a read that throws
                            // still moves on to the next 64 KiB step instead of retrying the same
                            // one.
                            br.BaseStream.Seek(EFI.UserFSStart + (65536 * pos++), SeekOrigin.Begin);
                            if (br.ReadByte() == 0xEB && br.ReadByte() == 0x10 && br.ReadByte() == 0x90 && br.ReadByte() == 0x00 && br.ReadByte() == 0x00) {
                                br.BaseStream.Seek(8187, SeekOrigin.Current);
                                if (br.ReadByte() == 0xDD && br.ReadByte() == 0xEE && br.ReadByte() == 0xE6 && br.ReadByte() == 0x97) {
                                    EFI.UserFSStart = br.BaseStream.Position - 8196;
                                    return true;
                                }
                            }
                        }
                    } catch {
                    }

                }

                //last ditch attempt - scan a byte at a time
                br.BaseStream.Seek(EFI.UserFSStart, SeekOrigin.Begin);
                // The one-argument SetStatus changes only the text and keeps the controls locked.
                SetStatus("Moving to slow scan for signature");
                // Moves forward by the bytes each check reads and stops 100000 bytes before
                // EFI.Size.
                while ((br.BaseStream.Position + 100000) <= EFI.Size) {
                    if (br.ReadByte() == 0xEB && br.ReadByte() == 0x10 && br.ReadByte() == 0x90 && br.ReadByte() == 0x00 && br.ReadByte() == 0x00) {
                        br.BaseStream.Seek(8187, SeekOrigin.Current);
                        if (br.ReadByte() == 0xDD && br.ReadByte() == 0xEE && br.ReadByte() == 0xE6 && br.ReadByte() == 0x97) {
                            EFI.UserFSStart = br.BaseStream.Position - 8196;
                            return true;
                        }
                    }
                }
                return false; //if we get to here, we failed!
            }
        }
        #endregion
    }
}
