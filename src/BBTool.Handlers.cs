/*
 * Event handlers for the BBTool form cover several areas: device login and connect buttons, the
 * installer's BAR file list, the device's installed-app list with its delete/ignore lists, a
 * manager for those list files, a BAR file renamer with undo, a debug-log saver, font zoom and
 * download checkbox interlocks. The list files are text files in the application's base directory;
 * GetListFileName maps a list name to its path and getlists enumerates them. Several pieces of
 * form state are shared between handlers. The loadinglists flag stops combo repopulation from
 * overwriting saved settings. The chkallinprogress and checkoneinprogress flags stop the download
 * checkboxes from re-triggering each other. The UndoRename stack and the Cancel flag link
 * RenameBarFile, UndoRenamer and the renamer buttons.
 */
using System;
using System.Text;
using System.IO;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;
using System.Linq;
using Microsoft.Win32;
using System.IO.Compression;

using System.Windows.Forms;
using System.Drawing;


namespace ValdaTra
{
    public partial class BBTool : Form
    {
        /// <summary>
        /// Login is attempted only while p reports a connected device; otherwise the click does
        /// nothing.
        /// </summary>
        private void btnDeviceLogin_Click(object sender, EventArgs e)
        {
            if (p.isdeviceconnected==true)
            {
                p.Devicelogin(txtDevicePassword.Text);
            }
        }

        /// <summary>
        /// The button's caption doubles as its state: "Disconnect" means a disconnect is wanted,
        /// and any other caption means a connect, which is started only if p reports no connection.
        /// </summary>
        private void btnDisconnect_Click(object sender, EventArgs e)
        {
            if (btnDisconnect.Text == "Disconnect")
            {
                // The string passed identifies this handler as the caller.
                p.Disconnect("btnDisconnect_Click");
            }
            else
            {
                if (p.isdeviceconnected == false)
                {
                    ConnectPhone();
                }
            }
        }


        /// <summary>
        /// Decides whether app is new or newer compared with the names in AppList. Both sides are
        /// first normalized by the same three substring replacements, so differently tagged builds
        /// compare as equal. Each list entry's text up to its first '-', plus the '-', serves as a
        /// prefix, and the first entry whose prefix app starts with decides the result. With
        /// existonly it returns true on a match and false on none. Otherwise an unmatched app
        /// returns true, an identical name returns false, and a matched name returns true only if
        /// its version is higher.
        /// </summary>
        private static bool InstallerNewApp(List<string> AppList, string app, bool existonly)
        {

            if (app.Contains(".desktop-"))
            {
                app = app.Replace(".desktop-", "-");
            }

            if (app.Contains(".verizon_sfi"))
            {
                app = app.Replace(".verizon_sfi", ".factory_sfi");
            }
            if (app.Contains("qc8960.omadm-"))
            {
                app = app.Replace("qc8960.omadm-", "qc8960-");
            }
            foreach (string BarName in AppList)
            {
                string app2 = BarName;
                if (app2.Contains(".desktop-"))
                {
                    app2 = app2.Replace(".desktop-", "-");
                }
                if (app2.Contains(".verizon_sfi"))
                {
                    app2 = app2.Replace(".verizon_sfi", ".factory_sfi");
                }
                if (app2.Contains("qc8960.omadm-"))
                {
                    app2= app2.Replace("qc8960.omadm-", "qc8960-");
                }


                // Only the part before the first '-' becomes the prefix, and only the part between
                // the first and second '-' is later used as the version.
                string[] splits = app2.Split('-');

                splits[0] = splits[0] + "-";


                if (app.StartsWith(splits[0]))
                {
                    if (existonly == true)
                    {
                        return true;
                    }

                    if (app == app2)
                    {
                        return false;
                    }

                    // A version segment that is not a dotted number makes the Version constructor
                    // throw, and the exception leaves this method uncaught.
                    string[] splits2 = app.Split('-');

                    Version ver = new Version(splits2[1]);

                    Version ver2 = new Version(splits[1]);

                    if (ver > ver2)
                    {
                        return true;
                    }
                    return false;
                }
            }


            // Reached only when no list entry's prefix matched, so the app is reported as not
            // existing (false) or as new (true).
            return !existonly;
        }

        private void btnBarClear_Click(object sender, EventArgs e)
        {
            this.lbBarFiles.Items.Clear();
        }

