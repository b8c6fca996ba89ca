/*
 * Loads the app lists of extracted files, compares them with a second file or with the apps on a
 * logged-in phone, extracts the apps checked on either side, and computes SHA1 and MD5 hashes of a
 * chosen file. Two fields hold the state: EFI is the main (left) file and CompareEFI is the second
 * (right) file. To run the right-side loaders and extractors, the code points EFI at CompareEFI
 * and then restores it. Slow work runs in Task.Run. After each await, execution resumes on the UI
 * thread, where the list views and status are updated.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;

namespace ValdaTra
{
    public partial class BBTool : Form
    {
        private async void GetAppList()
        {
            try
            {
                SetStatus("Looking for apps", true);
                // A list that is already loaded is reused, so the source is read only on the first
                // call or after the list has been cleared.
                if (EFI.AppList.Count == 0)
                {
                    if (EFI.FileType == ExtractFileType.blitz)
                    {
                        await Task.Run(new Action(LoadBlitzApps));
                    }
                    else
                    {
                        await Task.Run(new Action(LoadFileApps));
                    }
                }
                // This runs after the await, back on the UI thread, so the combo box can be filled
                // safely here.
                AppListCB.Items.Clear();
                foreach (string app in EFI.AppList)
                {
                    AppListCB.Items.Add(app);
                }
                SetStatus("", false);
                ShowBox(BoxSelectApps);
            }
            catch
            {
                SetStatus("Cannot get app list from this file", false);
            }
        }

        private async void CompareApps()
        {
            CompareLBLeft.Items.Clear();
            CompareLBRight.Items.Clear();
            CompareLBRight.Columns[0].Width = CompareLBRight.Width - 25;
            CompareLBLeft.Columns[0].Width = CompareLBLeft.Width - 25;
            // A phone comparison is chosen only when no second file is loaded and a device is
            // logged in. Otherwise there is nothing to compare against.
            bool comparePhone = false;
            if (CompareEFI == null)
            {
                if (CompareEFI == null && p.isdeviceloggedin)
                {
                    comparePhone = true;
                }
                else
                {
                    SetStatus("Must select a 2nd file or log into your phone", false);
                    return;
                }
            }
            if (!comparePhone && CompareEFI.FileType != ExtractFileType.CAP && CompareEFI.FileType != ExtractFileType.oscoresigned)
            {
                SetStatus("2nd file does not contain apps to compare", false);
            }

            try
            {
                // Unlike GetAppList, the left list is always cleared and reloaded, so each
                // comparison reflects the current source.
                EFI.AppList.Clear();
                if (EFI.FileType == ExtractFileType.blitz)
                {
                    SetStatus("Retrieving app list from Blitz", true);
                    await Task.Run(new Action(LoadLeftBlitzApps));
                }
                else
                {
                    await Task.Run(new Action(LoadLeftFileApps));
                }

                if (!comparePhone)
                {
                    CompareEFI.AppList.Clear();
                    CompareLBLeft.Items.Clear();
                    CompareLBRight.Items.Clear();
                    // Keeps the left file so it can be restored after EFI is pointed at the second
                    // file for the right-side load.
                    ExtractFileInfo leftEFI = EFI;
                    EFI = CompareEFI;
                    try
                    {
                        if (EFI.FileType == ExtractFileType.blitz)
                        {
                            await Task.Run(new Action(LoadRightBlitzApps));
                        }
                        else
                        {
                            await Task.Run(new Action(LoadRightFileApps));
                        }
                    }
                    finally
                    {
                        // This runs even when the load throws, so EFI never stays on the second file.
                        EFI = leftEFI;
                    }
                }
                else
                {
                    XmlDocument doc = new XmlDocument();
                    // With no resolver, parsing the device properties will not fetch external
                    // resources such as DTDs.
                    doc.XmlResolver = null;
                    doc.LoadXml(p.DeviceProperties);
                    // A missing child element throws here and ends the comparison with an error,
                    // rather than comparing a partial list.
                    try
                    {
                        CompareEFI = new ExtractFileInfo();
                        CompareEFI.Filename = "Phone";
                        // Only Application entries whose Type is "application" are kept, each
                        // stored as "name-version" to match the format of the file lists.
                        XmlNodeList apps = doc.SelectNodes("/RimTabletResponse/DynamicProperties/Applications/Application");
                        foreach (XmlNode app in apps)
                        {
                            if (app["Type"].InnerText == "application")
                            {
                                string name = app["Name"].InnerText;
                                string packageId = app["PackageId"].InnerText;
                                // The package id turned into dotted form is stripped from the
                                // name. For example, "Foo.com.example.app" with id
                                // "com-example-app" becomes "Foo".
                                name = name.Replace("." + packageId.Replace("-", "."), "");
                                string version = app["PackageVersion"].InnerText;
                                CompareEFI.AppList.Add(name + "-" + version);
                            }
                        }
                    }
                    catch
                    {
                        SetStatus("Error finding app lists, cannot compare", false);
                        return;
                    }
                }
            }
            catch
            {
                SetStatus("Error finding app lists, cannot compare", false);
                return;
            }

            try
            {
                // Each left entry is matched to the first right entry with the same name. The
                // trailing hyphen in the prefix stops "Map-" from matching "Maps-1.0".
                foreach (string app in EFI.AppList)
                {
                    ListViewItem item = new ListViewItem(app);
                    string[] parts = app.Split(new char[] { '-' });
                    parts[0] = parts[0] + "-";
                    bool found = false;
                    foreach (string other in CompareEFI.AppList)
                    {
                        if (other.StartsWith(parts[0]))
                        {
                            found = true;
                            if (other == app)
                            {
                                break;
                            }
                            string[] otherParts = other.Split(new char[] { '-' });
                            // Version compares numerically, so "1.10" is newer than "1.2". A
                            // version string that Version cannot parse throws, and the outer catch
                            // reports the comparison as incomplete.
                            Version otherVersion = new Version(otherParts[1]);
                            Version thisVersion = new Version(parts[1]);
                            // Pink means the other side is newer, so this entry is older.
                            // LightGreen means this entry is newer. An exact match breaks out
                            // earlier and keeps the default colour.
                            item.BackColor = otherVersion > thisVersion ? Color.Pink : Color.LightGreen;
                            break;
                        }
                    }
                    if (!found)
                    {
                        item.BackColor = Color.LightBlue;
                    }
                    CompareLBLeft.Items.Add(item);
                }

                // The same matching runs with the roles swapped, so each side is coloured from its
                // own point of view.
                foreach (string app in CompareEFI.AppList)
                {
                    ListViewItem item = new ListViewItem(app);
                    string[] parts = app.Split(new char[] { '-' });
                    parts[0] = parts[0] + "-";
                    bool found = false;
                    foreach (string other in EFI.AppList)
                    {
                        if (other.StartsWith(parts[0]))
                        {
                            found = true;
                            if (other == app)
                            {
                                break;
                            }
                            string[] otherParts = other.Split(new char[] { '-' });
                            Version otherVersion = new Version(otherParts[1]);
                            Version thisVersion = new Version(parts[1]);
                            item.BackColor = otherVersion > thisVersion ? Color.Pink : Color.LightGreen;
                            break;
                        }
                    }
                    if (!found)
                    {
                        item.BackColor = Color.LightBlue;
                    }
                    CompareLBRight.Items.Add(item);
                }

                SetStatus("Comparison Done.  Green = newer, Red = older, White = same, Blue = only exists on the one side", false);
                CompareExtract.Enabled = true;
                CompareCopySelected.Enabled = true;
                if (comparePhone)
                {
                    // The phone list is discarded, so the next comparison reads the device
                    // properties again. ExtractComparedApps then sees a null CompareEFI and treats
                    // the right side as the phone.
                    CompareEFI = null;
                }
            }
            catch
            {
                SetStatus("Comparison is incomplete due to an error", false);
            }
        }

        private async void ExtractComparedApps()
        {
            // A Blitz source opened as a folder cannot be extracted. Only the blitzZip subtype and
            // non-Blitz files go on to extraction.
            if (EFI.FileType == ExtractFileType.blitz && EFI.FileSubType == ExtractFileSubType.blitzFolder)
            {
                SetStatus("Cannot extract from a folder");
            }
            else
            {
                SetStatus("Beginning App Extraction", true);
                EFI.AppsToExtract.Clear();
                // Only the checked rows of the left list are queued. The row text is the
                // "name-version" entry built during the comparison.
                foreach (ListViewItem item in CompareLBLeft.CheckedItems)
                {
                    EFI.AppsToExtract.Add(item.Text);
                }
                if (EFI.FileType == ExtractFileType.blitz && EFI.FileSubType == ExtractFileSubType.blitzZip)
                {
                    if (EFI.AppsToExtract.Count > 0)
                    {
                        await Task.Run(new Action(ExtractLeftBlitzApps));
                    }
                }
                else if (EFI.AppsToExtract.Count > 0)
                {
                    await Task.Run(new Action(ExtractLeftFileApps));
                }
                // The queue is emptied after the run, so a later extraction starts clean.
                EFI.AppsToExtract.Clear();
            }

            if (CompareEFI != null && CompareEFI.FileType == ExtractFileType.blitz && CompareEFI.FileSubType == ExtractFileSubType.blitzFolder)
            {
                SetStatus("Cannot extract from a folder");
            }
            else if (CompareEFI != null)
            {
                // As in CompareApps, EFI is pointed at the second file while its checked apps are
                // extracted, and restored at the end.
                ExtractFileInfo leftEFI = EFI;
                EFI = CompareEFI;
                EFI.AppsToExtract.Clear();
                foreach (ListViewItem item in CompareLBRight.CheckedItems)
                {
                    EFI.AppsToExtract.Add(item.Text);
                }
                if (EFI.FileType == ExtractFileType.blitz && EFI.FileSubType == ExtractFileSubType.blitzZip)
                {
                    if (EFI.AppsToExtract.Count > 0)
                    {
                        await Task.Run(new Action(ExtractRightBlitzApps));
                    }
                }
                else if (EFI.AppsToExtract.Count > 0)
                {
                    await Task.Run(new Action(ExtractRightFileApps));
                }
                EFI.AppsToExtract.Clear();
                EFI = leftEFI;
            }
            else
            {
                // A null CompareEFI here means the right side was the phone, which has no file to
                // extract from.
                SetStatus("Cannot extract from your phone", false);
            }
            SetStatus("", false);
        }

        /// <summary>
        /// Serves as the handler for more than one control. The sender decides whether the result
        /// is also saved to disk.
        /// </summary>
        private async void CalculateHashes(object sender, EventArgs e)
        {
            // With no file chosen, or a path that does not exist, nothing happens and no status is
            // shown.
            if (HashFile.Text == "" || !File.Exists(HashFile.Text))
            {
                return;
            }
            try
            {
                try
                {
                    StringBuilder sb = new StringBuilder();
                    sb.AppendLine(Path.GetFileName(HashFile.Text));
                    // FileShare.ReadWrite lets the file be hashed while another process still has
                    // it open for writing.
                    using (FileStream fs = new FileStream(HashFile.Text, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        SetStatus("Calculating SHA and MD5 Hashes", true);
                        SHA1 sha1 = SHA1.Create();
                        int prevprogress = 0;
                        // The Progress object is created on the UI thread, so reports from the
                        // worker task are posted back to it. prevprogress skips repeated
                        // percentages to avoid redundant status updates.
                        IProgress<int> progress = new Progress<int>(value =>
                        {
                            if (value != prevprogress)
                            {
                                prevprogress = value;
                                SetStatus(string.Format("Calculating SHA1 and MD5 Hashes {0}%", value));
                            }
                        });
                        // These are placeholders. They are replaced only when hashing finishes
                        // without cancellation.
                        byte[] sha1hash = new byte[1];
                        initCancel();
                        MD5 md5 = MD5.Create();
                        byte[] md5hash = new byte[1];
                        await Task.Run(() =>
                        {
                            using (BinaryReader reader = new BinaryReader(fs))
                            {
                                reader.BaseStream.Seek(0L, SeekOrigin.Begin);
                                long position = 0L;
                                // The file is read in 4 MiB blocks. Both hashes are fed from each
                                // block, so the file is read only once.
                                long blockSize = 4194304L;
                                byte[] buffer = new byte[1];
                                while (!Cancel && position < fs.Length)
                                {
                                    // The last block is shortened to the bytes left. A 10 MiB file
                                    // is read as blocks of 4, 4 and 2 MiB.
                                    blockSize = fs.Length - position < blockSize ? fs.Length - position : blockSize;
                                    buffer = reader.ReadBytes((int)blockSize);
                                    position += blockSize;
                                    md5.TransformBlock(buffer, 0, buffer.Length, buffer, 0);
                                    sha1.TransformBlock(buffer, 0, buffer.Length, buffer, 0);
                                    if (progress != null)
                                    {
                                        // The multiply is done in long before dividing, so large
                                        // files do not overflow. A position of 4 MiB in a 10 MiB
                                        // file reports 40.
                                        progress.Report((int)(fs.Position * 100L / fs.Length));
                                    }
                                }
                                // On cancel the hashes are not finalised. The placeholders stay,
                                // and the !Cancel check after the await skips all output.
                                if (Cancel)
                                {
                                    return;
                                }
                                // A zero-length final block completes both hashes, and Hash is
                                // read only after it. For an empty file the loop never runs and
                                // this yields the hashes of empty input.
                                md5.TransformFinalBlock(buffer, 0, 0);
                                sha1.TransformFinalBlock(buffer, 0, 0);
                                md5hash = md5.Hash;
                                sha1hash = sha1.Hash;
                            }
                        });
                        // A read error inside the task is rethrown by the await and reported by the
                        // catch below, so the placeholder values are never printed as hashes.
                        if (!Cancel)
                        {
                            // The hash bytes are shown as lowercase hex with no separators.
                            sb.AppendLine("SHA1 Hash: " + BitConverter.ToString(sha1hash).Replace("-", "").ToLower());
                            sb.AppendLine("MD5 Hash: " + BitConverter.ToString(md5hash).Replace("-", "").ToLower());
                            // The new result is put above earlier ones, so the newest hashes
                            // appear first.
                            txtHashes.Text = sb.ToString() + Environment.NewLine + txtHashes.Text;
                            if (sender == SaveBothHashes)
                            {
                                // The output file shares the input's name with its extension
                                // replaced. For example, "image.bin" gives "image.SHA1_MD5.txt".
                                // Any existing copy is deleted first, so the new text fully
                                // replaces it.
                                if (File.Exists(Path.ChangeExtension(HashFile.Text, ".SHA1_MD5.txt")))
                                {
                                    File.Delete(Path.ChangeExtension(HashFile.Text, ".SHA1_MD5.txt"));
                                }
                                BinaryWriter writer = new BinaryWriter(File.OpenWrite(Path.ChangeExtension(HashFile.Text, ".SHA1_MD5.txt")));
                                // The text is written as a char array, which BinaryWriter encodes
                                // with its default UTF-8 encoding and no length prefix.
                                writer.Write(sb.ToString().ToArray(), 0, sb.ToString().Length);
                                writer.Flush();
                                writer.Close();
                                writer.Dispose();
                            }
                        }
                        SetStatus("", false);
                    }
                }
                catch
                {
                    SetStatus("Error calculating hashes", false);
                }
            }
            finally
            {
                // This runs on every path through the method, whether it completes, is cancelled
                // or fails, so the cancel state is always handled afterwards.
                CancelCancel();
            }
        }
    }
}
