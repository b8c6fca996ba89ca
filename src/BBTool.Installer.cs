/*
 * Checks a list of package files against the phone, puts them in order and installs them. It also
 * deletes checked apps from the phone, and it holds a few small handlers for the file list.
 * installbarfiles reads the device's installed "name-version" entries from the device properties
 * and the optional ignore list. It then opens each file's META-INF/MANIFEST.MF and sorts the file
 * into OS, radio, ordinary or wallpaper buckets, or into one of three rejected lists. It can ask
 * the user to choose between OS or radio candidates, and then either reports the result (test
 * mode) or awaits p.installbars with the ordered list. installbarfilesthread wraps that call: it
 * locks the installer controls, runs the install, shows the log, unlocks the controls and reloads
 * the device view. deleteappsthread follows the same reload-afterwards pattern for deletions. The
 * object p is the shared link to the phone: its login flag, properties, connection time and
 * install and delete calls all come from it.
 */
using System;
using System.IO;
using System.Xml;
using System.Text;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Timers;
using System.Threading;
using System.Threading.Tasks;
using System.IO.Compression;
using System.Collections.Generic;
using Microsoft.Win32;

namespace ValdaTra
{
    public partial class BBTool : Form
    {
        internal bool isscreensizeset = false;
        System.Windows.Forms.ToolTip toolTip1 = new System.Windows.Forms.ToolTip();
        private delegate void UpdateResultsCallback(FileInfo fi);
        int topListLocation = 70;