        /// <summary>
        /// The selection is copied into a separate list first, because removing items while
        /// enumerating SelectedItems would change the collection being enumerated.
        /// </summary>
        private void btnBarFileRemoveList_Click(object sender, EventArgs e)
        {
            if (lbBarFiles.SelectedItems.Count == 0)
            {
                return;
            }

            List<ListItem> BarItems = new List<ListItem>();
            foreach (ListItem it in lbBarFiles.SelectedItems)
            {
                BarItems.Add(it);
            }

            foreach (ListItem it in BarItems)
            {
                lbBarFiles.Items.Remove(it);
            }
        }
        /// <summary>
        /// Each chosen file is added on its own, and a failure is logged, so one bad file does not
        /// stop the rest from being added.
        /// </summary>
        private void btnBarFileAdd_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd=new OpenFileDialog();
            ofd.CheckFileExists = true;
            ofd.Multiselect=true;
            ofd.Filter="BAR/ZIP Files|*.bar;*.zip";
            ofd.Title="Select BAR/ZIP files";
            DialogResult dr=ofd.ShowDialog();
            if(dr==DialogResult.OK && ofd.FileNames!=null)
            {
                foreach(string fn in ofd.FileNames)
                {
                    try
                    {
                        InstallerAddFile(fn, 0, "", ExtractFileType.unknown);
                    }
                    catch (Exception exc){
                        p.DebugPrint("InstallerAddFile error "+exc.Message);
                    }
                }
            }
        }
        /// <summary>
        /// The folder is searched recursively, and only *.bar files are picked up, unlike the file
        /// dialog, which also accepts .zip.
        /// </summary>
        private void btnBarFolderAdd_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                dlg.ShowNewFolderButton = false;
                DialogResult dr = dlg.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    string path = dlg.SelectedPath;
                    string[] files = System.IO.Directory.GetFiles(path, "*.bar", SearchOption.AllDirectories);
                    foreach (string fl in files)
                    {
                        try
                        {
                            InstallerAddFile(fl, 0, "", ExtractFileType.unknown);
                        }
                        catch (Exception exc)
                        {
                            p.DebugPrint("InstallerAddFile error " + exc.Message);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Copies the checked app names into EFI.AppsToExtract before BeginExtract runs, then
        /// assigns a fresh empty list rather than clearing, so the next extraction starts empty
        /// without emptying the list object used during this one.
        /// </summary>
        private void btnSelectExtractInstall_Click(object sender, EventArgs e)
        {
            if (AppListCB.CheckedItems.Count == 0) { SetStatus("Must Select at least one App to extract"); return; }
            EFI.AppsToExtract.Clear();
            foreach (string item in AppListCB.CheckedItems)
                EFI.AppsToExtract.Add(item);
            BeginExtract();
            EFI.AppsToExtract = new List<string>();
        }
        /// <summary>
        /// The button reads "Compare to phone" only when the device is logged in and the second
        /// compare field is empty; with p null it always reads "Compare".
        /// </summary>
        private void setcompare()
        {
            if (p != null)
            {
                CompareCompareButton.Text = "Compare" + ((p.isdeviceloggedin && String.IsNullOrEmpty(compare2.Text) == true) ? " to phone" : "");
            }
            else
            {
                CompareCompareButton.Text = "Compare";
            }
        }
        private void CompareAppsBox_VisibleChanged(object sender, EventArgs e)
        {
            setcompare();
        }
        private void compare2_TextChanged(object sender, EventArgs e)
        {
            setcompare();
        }


        private void NewAutoloaderName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // strip invalid foldername characters if any were entered with keyboard
            // Ctrl keys (i.e. copy/paste) pass through
            if (char.IsControl(e.KeyChar)) { return; }
            // Setting Handled drops the typed character; text arriving by paste does not pass
            // through this check.
            Char[] invalidChars = System.IO.Path.GetInvalidFileNameChars();
            if (invalidChars.Contains(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Shows the text stored in the button's Tag as RTF. Each newline becomes an RTF \line, and
        /// \fs20 sets the font size in half-points.
        /// </summary>
        private void btnSWHistory_Click(object sender, EventArgs e)
        {
            btnDownloadAll.Visible = false;

            if (btnSWHistory.Tag != null)
            {
                RTFBox.Rtf = "{\\rtf1\\ansi\\deff0 \\fs20 " + btnSWHistory.Tag.ToString().Replace(Environment.NewLine, " \\line ") + "}";
                
            }

        }
        /// <summary>
        /// Besides showing the panel, this stores DeviceInfo as the default frame and saves the
        /// settings at once.
        /// </summary>
        private void DeviceInfoButton_Click(object sender, EventArgs e)
        {
            ShowBox(BoxDeviceInfo);
            Properties.Settings.Default.DefaultFrame = "DeviceInfo";
            Properties.Settings.Default.Save();
            
        }

        /// <summary>
        /// The device properties are fetched again before the list is rebuilt, so the list reflects
        /// the current state of the device.
        /// </summary>
        private void DeviceInfoRefresh_Click(object sender, EventArgs e)
        {
            p.GetDeviceProperties();
            loaddeviceinfo();
        }

        /// <summary>
        /// Rebuilds the installed-app list from the XML in p.DeviceProperties, and returns at once
        /// when no device is connected. LoadXml runs outside the try, so malformed XML throws to
        /// the caller. A missing child element ends the loop silently, keeping the items already
        /// added. Only entries whose Type is "application" are listed.
        /// </summary>
        void loaddeviceinfo()
        {
            if (p.isdeviceconnected == false)
            {
                return;
            }
            // The single column is sized to the list width minus 25 pixels.
            DeviceInstalledApps.Columns[0].Width = DeviceInstalledApps.Width - 25;
            DeviceInstalledApps.Items.Clear();
            XmlDocument xml = new XmlDocument();
            xml.LoadXml(p.DeviceProperties);
            try
            {
                XmlNodeList Apps = xml.SelectNodes("/RimTabletResponse/DynamicProperties/Applications/Application");

                foreach (XmlNode Application in Apps)
                {
                    if (Application["Type"].InnerText == "application")
                    {
                        string Name = Application["Name"].InnerText;

                        string PackageVersion = Application["PackageVersion"].InnerText;

                        string PackageId = Application["PackageId"].InnerText;

                        // Removes the package id, with '-' turned into '.', from the name. For
                        // example, PackageId "abc-def" removes ".abc.def", so "com.x.app.abc.def"
                        // becomes "com.x.app".
                        Name = Name.Replace("." + PackageId.Replace("-", "."), "");

                        // The package id rides along in the item's Tag; DeleteAppsFromPhone reads
                        // it back from there.
                        ListItem x = new ListItem("", false, "");
                        x.packageid = PackageId;
                        ListViewItem lvi = new ListViewItem();
                        lvi.Text = Name + "-" + PackageVersion;
                        lvi.Tag = x;
           
                        DeviceInstalledApps.Items.Add(lvi);
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Collects the package ids of the checked apps, awaits DoDelete on them, then awaits a
        /// refresh of the compare box and updates the compare button caption.
        /// </summary>
        private async void DeleteAppsFromPhone_Click(object sender, EventArgs e)
        {
            List<string> DelAppList = new List<string>();
            foreach (ListViewItem lvi in DeviceInstalledApps.CheckedItems)
            {
                ListItem it = (ListItem)lvi.Tag;
                DelAppList.Add(it.packageid);
            }

            await DoDelete(DelAppList,false);

            await autopopulatecomparebox(true);
            setcompare();

        }

        /// <summary>
        /// Checks or unchecks installed apps using the list file chosen in cbdeleteList. When the
        /// file is missing, nothing happens. Any error is swallowed.
        /// </summary>
        private void QuickSelect_Click(object sender, EventArgs e)
        {
            try
            {
                if (File.Exists(GetListFileName(cbdeleteList.Text)))
                {

                    List<string> IgnoreList = new List<string>();
                    using (StreamReader sr = new StreamReader(File.OpenRead(GetListFileName(cbdeleteList.Text))))
                    {
                        while (sr.Peek() >= 0)
                        {
                            string line = sr.ReadLine().Trim();
                            // Comment lines are skipped, and after trimming only lines of three or
                            // more characters are kept.
                            if (!line.StartsWith("#"))
                            {
                                if (line.Length >= 3)
                                {
                                    IgnoreList.Add(line);
                                }
                            }

                        }
                    }
                // Each item is tested against the patterns in file order, and the first pattern
                // whose text occurs in the item's display text decides it. For example, with
                // "!sys.data.imf.en_US" above "sys.data.imf", an en_US item is unchecked and a
                // fr_FR item is checked. Items that match no pattern keep their current checked
                // state.
                foreach (ListViewItem item in DeviceInstalledApps.Items)
                    {

                        foreach (string app in IgnoreList)
                        {

                            // A leading '!' marks a pattern whose matches are protected: they end
                            // up unchecked.
                            bool keep = app.StartsWith("!");
                            string line = app;

                            if (keep)
                            {
                                line = app.TrimStart(new char[] {'!'});
                            }
                            if (item.Text.Contains(line))
                            {
                                item.Checked = !keep;
                                break;
                            }
                        }

                    }
                }
            }
            catch
            {

            }
            
        }

        private void btnClearSelect_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in DeviceInstalledApps.Items)
            {
                item.Checked = false;
            }
        }

        /// <summary>
        /// Deletes the selected list's file after a Yes confirmation, then removes the entry from
        /// the list box. Picking "(Default)" deletes DBBTDeleteIgnoreList.txt, but getlists adds
        /// the entry back on the next reload. Errors are swallowed.
        /// </summary>
        private void btnProfileDelete_Click(object sender, EventArgs e)
        {
            if (lbProfiles.SelectedItem == null)
            {
                SetStatus("Must select list to delete");
                return;
            }
            DialogResult result = MessageBox.Show("Are you sure you wish to delete the list " + lbProfiles.SelectedItem.ToString() + "?", "Confirm Delete", MessageBoxButtons.YesNo);


            if (result == DialogResult.Yes)
            {

                try
                {
                    if (File.Exists(GetListFileName(lbProfiles.SelectedItem.ToString())))
                    {
                        File.Delete(GetListFileName(lbProfiles.SelectedItem.ToString()));
                    }
                    lbProfiles.Items.Remove(lbProfiles.SelectedItem);
                }
                catch { }
            }


        }

        /// <summary>
        /// Maps a list name to its file in the application's base directory: "(Default)" maps to
        /// DBBTDeleteIgnoreList.txt, and "work" maps to DBBTDeleteIgnoreList-work.txt.
        /// </summary>
        static string GetListFileName(string name)
        {
                  
            if(name == "(Default)")
            {
                name = "";
            }
            else
            {
                name = "-"+name;
            }

            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DBBTDeleteIgnoreList" + name + ".txt");
        }

          
       


        /// <summary>
        /// When the list file does not exist yet, it is created with a commented template. The file
        /// is then handed to the shell, which opens it with the application associated with .txt
        /// files.
        /// </summary>
        private void btnProfileEdit_Click(object sender, EventArgs e)
        {
            if(lbProfiles.SelectedItem==null)
            {
                SetStatus("Must select a list to edit");
                return;
            }

            string filename=GetListFileName(lbProfiles.SelectedItem.ToString());

            if(File.Exists(filename)==false)
            {
                using (StreamWriter sw = new StreamWriter(File.Create(filename)))
                {
                    sw.WriteLine("#This file contains a list of strings to look for in the BAR file MANIFEST.MF file package name.");
                    sw.WriteLine("#Lines starting with # are ignored as comments");
                    sw.WriteLine("#Blank lines, and lines with 3 or less letters are ignored.");
                    sw.WriteLine("#Spaces at the beginning or end of a line are also ignored.");
                    sw.WriteLine("#Lines starting with a ! are apps that will never be ignored/deleted.  Useful for language files, list the one you want first, then a generic one to ignore/delete the rest.");

                    sw.WriteLine("#This is useful to speed up installs if you want to always ignore sys.retaildemo for example");
                    sw.WriteLine("");
                    sw.WriteLine("#Example, always protect sys.data.imf.root - uncomment next 2 lines to protect english language, then allow the rest to be ignored/deleted");
                    sw.WriteLine("!sys.data.imf.root");
                    sw.WriteLine("#!sys.data.imf.en_US");
                    sw.WriteLine("#sys.data.imf");
                    sw.WriteLine("#!sys.data.nuance_ve.ENG");
                    sw.WriteLine("#!sys.data.nuance_ve.common");
                    sw.WriteLine("#!sys.data.nuance_vocon.enu");
                    sw.WriteLine("#sys.data.nuance");
                    sw.WriteLine("#sys.retaildemo");
                    sw.Flush();
                }
            }

            if(File.Exists(filename))
            {
                // Rechecked because the creation step above may have failed to produce the file.
                Process.Start(filename);
            }

        }

        /// <summary>
        /// Opens the application's base directory in the shell, where the list files are kept.
        /// </summary>
        private void btnProfileOpen_Click(object sender, EventArgs e)
        {
            Process.Start(AppDomain.CurrentDomain.BaseDirectory);
        }

        private void ProfileManager_VisibleChanged(object sender, EventArgs e)
        {
            if (BoxProfileManager.Visible == true)
            {
                LoadProfileManager();
            }
        }
        /// <summary>
        /// The result always starts with "(Default)". Names come from DBBTDeleteIgnoreList-*.txt
        /// files with the prefix removed, so "DBBTDeleteIgnoreList-work.txt" yields "work". Names
        /// longer than 15 characters are left out.
        /// </summary>
        static string[] getlists()
        {
            List<string> lists=new List<string>();

            lists.Add("(Default)");
            string[] files=Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "DBBTDeleteIgnoreList-*.txt");
            foreach(string file in files)
            {
                string listname = Path.GetFileNameWithoutExtension(file).Replace("DBBTDeleteIgnoreList-","");
                if(listname.Length<=15)
                {
                    lists.Add(listname);
                }
            }
            return lists.ToArray();


        }
        /// <summary>
        /// Refills the list box and disables the buttons that need a selection, since clearing the
        /// items also clears the selection; lbProfiles_SelectedIndexChanged enables them again.
        /// </summary>
        void LoadProfileManager()
        {

            lbProfiles.Items.Clear();
            

            foreach (string list in getlists())
            {
                lbProfiles.Items.Add(list);
            }

            bool Enabled = false;

            btnProfileDelete.Enabled = Enabled;
            btnProfileCopy.Enabled = Enabled;
            btnProfileEdit.Enabled = Enabled;
            btnProfileRename.Enabled = Enabled;
        }

        private void btnInstallerManageLists_Click(object sender, EventArgs e)
        {
            ShowBox(BoxProfileManager);
        }

        private void btnAppsManageLists_Click(object sender, EventArgs e)
        {
            ShowBox(BoxProfileManager);
        }

        private void btnProfileRefresh_Click(object sender, EventArgs e)
        {
            LoadProfileManager();
        }

        private void lbProfiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool Enabled = (lbProfiles.SelectedItem != null);

            btnProfileDelete.Enabled = Enabled;
            btnProfileCopy.Enabled = Enabled;
            btnProfileEdit.Enabled = Enabled;
            btnProfileRename.Enabled = Enabled;
        }

        /// <summary>
        /// Typed characters are limited to letters, digits, whitespace and control keys such as
        /// backspace; anything else is dropped.
        /// </summary>
        private void txtListName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsLetterOrDigit(e.KeyChar))
            {

                return;
            }
            else if (Char.IsWhiteSpace(e.KeyChar))
            {

                return;
            }
            else if (Char.IsControl(e.KeyChar))
            {

                return;
            }
            e.Handled = true;
        }

        /// <summary>
        /// Copies the selected list's file under the new trimmed name, refusing empty names and
        /// names that already have a file. A name longer than 15 characters appears here but is
        /// left out by getlists on the next reload.
        /// </summary>
        private void btnProfileCopy_Click(object sender, EventArgs e)
        {
            if (lbProfiles.SelectedItem == null)
            {
                return;
            }
            string name = txtListName.Text.Trim();
            if (name.Length < 1)
            {
                SetStatus("Must enter a name for the new list");
                return;
            }

            if (File.Exists(GetListFileName(name)))
            {
                SetStatus(String.Format("A list by the name of {0} already exists", name));
                return;
            }

            try
            {
                File.Copy(GetListFileName(lbProfiles.SelectedItem.ToString()), GetListFileName(name));
                txtListName.Text = "";
                lbProfiles.Items.Add(name);
                
            }
            catch(Exception exc) { SetStatus("Cound not copy because : "+exc.Message); }

        }

        /// <summary>
        /// Only adds and selects the name. The file itself is created by btnProfileEdit_Click,
        /// called at the end, which writes the template and opens it.
        /// </summary>
        private void btnProfileAdd_Click(object sender, EventArgs e)
        {
            string name = txtListName.Text.Trim();
            if(name.Length<1)
            {
                SetStatus("Must enter a name for the new list");
                return;
            }
            if(File.Exists(GetListFileName(name)))
            {
                SetStatus(String.Format("A list by the name of {0} already exists", name));
                return;
            }

            lbProfiles.Items.Add(name);
            lbProfiles.SelectedItem = name;
            txtListName.Text="";

            this.btnProfileEdit_Click(sender, e);
        }

        /// <summary>
        /// Moves the selected list's file to the new name, then swaps the list box entry. Renaming
        /// "(Default)" moves DBBTDeleteIgnoreList.txt, while getlists keeps listing "(Default)".
        /// </summary>
        private void btnProfileRename_Click(object sender, EventArgs e)
        {
            if (lbProfiles.SelectedItem == null)
            {
                return;
            }
            string name = txtListName.Text.Trim();
            if (name.Length < 1)
            {
                SetStatus("Must enter a new name for the list");
                return;
            }

            if (File.Exists(GetListFileName(name)))
            {
                SetStatus(String.Format("A list by the name of {0} already exists", name));
                return;
            }

            try
            {
                File.Move(GetListFileName(lbProfiles.SelectedItem.ToString()), GetListFileName(name));
                lbProfiles.Items.Remove(lbProfiles.SelectedItem);
                txtListName.Text = "";
                lbProfiles.Items.Add(name);
                
            }
            catch (Exception exc) { SetStatus("Cound not Rename because : " + exc.Message); }
        }

        /// <summary>
        /// Ignored while loadinglists is set, so repopulating the combo does not overwrite the
        /// stored choice. The setting is only assigned here; nothing in this handler calls Save.
        /// </summary>
        private void cbinstallerList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (loadinglists == true)
            {
                return;
            }



            Properties.Settings.Default.InstallerList = cbinstallerList.Text;
        }

        /// <summary>
        /// Same guard as the installer list: changes made while the combo is being refilled are not
        /// stored.
        /// </summary>
        private void cbdeleteList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (loadinglists == true)
            {
                return;
            }



            Properties.Settings.Default.DeleteList = cbdeleteList.Text;
        }

