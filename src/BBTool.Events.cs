/*
 * Connects the window to the Phone object and handles the window's button clicks. The constructor
 * maps each Phone event to status text, button state, dialogs or the phoneMessages buffer, then
 * starts the phone search. Handlers that touch controls go through Invoke, since Phone events can
 * arrive off the UI thread. Dropped .bar or .zip files fill the installer list, which install
 * progress events then report on. Long extraction and split jobs run on the thread pool, and
 * settings are saved when the window closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;
using ValdaTra.Properties;

namespace ValdaTra {
    public partial class BBTool : Form {
        /// <summary>
        /// The one Phone instance whose events the constructor wires up; every handler here reads
        /// its state or calls it.
        /// </summary>
        private Phone p = new Phone();
        private List<DeviceListItem> ListDeviceList = new List<DeviceListItem>();
        private Queue<string> StatusQueue = new Queue<string>();
        private bool CurrentLockStatus;
        private Control ActiveBox;
        private bool loadinglists;
        private bool supermode;
        private string supermodekeys = "";
        private Stack<renamerundo> UndoRename = new Stack<renamerundo>();
        private bool checkoneinprogress;
        private bool chkallinprogress;
        private string phoneMessages = "";
        /// <summary>
        /// Holds an address only when the first argument parses as one; while it is null,
        /// ConnectPhone falls back to p.Start.
        /// </summary>
        private IPAddress phoneaddress;

        /// <summary>
        /// A first argument that is an IP address is logged into directly once the window is shown;
        /// otherwise the phone's own search of the USB networks finds it.
        /// </summary>
        public BBTool(string[] args) {
            InitializeComponent();
            p.Connected += (sender, e) => SetStatus("Connected to " + p.DeviceModel + " " + p.DevicePin);
            p.LoggedIn += p_LoggedIn;
            p.Disconnected += p_Disconnected;
            p.LogInFailed += (sender, e) => SetStatus("Password required, " + p.pwattemptsremaining + " attempts remaining");
            // Messages pile up one per line in phoneMessages; nothing here clears them.
            p.PhoneMessage += (sender, e) => phoneMessages += e.Message + Environment.NewLine;
            p.DeleteProgress += (sender, e) => SetStatus(string.Format("Deleting app {0} of {1}", e.current, e.total), true);
            p.MultiplePhonesFound += p_MultiplePhonesFound;
            p.InstallProgress += p_InstallerProgress;
            p.Start();
            if (args.Length > 0) {
                // A first argument that does not parse, such as "phone1", leaves phoneaddress
                // null, so BBToolShown will not connect directly.
                IPAddress.TryParse(args[0], out phoneaddress);
            }
        }

        private void ConnectPhone() {
            if (phoneaddress != null) {
                // FindPhone runs on the thread pool and is not awaited; its outcome arrives later
                // through the Connected, LoggedIn or LogInFailed events.
                Task.Run(() => p.FindPhone(phoneaddress));
            } else {
                p.Start();
            }
        }

        private void p_LoggedIn(object sender, EventArgs e) {
            // Invoke moves the updates onto the UI thread, which the controls require when Phone
            // raises the event from another thread.
            Invoke((MethodInvoker)delegate {
                SetStatus("Logged in to " + p.DeviceModel + " " + p.DevicePin, false);
                btnDisconnect.Text = "Disconnect";
                CheckEnableButtons();
                loaddeviceinfo();
            });
        }

        private void p_Disconnected(object sender, EventArgs e) {
            Invoke((MethodInvoker)delegate {
                SetStatus("Phone disconnected", false);
                btnDisconnect.Text = "Connect";
                CheckEnableButtons();
                DeviceInstalledApps.Items.Clear();
            });
        }

        /// <summary>
        /// Offers each phone in turn; refusing them all keeps the same set from being offered again.
        /// </summary>
        private void p_MultiplePhonesFound(object sender, MultiplePhonesEventArgs e) {
            Invoke((MethodInvoker)delegate {
                foreach (FoundPhone phone in e.phones) {
                    if (MessageBox.Show(string.Format("Connect to {0} with PIN {1} at {2}?", phone._model, phone._pin, phone._ipa), "More than one phone found", MessageBoxButtons.YesNo) == DialogResult.Yes) {
                        // The foreach variable is fresh on each pass, so the lambda uses the phone
                        // that was accepted; return skips SetIgnoreList.
                        Task.Run(() => p.FindPhone(phone._ipa));
                        return;
                    }
                }
                p.SetIgnoreList(e.phones);
            });
        }

        /// <summary>
        /// Shows the current file's progress, the overall bytes sent, and the time left at the rate so far.
        /// </summary>
        private void p_InstallerProgress(object sender, ProgressEventArgs e) {
            if (InvokeRequired) {
                Invoke((MethodInvoker)delegate { p_InstallerProgress(sender, e); });
                return;
            }
            // Clamping keeps Value inside the bar's 0 to 100 range even when a progress report
            // overshoots.
            progressCurrent.Value = Math.Max(0, Math.Min(100, e.progress));
            lblProgressCurrent.Text = e.filename + " " + e.progress + "%";
            // Multiplying before dividing keeps integer math from rounding to zero, e.g.
            // 30,000,000 of 120,000,000 bytes gives 25. A zero totalsize gives 0 instead of
            // dividing by zero.
            int overall = e.totalsize > 0 ? (int)(e.completedbytes * 100 / e.totalsize) : 0;
            progressOverall.Value = Math.Max(0, Math.Min(100, overall));
            lblOverallProgress.Text = overall + "%";
            // The guard keeps the divisor non-zero and skips the estimate once nothing is left to
            // send.
            if (e.completedbytes > 0 && e.totalsize > e.completedbytes) {
                TimeSpan elapsed = DateTime.Now - e.starttime;
                // Elapsed time per byte times bytes left: 60 s for 30 MB of a 120 MB total gives
                // 90 MB at 2 s per MB, shown as 00:03:00.
                TimeSpan left = TimeSpan.FromTicks(elapsed.Ticks / e.completedbytes * (e.totalsize - e.completedbytes));
                lblInstallerTimeRemaining.Text = "Time remaining " + left.ToString(@"hh\:mm\:ss");
            }
        }

        /// <summary>
        /// Adds a .bar, or each .bar inside a .zip, to the installer list once.
        /// </summary>
        private void InstallerAddFile(string file, long size, string zipEntry, ExtractFileType type) {
            // An empty zipEntry marks a top-level file. Each .bar entry recurses with its
            // FullName, so that pass skips this branch; a zip with no .bar adds nothing.
            if (string.IsNullOrEmpty(zipEntry) && Path.GetExtension(file).ToLower() == ".zip") {
                using (ZipArchive za = ZipFile.OpenRead(file)) {
                    foreach (ZipArchiveEntry entry in za.Entries) {
                        if (entry.FullName.ToLower().EndsWith(".bar")) {
                            InstallerAddFile(file, entry.Length, entry.FullName, type);
                        }
                    }
                }
                return;
            }
            // Path and entry together identify an item, so the same .bar name inside two different
            // zips is listed twice.
            foreach (ListItem item in lbBarFiles.Items) {
                if (item.FullPath == file && item.zipEntry == zipEntry) {
                    return;
                }
            }
            // Zip contents are shown by the entry's file name. The second argument records whether
            // a "file.ORIGINAL" copy exists beside the source.
            ListItem li = new ListItem(string.IsNullOrEmpty(zipEntry) ? Path.GetFileName(file) : Path.GetFileName(zipEntry), File.Exists(file + ".ORIGINAL"), file);
            li.zipEntry = zipEntry;
            li.filesize = size;
            lbBarFiles.Items.Add(li);
        }

        private void SetVerifyStatus(string status) {
            if (txtResults.InvokeRequired) {
                // Appends from worker threads are sent through the form's Invoke so the text box
                // is only touched on its own thread.
                Invoke((MethodInvoker)delegate { SetVerifyStatus(status); });
                return;
            }
            txtResults.AppendText(status + Environment.NewLine);
        }

        /// <summary>
        /// Asks for a destination name; null when cancelled.
        /// </summary>
        private string SelectedDestination(string name) {
            using (Form dialog = new Form()) {
                // The controls are placed by hand; AcceptButton and CancelButton let Enter and
                // Escape close the dialog.
                TextBox txtName = new TextBox() { Text = name, Left = 10, Top = 10, Width = 300 };
                Button btnOK = new Button() { Text = "OK", Left = 154, Top = 40, DialogResult = DialogResult.OK };
                Button btnCancel = new Button() { Text = "Cancel", Left = 235, Top = 40, DialogResult = DialogResult.Cancel };
                dialog.Text = "Destination name";
                dialog.ClientSize = new Size(320, 75);
                dialog.Controls.AddRange(new Control[] { txtName, btnOK, btnCancel });
                dialog.AcceptButton = btnOK;
                dialog.CancelButton = btnCancel;
                // txtName is read after ShowDialog returns but before the using block disposes the
                // dialog.
                return dialog.ShowDialog(this) == DialogResult.OK ? txtName.Text : null;
            }
        }

        private async Task DoDelete(List<string> packageids, bool testmode) {
            List<ListItem> deleteitems = new List<ListItem>();
            foreach (string packageid in packageids) {
                // Only packageid is filled; these placeholder items exist to carry the ids to
                // deleteapps.
                ListItem li = new ListItem("", false, "");
                li.packageid = packageid;
                deleteitems.Add(li);
            }
            // Test mode builds the list but sends nothing; the status is cleared either way.
            if (!testmode && deleteitems.Count > 0) {
                await p.deleteapps(deleteitems);
            }
            SetStatus("", false);
        }

        private async Task autopopulatecomparebox(bool reload) {
            if (reload) {
                // A reload fetches the properties on the thread pool first, so loaddeviceinfo
                // shows the fresh values.
                await Task.Run(() => p.GetDeviceProperties());
            }
            loaddeviceinfo();
        }

        private void lbBarFiles_DragEnter(object sender, DragEventArgs e) {
            e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        private void lbBarFiles_DragDrop(object sender, DragEventArgs e) {
            // Each file gets its own try, so one unreadable zip does not stop the rest; errors go
            // only to the debug output.
            foreach (string file in (string[])e.Data.GetData(DataFormats.FileDrop)) {
                try {
                    InstallerAddFile(file, 0, "", ExtractFileType.unknown);
                } catch (Exception exc) {
                    p.DebugPrint("InstallerAddFile error " + exc.Message);
                }
            }
        }

        private void BBToolShown(object sender, EventArgs e) {
            // Any value other than "Extract" or "DeviceInfo", including an empty one, opens the
            // backup manager.
            switch (Settings.Default.DefaultFrame) {
                case "Extract":
                    ShowBox(BoxFileExtraction);
                    break;
                case "DeviceInfo":
                    ShowBox(BoxDeviceInfo);
                    break;
                default:
                    ShowBox(BoxBackupManager);
                    break;
            }
            if (Settings.Default.FontSize != Font.Size) {
                Font = new Font(Font.FontFamily, Settings.Default.FontSize);
                // The size is derived from the controls after the font change, e.g. a button whose
                // bottom edge is at 400 gives a height of 449.
                Height = btnDisconnect.Top + btnDisconnect.Height + 49;
                Width = ActiveBox.Left + ActiveBox.Width + 23;
            }
            // Connecting directly happens only here, once the window is up, and only for a parsed
            // address.
            if (phoneaddress != null) {
                ConnectPhone();
            }
        }

        private void BBToolFormClosing(object sender, FormClosingEventArgs e) {
            Settings.Default.Save();
        }

        private void StopButton_Click(object sender, EventArgs e) {
            // Raises the shared Cancel flag, which the split and extract loops check between
            // chunks.
            Cancel = true;
        }

        private void InstallerButton_Click(object sender, EventArgs e) {
            ShowBox(BoxInstaller);
        }

        private void CompareButton_Click(object sender, EventArgs e) {
            ShowBox(CompareAppsBox);
        }

        private void CompareCompareButton_Click(object sender, EventArgs e) {
            // An empty second path leaves CompareEFI null, so CompareApps has only one side to
            // work with.
            CompareEFI = string.IsNullOrEmpty(compare2.Text) ? null : DetermineFileType(compare2.Text);
            CompareApps();
        }

        private void BtnInstallBarClick(object sender, EventArgs e) {
            installbarfilesthread();
        }

        private void BtnVerifyBarFilesClick(object sender, EventArgs e) {
            VerifyBars();
        }

        private void DeleteAppsClick(object sender, EventArgs e) {
            deleteappsthread();
        }

        private async void FEExtractApps_Click(object sender, EventArgs e) {
            // The extraction runs on the thread pool so the window keeps responding; the await
            // returns to the UI thread when it ends.
            await Task.Run(new Action(RunExtract));
        }

        private async void FEDumpFiles_Click(object sender, EventArgs e) {
            await Task.Run(new Action(RunOSXExtract));
        }

        private void SelectAppsButton_Click(object sender, EventArgs e) {
            GetAppList();
        }

        private async void FESplitAutoloader_Click(object sender, EventArgs e) {
            await Task.Run(new Action(RunSplit));
        }

        private async void SplitSignedButton_Click(object sender, EventArgs e) {
            await Task.Run(new Action(RunSplitGW));
        }

        private async void btnExtractCAP_Click(object sender, EventArgs e) {
            await Task.Run(new Action(SplitCap));
        }

        private void CompareExtract_Click(object sender, EventArgs e) {
            ExtractComparedApps();
        }

        private void btnStartRestore_Click(object sender, EventArgs e) {
            DoRestore();
        }
    }
}
