using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ValdaTra
{
    public partial class BBTool : Form
    {
        // Sector numbers of the long-filename entries, filled by BeginExtract and indexed by the
        // directory entries that processdir reads.
        private List<int> lfn = new List<int>();
        // The inode table of the image being extracted; index 1 is the root directory.
        private inode[] Inodes = new inode[0];
        // Absolute offset of block 0 of the user file system (UserFSStart + 12288).
        private long StartPos = 0;
        // Output folder of the current extraction, e.g. "os.apps" beside "os.signed".
        private string BaseSaveDir = "";

        /// <summary>
        /// Reads the partition table of a signed ("mfcq") image from header, which starts at the
        /// image start: an Int32 count at +4, then count entries of 16 bytes (Int32 type, Int32 0,
        /// Int64 offset from the image start). qcfmPartitions and qcfmBoundaryOffsets are replaced;
        /// CAPPartitions gathers the types of every image read; UserFSStart (first type 5) and
        /// SystemPartition (first type 8) are only set when present. The same object is returned,
        /// so a caller that swapped EFI keeps working on its own object.
        /// </summary>
        public static ExtractFileInfo GetQCFMHeaders(ExtractFileInfo E, byte[] header)
        {
            E.qcfmPartitions = new List<int>();
            E.qcfmBoundaryOffsets = new List<long>();
            // Anything that is not a signed image header gives no partitions, so garbage such as
            // an exe header is never taken for offsets.
            if (header != null && header.Length >= 8 && header[0] == 'm' && header[1] == 'f' && header[2] == 'c' && header[3] == 'q')
            {
                Int32 count = BitConverter.ToInt32(header, 4);
                bool userFSFound = false;
                bool systemFound = false;
                // Entries beyond the end of the buffer are not read.
                for (int i = 0; i < count && 8 + (i + 1) * 16 <= header.Length; i++)
                {
                    int pos = 8 + (i * 16);
                    Int32 type = BitConverter.ToInt32(header, pos);
                    Int64 offset = BitConverter.ToInt64(header, pos + 8);
                    E.qcfmPartitions.Add(type);
                    if (!E.CAPPartitions.Contains(type))
                    {
                        E.CAPPartitions.Add(type);
                    }
                    if (type == 5)
                    {
                        if (!userFSFound)
                        {
                            E.UserFSStart = offset;
                            userFSFound = true;
                        }
                        E.qcfmBoundaryOffsets.Add(offset);
                    }
                    else if (type == 8 && !systemFound)
                    {
                        E.SystemPartition = offset;
                        systemFound = true;
                    }
                }
            }
            // -1 ends the list that FindSig walks.
            E.qcfmBoundaryOffsets.Add(-1);
            return E;
        }

        /// <summary>
        /// Returns "OS Version: ..." (from EFI.SystemOSVersion) and "Board Config: ..." (the word
        /// after the first "qcfm.os." in the file, up to a '.' or '/', as Phone reads it), one line
        /// each and only when found; an empty string when neither is. Never throws.
        /// </summary>
        private string GetOSInfo()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                if (EFI.SystemOSVersion != null)
                {
                    sb.AppendLine("OS Version: " + EFI.SystemOSVersion.ToString());
                }
                if (!string.IsNullOrEmpty(EFI.Filename) && File.Exists(EFI.Filename))
                {
                    byte[] key = Encoding.ASCII.GetBytes("qcfm.os.");
                    using (FileStream fs = new FileStream(EFI.Filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1024 * 256))
                    {
                        byte[] buffer = new byte[4 * 1024 * 1024];
                        long start = 0;
                        long found = -1;
                        while (found < 0 && start < fs.Length)
                        {
                            fs.Seek(start, SeekOrigin.Begin);
                            int read = 0;
                            int r;
                            while (read < buffer.Length && (r = fs.Read(buffer, read, buffer.Length - read)) > 0)
                            {
                                read += r;
                            }
                            if (read < key.Length) { break; }
                            int idx = Array.IndexOf(buffer, key[0], 0, read - key.Length + 1);
                            while (idx >= 0)
                            {
                                int k = 1;
                                while (k < key.Length && buffer[idx + k] == key[k]) { k++; }
                                if (k == key.Length)
                                {
                                    found = start + idx;
                                    break;
                                }
                                idx = (idx + 1 > read - key.Length) ? -1 : Array.IndexOf(buffer, key[0], idx + 1, read - key.Length - idx);
                            }
                            if (start + read >= fs.Length) { break; }
                            // The chunks overlap by one key length less one byte, so a key lying
                            // across two chunks is still found.
                            start += read - (key.Length - 1);
                        }
                        if (found >= 0)
                        {
                            fs.Seek(found + key.Length, SeekOrigin.Begin);
                            byte[] word = new byte[64];
                            int wordlength = fs.Read(word, 0, word.Length);
                            int len = 0;
                            // The word ends at '.' or '/', or at anything that is not printable
                            // ASCII text.
                            while (len < wordlength && word[len] > 0x20 && word[len] < 0x7f && word[len] != '.' && word[len] != '/')
                            {
                                len++;
                            }
                            if (len > 0)
                            {
                                sb.AppendLine("Board Config: " + Encoding.ASCII.GetString(word, 0, len));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (p != null) { p.DebugPrint("GetOSInfo error " + ex.Message); }
            }
            return sb.ToString();
        }

        /// <summary>
        /// The OSInformation button's work: the same text as GetOSInfo(). The window is not locked,
        /// since OSInfo_Click's error path does not unlock it.
        /// </summary>
        private string GetOSInfo(object sender)
        {
            SetStatus("Reading OS Information");
            return GetOSInfo();
        }

        /// <summary>
        /// Writes each segment of the autoloader (EFI.SplitFiles[i], EFI.SplitFilesLength[i] bytes)
        /// to its own file beside it, named "name.N.Kind.ext" with N the segment number (1 first).
        /// signedOnly leaves out the PIN list segment.
        /// </summary>
        private void SplitAutoloader(bool signedOnly)
        {
            if (string.IsNullOrEmpty(EFI.Filename)) { SetStatus("No Filename selected"); return; }
            try
            {
                using (BinaryReader br = new BinaryReader(new FileStream(EFI.Filename, FileMode.Open, FileAccess.Read, FileShare.Read, 256 * 1024)))
                {
                    SetStatus("Beginning Splitting process", true);
                    try
                    {
                        initCancel();
                        string basename = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(EFI.Filename)), Path.GetFileNameWithoutExtension(EFI.Filename));
                        List<int> segments = new List<int>();
                        long totalsize = 0;
                        for (int i = 0; i < EFI.SplitFiles.Length && i < EFI.SplitFilesLength.Length; i++)
                        {
                            if (EFI.SplitFiles[i] <= 0 || EFI.SplitFilesLength[i] <= 0) { continue; }
                            if (signedOnly && EFI.PINListPresent && EFI.PINListSegment == i) { continue; }
                            segments.Add(i);
                            totalsize += EFI.SplitFilesLength[i];
                        }
                        if (segments.Count == 0)
                        {
                            SetStatus("No autoloader segments to split", false);
                            CancelCancel();
                            return;
                        }
                        long completed = 0;
                        byte[] buffer = new byte[4 * 1024 * 1024];
                        foreach (int i in segments)
                        {
                            if (Cancel) { break; }
                            // The segment's first bytes name the output: a PIN list, or a signed
                            // image named after the partitions its header lists.
                            br.BaseStream.Seek(EFI.SplitFiles[i], SeekOrigin.Begin);
                            byte[] header = br.ReadBytes((int)Math.Min(EFI.SplitFilesLength[i], 8096));
                            string kind = "Segment.bin";
                            if (EFI.PINListPresent && EFI.PINListSegment == i)
                            {
                                kind = "PINList.bin";
                            }
                            else if (header.Length >= 4 && header[0] == 'm' && header[1] == 'f' && header[2] == 'c' && header[3] == 'q')
                            {
                                List<int> types = GetQCFMHeaders(new ExtractFileInfo(), header).qcfmPartitions;
                                if (types.Contains(5)) { kind = "OS.signed"; }
                                else if (types.Contains(12)) { kind = "Radio.signed"; }
                                else if (types.Contains(9)) { kind = "OSCore.signed"; }
                                else { kind = "signed"; }
                            }
                            string outfile = basename + "." + (i + 1) + "." + kind;
                            br.BaseStream.Seek(EFI.SplitFiles[i], SeekOrigin.Begin);
                            using (FileStream fs = new FileStream(outfile, FileMode.Create))
                            {
                                long todo = EFI.SplitFilesLength[i];
                                while (Cancel == false && todo > 0)
                                {
                                    int b = br.Read(buffer, 0, (int)Math.Min(buffer.Length, todo));
                                    if (b <= 0) { break; }
                                    fs.Write(buffer, 0, b);
                                    todo -= b;
                                    completed += b;
                                    SetStatus(String.Format("{1}% - {0}", Path.GetFileName(outfile), (completed * 100) / totalsize));
                                    if (!InvokeRequired) { Application.DoEvents(); }
                                }
                            }
                        }
                        if (Cancel == false)
                        {
                            SetStatus("Autoloader split is complete", false);
                        }
                        else
                        {
                            SetStatus("Split has been cancelled, the files may not be usable", false);
                        }
                        CancelCancel();
                    }
                    catch { SetStatus("Error, cannot split this file", false); CancelCancel(); return; }
                }
            }
            catch (Exception ex)
            {
                SetStatus("Could not open file: " + ex.Message);
            }
        }

        /// <summary>
        /// Fills EFI.AppList with the "name-version" of each app in the image.
        /// </summary>
        private void LoadFileApps()
        {
            BeginExtract(false, true, false);
        }

        /// <summary>
        /// Extracts the apps named in EFI.AppsToExtract (all of them when it is empty) as .bar
        /// files, then opens the output folder.
        /// </summary>
        private void ExtractSelectedApps()
        {
            BeginExtract(false, false, true);
        }

        // The compare box points EFI at the left or right file before each of these runs.
        private void LoadLeftFileApps()
        {
            LoadFileApps();
        }

        private void LoadRightFileApps()
        {
            LoadFileApps();
        }

        private void ExtractLeftFileApps()
        {
            ExtractSelectedApps();
        }

        private void ExtractRightFileApps()
        {
            ExtractSelectedApps();
        }

        private void LoadLeftBlitzApps()
        {
            LoadBlitzApps();
        }

        private void LoadRightBlitzApps()
        {
            LoadBlitzApps();
        }

        private void ExtractLeftBlitzApps()
        {
            ExtractSelectedAppsZip();
        }

        private void ExtractRightBlitzApps()
        {
            ExtractSelectedAppsZip();
        }

        /// <summary>
        /// Adds the "name-version" of each .bar in a blitz zip or folder to EFI.AppList, read from
        /// its META-INF/MANIFEST.MF. A .bar that cannot be read is left out.
        /// </summary>
        private void LoadBlitzApps()
        {
            if (string.IsNullOrEmpty(EFI.Filename)) { SetStatus("No Filename selected"); return; }
            initCancel();
            try
            {
                // A folder's .bars are files, a zip's are entries; both are read the same way.
                using (ZipArchive za = EFI.FileSubType == ExtractFileSubType.blitzFolder ? null : System.IO.Compression.ZipFile.OpenRead(EFI.Filename))
                {
                    List<KeyValuePair<string, Func<Stream>>> bars = za == null
                        ? Directory.GetFiles(EFI.Filename, "*", SearchOption.AllDirectories).OrderBy(f => f)
                            .Select(f => new KeyValuePair<string, Func<Stream>>(f, () => new FileStream(f, FileMode.Open, FileAccess.Read, FileShare.Read))).ToList()
                        : za.Entries.Select(en => new KeyValuePair<string, Func<Stream>>(en.FullName, en.Open)).ToList();
                    bars.RemoveAll(bar => !bar.Key.EndsWith(".bar", StringComparison.OrdinalIgnoreCase));
                    for (int i = 0; i < bars.Count && !Cancel; i++)
                    {
                        SetStatus("Getting app list " + (i + 1) + " of " + bars.Count);
                        try
                        {
                            using (Stream s = bars[i].Value())
                            {
                                string app = GetBarAppName(s);
                                if (app != null) { EFI.AppList.Add(app); }
                            }
                        }
                        catch (Exception ex)
                        {
                            p.DebugPrint("Cannot read " + bars[i].Key + ": " + ex.Message);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                p.DebugPrint("Blitz app list error: " + ex.Message);
                SetStatus("Cannot get app list from this file", false);
            }
            CancelCancel();
        }

        /// <summary>
        /// Writes the .bars of a blitz zip whose "name-version" is in EFI.AppsToExtract (all of
        /// them when it is empty) to the folder "name.apps" beside the zip, as "name-version.bar".
        /// </summary>
        private void ExtractSelectedAppsZip()
        {
            ExtractBlitzZip(false);
        }

        /// <summary>
        /// Writes every .bar of a blitz zip to the folder "name.apps" beside the zip.
        /// </summary>
        private void BeginExtractBlitz()
        {
            ExtractBlitzZip(true);
        }

        private void ExtractBlitzZip(bool all)
        {
            if (string.IsNullOrEmpty(EFI.Filename)) { SetStatus("No Filename selected"); return; }
            if (EFI.FileSubType != ExtractFileSubType.blitzZip || !File.Exists(EFI.Filename)) { SetStatus("Cannot extract from a folder", false); return; }
            initCancel();
            SetStatus("", true);
            BaseSaveDir = Path.ChangeExtension(EFI.Filename, "apps");
            try
            {
                Directory.CreateDirectory(BaseSaveDir);
                using (ZipArchive za = System.IO.Compression.ZipFile.OpenRead(EFI.Filename))
                {
                    List<ZipArchiveEntry> bars = za.Entries.Where(en => en.FullName.EndsWith(".bar", StringComparison.OrdinalIgnoreCase)).ToList();
                    byte[] buffer = new byte[262144];
                    for (int i = 0; i < bars.Count && !Cancel; i++)
                    {
                        string app;
                        try
                        {
                            using (Stream s = bars[i].Open())
                            {
                                app = GetBarAppName(s);
                            }
                        }
                        catch (Exception ex)
                        {
                            p.DebugPrint("Cannot read " + bars[i].FullName + ": " + ex.Message);
                            continue;
                        }
                        if (app == null) { continue; }
                        if (!all && EFI.AppsToExtract.Count > 0 && !EFI.AppsToExtract.Contains(app)) { continue; }
                        // The name comes from the manifest, so one that would land outside the
                        // output folder is skipped.
                        string barfile = Path.Combine(BaseSaveDir, app) + ".bar";
                        if (!IsWithinFolder(BaseSaveDir, barfile)) { continue; }
                        SetStatus(barfile);
                        using (Stream s = bars[i].Open())
                        {
                            using (FileStream fs = new FileStream(barfile, FileMode.Create))
                            {
                                int b;
                                while (!Cancel && (b = s.Read(buffer, 0, buffer.Length)) > 0)
                                {
                                    fs.Write(buffer, 0, b);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                p.DebugPrint("Blitz Extraction Error: " + ex.Message);
                SetStatus("App Extract Error: " + ex.Message, false);
                CancelCancel();
                return;
            }
            SetStatus(Cancel ? "Cancelled" : "Done", false);
            CancelCancel();
        }

        /// <summary>
        /// Reads a .bar from bar as a forward-only zip until META-INF/MANIFEST.MF and returns its
        /// "name-version" (ParseManifest), or null when there is no manifest.
        /// </summary>
        private static string GetBarAppName(Stream bar)
        {
            using (ICSharpCode.SharpZipLib.Zip.ZipInputStream zis = new ICSharpCode.SharpZipLib.Zip.ZipInputStream(bar))
            {
                zis.IsStreamOwner = false;
                ICSharpCode.SharpZipLib.Zip.ZipEntry entry;
                while ((entry = zis.GetNextEntry()) != null)
                {
                    if (string.Equals(entry.Name, "META-INF/MANIFEST.MF", StringComparison.OrdinalIgnoreCase))
                    {
                        using (MemoryStream ms = new MemoryStream())
                        {
                            ICSharpCode.SharpZipLib.Core.StreamUtils.Copy(zis, ms, new byte[4096]);
                            ms.Seek(0, SeekOrigin.Begin);
                            return ParseManifest(ms, "");
                        }
                    }
                }
            }
            return null;
        }
    }
}