        int CurrentVersionId = 22;
        /// <summary>
        /// Runs one install pass over every item in lbBarFiles. upgradeonly drops packages that
        /// InstallerNewApp rejects with its last argument false. smartradioos turns on OS and radio
        /// filtering and the choice dialogs. testmode builds the report and installs nothing.
        /// UseIgnoreList with listname loads the ignore file named by GetListFileName. Every
        /// exception is caught at the end and shown in txtResults, so callers never see one. It
        /// reads and writes form controls directly, so it must run on the UI thread.
        /// </summary>
        private async Task installbarfiles(bool upgradeonly, bool smartradioos, bool testmode, bool UseIgnoreList, string listname)
        {
            try
            {
                // Collects the human-readable report. In a real install it is shown in txtResults,
                // and in test mode or on an empty result it travels inside the thrown exception's
                // message.
                StringBuilder stringBuilder = new StringBuilder();
                // Final install queue, filled from the category buckets in a fixed order once
                // scanning and selection are done.
                List<ListItem> installfiles = new List<ListItem>();
                List<ListItem> os = new List<ListItem>();
                List<ListItem> bars = new List<ListItem>();
                List<ListItem> radio = new List<ListItem>();
                List<ListItem> wallpaperbars = new List<ListItem>();
                // Files discarded for a missing delta base, an ignore-list match or an
                // upgrade-only rejection. These are never offered back to the user.
                List<ListItem> osrejected = new List<ListItem>();
                // OS candidates rejected by auto-detect or not picked in the "Select one OS"
                // dialog. This list is what the "Select an OS" override dialog offers.
                List<ListItem> osrejectedlocale = new List<ListItem>();
                // Radio candidates rejected by auto-detect or not picked. This list feeds the
                // "Select a Radio" override dialog. The three rejected lists together make up the
                // "skipped" count.
                List<ListItem> radiorejected = new List<ListItem>();
                List<string> ignore = new List<string>();
                long totalsize = 0;
                // This early value is replaced after selection, where it is set again purely from
                // whether any OS or radio remains.
                string detectedbundletype = "bar";
                // When no device is logged in, nothing is scanned: the else branch throws "Not
                // logged into phone", and the handler shows it as an installation error.
                if (this.p.isdeviceloggedin)
                {
                    // Called just before DeviceProperties is parsed. LoadXml throws on text that
                    // is not well-formed XML, and that error ends the run through the outer
                    // handler.
                    this.p.GetDeviceProperties();
                    // Holds "name-version" strings for every application node read successfully.
                    // The delta, upgrade and auto-detect checks all use it.
                    List<string> installedversions = new List<string>();
                    XmlDocument deviceprops = new XmlDocument();
                    deviceprops.LoadXml(this.p.DeviceProperties);
                    // A malformed or missing element in any application node aborts the whole scan
                    // silently, leaving installedversions partly filled or empty; later checks
                    // then treat such apps as not installed.
                    try
                    {
                        // The XPath is absolute, so a response whose root element is not
                        // RimTabletResponse yields an empty node list and an empty installed set.
                        XmlNodeList devapps = deviceprops.SelectNodes("/RimTabletResponse/DynamicProperties/Applications/Application");
                        foreach (XmlNode currentapp in devapps)
                        {
                            // A missing child element makes the indexer return null, and reading
                            // InnerText then throws. That is caught by the empty handler below.
                            string appid = currentapp["Name"].InnerText;
                            if (currentapp["Type"].InnerText == "application")
                            {
                                // Worked example: PackageId "a-b-c" becomes "a.b.c", so a Name of
                                // "foo.a.b.c" is reduced to "foo" by removing ".a.b.c".
                                string install_packageId = currentapp["PackageId"].InnerText;
                                // Application names carry the package id as a dotted suffix;
                                // stripping "." plus the id (with dashes turned into dots) leaves
                                // the bare name, so the entry matches the "name-version" form that
                                // manifests are compared against.
                                appid = appid.Replace("." + install_packageId.Replace("-","."), "");
                            }
                            string appversion = currentapp["PackageVersion"].InnerText;
                            // Each installed item is stored as "name-version"; the delta and
                            // upgrade checks below look entries up in this exact format.
                            installedversions.Add(appid + "-" + appversion);
                        }
                    }
                    catch
                    {
                    }
                    // Errors while reading the ignore file are swallowed, and whatever entries
                    // were read before the error remain in use.
                    try
                    {
                        if (UseIgnoreList == true)
                        {
                            // A missing list file simply leaves the ignore list empty, so no file
                            // is discarded by name.
                            if (File.Exists(GetListFileName(listname)))
                            {
                                using (StreamReader sr = new StreamReader(File.OpenRead(GetListFileName(listname))))
                                {
                                    // Peek returns -1 at end of stream, so this loop reads every
                                    // line of the file.
                                    while (sr.Peek() >= 0)
                                    {
                                        // Trimming lets indented entries match. A leading "!"
                                        // survives the trim and is handled later as a negative
                                        // rule.
                                        string tmpignore = sr.ReadLine().Trim();
                                        // Lines starting with "#" are comments and entries shorter
                                        // than three characters are dropped, so a blank or stray
                                        // short line can never match almost every manifest.
                                        if (!tmpignore.StartsWith("#") && tmpignore.Length >= 3)
                                        {
                                            ignore.Add(tmpignore);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                    if (testmode)
                    {
                        stringBuilder.AppendLine("Test mode enabled");
                    }
                    stringBuilder.AppendLine();
                    // One-based position of the current file, used only for the progress
                    // percentage.
                    int i = 0;
                    // Walks the on-screen list directly. Every entry must be a ListItem, or the
                    // cast in the foreach throws.
                    foreach (ListItem listItem in this.lbBarFiles.Items)
                    {
                        // Reports per-file progress as a percentage of the list: with 4 files, the
                        // third file reports (3/4)*100 = 75. The counter is pre-incremented so the
                        // last file reaches exactly 100.
                        this.p_InstallerProgress(this, new ProgressEventArgs("Checking Files", (int)(((double)(++i) / this.lbBarFiles.Items.Count) * 100), 0L, 1L, 0L, DateTime.Now));
                        string fullPath = listItem.FullPath;
                        // Files that vanished since being added are skipped without a message and
                        // are not counted as skipped in the totals.
                        if (!File.Exists(fullPath))
                        {
                            continue;
                        }
                        try
                        {
                            // Holds the manifest bytes after the archive is closed, so the text
                            // read and the later parses can all read it again.
                            MemoryStream manifeststream = new MemoryStream();
                            // A file that is not a valid zip throws here. The catch below turns
                            // that into "Cannot use this file" and the whole run stops.
                            using (ZipArchive barFileOrZip = ZipFile.OpenRead(fullPath))
                            {
                                // An item with zipEntry set is a package nested inside an outer
                                // zip: the manifest is read by streaming the inner archive, and
                                // filesize becomes the inner entry's uncompressed length instead
                                // of the outer file's size.
                                if (!string.IsNullOrEmpty(listItem.zipEntry))
                                {
                                    // GetEntry returns null for a missing inner entry, and the
                                    // Length read then throws. This ends the run with the same
                                    // "Cannot use this file" message.
                                    ZipArchiveEntry foundentry = barFileOrZip.GetEntry(listItem.zipEntry);
                                    listItem.filesize = foundentry.Length;
                                    // The inner package is opened again and walked entry by entry
                                    // with SharpZipLib's forward-only reader. If no manifest entry
                                    // is found, manifeststream stays empty and the file falls
                                    // through as an ordinary package.
                                    using (ICSharpCode.SharpZipLib.Zip.ZipInputStream zIn = new ICSharpCode.SharpZipLib.Zip.ZipInputStream(barFileOrZip.GetEntry(listItem.zipEntry).Open()))
                                    {
                                        ICSharpCode.SharpZipLib.Zip.ZipEntry entry;
                                        while ((entry = zIn.GetNextEntry()) != null)
                                        {
                                            // The name must match exactly, including case and
                                            // forward slashes.
                                            if (entry.Name == "META-INF/MANIFEST.MF")
                                            {
                                                // While positioned on an entry, reading from zIn
                                                // yields only that entry's data, so just the
                                                // manifest is copied.
                                                ICSharpCode.SharpZipLib.Core.StreamUtils.Copy(zIn, manifeststream, new byte[4096]);
                                                break;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    FileInfo info = new FileInfo(fullPath);
                                    // For a plain package, the size counted toward totalsize is
                                    // the whole file on disk.
                                    listItem.filesize = info.Length;
                                    // A plain package must contain META-INF/MANIFEST.MF at its
                                    // root; if it does not, GetEntry returns null, and the
                                    // resulting exception is rethrown below as "Cannot use this
                                    // file", which ends the whole run.
                                    ICSharpCode.SharpZipLib.Core.StreamUtils.Copy(barFileOrZip.GetEntry("META-INF/MANIFEST.MF").Open(), manifeststream, new byte[4096]);
                                }
                            }
                            // The manifest buffer is rewound before each parse because reading it
                            // leaves the position at the end; ParseManifest and
                            // ParseManifestPatchVer both read from this same stream.
                            manifeststream.Seek(0L, SeekOrigin.Begin);
                            // The reader is not disposed here. Disposing a StreamReader closes its
                            // stream, and manifeststream is read again further down.
                            StreamReader readFile = new StreamReader(manifeststream);
                            // All category tests below search this text with case-sensitive
                            // substring checks, so a value anywhere in the manifest can trigger
                            // them.
                            string readFileAll = readFile.ReadToEnd();
                            bool ignorefile = false;
                            // A non-empty result is compared directly with installedversions
                            // entries, so it must be in the same "name-version" form.
                            string manifestPatchVersion = ParseManifestPatchVer(manifeststream);
                            // A delta package only applies on top of the exact version it patches,
                            // so it is dropped unless that base "name-version" is already
                            // installed on the device.
                            if (!string.IsNullOrEmpty(manifestPatchVersion) && !installedversions.Contains(manifestPatchVersion))
                            {
                                // Each rejection uses the same three steps: one line for the
                                // report, the item added to a rejected list, and the same text
                                // sent to the debug output.
                                stringBuilder.AppendLine(string.Format("Discarded {0} - delta missing original version", listItem.FileName));
                                osrejected.Add(listItem);
                                this.p.DebugPrint(string.Format("Discarded {0} - delta missing original version", listItem.FileName));
                                continue;
                            }
                            if (ignore.Count > 0)
                            {
                                // Example: with the list ["!com.foo.keep", "com.foo"] and a
                                // Package-Name of com.foo.keep, the first entry matches and stops
                                // the scan, so the file is kept. If the two lines were swapped,
                                // the file would be discarded.
                                foreach (string igitem in ignore)
                                {
                                    // An entry starting with "!" is a negative rule: when it
                                    // matches, the ignore scan stops early, so later entries in
                                    // the list cannot discard the file. Order in the list
                                    // therefore matters.
                                    bool negative = igitem.StartsWith("!");
                                    string igitem2 = igitem;
                                    if (negative)
                                    {
                                        // TrimStart removes every leading "!", so "!!com.foo" is
                                        // tested as "com.foo".
                                        igitem2 = igitem.TrimStart('!');
                                    }
                                    // The whole manifest text is tested first, then only its
                                    // Package-Name line decides, so an entry found elsewhere in
                                    // the manifest does not match.
                                    if (readFileAll.Contains(igitem2))
                                    {
                                        bool namematch = false;
                                        using (StringReader strReader = new StringReader(readFileAll))
                                        {
                                            string manifestline;
                                            while ((manifestline = strReader.ReadLine()) != null)
                                            {
                                                // The name test is a substring test too: the entry
                                                // "com.foo" matches "Package-Name: com.foobar" as
                                                // well as "Package-Name: com.foo".
                                                if (manifestline.StartsWith("Package-Name: ") && manifestline.Contains(igitem2))
                                                {
                                                    namematch = true;
                                                    break;
                                                }
                                            }
                                        }
                                        if (namematch)
                                        {
                                            if (negative)
                                            {
                                                break;
                                            }
                                            ignorefile = true;
                                            stringBuilder.AppendLine(string.Format("Discarded {0} - in Ignore List: {1}", listItem.FileName, igitem2));
                                            this.p.DebugPrint(string.Format("Discarded {0} - in Ignore List: {1}", listItem.FileName, igitem2));
                                            osrejected.Add(listItem);
                                            break;
                                        }
                                    }
                                }
                                if (ignorefile)
                                {
                                    continue;
                                }
                            }
                            if (upgradeonly)
                            {
                                // Rewinds the buffer before ParseManifest, because reading earlier
                                // left the position at the end.
                                manifeststream.Seek(0L, SeekOrigin.Begin);
                                if (!InstallerNewApp(installedversions, ParseManifest(manifeststream, null), false))
                                {
                                    stringBuilder.AppendLine(string.Format("Discarded {0} - older than already installed", listItem.FileName));
                                    osrejected.Add(listItem);
                                    this.p.DebugPrint(string.Format("Discarded {0} - older than already installed", listItem.FileName));
                                    continue;
                                }
                            }
                            // Radio packages are checked before OS packages, so a manifest that
                            // fits both tests is treated as a radio only.
                            if (readFileAll.Contains("System-Type: radio") || (readFileAll.Contains("Package-Type: patch") && readFileAll.Contains("radio")))
                            {
                                // With auto-detect on, a radio or OS is kept only when
                                // InstallerNewApp accepts it against the installed versions;
                                // rejected ones are remembered so the user can still pick one
                                // later.
                                if (smartradioos && !InstallerNewApp(installedversions, ParseManifest(manifeststream, null), true))
                                {
                                    stringBuilder.AppendLine(string.Format("Discarded {0} - Not a proper radio", listItem.FileName));
                                    // Stored rather than dropped, so the "Select a Radio" dialog
                                    // can offer it when no radio is accepted.
                                    radiorejected.Add(listItem);
                                    this.p.DebugPrint(string.Format("Discarded {0} - Not a proper radio", listItem.FileName));
                                    continue;
                                }
                                else
                                {
                                    this.p.DebugPrint(string.Format("Accepted Radio {0} ", listItem.FileName));
                                    // The "radio" file type set here is what the multiple-radio
                                    // step later filters on, and it is printed in test-mode lines.
                                    listItem.FileType = "radio";
                                    detectedbundletype = "os";
                                    radio.Add(listItem);
                                    if (testmode)
                                    {
                                        stringBuilder.AppendLine(string.Format("TestMode - Radio Selected {1} {0} ", listItem.FileName, listItem.FileType));
                                    };
                                    // Leaves the loop for this file, so the test-mode "Selected"
                                    // line at the end of the loop body is written only for
                                    // ordinary packages.
                                    continue;
                                }
                            }
                            // A full firmware image is recognised by ".signed" plus the System
                            // firmware description. A system patch is recognised by ".patch", a
                            // system patch type and a com.qnx. patch name.
                            if ((readFileAll.Contains(".signed") && readFileAll.Contains("Package-Description: System firmware")) || (readFileAll.Contains(".patch") && readFileAll.Contains("Patch-Package-Type: system") && readFileAll.Contains("Patch-Package-Name: com.qnx.")))
                            {
                                if (smartradioos && !InstallerNewApp(installedversions, ParseManifest(manifeststream, null), true))
                                {
                                    stringBuilder.AppendLine(string.Format("Discarded {0} - Not a proper OS", listItem.FileName));
                                    this.p.DebugPrint(string.Format("Discarded {0} - Not a proper OS", listItem.FileName));
                                    // OS files rejected by auto-detect go here, not to osrejected,
                                    // so they become the candidates of the "Select an OS" override
                                    // dialog.
                                    osrejectedlocale.Add(listItem);
                                    ignorefile = true;
                                    continue;
                                }
                                this.p.DebugPrint(string.Format("Accepted OS {0} ", listItem.FileName));
                                listItem.FileType = "os";
                                detectedbundletype = "os";
                                os.Add(listItem);
                                if (testmode)
                                {
                                    stringBuilder.AppendLine(string.Format("TestMode - OS Selected {1} {0} ", listItem.FileName, listItem.FileType));
                                };
                                continue;
                            }
                            // Wallpaper packages are held in their own list so they are queued
                            // after every other package.
                            if (readFileAll.Contains("sys.data.wallpaper"))
                            {
                                this.p.DebugPrint(string.Format("Wallpaper detected in {0} - Adding to last.", listItem.FileName));
                                wallpaperbars.Add(listItem);
                                continue;
                            }
                            else
                            {
                                // FileType is not set for ordinary packages, so the test-mode line
                                // below prints whatever type the item already had.
                                bars.Add(listItem);
                            }
                        }
                        catch
                        {
                            // Any failure while reading one file ends the whole run; the message
                            // names the file and is shown by the outer handler.
                            throw new Exception(string.Format("Cannot use this file {0}", fullPath));
                        };
                        if (testmode)
                        {
                            stringBuilder.AppendLine(string.Format("TestMode - Selected {1} {0} ", listItem.FileName, listItem.FileType));
                        }
                    }
                    // Clears the per-file progress left behind by the scan before any selection
                    // dialog appears.
                    this.lblProgressCurrent.Text = "";
                    this.progressCurrent.Value = 0;
                    // Without auto-detect, no candidate is rejected or chosen, so every OS and
                    // radio file found is queued for install.
                    if (smartradioos == true)
                    {
                        // More than one OS candidate makes the user choose one; the others move to
                        // osrejectedlocale so the skipped count stays correct. Cancel aborts the
                        // install, Skip continues with no OS.
                        if (os.Count > 1)
                        {
                            // The candidates are copied before os is emptied, so the dialog still
                            // has the full list to offer.
                            List<ListItem> processos = new List<ListItem>();
                            foreach (ListItem osfile in os)
                            {
                                processos.Add(osfile);
                            }
                            if (testmode)
                            {
                                stringBuilder.AppendLine("TestMode - Multiple OS detected");
                            }
                            foreach (ListItem osfile in processos)
                            {
                                if (testmode)
                                {
                                    stringBuilder.AppendLine(string.Format("TestMode - Removing {1} {0} ", osfile.FileName, osfile.FileType));
                                }
                            }
                            os.Clear();
                            // The dialog is shown modally. Afterwards, cancelled and
                            // returnListItem tell Cancel, Skip and a choice apart.
                            using (frmSelectFile selfile = new frmSelectFile())
                            {
                                selfile.LoadData(processos, "Select one OS", "Attempt to install an OS was detected, and more than one OS was automatically selected.  Please select one, press Skip to continue without an OS.  If this is because one is verizon and the other is not, pick verizon if your carrier is verizon.  If you are unsure which file to use seek assistance.");
                                selfile.ShowDialog();
                                if (selfile.cancelled)
                                {
                                    // The "Cancelled" message does not contain "Installation
                                    // Successful", so the handler reports it as an installation
                                    // error and nothing is sent to the phone.
                                    throw new Exception("Cancelled");
                                }
                                // A null return means Skip was pressed, so no OS is queued.
                                if (selfile.returnListItem != null)
                                {
                                    os.Add(selfile.returnListItem);
                                    if (testmode)
                                    {
                                        stringBuilder.AppendLine(string.Format("TestMode - Manually selected {1} {0} ", selfile.returnListItem.FileName, selfile.returnListItem.FileType));
                                    }
                                }
                                foreach (ListItem osfile in processos)
                                {
                                    // Compared by reference. After Skip every candidate fails the
                                    // test, so all of them are counted as skipped.
                                    if (osfile != selfile.returnListItem)
                                    {
                                        osrejectedlocale.Add(osfile);
                                    }
                                }
                            }
                        }
                        else if (os.Count == 0 && osrejectedlocale.Count > 0)
                        {
                            // Reached only when auto-detect rejected every OS candidate. The user
                            // may override the rejection by choosing one.
                            using (frmSelectFile selfile = new frmSelectFile())
                            {
                                selfile.LoadData(osrejectedlocale, "Select an OS", "Attempt to install an OS was detected, but no OS could automatically be selected.  Please select one to override the automatic selection, or press Skip to continue without an OS.  This could be because the proper OS is already the same version or newer in which case hit Cancel.  Make sure you select the right OS for your device.  If you are unsure which file to use seek assistance.");
                                selfile.ShowDialog();
                                if (selfile.cancelled)
                                {
                                    throw new Exception("Cancelled");
                                }
                                if (selfile.returnListItem != null)
                                {
                                    os.Add(selfile.returnListItem);
                                    // Removing the chosen file keeps it out of the skipped count
                                    // shown in the report and status.
                                    osrejectedlocale.Remove(selfile.returnListItem);
                                    if (testmode)
                                    {
                                        stringBuilder.AppendLine(string.Format("TestMode - Manually selected {1} {0} ", selfile.returnListItem.FileName, selfile.returnListItem.FileType));
                                    }
                                }
                            }
                        }
                        if (radio.Count > 1)
                        {
                            List<ListItem> processos = new List<ListItem>();
                            foreach (ListItem radiofile in radio)
                            {
                                // Every item in radio had its file type set to "radio" when it was
                                // accepted, so all candidates reach the dialog.
                                if (radiofile.FileType == "radio")
                                {
                                    processos.Add(radiofile);
                                }
                            }
                            if (testmode)
                            {
                                stringBuilder.AppendLine("TestMode - Multiple Radios detected");
                            }
                            foreach (ListItem radiofile in processos)
                            {
                                if (testmode)
                                {
                                    stringBuilder.AppendLine(string.Format("TestMode - Removing {1} {0} ", radiofile.FileName, radiofile.FileType));
                                }
                            }
                            radio.Clear();
                            using (frmSelectFile selfile = new frmSelectFile())
                            {
                                selfile.LoadData(processos, "Select one Radio", "Attempt to install a Radio was detected, and more than one Radio was automatically selected.  Please select one, press Skip to continue without a Radio.  If you are unsure which file to use seek assistance.");
                                selfile.ShowDialog();
                                if (selfile.cancelled)
                                {
                                    throw new Exception("Cancelled");
                                }
                                if (selfile.returnListItem != null)
                                {
                                    radio.Add(selfile.returnListItem);
                                    if (testmode)
                                    {
                                        stringBuilder.AppendLine(string.Format("TestMode - Manually selected {1} {0} ", selfile.returnListItem.FileName, selfile.returnListItem.FileType));
                                    }
                                }
                                foreach (ListItem radiofile in processos)
                                {
                                    if (radiofile != selfile.returnListItem)
                                    {
                                        // Radios not chosen, or all of them after Skip, join the
                                        // skipped count.
                                        radiorejected.Add(radiofile);
                                    }
                                }
                            }
                        }
                        else if (radio.Count == 0 && radiorejected.Count > 0)
                        {
                            using (frmSelectFile selfile = new frmSelectFile())
                            {
                                selfile.LoadData(radiorejected, "Select a Radio", "Attempt to install a Radio was detected, but no Radio could automatically be selected.  Please select one to override the automatic selection, or press Skip to continue without a Radio.  Make sure you select the right Radio for your device.  If you are unsure which file to use seek assistance.");
                                selfile.ShowDialog();
                                if (selfile.cancelled)
                                {
                                    throw new Exception("Cancelled");
                                }
                                if (selfile.returnListItem != null)
                                {
                                    // The chosen radio is queued and removed from the rejected
                                    // list, as in the OS override.
                                    radio.Add(selfile.returnListItem);
                                    radiorejected.Remove(selfile.returnListItem);
                                    if (testmode)
                                    {
                                        stringBuilder.AppendLine(string.Format("TestMode - Manually selected {1} {0} ", selfile.returnListItem.FileName, selfile.returnListItem.FileType));
                                    }
                                }
                            }
                        }
                    }
                    // The bundle type is "os" whenever at least one OS or radio survives
                    // selection, even if the rest are ordinary packages.
                    if (radio.Count > 0 || os.Count > 0)
                    {
                        detectedbundletype = "os";
                    }
                    else
                    {
                        detectedbundletype = "bar";
                    }
                    // Install order is OS, then radio, then ordinary packages, then wallpapers.
                    foreach (ListItem item in os)
                    {
                        // Each bucket is appended in turn, so the queue order is fixed regardless
                        // of the file order in the list box.
                        installfiles.Add(item);
                    }
                    foreach (ListItem item in radio)
                    {
                        installfiles.Add(item);
                    }
                    foreach (ListItem item in bars)
                    {
                        installfiles.Add(item);
                    }
                    foreach (ListItem item in wallpaperbars)
                    {
                        installfiles.Add(item);
                    }
                    os.Clear();
                    radio.Clear();
                    bars.Clear();
                    wallpaperbars.Clear();
                    foreach (ListItem item in installfiles)
                    {
                        // totalsize is the sum of the per-item sizes set during scanning, e.g.
                        // files of 10 MB and 5 MB give 15 MB; it is passed to installbars with the
                        // list.
                        totalsize += item.filesize;
                    }
                    if (testmode)
                    {
                        // Example: with 5 queued files and rejected lists of 2, 1 and 0, the line
                        // reads "5 files to install.3 skipped.  Mode = ..." followed by the size
                        // in bytes.
                        stringBuilder.AppendLine(installfiles.Count.ToString() + " files to install." + (osrejected.Count + radiorejected.Count + osrejectedlocale.Count).ToString() + " skipped.  Mode = " + detectedbundletype + " Size: " + totalsize.ToString());
                        stringBuilder.AppendLine();
                        foreach (ListItem item in installfiles)
                        {
                            stringBuilder.AppendLine("Installing " + item.ToString());
                        }
                        // Test mode never installs: it ends by throwing an exception whose text
                        // holds the report, and the handler recognises "Installation Successful"
                        // and shows it as completed instead of failed.
                        throw new Exception("Installation Successful but with warnings" + Environment.NewLine + stringBuilder.ToString() + "Installation Successful but with warnings");
                    }
                    else if (installfiles.Count == 0)
                    {
                        // An empty queue is reported as an error, and the scan report is added to
                        // the message so the user can see why each file was dropped.
                        throw new Exception("No files to install" + Environment.NewLine + stringBuilder);
                    }
                    else
                    {
                        this.p.DebugPrint("Beginning actual installation to phone");
                        this.SetStatus("Beginning install " + installfiles.Count.ToString() + " files, " + (osrejected.Count+osrejectedlocale.Count + radiorejected.Count).ToString() + " skipped", true);
                        this.BoxInstaller.Enabled = true;
                        this.lbBarFiles.Enabled = true;
                        if (!testmode)
                        {
                            // The counts and scan report are shown before the install starts. The
                            // wrapper appends the final status and phone messages afterwards.
                            this.txtResults.Text = "Beginning install " + installfiles.Count.ToString() + " files, " + (osrejected.Count + osrejectedlocale.Count + radiorejected.Count).ToString() + " skipped" + Environment.NewLine + Environment.NewLine + stringBuilder + Environment.NewLine + Environment.NewLine;
                            // Waits until at least two seconds have passed since ConnectedTime
                            // before sending files. This blocks the calling thread while polling
                            // every 100 ms.
                            while (this.p.ConnectedTime.AddSeconds(2) > DateTime.Now)
                            {
                                Thread.Sleep(100);
                            }
                            // Receives the ordered queue, the bundle type and the byte total. Any
                            // exception it throws reaches the handler below and is shown as an
                            // installation error.
                            await this.p.installbars(installfiles, detectedbundletype, totalsize);
                        }
                    }
                    // Reached only after installbars returns without throwing.
                    this.SetStatus("Installation Complete", false);
                }
                else
                {
                    throw new Exception("Not logged into phone");
                }
            }
            catch (Exception ex)
            {
                // The message replaces the results text, so in test mode the report becomes the
                // visible output.
                this.txtResults.Text = ex.Message;
                // Success in test mode arrives as an exception, so the message text decides
                // whether the status shows complete or error.
                if (ex.Message.Contains("Installation Successful"))
                {
                    this.SetStatus("Installation Complete", false);
                }
                else
                {
                    this.SetStatus("Error in installation", false);
                }
                // Both progress bars and their labels are reset on every exit through the handler,
                // whether it reports success or error.
                this.progressCurrent.Value = 0;
                this.progressOverall.Value = 0;
                this.lblProgressCurrent.Text = "";
                this.lblOverallProgress.Text = "";
            }
        }

        /// <summary>
        /// async void entry point for the install. With an empty list it returns before touching
        /// any control.
        /// </summary>
        private async void installbarfilesthread()
        {
            if (this.lbBarFiles.Items.Count == 0)
            {
                return;
            }
            // Clears the status before the run.
            this.SetStatus("", true);
            this.BoxInstaller.Enabled = true;
            this.lblInstallerTimeRemaining.Text = "";
            // The installer controls stay disabled for the whole run so the file list and options
            // cannot change mid-install; they are enabled again after the await.
            this.chkSmartRadioOS.Enabled = this.chkInstallTestMode.Enabled = this.chkUpgradeOnly.Enabled = this.btnBarRemove.Enabled = this.btnBarClear.Enabled = this.btnBarFileAdd.Enabled = this.btnVerifyBarFiles.Enabled = this.btnInstallBar.Enabled = this.btnInstallerManageLists.Enabled = this.chkUseIgnoreList.Enabled = false;
            this.txtResults.Text = "";
            // Cleared here and appended to the results after the install, so the appended text
            // starts empty for this run.
            this.phoneMessages = "";
            // Used when no list is selected, or when reading the selection throws. The name is
            // passed on to GetListFileName.
            string listname = "(Default)";
            try
            {
                if (this.cbinstallerList.SelectedItem != null)
                {
                    listname = this.cbinstallerList.SelectedItem.ToString();
                }
            }
            catch
            {
            }
            // installbarfiles catches its own exceptions, so the controls are always enabled again
            // afterwards and the app list is reloaded.
            await installbarfiles(this.chkUpgradeOnly.Checked, this.chkSmartRadioOS.Checked, this.chkInstallTestMode.Checked, this.chkUseIgnoreList.Checked, listname);
            // Appends the final status text and any phone messages after the text installbarfiles
            // left in the box.
            this.txtResults.Text += Environment.NewLine + this.StatusLabel.Text + Environment.NewLine + phoneMessages;
            // Stretches the results box from near the top of the form down to 30 pixels above the
            // close-log button. Example: a button at Top 400 gives a height of 370 starting at 20.
            this.txtResults.Height = btnCloseLog.Top - 30;
            this.txtResults.Top = 20;
            this.txtResults.BringToFront();
            this.txtResults.Refresh();
            this.Refresh();
            this.chkSmartRadioOS.Enabled = this.chkInstallTestMode.Enabled = this.chkUpgradeOnly.Enabled = this.btnBarRemove.Enabled = this.btnBarClear.Enabled = this.btnBarFileAdd.Enabled = this.btnVerifyBarFiles.Enabled = this.btnInstallBar.Enabled = this.btnInstallerManageLists.Enabled = this.chkUseIgnoreList.Enabled = true;
            this.lblInstallerTimeRemaining.Text = "";
            this.p.DebugPrint("Install Done - Refresh app list");
            // The device properties are fetched again before the view is rebuilt, so the app list
            // shows the state after the install.
            this.p.GetDeviceProperties();
            this.loaddeviceinfo();
        }

        /// <summary>
        /// async void entry point for deleting the checked apps. It stops with a status message
        /// when nothing is checked.
        /// </summary>
        private async void deleteappsthread()
        {
            if (this.DeviceInstalledApps.CheckedItems.Count < 1)
            {
                this.SetStatus("Must Select apps to delete");
                return;
            }
            List<ListItem> deleteitems = new List<ListItem>();
            foreach (ListViewItem checkeditem in this.DeviceInstalledApps.CheckedItems)
            {
                // Each checked row's Tag must hold a ListItem; a row with another Tag type throws
                // here, before the confirmation is shown.
                deleteitems.Add((ListItem)checkeditem.Tag);
            }
            try
            {
                // An error during deletion is shown, and the device properties and app list are
                // still reloaded below so the view shows what was actually removed.
                if (MessageBox.Show(string.Format("You are about to delete {0} apps from your phone, are you sure you wish to do this?", deleteitems.Count), "Delete Apps from phone", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // Set only after the user confirms. Answering No leaves the status and the
                    // phone unchanged.
                    this.SetStatus("Deleting apps...", true);
                    // Receives the collected ListItems. Any exception it throws is caught below
                    // and shown in the status with its message.
                    await this.p.deleteapps(deleteitems);
                    this.SetStatus("Deleteing complete", false);
                }
            }
            catch (Exception ex)
            {
                // The exception message is added to the status, and the reload below still runs.
                this.SetStatus("Error deleting apps: " + ex.Message, false);
            }
            // Runs whatever the outcome, including when the user answered No, so the app list is
            // always rebuilt from fresh properties.
            this.p.GetDeviceProperties();
            this.loaddeviceinfo();
        }


        /// <summary>
        /// Application.Exit closes every open form of the application, not only this one.
        /// </summary>
        public void ExitConfig(object sender, EventArgs e)
        {
            Application.Exit();
        }


        /// <summary>
        /// Removes the entries from the list only. The files on disk are not touched, and answering
        /// No leaves the list unchanged.
        /// </summary>
        public void clearallfilesToolStripMenuItemClick(object sender, EventArgs e)
        {
            DialogResult pressedyes = MessageBox.Show("Are you sure you wish to remove ALL files from this list?", "Clear all files from list", MessageBoxButtons.YesNo);
            if (pressedyes.Equals(DialogResult.Yes))
            {
                this.lbBarFiles.Items.Clear();
            }
        }



        /// <summary>
        /// Changes the destination name of the selected list entry. When several entries are
        /// selected, SelectedItem gives only the first one.
        /// </summary>
        public void renamedestinationClick(object sender, EventArgs e)
        {
            if (lbBarFiles.SelectedItems.Count < 1)
            {
                this.SetStatus("Must select commands to use this");
            }
            else
            {
                ListItem selectedListItem = (ListItem)lbBarFiles.SelectedItem;
                // The prompt receives only the file-name part: Path.GetFileName drops any folder.
                string renameas = SelectedDestination(Path.GetFileName(selectedListItem.FileName));
                // An empty or null name from the prompt means cancelled, and the destination name
                // is left as it was.
                if (string.IsNullOrEmpty(renameas))
                {
                    this.SetStatus("Cancelled...");
                }
                else
                {
                    // Stored on the ListItem itself, so the new name stays with that entry for as
                    // long as it remains in the list.
                    selectedListItem.DestinationName = renameas;
                }
            }
        }



        Image default_pbox;


        /// <summary>
        /// Returns the SHA-1 digest of the whole buffer, which is always 20 bytes. A null buffer
        /// makes ComputeHash throw ArgumentNullException.
        /// </summary>
        private byte[] CalculateSHA1(byte[] buf)
        {
            System.Security.Cryptography.SHA1 sha = new System.Security.Cryptography.SHA1CryptoServiceProvider();
            return sha.ComputeHash(buf);
        }



    }

}
