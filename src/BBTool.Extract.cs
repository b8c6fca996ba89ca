/*
 * Locates a phone firmware image inside a chosen file, classifies it by its header bytes, and
 * extracts apps or a full file dump from the QNX-style file system inside it. DetermineFileType,
 * with DetermineFileTypeCAP for a CAP container, fills an ExtractFileInfo record; the form keeps
 * it in EFI, and ExtractButtonsToEnable turns on the buttons that suit that type. BeginExtract
 * uses EFI's offsets to load the inode table and the long-filename block list, then hands the root
 * directory to processdir. processdir walks directory listings recursively and, depending on its
 * arguments, dumps files to disk, searches for one file, or starts background tasks that pack each
 * app into a .bar zip.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Threading.Tasks;
using Microsoft.Win32;
using System.IO.Compression;
using System.Drawing;

namespace ValdaTra
{
#pragma warning disable IDE1006, CA1303, CA1051, CA1806, CA1849,CA1065, CA2235, CA1305, CA1304, CA1514, CA5392
    public partial class BBTool : System.Windows.Forms.Form
    {
        /// <summary>
        /// Dump writes every file into a new .dump folder; otherwise only apps under the root
        /// "apps" directory become .bar files in an .apps folder, or, with ListOnly, their names
        /// are collected into EFI.AppList. Every early exit reports why through SetStatus.
        /// </summary>
        private void BeginExtract(bool Dump, bool ListOnly, bool OpenDirAfter)
        {
            if (string.IsNullOrEmpty(EFI.Filename)) { SetStatus("No Filename selected"); return; }
            // Resets the cancel state before any work, so a cancel from an earlier run does not
            // stop this one.
            initCancel();
            // ListApps is read deep inside processdir, so it must be set before the walk starts.
            ListApps = ListOnly;
            SetStatus("", true);
            DumpMode = Dump;
            BaseSaveDir = "AppsExtracted";
            if (!File.Exists(EFI.Filename)) { SetStatus($"File {EFI.Filename} does not exist", false); return; }
            // The output folder sits beside the input and shares its name, e.g. "phone.signed"
            // gives "phone.dump" or "phone.apps".
            BaseSaveDir = Path.ChangeExtension(EFI.Filename, DumpMode ? "dump" : "apps");
            // Only dump mode refuses an existing folder; app extraction reuses one and overwrites
            // .bar files of the same name.
            if (Directory.Exists(BaseSaveDir) && DumpMode) { SetStatus($"Output directory {BaseSaveDir} already exists", false); return; }
            // Leaves 60 characters of headroom under the Windows 260-character path limit for the
            // names created inside the folder; the check is skipped under Mono.
            if (!(IsRunningOnMono()) && BaseSaveDir.Length > 200) { MessageBox.Show("Error:  The directory name is too long.  Renamed the signed file or autoloader to be a shorter name, or rename the folder that it's currently in.  Windows has a built in 260 character limit and ValdaTra will create files up to 50 characters long.  Please shorten names by " + (BaseSaveDir.Length - 200) + " characters."); SetStatus("Output Directory Too Long by " + (BaseSaveDir.Length - 200) + "Characters", false); return; }
            // Holds the sector numbers of the long-filename blocks; it must be filled before
            // processdir runs, because 255-length directory entries resolve their names through
            // it.
            lfn = new List<int>();
            BinaryReader br;
            try
            {
                // FileShare.ReadWrite lets the bar-writing tasks open their own streams on the
                // same file while this reader stays open.
                br = new BinaryReader(new FileStream(EFI.Filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1024 * 256));
            }
            catch
            {
                SetStatus("Cannot open file", false); return;
            }
            Boolean found = FindSig(br);
            if (found == false) { br.Close(); SetStatus("No signature found", false); return; }
            try
            {
                SetStatus("Signature found");
                // StartPos is the base that sectortooffset adds to, 12288 bytes past the start of
                // the user file system.
                StartPos = EFI.UserFSStart + 12288;
                br.BaseStream.Seek(EFI.UserFSStart + 8192 + 48, SeekOrigin.Begin);
                // The sector size and the inode count are read as two consecutive Int32 values,
                // 8192 + 48 bytes into the file system.
                SectorSize = br.ReadInt32();
                // Rejects any sector size that is not a multiple of 512, e.g. 1000 fails while
                // 4096 passes.
                if (SectorSize % 512 > 0) { br.Close(); SetStatus($"Sector size of {SectorSize} is invalid", false); return; }
                Int32 Inode_Count = br.ReadInt32();

                // Cleared here, so offset arithmetic for this file system starts from zero.
                EFI.UserOSSectorOffset = 0;
                br.BaseStream.Seek(EFI.UserFSStart + 8192 + 80, SeekOrigin.Begin);
                // A synthetic inode describes the inode table itself: 16 sector pointers and a
                // level byte at 8192 + 80, and a size of 128 bytes per inode.
                inode n = new inode();
                // E.g. 1000 inodes give a 128000-byte table.
                n.size = Inode_Count * 128;
                // One extra slot lets inode numbers starting at 1 index the array directly; the
                // root is read from Inodes[1].
                Inodes = new inode[Inode_Count + 1];
                for (int j = 0; j < 16; j++)
                {
                    n.sectors[j] = br.ReadInt32();
                }
                n.levels = br.ReadByte();
                // The table is extracted into an InodeReadStream built over Inodes, and the code
                // then reads Inodes[1], so writing through this stream is what fills the array.
                InodeReadStream irs = new InodeReadStream(Inodes);
                // 256 KiB scratch buffer that ExtractFile reuses while copying data.
                Byte[] Buffer = new Byte[262144];
                ExtractFile(n, irs, br, EFI, SectorSize, StartPos, Buffer);
                var rootinode = Inodes[1];
                // Before any extraction, the first sector of inode 1 must look like a root
                // directory; otherwise the offsets found for this image are taken to be wrong.
                if (!isSectorRootDirectory(sectortooffset(rootinode.sectors[0], EFI, SectorSize, StartPos), br)) { br.Close(); SetStatus("Cannot find root offset, no extraction is possible", false); return; }
                // The long-filename block pointers start 8192 + 240 bytes into the file system and
                // run until a value of -1.
                br.BaseStream.Seek(EFI.UserFSStart + 8192 + 240, SeekOrigin.Begin);
                System.Collections.Generic.List<Int32> lfnblocks = new List<int>();
                Int32 lfnpointer = 0;
                while (lfnpointer != -1)
                {
                    lfnpointer = br.ReadInt32();
                    if (lfnpointer != -1)
                    {
                        lfnblocks.Add(lfnpointer);
                    }
                }
                // Each block is read as 1024 Int32 sector numbers, and only positive ones are
                // kept, so lfn indexes count only the entries actually in use.
                foreach (Int32 lfnblock in lfnblocks)
                {
                    if (lfnblock == -1) { break; }
                    br.BaseStream.Seek(sectortooffset(lfnblock, EFI, SectorSize, StartPos), SeekOrigin.Begin);
                    for (Int32 j = 0; j < 1024; j++)
                    {
                        Int32 bl = br.ReadInt32();
                        if (bl > 0) { lfn.Add(bl); } // workaround for long filenames
                    }
                }

            }
            catch
            {
                br.Close();
                SetStatus("Error in inode reading", false);
                return;
            }
            // The folder is created only after the inode table reads without error, and never in
            // list-only mode.
            if (!ListOnly) { Directory.CreateDirectory(BaseSaveDir); }
            try
            {
                // Inode 1 is the root directory, passed with RootDir true, a null zip archive and
                // an empty search name, which selects dump or app mode inside processdir.
                Byte[] Buffer = new Byte[262144];
                processdir(1, BaseSaveDir, true, false, null, "", null, br, Buffer);
            }
            catch (Exception e)
            {
                p.DebugPrint("ProcessDir Error:" + Environment.NewLine + e.Message + Environment.NewLine + e.StackTrace);
                br.Close();
                SetStatus("Error reading the file system: " + e.Message, false);
                return;
            }
            // DumpConflict is set by processdir when a file path is written twice or a file had to
            // be renamed to make room for a directory.
            if (DumpConflict)
            {
                SetStatus("There were conflicting filenames and bar file recreation may not be possible", false);
            }
            else
            {
                SetStatus(Cancel ? "Cancelled" : "Done", false);
            }
            // Opens the output folder in the shell on request, except under Mono.
            if (OpenDirAfter && !IsRunningOnMono()) { System.Diagnostics.Process.Start(BaseSaveDir); }
            br.Close();
        }
        
        /// <summary>
        /// Worker body for each bar task. It gives the walk its own buffer so concurrent tasks
        /// never share one, and it catches every error itself, because an exception from a
        /// background task would otherwise go unseen. It returns null rather than a Task; the
        /// caller ignores the result.
        /// </summary>
        private Task ProcessDirToZip(Int32 dirinode, string basedir, Boolean RootDir, Boolean AppDir,
            System.IO.Compression.ZipArchive za, string name, System.Collections.Generic.List<string> BarAppFiles, BinaryReader br)
        {

            try
            {
                Byte[] Buffer = new Byte[262144];
                processdir(dirinode, basedir, RootDir, AppDir, za, name, BarAppFiles, br, Buffer);
                return null;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message + e.StackTrace);
                return null;
            }
        }
                

 /// <summary>
 /// Recursive walker over one directory inode with three modes. With za set, it adds to the zip
 /// only files listed in BarAppFiles or under META-INF. With filename set, it searches for that
 /// full path and returns its contents in a MemoryStream, or null if not found. Otherwise it writes
 /// files to disk and, in the apps directory, starts bar tasks. Each directory record is 32 bytes:
 /// a 4-byte inode number, a length byte, then the name or a long-filename index.
 /// </summary>
 private MemoryStream processdir(Int32 dirinode, string basedir, Boolean RootDir, Boolean AppDir, System.IO.Compression.ZipArchive za, string filename, System.Collections.Generic.List<string> BarAppFiles, BinaryReader br, Byte[] buffer)
{
// Checked on every call, so a cancel stops the recursion at the next directory.
if (Cancel) { return null; }
// These lists are local to one call, so name collisions are tracked only within a single directory
// listing; paths are stored lower-cased.
System.Collections.Generic.List<string> AllFiles = new System.Collections.Generic.List<string>();
System.Collections.Generic.List<string> AllDirs = new System.Collections.Generic.List<string>();
System.Collections.Generic.List<Task> tasks = null;
inode i = Inodes[dirinode];
using (MemoryStream msdir = new System.IO.MemoryStream())
{
    // The whole directory listing is extracted into memory and then parsed record by record.
    ExtractFile (i, msdir, br, EFI, SectorSize, StartPos, buffer);
    using (BinaryReader brdir = new System.IO.BinaryReader(msdir))
    {
        for (Int32 inodecount = 0; inodecount < msdir.Length / 32; inodecount++)
        {
            brdir.BaseStream.Seek(inodecount * 32, SeekOrigin.Begin);
            Int32 inodenum = brdir.ReadInt32();
            // An inode number of 0 marks the end of the listing, even if more bytes follow.
            if (inodenum == 0) { break; }
            Int32 length = brdir.ReadByte();
            string filenamedir = "";
            // A length of 255 means the name is stored out of line: three bytes are skipped, and
            // the next Int32 is an index into lfn.
            if (length == 255)
            {
                //handle long filename here
                brdir.ReadByte();
                brdir.ReadByte();
                brdir.ReadByte();
                Int32 lfnblk = brdir.ReadInt32();
                // An index above lfn.Count throws, which aborts the whole walk and reaches
                // BeginExtract's error status, or the message box in ProcessDirToZip.
                if (lfnblk > lfn.Count)
                {
                    throw new Exception("unknown lfn at inode " + inodenum);
                }
                else
                {
                    // This moves the shared reader br, not the in-memory listing reader, to the
                    // sector holding the name, which starts with an Int16 length.
                    br.BaseStream.Seek(sectortooffset(lfn[lfnblk], EFI, SectorSize, StartPos), SeekOrigin.Begin);
                    length = br.ReadInt16();
                    filenamedir = System.Text.ASCIIEncoding.ASCII.GetString(br.ReadBytes(length), 0, length);
                }
            }
            else
            {
                filenamedir = System.Text.ASCIIEncoding.ASCII.GetString(brdir.ReadBytes(length), 0, length);
            }
            // Skipping the self and parent entries keeps the recursion from looping back up the
            // tree.
            if (filenamedir == "." || filenamedir == "..") { continue; }
            // Names with a path separator or a root are skipped, so a single entry cannot name a
            // path outside basedir.
            if (filenamedir.IndexOfAny(new[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar }) >= 0 || Path.IsPathRooted(filenamedir)) { continue; }
            // An out-of-range inode number falls back to inode 1.
            if (inodenum >= Inodes.Length)
            {
                inodenum = 1;
            }
            var entryinode = Inodes[inodenum];
            // Slots the table left empty are skipped.
            if (entryinode == null) { continue; }
            if (!(entryinode.IsDirectory()))
            {
                // In app mode the root's own files are skipped; only dump mode writes them.
                if (RootDir && !DumpMode) { continue; }
                if (za != null)
                {
                    string f = Path.Combine(basedir, filenamedir);
                    // Zip mode keeps only files named in the manifest list or under META-INF, e.g.
                    // "META-INF/MANIFEST.MF" is always packed.
                    if (!BarAppFiles.Contains(f) && !f.Contains("META-INF"))
                    {
                        continue;
                    }
                    // Zip entry names use forward slashes, whatever separator Path.Combine
                    // produced.
                    var zae = za.CreateEntry(f.Replace("\\", "/"));
                    using (Stream z = zae.Open())
                    {
                        ExtractFile(entryinode, z, br, EFI, SectorSize, StartPos, buffer);
                    }
                    // Entries are removed once written, so what remains in BarAppFiles are
                    // manifest entries not yet found.
                    if (BarAppFiles.Contains(f)) { BarAppFiles.Remove(f); }
                    continue;
                }
                // An empty filename means write-to-disk mode; a non-empty one means search mode.
                if (filename.Length == 0)
                {
                    //regular known file
                    BinaryWriter bw = null;
                    try
                    {
                        // An existing file at this path, e.g. two names that differ only in case
                        // on a case-insensitive file system, is overwritten but flags a conflict.
                        if (File.Exists(Path.Combine(basedir, filenamedir))) { DumpConflict = true; }
                        bw = new BinaryWriter(File.Create(Path.Combine(basedir, filenamedir)));
                        // Recorded so that a later directory with the same name in this listing
                        // can be detected.
                        AllFiles.Add(Path.Combine(basedir, filenamedir).ToLower());
                        SetStatus("Extracting " + filenamedir);
                        ExtractFile (entryinode, bw.BaseStream, br, EFI, SectorSize, StartPos, buffer);
                        bw.Close();
                    }
                    catch
                    {
                        // A file that cannot be created or extracted is skipped, and the walk goes
                        // on with the next entry.
                        bw?.Close();
                        continue;
                    }

                }
                else
                {
                    // The search matches the full combined path, case-insensitively.
                    if (Path.Combine(basedir, filenamedir).ToLower() == filename.ToLower())
                    {
                        // The caller owns this stream; the AppDir branch disposes it through its
                        // using block.
                        MemoryStream msreturn = new MemoryStream();
                        ExtractFile(entryinode, msreturn, br, EFI, SectorSize, StartPos, buffer);
                        return msreturn;
                    }
                }
            }
            else
            {
                //directory
                if (DumpMode)
                {
                    // A file already written under this name blocks the directory, so the file
                    // gets "1" appended until the name is unused, e.g. "data" becomes "data1", or
                    // "data11" if "data1" was taken.
                    if (AllFiles.Contains(Path.Combine(basedir, filenamedir).ToLower()))
                    {
                        string renamed = Path.Combine(basedir, filenamedir) + "1";
                        while (AllFiles.Contains(renamed.ToLower())) { renamed += "1"; }
                        File.Move(Path.Combine(basedir, filenamedir), renamed);
                        DumpConflict = true;
                        AllFiles.Remove(Path.Combine(basedir, filenamedir).ToLower());
                        AllFiles.Add(renamed.ToLower());
                    }
                    // Creates each directory once per listing.
                    if (!AllDirs.Contains(Path.Combine(basedir, filenamedir).ToLower()))
                    {
                        Directory.CreateDirectory(Path.Combine(basedir, filenamedir));
                        AllDirs.Add(Path.Combine(basedir, filenamedir).ToLower());
                    }
                    // Lets queued UI events run between directories during a long dump; Cancel is
                    // checked at the top of each call.
                    Application.DoEvents();
                    // Dump mode descends into every directory, including those at the root.
                    processdir(inodenum, Path.Combine(basedir, filenamedir), false, false, null, filename, null, br, buffer);
                    continue;
                }
                if (filename.Length > 0)
                {
                    // In search mode, only directories whose path occurs within the target path
                    // are entered.
                    if (!filename.ToLower().Contains(Path.Combine(basedir, filenamedir).ToLower())) { continue; }
                    // Returns the subtree's result right away, so later siblings are not searched
                    // after a matching directory.
                    return processdir(inodenum, Path.Combine(basedir, filenamedir), false, false, null, filename, null, br, buffer);
                }
                // In app mode, only the root's "apps" directory is entered, with AppDir set so
                // that each of its subdirectories is treated as one app.
                if ((RootDir) && filenamedir == "apps")
                {
                    processdir(inodenum, Path.Combine(basedir, filenamedir), false, true, za, filename, BarAppFiles, br, buffer);
                    continue;
                }
                // Every other root directory is ignored outside dump mode.
                if (RootDir && !DumpMode) { continue; }
                if (AppDir)
                {
                    System.Collections.Generic.List<string> appfiles = new System.Collections.Generic.List<string>();
                    // Each app folder is first searched for META-INF/MANIFEST.MF; without one, the
                    // folder is skipped.
                    using (MemoryStream ms = processdir(inodenum, Path.Combine(basedir, filenamedir), false, false, za, Path.Combine(basedir, filenamedir, "META-INF", "MANIFEST.MF"), null, br, buffer))
                    {
                        if (ms != null)
                        {
                            Action writebar = null;
                            // ParseManifest yields the app name and fills appfiles with the paths
                            // that belong in the bar.
                            string appname = ParseManifest(ms, "", out appfiles);
                            // Each bar is written flat into the output folder, named after the
                            // app.
                            string ZipFileName = Path.Combine(BaseSaveDir, appname) + ".bar";
                            // List mode only records names; the progress figure counts directory
                            // records, not apps.
                            if (ListApps) 
                            { 
                                EFI.AppList.Add(appname); 
                                SetStatus("Getting app list " + inodecount 
                                    + " of " + (msdir.Length / 32)); 
                            }
                            else
                            {
                                // An empty AppsToExtract selects every app; otherwise only the
                                // apps named in it are written.
                                if (EFI.AppsToExtract.Count > 0 && !EFI.AppsToExtract.Contains(appname))
                                {
                                    continue;
                                }
                                // An app name with path parts could place the bar outside the
                                // output folder; such apps are skipped.
                                if (!IsWithinFolder(BaseSaveDir, ZipFileName))
                                {
                                    continue;
                                }
                                
                                try
                                {
                                    SetStatus(ZipFileName);
                                    if (tasks == null) { tasks = new List<Task>(); }
                                    // At most twice the processor count of bar writers run at
                                    // once; the next one waits for any of them to finish.
                                    Int32 maxTasks = Environment.ProcessorCount * 2;
                                    if (tasks.Count >= maxTasks)
                                    {
                                        //if we've already got the maximum number of outstanding tasks, wait for one to finish
                                        Task.WhenAny(tasks.ToArray()).Wait();
                                        tasks.RemoveAll(a => a.IsCompleted);
                                    }
                                    if (writebar == null)
                                    {
                                        // writebar, inodenum and ZipFileName are declared inside this
                                        // loop iteration, so each task captures its own values.
                                        writebar = () =>
                                        {
                                            //multithreaded approach.  open a new file stream here
                                            using (BinaryReader br1 = new BinaryReader(new FileStream(EFI.Filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1024 * 256)))
                                            {
                                            using (FileStream zf = new FileStream(ZipFileName, FileMode.Create))
                                            {
                                                using (System.IO.Compression.ZipArchive zc = new System.IO.Compression.ZipArchive(zf, System.IO.Compression.ZipArchiveMode.Create))
                                                {
                                                    ProcessDirToZip(inodenum, "", false, false, zc, "", appfiles, br1);
                                                }
                                            }
                                            }
                                            return;
                                        };
                                    }
                                    // Each task writes one .bar through its own FileStream and
                                    // BinaryReader, so no position is shared with br or with other
                                    // tasks.
                                    Task t = new Task(writebar);
                                    t.Start();
                                    tasks.Add(t);

                                    // Already-started tasks are still awaited after the loop.
                                    if (Cancel) { SetStatus("Cancelled", false); break; }
                                }
                                catch (Exception ex)
                                {
                                    p.DebugPrint("App Extraction Error: " + ex.Message);
                                    SetStatus("App Extract Error: " + ex.Message, false);
                                    // Rethrown so the whole extraction stops, with the status
                                    // message shown here.
                                    throw;
                                }
                            }
                        }
                    }
                    continue;
                }
                // Ordinary subdirectories are walked with the same mode, zip archive and file
                // list, so files nested inside an app reach the same bar.
                processdir(inodenum, Path.Combine(basedir, filenamedir), false, false, za, filename, BarAppFiles, br, buffer);
            }
        }
    }
}
// Only the call that started tasks (the apps directory) blocks here, so BeginExtract reports Done
// after every bar is closed.
if (tasks != null)
{
    //if this is the last directory done (list of apps) wait for all tasks to complete
    System.Threading.Tasks.Task.WhenAll(tasks.ToArray()).Wait();
    tasks.Clear();
}

        return null; //return null since we're done
    }

        /// <summary>
        /// Resolves both paths fully and requires the path to start with the folder plus a
        /// separator, ignoring case. E.g. folder "C:\x\a.apps" with path "C:\x\a.apps\..\b.bar"
        /// resolves to "C:\x\b.bar" and fails. The added separator also keeps "C:\x\a.apps2\b.bar"
        /// from matching.
        /// </summary>
        private static bool IsWithinFolder(string folder, string path)
        {
            try
            {
                string root = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                // Any path the framework cannot resolve counts as outside.
                return false;
            }
        }

        /// <summary>
        /// The type is detected and the buttons are reset even when the dialog is cancelled, using
        /// whatever path is already in the text box.
        /// </summary>
        private void ExtractFileBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.CheckFileExists = true;
            ofd.Multiselect = false;
            ofd.Filter = "Autoloader/signed/BAR/rcfs/Blitz(zip)|*.exe;*.signed;*.bar*;*.zip;*.rcfs|All|*.*";
            ofd.Title = "Select signed or Autoloader file to extract apps from";
            DialogResult r = ofd.ShowDialog();
            if (r == System.Windows.Forms.DialogResult.OK)
            {
                ExtractFileName.Text = ofd.FileName;
                HashFile.Text = ofd.FileName;
            }
            EFI = DetermineFileType(ExtractFileName.Text);
            ExtractButtonsToEnable(EFI);
        }
        /// <summary>
        /// Expects the stream to be positioned just after the 12-byte CAP marker. It reads a
        /// partition count and up to six Int64 segment offsets into SplitFiles, derives each
        /// segment's length, then probes each segment's first bytes for a PIN list or a qcfm image.
        /// </summary>
        private ExtractFileInfo DetermineFileTypeCAP(BinaryReader br1, ExtractFileInfo tempEFI)
        {//begin at the CAP start
            tempEFI.FileType = ExtractFileType.CAP;
            tempEFI.CAPStart = br1.BaseStream.Position;            
            // CAPSig points back at the 12-byte marker just read.
            tempEFI.CAPSig = tempEFI.CAPStart - 12;
            var numpartitions = br1.ReadInt32();
            // A count outside 1..6 triggers a search: a long whose value is within 500 bytes of
            // where it sits is taken as the first partition offset, and the long before it, if it
            // is between 1 and 5, as the count.
            if (numpartitions <= 0 || numpartitions > 6)
            {
                numpartitions = 0;
                br1.ReadInt32();//skip some bytes
                long prev = 0;
                for (int i = 0; i < 32; i++)
                {
                    long l1 = br1.ReadInt64();
                    if (Math.Abs(l1 - br1.BaseStream.Position) < 500 && prev > 0 && prev < 6)
                    { //this is the number we need, and we've found it!
                        // Steps back to the start of the previous long, so its low Int32 is read
                        // as the count; the following ReadInt32 skips its high half, and the
                        // offsets then start at the matching long.
                        br1.BaseStream.Seek(br1.BaseStream.Position - 16, SeekOrigin.Begin);
                        tempEFI.CAPStart = br1.BaseStream.Position;
                        numpartitions = br1.ReadInt32();
                        break;
                    }
                    prev = l1;
                }
            }
            // No plausible count was found, so the file is reported as unknown.
            if (numpartitions == 0) { tempEFI.FileType = ExtractFileType.unknown; return tempEFI; }
            numpartitions = Math.Min(numpartitions, 6);
            br1.ReadInt32();
            for (int i = 0; i < numpartitions; i++)
            {
                tempEFI.SplitFiles[i] = br1.ReadInt64();
            }
            for (int i = 0; i < numpartitions; i++)
            {
                if (tempEFI.SplitFiles[i] > 0)
                {
                    // A segment's length runs to the next offset, or to the end of the file when
                    // the next offset is 0; e.g. offsets 0x100 and 0x5000 give 0x4F00 for the
                    // first.
                    tempEFI.SplitFilesLength[i] = tempEFI.SplitFiles[i + 1] == 0 ? tempEFI.Size - tempEFI.SplitFiles[i] : tempEFI.SplitFiles[i + 1] - tempEFI.SplitFiles[i];
                }
            }
            for (int i = 0; i < numpartitions; i++)
            {
                if (tempEFI.SplitFiles[i] > 0)
                {
                    br1.BaseStream.Seek(tempEFI.SplitFiles[i], SeekOrigin.Begin);
                    // Reads at most 256 KiB of each segment for probing.
                    byte[] b1 = br1.ReadBytes(tempEFI.SplitFilesLength[i] < 262144 ? (int)tempEFI.SplitFilesLength[i] : 262144);
                    // This four-byte marker is the same one DetermineFileType uses for a
                    // standalone PIN list.
                    if (b1[0] == 0x03 && b1[1] == 0xCA && b1[2] == 0x76 && b1[3] == 0xE2)
                    {
                        tempEFI.PINListPresent = true;
                        tempEFI.PINListSegment = i;
                    }
                    else if (b1.Length > 151552 && b1[0] == 'm' && b1[1] == 'f' && b1[2] == 'c' && b1[3] == 'q')
                    {
                        //qcfm signature
                        tempEFI = GetQCFMHeaders(tempEFI, b1);
                        // A qcfm segment holding partition 5 carries the user file system:
                        // UserFSStart is shifted by the segment's file offset, so BeginExtract's
                        // seeks from it land inside this segment.
                        if (tempEFI.qcfmPartitions.Contains(5))
                        {
                            tempEFI.qcfmDebrickOSStart = tempEFI.SplitFiles[i];
                            tempEFI.UserFSStart += tempEFI.qcfmDebrickOSStart;
                            br1.BaseStream.Seek(tempEFI.SplitFiles[i] + tempEFI.SystemPartition, SeekOrigin.Begin);
                            b1 = br1.ReadBytes(65536);
                        }
                        else if (tempEFI.qcfmPartitions.Contains(12))
                        {
                            tempEFI.qcfmRadioStart = tempEFI.SplitFiles[i];
                        }

                        // Partition 8 carries an OS info block at SystemPartition within the
                        // segment, checked by its first and fourth bytes.
                        if (tempEFI.qcfmPartitions.Contains(8))
                        {
                            br1.BaseStream.Seek(tempEFI.SplitFiles[i] + tempEFI.SystemPartition, SeekOrigin.Begin);
                            b1 = br1.ReadBytes(4096);
                            if (b1[0] == 0xfe && b1[3] == 0xea)
                            {
                                // Fixed offsets: an 11-character date at 80, an 8-character time
                                // at 92, the hardware ID at 168 and an address at 4, both shown as
                                // 8 hex digits.
                                tempEFI.SystemBuildDate = System.Text.ASCIIEncoding.ASCII.GetString(b1, 80, 11);                                
                                tempEFI.SystemBuildTime = System.Text.ASCIIEncoding.ASCII.GetString(b1, 92, 8);
                                tempEFI.SystemHardwareID = System.BitConverter.ToInt32(b1, 168).ToString("X8");
                                tempEFI.SystemOSAddress = System.BitConverter.ToInt32(b1, 4).ToString("X8");
                                // Version fields are packed: major is byte 175; minor is the top
                                // five bits of byte 174; build joins the low three bits of byte
                                // 174, shifted left by 2, with the top three bits of the Int16 at
                                // 172; revision is that Int16's low 13 bits.
                                Int32 minor = b1[174];
                                minor >>= 3;
                                Int32 build = b1[174];
                                Int32 buildhigh = System.BitConverter.ToInt16(b1, 172);
                                buildhigh &= 0xE000;
                                buildhigh >>= 13;
                                build = (build & 0x07) << 2 | buildhigh;
                                // E.g. byte 174 = 0x52 and Int16 0x2005 give minor 10, build (2 <<
                                // 2) | 1 = 9 and revision 5.
                                tempEFI.SystemOSVersion = new Version(b1[175], minor, build, System.BitConverter.ToInt16(b1, 172) & 0x1FFF);
                            }
                        }
                    }
                }
            }
            return tempEFI;
        }

        /// <summary>
        /// Classifies a path by its leading bytes, checked in order: a folder is a blitz folder; an
        /// "MZ" executable is scanned for an embedded CAP; then qcfm, rcfs, PIN list, QNX file
        /// system and zip signatures are tried. Any read error yields unknown, with the message
        /// shown in the status bar.
        /// </summary>
        private ExtractFileInfo DetermineFileType(string filename)
        {
            ExtractFileInfo tempEFI = new ExtractFileInfo();
            try
            {
                if (Directory.Exists(filename))
                {
                    tempEFI.FileType = ExtractFileType.blitz;
                    tempEFI.FileSubType = ExtractFileSubType.blitzFolder;
                    tempEFI.Filename = filename;
                    SetStatus("Folder - assuming it's a blitz folder");

                }
                else
                {
                    using (BinaryReader br1 = new BinaryReader(new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read, 1024 * 256)))
                    {
                        tempEFI.Filename = filename;
                        tempEFI.Size = br1.BaseStream.Length;
                        // Files under 600 bytes return with only Filename and Size set.
                        if (tempEFI.Size < 600)
                        {
                            return tempEFI;
                        }
                        // Up to 256 KiB of header is read; the signature tests below index into
                        // this array.
                        Byte[] fileheader = br1.ReadBytes(tempEFI.Size > 262144 ? 262144 : (int)tempEFI.Size);
                        // The scan continues from the end of the header already read, up to
                        // 15,000,000 bytes into the file.
                        if (fileheader[0] == 'M' && fileheader[1] == 'Z') //this is a exe, and may or may not have a cap inside
                        {
                            //we need to look through the signed file for the CAP signature.
                            
                            while (br1.BaseStream.Position < tempEFI.Size && br1.BaseStream.Position < 15E6)
                            {
                                // A match needs the same four bytes three times in a row. Scanning
                                // does not stop at a match, so any later match re-runs the CAP
                                // parse on the same record.
                                if (br1.ReadByte() == 156 && br1.ReadByte() == 213 && br1.ReadByte() == 197 && br1.ReadByte() == 151 &&
                                    br1.ReadByte() == 156 && br1.ReadByte() == 213 && br1.ReadByte() == 197 && br1.ReadByte() == 151 &&
                                    br1.ReadByte() == 156 && br1.ReadByte() == 213 && br1.ReadByte() == 197 && br1.ReadByte() == 151)
                                { //found the CAP header
                                    tempEFI = DetermineFileTypeCAP(br1, tempEFI);
                                }
                            }
                        }
                        else if (fileheader[0] == 'm' && fileheader[1] == 'f' && fileheader.Length > 151552) //qcfm signature
                        {
                            //qcfm
                            tempEFI = GetQCFMHeaders(tempEFI, fileheader);
                            // A qcfm header needs more than 151552 bytes read. When GetQCFMHeaders
                            // leaves no build date and partition 8 is present, the OS info block
                            // is read directly at SystemPartition.
                            if (tempEFI.qcfmPartitions.Contains(8) && string.IsNullOrEmpty(tempEFI.SystemBuildDate))
                            { //try grabbing the os_info here
                                br1.BaseStream.Seek(tempEFI.SystemPartition, SeekOrigin.Begin);
                                byte[] b1 = br1.ReadBytes(4096);
                                if (b1[0] == 0xfe && b1[3] == 0xea)
                                {
                                    tempEFI.SystemBuildDate = System.Text.ASCIIEncoding.ASCII.GetString(b1, 80, 11);
                                    tempEFI.SystemBuildTime = System.Text.ASCIIEncoding.ASCII.GetString(b1, 92, 8);
                                    tempEFI.SystemHardwareID = System.BitConverter.ToInt32(b1, 168).ToString("X8");
                                    tempEFI.SystemOSAddress = System.BitConverter.ToInt32(b1, 4).ToString("X8");
                                    Int32 minor = b1[174];
                                    minor >>= 3;
                                    Int32 build = b1[174];
                                    Int32 buildhigh = System.BitConverter.ToInt16(b1, 172);
                                    buildhigh &= 0xE000;
                                    buildhigh >>= 13;
                                    build = (build & 0x07) << 2 | buildhigh;
                                    tempEFI.SystemOSVersion = new Version(b1[175], minor, build, System.BitConverter.ToInt16(b1, 172) & 0x1FFF);
                                }
                            }
                            // Partition tests run in priority order, e.g. a set {9, 12} becomes
                            // radiosigned because 12 is tested before 9.
                            if (tempEFI.qcfmPartitions.Contains(5))
                            {
                                tempEFI.FileType = ExtractFileType.osfullsigned;
                                tempEFI.qcfmDebrickOSStart = 0;
                            }
                            else if (tempEFI.qcfmPartitions.Contains(8) && !tempEFI.qcfmPartitions.Contains(9))
                            {
                                tempEFI.FileType = ExtractFileType.system;
                            }
                            else if (tempEFI.qcfmPartitions.Contains(18) && !tempEFI.qcfmPartitions.Contains(9))
                            {
                                tempEFI.FileType = ExtractFileType.dmi;
                            }
                            else if (tempEFI.qcfmPartitions.Contains(12))
                            {
                                tempEFI.FileType = ExtractFileType.radiosigned;
                            }
                            else if (tempEFI.qcfmPartitions.Contains(9))
                            {
                                tempEFI.FileType = ExtractFileType.oscoresigned;
                            }
                        }
                        else if (fileheader.Length > 4131 && fileheader[4128] == 'r' && fileheader[4129] == '-' && fileheader[4130] == 'c' && fileheader[4131] == '-')
                        {
                            //rcfs signature
                            tempEFI.FileType = ExtractFileType.rcfs;
                        }
                        else if (fileheader[0] == 0x03 && fileheader[1] == 0xCA && fileheader[2] == 0x76 && fileheader[3] == 0xE2)
                        {
                            // -1 marks a PIN list that is the whole file rather than a CAP
                            // segment.
                            tempEFI.FileType = ExtractFileType.pinlist;
                            tempEFI.PINListSegment = -1;
                        }
                        else if (fileheader[0] == 0xeb && fileheader[1] == 0x10 && fileheader[2] == 0x90 && fileheader[3] == 0x00)
                        {
                            // A bare file system image starts at offset 0.
                            tempEFI.FileType = ExtractFileType.QNXFileSystem;
                            tempEFI.qcfmDebrickOSStart = 0;
                        }
                        else if (fileheader[0] == 0x50 && fileheader[1] == 0x4b)
                        {
                            //probably a zip file?
                            if (Path.GetExtension(filename) == ".bar")
                            {
                                // The zip type is chosen by extension, matched exactly as written.
                                tempEFI.FileType = ExtractFileType.bar;
                            }
                            else if (Path.GetExtension(filename) == ".zip")
                            {
                                tempEFI.FileType = ExtractFileType.blitz;
                                tempEFI.FileSubType = ExtractFileSubType.blitzZip;
                                SetStatus("Zip file - assuming it's a valid blitz file");
                            }
                            else
                            {
                                tempEFI.FileType = ExtractFileType.unknown;
                                SetStatus("Unknown file type, tools may not work");
                            }
                            tempEFI.qcfmDebrickOSStart = 0;
                        }
                        else
                        {
                            tempEFI.FileType = ExtractFileType.unknown;
                            SetStatus("Unknown file type, tools may not work");
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                tempEFI.FileType = ExtractFileType.unknown;
                SetStatus("Cannot read this file: " + ex.Message);
            }
            return tempEFI;
        }
        /// <summary>
        /// Disables every button in the extraction group, then enables those that suit E's type,
        /// with the browse button always re-enabled. It finishes by writing the detected version to
        /// the status bar.
        /// </summary>
        private void ExtractButtonsToEnable(ExtractFileInfo E)
        {
            foreach (Control x in this.BoxFileExtraction.Controls)
            {
                if (x is Button)
                {
                    x.Enabled = false;
                }
                this.ExtractFileBrowse.Enabled = true;
            }
            switch (E.FileType)
            {
                case ExtractFileType.bar:
                    VerifyBarButton.Enabled = true;
                    ExtractBarButton.Enabled = true;
                    break;
                case ExtractFileType.blitz:
                    ExtractBarButton.Enabled = (E.FileSubType == ExtractFileSubType.blitzZip);
                    SelectAppsButton.Enabled = (E.FileSubType == ExtractFileSubType.blitzZip);
                    CompareButton.Enabled = true;
                    break;
                case ExtractFileType.CAP:
                case ExtractFileType.radiosigned:
                case ExtractFileType.oscoresigned:
                case ExtractFileType.osfullsigned:
                    // For container types, each action depends on which partition numbers are
                    // present in CAPPartitions.
                    FEExtractApps.Enabled = E.CAPPartitions.Contains(5);
                    SelectAppsButton.Enabled = E.CAPPartitions.Contains(5);
                    FEDumpFiles.Enabled = E.CAPPartitions.Contains(5);
                    SplitRadioButton.Enabled = E.CAPPartitions.Contains(12) && E.FileType == ExtractFileType.CAP;
                    // Splitting and CAP extraction need a CAP found inside a larger file.
                    FESplitAutoloader.Enabled = E.CAPStart > 0;
                    SplitSignedButton.Enabled = E.CAPPartitions.Contains(12) || E.CAPPartitions.Contains(9);
                    CompareButton.Enabled = E.CAPPartitions.Contains(5);
                    OSInformation.Enabled = E.CAPPartitions.Contains(12) || E.CAPPartitions.Contains(9);
                    ExtractOSButton.Enabled = E.CAPPartitions.Contains(9);
                    ExtractRadioButton.Enabled = E.CAPPartitions.Contains(12);
                    ViewPinBlock.Enabled = E.PINListPresent;
                    btnExtractCAP.Enabled = E.CAPStart > 0;
                    break;
                case ExtractFileType.rcfs:
                    ExtractRCFS.Enabled = true;
                    OSInformation.Enabled = true;
                    break;
                case ExtractFileType.pinlist:
                    ViewPinBlock.Enabled = true;
                    break;
                case ExtractFileType.QNXFileSystem:
                    FEExtractApps.Enabled = true;
                    SelectAppsButton.Enabled = true;
                    FEDumpFiles.Enabled = true;
                    CompareButton.Enabled = true;
                    break;
                case ExtractFileType.dmi:
                    ExtractOSButton.Enabled = true;
                    break;
            }
            // Hash buttons are enabled for every type.
            BothHashes.Enabled = true;
            SaveBothHashes.Enabled = true;
if (E.FileType == ExtractFileType.osfullsigned || E.FileType == ExtractFileType.oscoresigned || E.FileType == ExtractFileType.CAP )
    {
        // Fields are pulled from GetOSInfo's text with regular expressions; a missing field
        // becomes an empty string.
        string temp = GetOSInfo();
        string board = "";
        System.Text.RegularExpressions.Regex m1 = new System.Text.RegularExpressions.Regex("Board Config: (\\w+)");
        System.Text.RegularExpressions.Match m2 = m1.Match(temp);
        if (m2.Success) { board = m2.Groups[1].Value.ToString(); } else { board = ""; }
        m1 = new System.Text.RegularExpressions.Regex("OS Version: (.*)");
        m2 = m1.Match(temp);
        string ostring = "";
        if (m2.Success) { ostring = m2.Groups[1].Value.ToString(); } else { ostring = ""; }
        m1 = new System.Text.RegularExpressions.Regex("Board Version: (\\w+)");
        m2 = m1.Match(temp);
        if (m2.Success) { temp = m2.Groups[1].Value.ToString(); } else { temp = ""; }
        // Without an OS Version line, the status shows "Unknown Version" and stops.
        if (string.IsNullOrEmpty(ostring)) { SetStatus("Unknown Version", false); return; }
        // A "factory_sfi" board is left out; e.g. board "abc", version "10.3.1" and board version
        // "2" give "abc OS Version 10.3.1 2 Found".
        SetStatus($"{(board == "factory_sfi" ? "" : board + " ")}OS Version {ostring}{(string.IsNullOrEmpty(temp) ? " " : " " + temp + " ")}Found", false);
    }
    else if (E.FileType == ExtractFileType.system)
    {
        // The hardware ID "06001A06" adds an "(STL100-1) " label before the device name.
        SetStatus($"System Version {E.SystemOSVersion} for {(E.SystemHardwareID == "06001A06" ? "(STL100-1) " : "")}{E.OSAddressToDevice()} Found", false);
    }
    else
    {
        SetStatus("", false);
    }
        }
    }

}
