/*
 * Checks, extracts and reports on BAR archives for the form and writes an OS information text file
 * next to the loaded file. Each click handler hands its file work to Task.Run so the form stays
 * responsive, and reports progress through SetStatus. VerifyBar hashes every archive entry with
 * SHA-512 and compares the results with the digests listed in META-INF/MANIFEST.MF, returning an
 * empty string when nothing is reported. The handlers share the EFI object for the file name, type
 * and selected apps, and the Cancel flag can end a verification early.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.IO.Compression;
using ICSharpCode.SharpZipLib.Zip;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using ICSharpCode.SharpZipLib.Core;

namespace ValdaTra
{
    public partial class BBTool : Form
    {
        /// <summary>
        /// Builds the OS information text off the UI thread; only the OSInformation sender gets a
        /// file written and opened, while other senders just get a "Complete" status.
        /// </summary>
        private async void OSInfo_Click(object sender, EventArgs e)
        {
            await Task.Run(() =>
            {
                try
                {
                    string info = GetOSInfo(sender);
                    if (sender != OSInformation)
                    {
                        SetStatus("Complete", false);
                    }
                    else if (sender == OSInformation && info.Length > 0)
                    {
                        // The board version is captured only to extend the hardware label for one
                        // of the two known hardware IDs.
                        Regex boardRegex = new Regex("Board Version: (\\w+)");
                        Match boardMatch = boardRegex.Match(info);
                        string boardVersion = "";
                        if (boardMatch.Success)
                        {
                            boardVersion = boardMatch.Groups[1].Value.ToString();
                        }
                        // Puts the gathered text first, then the build date and time, a blank
                        // line, and the hex hardware ID with its label; one of two known IDs picks
                        // a fixed label, the other adds the board version, and any other ID gets
                        // "unknown".
                        info = string.Format("{4}Build Date:  {1} {2}{0}{0}Hardware ID:  0x{3} {5}",
                            Environment.NewLine,
                            EFI.SystemBuildDate,
                            EFI.SystemBuildTime,
                            EFI.SystemHardwareID,
                            info,
                            EFI.SystemHardwareID == "06001A06" ? "OMAP (STL100-1)" : EFI.SystemHardwareID == "051D0001" ? "Qualcomm Snapdragon " + boardVersion : "unknown");

                        // For a loaded file "x.bar" the report goes to "x.OSInfo.txt" beside it.
                        string infoFile = Path.ChangeExtension(EFI.Filename, ".OSInfo.txt");
                        // File.OpenWrite does not truncate, so an older, longer report would leave
                        // its tail behind if it were not deleted first.
                        if (File.Exists(infoFile))
                        {
                            File.Delete(infoFile);
                        }
                        using (BinaryWriter writer = new BinaryWriter(File.OpenWrite(infoFile)))
                        {
                            // BinaryWriter writes these chars with its default UTF-8 encoding, so
                            // the file holds the text without a length prefix.
                            writer.Write(info.ToArray(), 0, info.Length);
                            writer.Flush();
                        }
                        // The shell opens the report with its default viewer, which is skipped
                        // under Mono.
                        if (!IsRunningOnMono()) Process.Start(infoFile);
                        SetStatus("", false);
                    }
                    else
                    {
                        SetStatus("No information available", false);
                    }
                    CancelCancel();
                }
                catch (Exception ex)
                {
                    // Clears the shared cancel flag so the failed run does not leave later work
                    // cancelled.
                    Cancel = false;
                    SetStatus("Could not open file: " + ex.Message);
                }
            });
        }

        /// <summary>
        /// Returns an empty string when the BAR verifies cleanly; otherwise it returns
        /// newline-separated messages, newest first, under a "***" line with the file name.
        /// </summary>
        public static async Task<string> VerifyBar(ListItem li)
        {
            string VerifyStatus = "";
            await Task.Run(() =>
            {
                try
                {
                    try
                    {
                        Dictionary<string, string> hashes = new Dictionary<string, string>();
                        // The outer file is always opened as a zip; li.zipEntry, when set, names a
                        // BAR stored inside it, which is read as a nested zip stream.
                        using (ZipArchive archive = System.IO.Compression.ZipFile.OpenRead(li.FullPath))
                        {
                            using (MemoryStream manifest = new MemoryStream())
                            {
                                SHA512 sha = SHA512.Create();
                                // One 256 KiB buffer is reused to read and hash every entry.
                                long bufferSize = 262144L;
                                byte[] buffer = new byte[bufferSize];

                                if (!string.IsNullOrEmpty(li.zipEntry))
                                {
                                    // The nested BAR can only be read forward, so the manifest and
                                    // the hashes are collected in a single pass over its entries.
                                    using (ZipInputStream zipStream = new ZipInputStream(archive.GetEntry(li.zipEntry).Open()))
                                    {
                                        ZipEntry entry;
                                        while ((entry = zipStream.GetNextEntry()) != null)
                                        {
                                            // In the nested case the manifest is copied out and
                                            // not hashed, whereas the outer-archive branch hashes
                                            // it like any other entry.
                                            if (entry.Name == "META-INF/MANIFEST.MF")
                                            {
                                                StreamUtils.Copy(zipStream, manifest, new byte[4096]);
                                            }
                                            else if (!entry.IsDirectory)
                                            {
                                                sha = SHA512.Create();
                                                int read = 0;
                                                while ((read = zipStream.Read(buffer, 0, buffer.Length)) > 0)
                                                {
                                                    sha.TransformBlock(buffer, 0, read, buffer, 0);
                                                    // A cancel returns from the task mid-entry without
                                                    // checking the manifest, so VerifyStatus is left
                                                    // empty and the result reads as clean.
                                                    if (Cancel)
                                                    {
                                                        return;
                                                    }
                                                }
                                                sha.TransformFinalBlock(buffer, 0, 0);
                                                // A 64-byte SHA-512 digest encodes to 88 Base64
                                                // chars ending in "==", which are stripped to 86 so
                                                // they match the unpadded manifest form.
                                                string hash = Convert.ToBase64String(sha.Hash).Replace("=", "");
                                                // Dictionary.Add throws on a repeated entry name,
                                                // which ends up as a "Generic Error" message.
                                                hashes.Add(entry.Name, hash);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // A top-level BAR without a manifest cannot be verified, so
                                    // this is reported through the generic error path.
                                    if (archive.GetEntry("META-INF/MANIFEST.MF") == null)
                                    {
                                        throw new Exception("MANIFEST.MF not found");
                                    }
                                    StreamUtils.Copy(archive.GetEntry("META-INF/MANIFEST.MF").Open(), manifest, new byte[4096]);

                                    foreach (ZipArchiveEntry entry in archive.Entries)
                                    {
                                        // Entries whose names end in a slash or backslash are
                                        // directories and carry no data to hash.
                                        if (!entry.FullName.EndsWith("\\") && !entry.FullName.EndsWith("/"))
                                        {
                                            using (Stream entryStream = entry.Open())
                                            {
                                                sha = SHA512.Create();
                                                int read = 0;
                                                while ((read = entryStream.Read(buffer, 0, buffer.Length)) > 0)
                                                {
                                                    sha.TransformBlock(buffer, 0, read, buffer, 0);
                                                    if (Cancel)
                                                    {
                                                        return;
                                                    }
                                                }
                                            }
                                            // Finalizing with zero bytes completes the digest over
                                            // everything passed to TransformBlock.
                                            sha.TransformFinalBlock(buffer, 0, 0);
                                            string hash = Convert.ToBase64String(sha.Hash).Replace("=", "");
                                            hashes.Add(entry.FullName, hash);
                                        }
                                    }
                                }

                                // The manifest stream is positioned at its end after the copy and
                                // must be rewound before reading.
                                manifest.Seek(0L, SeekOrigin.Begin);
                                using (StreamReader reader = new StreamReader(manifest))
                                {
                                    string line = reader.ReadLine().Trim();
                                    while (line != null)
                                    {
                                        if (line.StartsWith("Archive-Asset-Name: "))
                                        {
                                            string assetName = line.Replace("Archive-Asset-Name: ", "");
                                            if (hashes.Keys.Contains(assetName))
                                            {
                                                // The digest is expected on the line straight after
                                                // its asset name; its URL-safe Base64 ("_" and "-")
                                                // is mapped back to the standard alphabet ("/" and
                                                // "+") used for the computed hash.
                                                string expected = reader.ReadLine().Replace("Archive-Asset-SHA-512-Digest: ", "").Replace("_", "/").Replace("-", "+").Trim();
                                                string actual = "";
                                                hashes.TryGetValue(assetName, out actual);
                                                if (expected != actual)
                                                {
                                                    VerifyStatus = string.Format("{0} failed hash{1}{2}", assetName, Environment.NewLine, VerifyStatus);
                                                }
                                                // Removing matched names leaves only entries that
                                                // the manifest never listed.
                                                hashes.Remove(assetName);
                                            }
                                            else
                                            {
                                                VerifyStatus = string.Format("{0} in Manifest but not in BAR{1}{2}", assetName, Environment.NewLine, VerifyStatus);
                                            }
                                        }
                                        if (reader.EndOfStream)
                                        {
                                            line = null;
                                        }
                                        else
                                        {
                                            line = reader.ReadLine().Trim();
                                        }
                                    }
                                }
                            }

                            // Leftover META-INF entries such as the manifest and signature files
                            // are expected to be missing from the manifest and are not reported.
                            if (hashes.Count > 0)
                            {
                                foreach (string name in hashes.Keys)
                                {
                                    if (!name.StartsWith("META-INF"))
                                    {
                                        VerifyStatus = string.Format("{0} found in BAR, but not in Manifest{1}{2}", name, Environment.NewLine, VerifyStatus);
                                    }
                                }
                            }
                            // The signature check looks for META-INF/RDK.EC among the entries
                            // still left in the hash table.
                            if (!hashes.Keys.Contains("META-INF/RDK.EC"))
                            {
                                VerifyStatus = string.Format("Bar file is not signed{0}{1}", Environment.NewLine, VerifyStatus);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception is placed above the messages gathered so far, so earlier
                        // findings are kept.
                        VerifyStatus = string.Format("Generic Error : {2}{0}{1}", Environment.NewLine, VerifyStatus, ex.Message);
                    }
                }
                finally
                {
                    if (VerifyStatus != "")
                    {
                        // For example, one failing asset in "app.bar" yields "***app.bar", a
                        // newline, then "asset failed hash".
                        VerifyStatus = string.Format("***{2}{0}{1}", Environment.NewLine, VerifyStatus, li.FileName);
                    }
                }
            });
            return VerifyStatus;
        }

        /// <summary>
        /// Verifies the BAR named in ExtractFileName and shows any problems in a message box.
        /// </summary>
        private async void VerifyBar_Click(object sender, EventArgs e)
        {
            SetStatus("Verifying BAR", true);
            Task<string> verifyTask = VerifyBar(new ListItem(ExtractFileName.Text, false, ExtractFileName.Text));
            // Awaiting WhenAll means the task has finished, so reading Result afterwards does not
            // block the UI thread.
            await Task.WhenAll(verifyTask);
            string errors = verifyTask.Result;
            if (string.IsNullOrEmpty(errors))
            {
                SetStatus("Done verifying BAR", false);
            }
            else
            {
                SetStatus("Errors verifying BAR", false);
                string message = string.Format("The following errors were found in the BAR{0}{1}", Environment.NewLine, errors);
                MessageBox.Show(message);
            }
        }

        private async void ExtractBar_Click(object sender, EventArgs e)
        {
            string filename = ExtractFileName.Text;
            // For "C:\dir\app.bar", ChangeExtension gives "C:\dir\app." and the trim removes the
            // trailing dot, so the archive is extracted to "C:\dir\app".
            string extractpath = Path.ChangeExtension(filename, "").Trim(new char[] { '.' });
            SetStatus("BAR file extraction started", true);
            string failure = null;
            await Task.Run(() =>
            {
                try
                {
                    // ExtractToDirectory throws if a file it would write already exists, so
                    // extracting into a folder left by an earlier run fails.
                    System.IO.Compression.ZipFile.ExtractToDirectory(filename, extractpath);
                }
                catch (Exception ex)
                {
                    failure = ex.Message;
                    SetStatus(ex.Message);
                    SetStatus(ex.StackTrace);
                }
            });
            // The folder is opened whenever it exists, even after a failed extraction that left it
            // behind.
            if (Directory.Exists(extractpath) && !IsRunningOnMono())
            {
                Process.Start(extractpath);
            }
            // After a failure the error text stays in the status.
            SetStatus(failure ?? "BAR file extracted", false);
        }

        /// <summary>
        /// Copies the checked apps into EFI.AppsToExtract, runs the extractor that matches the
        /// loaded file type, then clears the list and shows the extraction box.
        /// </summary>
        private async void ExtractApps_Click(object sender, EventArgs e)
        {
            if (AppListCB.CheckedItems.Count == 0)
            {
                SetStatus("Must Select at least one App to extract");
                return;
            }

            // The list is cleared first so that apps from an earlier selection are not extracted
            // again.
            EFI.AppsToExtract.Clear();
            foreach (string app in AppListCB.CheckedItems)
            {
                EFI.AppsToExtract.Add(app);
            }

            if (EFI.FileType == ExtractFileType.blitz && EFI.FileSubType == ExtractFileSubType.blitzZip)
            {
                await Task.Run(new Action(ExtractSelectedAppsZip));
            }
            else if (EFI.FileType == ExtractFileType.blitz && EFI.FileSubType == ExtractFileSubType.blitzFolder)
            {
                // For a blitz folder this returns with the list still filled and without showing
                // the extraction box.
                return;
            }
            else
            {
                await Task.Run(new Action(ExtractSelectedApps));
            }

            EFI.AppsToExtract.Clear();
            ShowBox(BoxFileExtraction);
        }
    }
}