        /// <summary>
        /// Refills the delete-list combo each time the device info panel becomes visible.
        /// loadinglists is raised around the refill so the resulting selection events leave
        /// Properties.Settings.Default.DeleteList untouched. The stored list is reselected when it
        /// still exists, and "(Default)" otherwise.
        /// </summary>
        private void DeviceInfoBox_VisibleChanged(object sender, EventArgs e)
        {
            if (BoxDeviceInfo.Visible == false)
            {
                return;
            }

            loadinglists = true;
            cbdeleteList.Items.Clear();

            foreach (string list in getlists())
            {
                cbdeleteList.Items.Add(list);
            }
            try
            {
                if (cbdeleteList.Items.Contains("(Default)") == false)
                {
                    cbdeleteList.Items.Add("(Default)");
                    cbdeleteList.Text = "(Default)";
                    cbdeleteList.SelectedItem = "(Default)";
                }

                if (cbdeleteList.Items.Contains(Properties.Settings.Default.DeleteList.ToString()))
                {
                    cbdeleteList.Text = Properties.Settings.Default.DeleteList.ToString();
                    cbdeleteList.SelectedItem = Properties.Settings.Default.DeleteList.ToString();
                }
                else
                {
                    cbdeleteList.SelectedItem = "(Default)";
                }
            }
            catch { }
            // Reached even after an error, because the catch above swallows it, so the flag never
            // stays raised.
            loadinglists = false;
        }

