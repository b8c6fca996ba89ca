/*
 * Static helpers and click handlers on the main form: they parse package manifest text into
 * name-version strings and asset lists, pull files out of a disk image by turning an inode's
 * sector list into byte ranges, and build readable labels from radio and block-list config text.
 * The backup flow runs in two clicks: btnCreateBackup_Click loads the device's categories off the
 * UI thread and fills a checklist, then btnCBStart_Click marks the checked entries, checks disk
 * space, picks a file and writes a zip whose Manifest.xml is added after the backup data. SplitCap
 * copies the leading part of the image named in the shared EFI and stops early when the static
 * Cancel flag is set.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Windows.Forms;
using System.Xml;

namespace ValdaTra
{
    public partial class BBTool:Form
    {
        /// <summary>
        /// Shared by every instance; SplitCap checks it before each chunk, so setting it during
        /// Application.DoEvents ends the copy after the chunk in progress.
        /// </summary>
        private static bool Cancel = false;
        /// <summary>
        /// Describes the image being worked on; SplitCap reads its Filename, CAPSig and Size, and
        /// sectortooffset reads its sector offset and range list.
        /// </summary>
        private static ExtractFileInfo EFI = new ExtractFileInfo();
        private static ExtractFileInfo CompareEFI = new ExtractFileInfo();
        private static bool DumpConflict = false;
        private static bool DumpMode = false;
        private static bool ListApps = false;
        /// <summary>
        /// Default sector size; ExtractFile and sectortooffset take their own SectorSize argument,
        /// so this value only matters where callers pass it.
        /// </summary>
        private static int SectorSize = 4096;

        /// <summary>
        /// Builds "name-version" from the manifest, with "+patch+" and the source version appended
        /// for patches; for example Patch-Package-Name a, Package-Version 2 and
        /// Patch-Source-Package-Version 1 give "a-2+patch+1". BarAppFiles is returned empty.
        /// </summary>
        public static string RenamerParseManifest(Stream ms, out List<string> BarAppFiles)
        {
            string Appname = "";
            string ManPatchver = "";
            string ManAppVer = "";
            BarAppFiles = new List<string>();
            // The stream may already have been read, so it is rewound before reading; unlike the
            // other parsers this one seeks without checking CanSeek.
            ms.Seek(0, SeekOrigin.Begin);
            StreamReader sr = new StreamReader(ms);
            string line = sr.ReadLine().Trim();
            while (line != null)
            {

                if (line.StartsWith("Package-Name: "))
                {
                    Appname = line.Replace("Package-Name: ", "");
                }
                else if (line.StartsWith("Patch-Package-Name: "))
                {
                    Appname = line.Replace("Patch-Package-Name: ", "");
                }
                else if (line.StartsWith("Package-Version: "))
                {
                    ManAppVer = line.Replace("Package-Version: ", "");
                }
                else if (line.StartsWith("Package-Architecture: "))
                {

                }
                else if (line.StartsWith("Application-Version: "))
                {

                }
                else if (line.StartsWith("Patch-Source-Package-Version: "))
                {
                    ManPatchver = "+patch+" + line.Replace("Patch-Source-Package-Version: ", "");
                }
                // The loop ends on EndOfStream rather than on a null ReadLine, because every read
                // is followed by Trim.
                if (sr.EndOfStream)
                {
                    line = null;
                }
                else
                {
                    line = sr.ReadLine().Trim();
                }
            }
            return Appname + "-" + ManAppVer + ManPatchver;
        }

        /// <summary>
        /// Returns "patchname-sourceversion" only when a Patch-Package-Name line is present;
        /// ordinary manifests, and any exception while reading, give an empty string.
        /// </summary>
        public static string ParseManifestPatchVer(Stream ms)
        {
            try
            {
                if (ms.CanSeek)
                    ms.Seek(0, SeekOrigin.Begin);

                string Appname = "";
                string ManPatchver = "";
                Boolean ispatch = false;
                StreamReader sr = new StreamReader(ms);
                string line = sr.ReadLine().Trim();
                while (line != null)
                {

                    if (line.StartsWith("Patch-Package-Name: "))
                    {
                        Appname = line.Replace("Patch-Package-Name: ", "");
                        ispatch = true;
                    }
                    else if (line.StartsWith("Patch-Source-Package-Version: "))
                    {
                        ManPatchver = line.Replace("Patch-Source-Package-Version: ", "");
                    }

                    if (sr.EndOfStream)
                    {
                        line = null;
                    }
                    else
                    {
                        line = sr.ReadLine().Trim();
                    }
                }
                if (ispatch)
                    return Appname + "-" + ManPatchver;
                return "";
            }
            catch { }
            return "";
        }

        /// <summary>
        /// Writes a file's content to s in two stages: first it resolves the inode's pointers down
        /// to data sector numbers, then it merges runs of consecutive sectors so each run is read
        /// with one seek.
        /// </summary>
        public static void ExtractFile(inode node, Stream s, BinaryReader br, ExtractFileInfo EFI, int SectorSize, long StartPos, byte[] buffer)
        {
            List<int> sectors = new List<int>();
            // A first entry of zero or less means the list holds no direct sectors; otherwise
            // every entry except -1 is kept.
            if (node.sectors[0] > 0) // direct sectors
            {
                foreach (int sector in node.sectors)
                {
                    if (sector != -1) // not end of direct pointer list
                        sectors.Add(sector);
                }
            }

            if (node.levels > 0)
            {
                // Each level swaps the list for the pointers stored inside the sectors it names,
                // so after node.levels passes the list holds data sectors. Each pointer sector
                // holds SectorSize / 4 ints (1024 at 4096 bytes), and reading stops at the first
                // negative one.
                for (int l = 1; l <= node.levels; l++)
                {
                    List<int> sectorList = sectors; // use with each indirect (sectors were direct)
                    sectors = new List<int>(); // clear
                    foreach (int sector in sectorList) // loop thru indirect pointer sectors
                    {
                        if (sector == -1)
                            break;
                        br.BaseStream.Seek(BBTool.sectortooffset(sector, EFI, SectorSize, StartPos), SeekOrigin.Begin);
                        for (int d = 0; d < (SectorSize / 4); d++) // number of ints in sector
                        {
                            int isector = br.ReadInt32();
                            if (isector < 0)
                                break;
                            else
                                sectors.Add(isector);
                        }
                    }

                }
            }

            if (node.size != 0) //not a directory
            {
                List<sectorbytes> SectorList = new List<sectorbytes>();
                // Although named first, this is the last sector of the file, the only one that may
                // be partly filled.
                int firstsector = sectors[sectors.Count - 1];
                for (int hh = 0; hh < sectors.Count; hh++)
                {
                    sectorbytes sb = new sectorbytes();
                    sb.Sector = sectors[hh];
                    if (sb.Sector == firstsector)
                    {
                        // The final sector holds size % SectorSize bytes, or a full sector when
                        // the size is an exact multiple.
                        sb.bytes = (node.size % SectorSize == 0) ? SectorSize : (node.size % SectorSize);
                        SectorList.Add(sb);
                        break;
                    }
                    sb.bytes = SectorSize;
                    int oldarraysecpos = hh;
                    // Extends the run while the sector numbers keep rising by one. Example with
                    // sectors 10, 11, 12, 20 and size 3*4096+100: 10 to 12 become one 12288-byte
                    // run, then 20 adds 100 bytes.
                    while ((sectors[hh + 1] - sb.Sector) == (hh + 1 - oldarraysecpos))
                    {
                        hh++;
                        if (sectors[hh] != firstsector)//only add to size if not last file/directory in list of sectors
                        {
                            sb.bytes = sb.bytes + SectorSize;
                        }
                        else
                        {
                            sb.bytes = sb.bytes + ((node.size % SectorSize == 0) ? SectorSize : (node.size % SectorSize));
                            break;
                        }
                    }
                    SectorList.Add(sb);
                }
                foreach (sectorbytes sb in SectorList)
                {
                    int bytestowrite = sb.bytes;
                    br.BaseStream.Seek(BBTool.sectortooffset(sb.Sector, EFI, SectorSize, StartPos), SeekOrigin.Begin);
                    // Copies each run through the caller's buffer in chunks no larger than the
                    // buffer, so memory use does not grow with file size.
                    do
                    {
                        int b = Math.Min(buffer.Length, bytestowrite);
                        br.Read(buffer, 0, b);
                        bytestowrite -= b;
                        s.Write(buffer, 0, b);
                    }
                    while (bytestowrite > 0);
                }
            }
        }

        /// <summary>
        /// Turns a sector number into a stream position. For example sector 100 with a sector
        /// offset of 0 and size 4096 gives 409600; if that falls within a listed range whose offset
        /// is 4096 the result is 405504, and StartPos is then added.
        /// </summary>
        public static long sectortooffset(int sector, ExtractFileInfo EFI, long SectorSize, long StartPos)
        {
            long result = (sector - EFI.UserOSSectorOffset) * SectorSize;
            // Only the first range containing the position is applied; both bounds are inclusive.
            foreach (sectoroffsets so in EFI.SectorOffsetList)
            {
                if ((result >= so.Start) && (result <= so.End))
                {
                    result -= so.offset;
                    break;
                }
            }
            result += StartPos;
            return result;
        }

        /// <summary>
        /// Compares eleven ints at the offset with a fixed pattern; &amp;&amp; stops reading at the
        /// first mismatch, and a read or seek that throws gives false.
        /// </summary>
        public static bool isSectorRootDirectory(long offset, BinaryReader br)
        {
            if (offset < -1)
                return false;
            try
            {
                br.BaseStream.Seek(offset, SeekOrigin.Begin);
                if (br.ReadInt32() == 1 && br.ReadInt32() == 11777
                    && br.ReadInt32() == 0 && br.ReadInt32() == 0
                    && br.ReadInt32() == 0 && br.ReadInt32() == 0
                    && br.ReadInt32() == 0 && br.ReadInt32() == 0
                    && br.ReadInt32() == 1 && br.ReadInt32() == 3026434 && br.ReadInt32() == 0)
                {
                    return true;
                }
            }
            catch { return false; }

            return false;
        }
        /// <summary>
        /// Walks 512-byte steps from UserFSStart and tests each step against a fixed byte pattern,
        /// seeking to the next step as soon as one value differs.
        /// </summary>
        public static long findRootDirOffset(BinaryReader br, ExtractFileInfo EFI)
        {
            try
            {
                br.BaseStream.Seek(EFI.UserFSStart, SeekOrigin.Begin);
                int pos = 0;
                while (!(br.ReadInt32() == 1
                    && br.ReadByte() == 1 && br.ReadByte() == 46 && br.ReadByte() == 0 && br.ReadByte() == 0 && br.ReadInt32() == 0
                    && br.ReadInt32() == 0 && br.ReadInt32() == 0 && br.ReadInt32() == 0 && br.ReadInt32() == 0 && br.ReadInt32() == 0
                    && br.ReadInt32() == 1
                    && br.ReadByte() == 2 && br.ReadByte() == 46 && br.ReadByte() == 46 && br.ReadByte() == 0)
                    )
                {
                    br.BaseStream.Seek(EFI.UserFSStart + (512 * (++pos)), SeekOrigin.Begin);
                }
                // A full match reads exactly 40 bytes (4 + 4 + 24 + 4 + 4), so subtracting 512 -
                // 472 = 40 returns the position where the pattern starts. Reaching the end of the
                // stream throws, and the catch returns 0.
                return br.BaseStream.Position - (512 - 472);
            }
            catch { }
            return 0;
        }
        /// <summary>
        /// Convenience overload for callers that only need the name-version string; the asset list
        /// is thrown away.
        /// </summary>
        public static string ParseManifest(Stream ms, string AppDirectory)
        {
            List<string> BarAppFiles = new List<string>();
            return ParseManifest(ms, AppDirectory, out BarAppFiles);
        }

        /// <summary>
        /// Collects asset paths under AppDirectory and returns "name-version". When a manifest has
        /// several name lines, the later line overwrites the earlier one.
        /// </summary>
        public static string ParseManifest(Stream ms, string AppDirectory, out List<string> BarAppFiles)
        {
            string Appname = "";
            string ManPatchver = "";
            string ManAppVer = "";
            BarAppFiles = new List<string>();
            if (ms.CanSeek)
                ms.Seek(0, SeekOrigin.Begin);
            StreamReader sr = new StreamReader(ms);
            string line = sr.ReadLine().Trim();
            while (line != null)
            {
                if (line.StartsWith("Archive-Asset-Name: "))
                {
                    // Manifest paths use '/', which is changed to the platform separator before
                    // joining; a null AppDirectory joins onto an empty string.
                    string assetPath = Path.Combine(AppDirectory ?? "", line.Replace("Archive-Asset-Name: ", "").Replace(@"/", Path.DirectorySeparatorChar.ToString()));
                    // Paths such as "../x" that resolve outside the folder are left out of
                    // BarAppFiles.
                    if (IsPathInsideFolder(AppDirectory, assetPath))
                        BarAppFiles.Add(assetPath);
                }
                else if (line.StartsWith("Package-Name: "))
                {
                    Appname = line.Replace("Package-Name: ", "");
                }
                else if (line.StartsWith("Patch-Package-Name: "))
                {
                    Appname = line.Replace("Patch-Package-Name: ", "");
                }
                else if (line.StartsWith("Package-Version: "))
                {
                    ManAppVer = line.Replace("Package-Version: ", "");
                }
                else if (line.StartsWith("Application-Version: "))
                {
                    ManPatchver = line.Replace("Application-Version: ", "");
                }
                if (sr.EndOfStream)
                {
                    line = null;
                }
                else
                {
                    line = sr.ReadLine().Trim();
                }
            }
            // Both branches of the condition give Package-Version, so the value read from
            // Application-Version does not change the result.
            return Appname + "-" + ((string.IsNullOrEmpty(ManPatchver)) ? (ManAppVer) : (ManAppVer));
        }

        /// <summary>
        /// A null or empty folder means the current directory. A separator is added to the root so
        /// that "C:\app" does not match "C:\apps\x". The comparison ignores case, and paths that
        /// GetFullPath rejects count as outside.
        /// </summary>
        private static bool IsPathInsideFolder(string folder, string path)
        {
            try
            {
                string root = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder);
                if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    root += Path.DirectorySeparatorChar;
                string full = Path.GetFullPath(path);
                return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Takes the quoted BOARD_CONFIG value and maps known boards to fixed labels; an unknown
        /// value is kept as it is. Either way "_{0}" is appended as a format slot for the caller.
        /// With no BOARD_CONFIG the whole input is returned unchanged and gets no slot.
        /// </summary>
        public static string GetRadioFriendlyName(string filecontents)
        {
            string result = filecontents;
            Regex r = new Regex(@"BOARD_CONFIG=""([^""]+)""");
            Match m = r.Match(filecontents);
            if (m.Success)
            {
                result = m.Groups[1].Value.ToString();
                switch (result)
                {
                    case "qc8960":
                        result = "Radio_Z10_STL100-2-3";
                        break;
                    case "qc8960-omadm":
                        result = "Radio_Z10_STL100-4";
                        break;
                    case "m5730":
                        result = "Radio_Z10_STL100-1";
                        break;
                    case "qc8960-wtr":
                        result = "Radio_Q10-Q5";
                        break;
                    case "qc8960-wtr5":
                        result = "Radio_Z30-Classic-Leap";
                        break;
                    case "qc8930-wtr5":
                        result = "Radio_Z3";
                        break;
                    case "qc8974-wtr2":
                        result = "Radio_Passport";
                        break;
                }
                result += "_{0}";
            }
            return result;
        }

        public static string GetFriendlyBlockList(string filecontents)
        {

            // Newlines become spaces so that one entry spread over several lines can match the
            // single-line pattern.
            filecontents = filecontents.Replace(Environment.NewLine, " ");
            StringBuilder sb = new StringBuilder();
            Regex r = new Regex(@"\[(OS|RADIO)[^\[]*?_START  = ([^\[]*?) DEV[^\[]*?= ([^\[]*?) DEV[^\[]*?0x10");
            Match m = r.Match(filecontents);
            while (m.Success)
            {
                // Emits one "OS|RADIO start to end" line per match; entries whose start begins
                // with "127" are skipped.
                if(!m.Groups[2].Value.ToString().StartsWith("127"))
                    sb.AppendLine(m.Groups[1].Value.ToString() + " " + m.Groups[2].Value.ToString() + " to " + m.Groups[3].Value.ToString());
                m = m.NextMatch();
            }
            return sb.ToString();
        }
        public static List<string> FindLinksRTF(string doc)
        {
            List<string> links = new List<string>();
            MatchCollection matches = Regex.Matches(doc, @"(http://[^\\]*)", RegexOptions.Singleline);
            foreach (Match match in matches)
            {
                string url = match.Groups[1].Value;

                links.Add(url);
            }
            return links;
        }



        public static bool IsRunningOnMono()
        {
            // Type.GetType returns null when the type cannot be found, so a non-null result means
            // the Mono runtime is loaded.
            return Type.GetType("Mono.Runtime") != null;
        }

        /// <summary>
        /// Runs on a worker task from btnCreateBackup_Click and adds one entry per category, or,
        /// for the app category, one entry per app subcategory.
        /// </summary>
        private void LoadBackupDetails()
        {
            if (p.GetBackupInfo())
            {
                SetStatus("");
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(p.DeviceBackupList);
                    XmlNodeList nodes = doc.SelectNodes("//Category");
                    foreach (XmlNode node in nodes)
                    {
                        BackupDetail bd = new BackupDetail();
                        bd.category = node.Attributes["id"].Value;
                        bd.name = node.Attributes["name"].Value;
                        bd.bytesize = node.Attributes["bytesize"].Value;
                        bd.perimetertype = node.Attributes["perimetertype"].Value;
                        string perimetertype = bd.perimetertype;
                        bd.count = node.Attributes["count"].Value;
                        // The XPath starts at the document root, so every category gets the
                        // document's first KeyID, not one from inside its own node.
                        string keyid = node.SelectSingleNode("//KeyID").InnerText;
                        bd.keyid = keyid;
                        if (bd.category == "app")
                        {
                            XmlNodeList appnodes = doc.SelectNodes("//Category[@id='app']/SubCategories/SubCategory");
                            if (appnodes.Count > 0)
                            {
                                foreach (XmlNode an in appnodes)
                                {
                                    bd = new BackupDetail();
                                    bd.category = "app";
                                    bd.pkgid = an.Attributes["pkgid"].Value;
                                    bd.version = an.Attributes["version"].Value;
                                    bd.type = an.Attributes["type"].Value;
                                    bd.detail = an.Attributes["detail"].Value;
                                    bd.count = an.Attributes["count"].Value;
                                    bd.bytesize = an.Attributes["bytesize"].Value;
                                    bd.name = an.Attributes["name"].Value;
                                    bd.perimetertype = perimetertype;
                                    bd.keyid = keyid;
                                    p.BackupRestoreDetails.Add(bd.sorting, bd);
                                }
                                // Skips adding the app category itself once its subcategories have
                                // been added; an app category without subcategories falls through
                                // and is added like any other.
                                continue;
                            }
                        }
                        p.BackupRestoreDetails.Add(bd.sorting, bd);
                    }
                }
                catch { SetStatus("Unable to start backup, invalid XML", false); }
            }
            else
            {
                SetStatus("Unable to start backup", false);
            }
        }

        /// <summary>
        /// Thin wrappers: several of them make the same BeginExtract or BeginExtractBlitz call with
        /// the same flags.
        /// </summary>
        private void RunExtract()
        {
            BeginExtract();
        }

        private void RunOSXExtract()
        {
            BeginExtract(true, false, true);
        }

        private void RunSplit()
        {
            SplitAutoloader(false);
        }

        private void RunSplitGW()
        {
            SplitAutoloader(true);
        }

        private void RunBlitzExtract()
        {
            BeginExtractBlitz();
        }

        private void Run3DSExtract()
        {
            BeginExtract();
        }

        private void RunAutoLoaderAppsDump()
        {
            BeginExtract(false, true, false);
        }

        private void RunListApps()
        {
            BeginExtract(false, true, false);
        }

        private void RunBlitzAppDump()
        {
            BeginExtract(false, true, false);
        }

        private void RunBlitzAppDump2()
        {
            BeginExtractBlitz();
        }

        private void RunAutoLoaderAppsDump2()
        {
            BeginExtract(false, false, true);
        }

        private void Run3DSAppDump()
        {
            BeginExtractBlitz();
        }

        private void RunListApps2()
        {
            BeginExtract(false, false, true);
        }

        private static bool IsTaskCompleted(Task a)
        {
            return a.IsCompleted;
        }

        private void SplitCap()
        {
            try
            {
                using (BinaryReader br = new BinaryReader(new FileStream(EFI.Filename, FileMode.Open, FileAccess.Read, FileShare.Read, 256 * 1024)))
                {
                    SetStatus("Beginning Splitting process", true);
                    FileStream fscap = null;
                    try
                    {
                        initCancel();
                        string outfile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Extracted_CAP.exe");
                        fscap = File.Open(outfile, FileMode.Create);
                        BinaryWriter bwcap = new BinaryWriter(fscap);
                        long todovalue = 0;
                        long blocksize = 4 * 1024 * 1024;

                        // Copies the first EFI.CAPSig bytes in 4 MiB chunks, with the last chunk
                        // cut to what remains; a 10 MiB length is copied as 4, 4 and 2 MiB.
                        while (Cancel == false && todovalue < EFI.CAPSig)
                        {
                            blocksize = ((EFI.CAPSig - todovalue) < blocksize) ? (EFI.CAPSig - todovalue) : blocksize;
                            byte[] b = br.ReadBytes((int)blocksize);
                            todovalue = todovalue + blocksize;
                            bwcap.Write(b);
                            // Progress is the read position as a percentage of the whole file, so
                            // it stays below 100 when CAPSig is smaller than Size.
                            SetStatus(String.Format("{1}% - {0}", Path.GetFileName(outfile), ((br.BaseStream.Position * 100) / EFI.Size)));
                            // Pumps UI messages between chunks so the form stays responsive and a
                            // cancel request can set the flag.
                            Application.DoEvents();
                        }
                        // Read before disposal so the output folder can be opened in the system
                        // shell afterwards; this is skipped under Mono.
                        String folder = Path.GetDirectoryName(fscap.Name);
                        bwcap.Close();
                        fscap.Dispose();
                        if (!IsRunningOnMono()) System.Diagnostics.Process.Start(folder);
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
                    catch { fscap?.Dispose(); SetStatus("Error, cannot split this file", false); CancelCancel(); return; }

                }
            }
            catch (Exception ex)
            {
                SetStatus("Could not open file: " + ex.Message);
            }
        }

        private void RunUndoRenamer()
        {
            UndoRenamer();
        }

        /// <summary>
        /// First step of a backup: needs a logged-in device, loads categories on the thread pool so
        /// the UI stays responsive, then lists every entry pre-checked for the user to choose from.
        /// </summary>
        private async void btnCreateBackup_Click(object sender, EventArgs e)
        {
            if (!p.isdeviceloggedin)
            {
                SetStatus("Device has to be plugged in and logged in to create a backup");
                return;
            }
            SetStatus("Loading Backup Information...", true);
            p.BackupRestoreDetails.Clear();
            await Task.Run(() =>
            {
                LoadBackupDetails();
            }); // end of task.run

            // An empty collection after loading covers both a failed load and a device with
            // nothing to back up.
            if (p.BackupRestoreDetails.Count == 0)
            {
                SetStatus("Nothing to backup", false);
                return;
            }
            lbBackupSelect.Items.Clear();
            foreach (BackupDetail bd in p.BackupRestoreDetails.Values)
            {
                ListViewItem lvi = new ListViewItem(bd.ToString());
                lvi.Checked = true;
                lbBackupSelect.Items.Add(lvi);
            }
            cbBackupApps.Checked = true;
            cbBackupMedia.Checked = true;
            cbBackupSettings.Checked = true;

            ShowBox(BoxCreateBackup);
            SetStatus("Select Backup Options", false);

        }

        private async void btnCBStart_Click(object sender, EventArgs e)
        {
            SetStatus("Starting backup...", true);
            // Selection is reset first so entries left over from an earlier run are not backed up
            // again.
            foreach (BackupDetail bd in p.BackupRestoreDetails.Values)
            {
                bd.selected = false;
            }
            int numselectedprogs = 0;
            long totalsize = 0;
            foreach (ListViewItem lvi in lbBackupSelect.Items)
            {
                if (lvi.Checked)
                {
                    foreach (BackupDetail bd in p.BackupRestoreDetails.Values)
                    {
                        // Checklist items are matched to entries by display text, and the loop
                        // stops at the first match, so entries with the same text count only once.
                        if (bd.ToString() == lvi.Text)
                        {
                            bd.selected = true;
                            totalsize = totalsize + bd.longbytesize;
                            numselectedprogs++;
                            break;
                        }
                    }
                }
            }
            try
            {
                //check for available disk space
                DriveInfo driveInfo = new DriveInfo(AppDomain.CurrentDomain.BaseDirectory);
                // A shortfall of more than 20% prompts, since compression may make up for it, and
                // No stops the backup. The hard stop below only runs when free
                // space is at least 80% of the total.
                if (driveInfo.AvailableFreeSpace < (totalsize * 0.80))
                {
                    if (MessageBox.Show(string.Format("May not be enough disk space, however it may complete without problems due to compression.  {0:0,0} required, {1:0,0} available.  Do you wish to try?", totalsize, driveInfo.AvailableFreeSpace), "May not be enough disk space", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    {
                        SetStatus("Backup not started", false);
                        return;
                    }
                }
                else
                    if (driveInfo.AvailableFreeSpace < totalsize)
                    {
                        SetStatus(string.Format("Not enough disk space to backup{0}{1} required, {2} available", Environment.NewLine, totalsize, driveInfo.AvailableFreeSpace), false);
                        return;
                    }
            }
            catch (Exception ee)
            {
                // Failure of the space check is only logged, and the backup goes on.
                p.DebugPrint("Error in drive space check " + ee.Message);
            }
            if (numselectedprogs <= 0)
            {
                SetStatus("Nothing selected to backup", false);
                return;
            }
            string saveLocation = GetBackupDir();
            // Characters 4 to 7 of the PIN, uppercased, and today's date make the suggested name,
            // so the PIN must be at least eight characters long.
            string filename = string.Format("BLACKBERRY-{0} ({1:MM-dd-yyyy}).bbb", p.DevicePin.Substring(4, 4).ToUpper(), DateTime.Now);

            string filenametosave = Path.Combine(saveLocation, filename);
            string justfilename = filename;
            int z = 1;
            // Adds a counter until the name is unused: "name (date).bbb" becomes "name
            // (date)-1.bbb", then "-2", and so on.
            while (File.Exists(filenametosave))
            {
                justfilename = filename.Replace(").bbb", String.Format(")-{0}.bbb", z++));
                filenametosave = Path.Combine(saveLocation, justfilename);
            }
            var savefiledialog = new SaveFileDialog();
            if (Directory.Exists(saveLocation))
                savefiledialog.InitialDirectory = saveLocation;
            savefiledialog.CheckPathExists = true;
            savefiledialog.OverwritePrompt = true;
            savefiledialog.FileName = justfilename;
            savefiledialog.CheckFileExists = false;
            savefiledialog.Filter = "BlackBerry Backups|*.bbb|All|*.*";
            savefiledialog.Title = "Select file to save backup to";
            DialogResult result = savefiledialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                filenametosave = savefiledialog.FileName;
                p.DebugPrint("Starting Backup to " + filenametosave);
            }
            else
            {
                SetStatus("Backup not started", false);
                return;
            }
            // The user has already confirmed overwriting in the dialog, so any existing file is
            // deleted before the new archive is created.
            if (File.Exists(filenametosave))
                File.Delete(filenametosave);
            // The header carries the PIN and hardware ID in upper case; the "0X" prefix is
            // stripped after upper-casing, so a "0x" prefix is removed too.
            string xmlbegin = string.Format("<?xml version=\"1.0\" encoding=\"UTF-8\"?><BlackBerry_Backup><Version>4.0</Version><Client platform=\"windows\" osversion=\"Microsoft Windows NT 6.1.7601 Service Pack 1\" dtmversion=\"1.2.4.39\"/><SourceDevice pin=\"{0}\" hwid=\"{1}\" revision=\"2\"><Platform type=\"QNX\" version=\"10.0.0.0\"/></SourceDevice>" + "<QnxOSDevice><Archives>", p.DevicePin.ToUpper(), p.DeviceHardwareID.ToUpper().Replace("0X", ""));
            string xmlend = "</Archives></QnxOSDevice></BlackBerry_Backup>";
            StringBuilder sb = new StringBuilder();
            // The manifest body is built from the selected entries before the backup starts.
            foreach (BackupDetail bd in p.BackupRestoreDetails.Values)
            {
                if (bd.selected)
                    sb.Append(bd.manifestxml);
            }
            // Calls BackupStatus every second from 1 s on, while data is written; the finally
            // block disposes it even if the backup throws.
            System.Threading.Timer btimer = new System.Threading.Timer(BackupStatus);
            try
            {
                btimer.Change(1000, 1000);
                using (FileStream fs = new FileStream(filenametosave, FileMode.Create))
                {
                    using (var archive = new ZipArchive(fs, ZipArchiveMode.Create))
                    {
                        await p.StartBackup(archive);
                        // Manifest.xml is added last and stored without compression, after the
                        // data entries written by the backup.
                        ZipArchiveEntry manifestEntry = archive.CreateEntry("Manifest.xml", CompressionLevel.NoCompression);
                        using (var writer = new StreamWriter(manifestEntry.Open()))
                        {
                            writer.Write(xmlbegin);
                            writer.Write(sb.ToString());
                            writer.Write(xmlend);
                        }
                    }
                }
            }
            finally
            {
                btimer.Dispose();
            }
            // On failure the partly written archive is deleted, so no incomplete backup file is
            // left.
            if (p.backuprestoreresult == false)
            {
                if (File.Exists(filenametosave))
                    File.Delete(filenametosave);
                p.DebugPrint("Backup failed");
                SetStatus("Backup failed", false);
                return;
            }
            SetStatus("Backup Complete", false);
            ShowBox(BoxBackupManager);
        }


    }
}