        private void btnRestoreBackupCancel_Click(object sender, EventArgs e)
        {
            ShowBox(BoxBackupManager);
        }

        /// <summary>
        /// Enter triggers the login button. Marking the key handled keeps the carriage return from
        /// being processed by the text box.
        /// </summary>
        private void txtDevicePassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                btnDeviceLogin.PerformClick();
            }
        }

        /// <summary>
        /// Sets supermode and shows and enables the renamer and debug-log buttons.
        /// </summary>
        void enablesupermode()
        {
            supermode = true;
            btnBarFileRenamer.Visible = true;
            btnBarFileRenamer.Enabled = true;
            btnSaveDebugLog.Visible = true;
            btnSaveDebugLog.Enabled = true;
        }

        /// <summary>
        /// With start true, this also turns on p.superdebug and relabels the button, the same state
        /// that the first click of btnSaveDebugLog produces.
        /// </summary>
        void enablesupermode(bool start)
        {
            enablesupermode();

           
            if (start == true)
            {
                p.superdebug = true;
                btnSaveDebugLog.Text = "Save Debug Log";
            }
        }

        /// <summary>
        /// Once supermode is on, the handler unsubscribes itself. Until then every letter key is
        /// appended in lower case to supermodekeys, and the mode is switched on when the
        /// accumulated text ends with the key sequence.
        /// </summary>
        private void BBTool_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (supermode == true)
            {
                this.KeyPress -= BBTool_KeyPress;
                return;
            }
            if (Char.IsLetter(e.KeyChar))
            {
                string newchar = e.KeyChar.ToString().ToLower();

                supermodekeys = supermodekeys + newchar;


                if (supermodekeys.EndsWith("xyzzy"))
                {
                    enablesupermode();

                }
            }

        }

        private void btnBarFileRenamer_Click(object sender, EventArgs e)
        {
            ShowBox(BoxBarFileRenamer);
        }

        /// <summary>
        /// Renames a BAR file after the id that RenamerParseManifest returns for its
        /// META-INF/MANIFEST.MF. A file without that entry is skipped silently. Any exception, such
        /// as the file not being a zip archive, is logged as "not a bar file".
        /// </summary>
        void RenameBarFile(string filename)
        {
            try
            {

                ZipArchive za = ZipFile.OpenRead(filename);
                ZipArchiveEntry zae = za.GetEntry("META-INF/MANIFEST.MF");
                if (zae == null) { za.Dispose(); return; }

                MemoryStream ms = new MemoryStream();

                ICSharpCode.SharpZipLib.Core.StreamUtils.Copy(zae.Open(), ms, new byte[4096]);

                List<string> missinglibs;
                string manifestid = RenamerParseManifest(ms, out missinglibs);

                ms.Dispose();
                // The archive is disposed before File.Move, since the open archive still holds the
                // file.
                za.Dispose();
                string newname = Path.Combine(Path.GetDirectoryName(filename), manifestid) + ".bar";
                 // If the manifest id already equals the current file name, the target exists, so
                 // a "Cannot Rename" line is logged instead.
                 if (File.Exists(newname))
                 {
                     RenamerLog("Cannot Rename " + Path.GetFileName(filename) + " because " + newname + " already exists");
                 }
                 else
                 {
                     File.Move(filename, newname);
                     RenamerLog(Path.GetFileName(filename) + " renamed to " + Path.GetFileName(newname));
                     // Each successful rename is pushed so that UndoRenamer can reverse it.
                     UndoRename.Push(new renamerundo(filename, newname));
                 }
               

               
            }
            catch (Exception exc)
            {
                RenamerLog(filename + " is not a bar file " + Environment.NewLine + exc.Message);
            }
        }

        /// <summary>
        /// Pops renames newest first, so chained renames unwind in reverse order. A failed move is
        /// logged and the loop continues, and Cancel is checked after each file.
        /// btnUndoRenames_Click runs this on a worker thread.
        /// </summary>
        public void UndoRenamer()
        {

            while (UndoRename.Count > 0)
            {

                renamerundo ru = UndoRename.Pop();
                try
                {
                    File.Move(ru.newname, ru.oldname);
                    RenamerLog(Path.GetFileName(ru.newname) + " renamed to " + Path.GetFileName(ru.oldname));
                }
                catch (Exception exc)
                {
                    RenamerLog("Error renaming " + Path.GetFileName(ru.newname) + " to " + Path.GetFileName(ru.oldname) + " : " + exc.Message);

                }

                if (Cancel)
                {
                    break;
                }
            }

        }

        /// <summary>
        /// Puts the newest line at the top of the log. When called from a worker thread, the update
        /// is marshalled to the UI thread through Invoke.
        /// </summary>
        public void RenamerLog(string line)
        {
            if (txtRenamerLog.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    txtRenamerLog.Text = line + Environment.NewLine + txtRenamerLog.Text;
                    txtRenamerLog.Refresh();
                });
            }
            else
            {
                {
                    txtRenamerLog.Text = line + Environment.NewLine + txtRenamerLog.Text;
                    txtRenamerLog.Refresh();

                }

            }
        }

        /// <summary>
        /// The first click only turns debugging on and relabels the button. Later clicks write
        /// p.sbdebug as UTF-8 bytes to DBBTDebugLog.txt and then open the folder.
        /// </summary>
        private void btnSaveDebugLog_Click(object sender, EventArgs e)
        {
            if (p.superdebug == false)
            {
                p.superdebug = true;
                btnSaveDebugLog.Text = "Save Debug Log";
                SetStatus("Debug Modes Enabled");
                return;
            }
            try
            {
                try
                {
              
                    // The old file is deleted first because File.OpenWrite does not truncate, so a
                    // shorter log would otherwise leave stale bytes at the end.
                    File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DBBTDebugLog.txt"));
                    using (BinaryWriter sw = new BinaryWriter(File.OpenWrite(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DBBTDebugLog.txt"))))
                    {

                        // BinaryWriter.Write(byte[]) writes the raw bytes with no length prefix,
                        // so the file is plain text.
                        sw.Write(UTF8Encoding.UTF8.GetBytes(p.sbdebug.ToString()));

                    }

                    MessageBox.Show("Debug Log saved to DBBTDebugLog.txt - debugging continues until the app is closed");
                    Process.Start(AppDomain.CurrentDomain.BaseDirectory);

                }
                catch
                {
                    SetStatus("Error saving log");
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Refills the installer list combo with loadinglists raised, so the stored InstallerList
        /// setting is not overwritten by the selection events. The stored list is selected when it
        /// is still present.
        /// </summary>
        private void BoxInstaller_Enter(object sender, EventArgs e)
        {
            loadinglists = true;
            cbinstallerList.Items.Clear();

            foreach (string list in getlists())
            {
                cbinstallerList.Items.Add(list);
            }
            try
            {
                if (cbinstallerList.Items.Contains("(Default)") == false)
                {
                    cbinstallerList.Items.Add("(Default)");
                    cbinstallerList.Text = "(Default)";
                    cbinstallerList.SelectedItem = "(Default)";
                }

                if (cbinstallerList.Items.Contains(Properties.Settings.Default.InstallerList.ToString()))
                {
                    cbinstallerList.Text = Properties.Settings.Default.InstallerList.ToString();
                    cbinstallerList.SelectedItem = "(Default)";
                    cbinstallerList.SelectedItem = Properties.Settings.Default.InstallerList.ToString();
                }
            }
            catch { }
            loadinglists = false;
        }

        /// <summary>
        /// Moves the results box up to 3 pixels below the time-remaining label and stretches it to
        /// 5 pixels short of the installer panel's bottom.
        /// </summary>
        private void btnCloseLog_Click(object sender, EventArgs e)
        {
            txtResults.Top = lblInstallerTimeRemaining.Top + lblInstallerTimeRemaining.Height + 3;
            txtResults.Height = BoxInstaller.Height - txtResults.Top - 5;
            Refresh();
        }

        /// <summary>
        /// Cancel is reset first, so a cancel left over from an earlier run does not stop the undo
        /// at once. Task.Run keeps the UI responsive while files are moved.
        /// </summary>
        private async void btnUndoRenames_Click(object sender, EventArgs e)
        {
            Cancel = false;

            await Task.Run(() =>
            {
                this.UndoRenamer();
            });
        }

        private void txtRenamerClearLog_Click(object sender, EventArgs e)
        {
            txtRenamerLog.Text = "";
        }

        /// <summary>
        /// While the device-update option is checked, the ask-SW, MCC, MNC and device controls are
        /// disabled. chkAskSW and chkDownloadAdapt are unchecked on every change.
        /// </summary>
        private void chkUpdateDevice_CheckedChanged(object sender, EventArgs e)
        {
            chkAskSW.Enabled = (chkUpdateDevice.Checked == false);
            chkAskSW.Checked = false;
            txtAskForSW.Enabled = (chkUpdateDevice.Checked == false);
            

            txtMCC.Enabled = (chkUpdateDevice.Checked == false);
            txtMNC.Enabled = (chkUpdateDevice.Checked == false);
            cbDevice.Enabled = (chkUpdateDevice.Checked == false);


            chkDownloadAdapt.Checked = false;
        }

        private void btnCancelAll_Click(object sender, EventArgs e)
        {
            StopButton.PerformClick();
        }

        /// <summary>
        /// Setting the three boxes fires CheckOneDL_CheckedChanged for each; chkallinprogress makes
        /// those calls skip updating this master box. The handler returns early when it was itself
        /// triggered by CheckOneDL_CheckedChanged.
        /// </summary>
        private void chkAddAllFiles_CheckedChanged(object sender, EventArgs e)
        {
            if (checkoneinprogress)
            {
                return;
            }

            chkallinprogress = true;

            chkAllCoreFiles.Checked = chkAddAllFiles.Checked;

            chkAllDebrickFiles.Checked = chkAddAllFiles.Checked;

            chkAllRadioFiles.Checked = chkAddAllFiles.Checked;

            chkallinprogress = false;
        }

        /// <summary>
        /// The master box is checked only when all three boxes are. checkoneinprogress stops that
        /// assignment from re-entering chkAddAllFiles_CheckedChanged. chkDownloadAdapt is always
        /// unchecked, and is enabled only while none of the three is checked.
        /// </summary>
        private void CheckOneDL_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkallinprogress)
            {
                checkoneinprogress = true;
                chkAddAllFiles.Checked = chkAllCoreFiles.Checked && chkAllDebrickFiles.Checked && chkAllRadioFiles.Checked;
                checkoneinprogress = false;
            }

            chkDownloadAdapt.Checked = false;
            chkDownloadAdapt.Enabled = !(chkAllCoreFiles.Checked || chkAllDebrickFiles.Checked || chkAllRadioFiles.Checked);
        }

        /// <summary>
        /// chkInstall follows chkDownloadAdapt's enabled state and is unchecked when disabled.
        /// </summary>
        private void chkDownloadAdapt_EnabledChanged(object sender, EventArgs e)
        {
            chkInstall.Enabled = chkDownloadAdapt.Enabled;
            if (chkInstall.Enabled == false)
            {
                chkInstall.Checked = false;
            }
        }

        /// <summary>
        /// Assigning the form's Font also resizes child controls that do not set their own font.
        /// Sizes above 15 stop growth, so from the default of 8.25 the steps run 9.25 through
        /// 15.25. The new size is saved at once, and the form is resized to fit the disconnect
        /// button and the active panel.
        /// </summary>
        private void btnZoomPlus_Click(object sender, EventArgs e)
        {
            {
                if (Font.Size > 15) return;

                Font = new System.Drawing.Font(Font.FontFamily, Font.Size + 1);

                Properties.Settings.Default.FontSize = Font.Size;
                Properties.Settings.Default.Save();
                Height = btnDisconnect.Top + btnDisconnect.Height + 49;
                Width = ActiveBox.Left + ActiveBox.Width + 23;
            }
        }

        /// <summary>
        /// Sizes below 9 stop shrinking, so from 9.25 one step reaches 8.25 and the next click does
        /// nothing.
        /// </summary>
        private void btnZoomMinus_Click(object sender, EventArgs e)
        {
            {
                if (Font.Size < 9) return;

                Font = new System.Drawing.Font(Font.FontFamily, Font.Size - 1);
                Properties.Settings.Default.FontSize = Font.Size;
                Properties.Settings.Default.Save();
                Height = btnDisconnect.Top + btnDisconnect.Height + 49;
                Width = ActiveBox.Left + ActiveBox.Width + 23;
            }
        }

        /// <summary>
        /// Resets the font to 8.25, the lower end of the zoom range, saves it and refits the form.
        /// </summary>
        private void lblZoom_Click(object sender, EventArgs e)
        {
            Font = new System.Drawing.Font(Font.FontFamily, 8.25f);
            Properties.Settings.Default.FontSize = 8.25f;
            Properties.Settings.Default.Save();
            Height = btnDisconnect.Top + btnDisconnect.Height + 49;
            Width = ActiveBox.Left + ActiveBox.Width + 23;
        }

        /// <summary>
        /// Hands the clicked link text to the shell to open.
        /// </summary>
        private void RTFBox_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            Process.Start(e.LinkText);
        }

        private void btnRenamerAddFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.CheckFileExists = true;
            ofd.Multiselect = true;
            ofd.Filter = "BAR Files|*.bar";
            ofd.Title = "Select BAR files";
            DialogResult dr = ofd.ShowDialog();
            if (dr == DialogResult.OK && ofd.FileNames != null)
            {
                foreach (string fn in ofd.FileNames)
                {
                    try
                    {
                        this.RenameBarFile(fn);
                
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Renames every *.bar file under the chosen folder, searching recursively.
        /// Application.DoEvents between files keeps the form repainting and lets Cancel change, and
        /// a set Cancel stops the loop.
        /// </summary>
        private void btnRenamerAddFolder_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                dlg.ShowNewFolderButton = false;
                DialogResult dr = dlg.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    string path = dlg.SelectedPath;
                    if (System.IO.Directory.Exists(path))
                    {
                        try
                        {
                            string[] files = System.IO.Directory.GetFiles(path, "*.bar", SearchOption.AllDirectories);
                            foreach (string fl in files)
                            {
                                this.RenameBarFile(fl);
                                Application.DoEvents();
                                if (Cancel) { break; }

                            }
                        }
                        catch { }
                    }

                }
            }
        }

        /// <summary>
        /// Reveals the backup item list and hides the button that revealed it.
        /// </summary>
        private void btnCreateBackupShowDetails_Click(object sender, EventArgs e)
        {
            btnCreateBackupShowDetails.Visible = false;

            lbBackupSelect.Visible = true;

        }

        /// <summary>
        /// Each category checkbox passes its category name and checked state to selectbackupitems.
        /// </summary>
        private void cbBackupApps_CheckedChanged(object sender, EventArgs e)
        {
            selectbackupitems("app", cbBackupApps.Checked);
        }

        private void cbBackupMedia_CheckedChanged(object sender, EventArgs e)
        {
            selectbackupitems("media", cbBackupMedia.Checked);
        }

        private void cbBackupSettings_CheckedChanged(object sender, EventArgs e)
        {
            selectbackupitems("settings", cbBackupSettings.Checked);
        }
    }
}
