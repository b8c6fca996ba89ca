/*
 * Builds files in the layouts File Extraction reads and drives the form on them. The tests cover
 * file-type detection and the buttons it enables, extracting apps to .bar files, dumping the tree
 * and selecting apps. They also cover splitting an autoloader, OS information, comparing two
 * images, hashing, stopping mid-extraction and verifying a .bar. Qnx6 assembles a file system
 * image from a nested dictionary, and Image fills it with app folders and manifests. OsSigned and
 * RadioSigned wrap images in signed containers, and Autoloader joins those with a PIN list. Choose
 * takes the place of the browse dialog, so each test picks a file and then clicks buttons.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Xunit;
using static ValdaTra.Tests.FormHelpers;

namespace ValdaTra.Tests {
	/// <summary>
	/// File Extraction on files in the layouts the program reads, made here:
	/// QNX6 images, "mfcq" signed images, an autoloader and a blitz zip.
	/// </summary>
	public class ExtractionTests {
		/// <summary>
		/// Block size of the built images; the superblock records it and Alloc cuts data into
		/// pieces of this size.
		/// </summary>
		const int BS = 4096;
		/// <summary>
		/// At 43 bytes it is longer than the 27 a directory entry holds, so Entry must store it
		/// through the long-name table.
		/// </summary>
		const string LongName = "a_really_long_file_name_for_testing_lfn.txt";

		/// <summary>A QNX6 file system image: superblock at +8192, block n at 12288 + n * 4096.</summary>
		class Qnx6 {
			/// <summary>
			/// Block contents keyed by block number; Build copies block n to 12288 + n * 4096 in
			/// the image.
			/// </summary>
			readonly Dictionary<int, byte[]> blocks = new Dictionary<int, byte[]>();
			/// <summary>
			/// inodes[k] is the 128-byte record of inode k + 1, null until SetInode fills it;
			/// longNames is indexed by the number Entry writes into long entries.
			/// </summary>
			readonly List<byte[]> inodes = new List<byte[]>(), longNames = new List<byte[]>();
			/// <summary>
			/// Next free block number; block 0 is never handed out, and Build sizes the image from
			/// this value.
			/// </summary>
			int next = 1;

			/// <summary>
			/// Cuts data into 4096-byte blocks and returns their numbers; empty data still gets one
			/// empty block because the loop runs once. Example: 20 * 4096 + 123 bytes take 21
			/// blocks, the last holding 123 bytes.
			/// </summary>
			List<int> Alloc(byte[] data) {
				var nums = new List<int>();
				for (int i = 0; i < Math.Max(data.Length, 1); i += BS) {
					blocks[next] = data.Skip(i).Take(BS).ToArray();
					nums.Add(next++);
				}
				return nums;
			}

			void SetInode(int num, byte[] data, bool dir) {
				// Empty data gets no block pointers at all, unlike Alloc, which would give it a
				// block.
				List<int> ptrs = data.Length > 0 ? Alloc(data) : new List<int>();
				byte level = 0;
				// More than 16 pointers do not fit the inode, so all their numbers go into one
				// indirect block, which holds up to 4096 / 4 = 1024 of them and has unused slots
				// of 0xFF bytes (-1). The inode then points at that single block with levels 1.
				// Example: big.bin's 21 blocks go this way.
				if (ptrs.Count > 16) { // one level-1 indirect block
					byte[] ind = Enumerable.Repeat((byte)0xFF, BS).ToArray();
					for (int i = 0; i < ptrs.Count; i++) BitConverter.GetBytes(ptrs[i]).CopyTo(ind, i * 4);
					ptrs = Alloc(ind);
					level = 1;
				}
				byte[] rec = new byte[128];
				// The layout matches InodeReadStream.ToInode: Int64 size at 0, mode at 32, sixteen
				// Int32 pointers from 36 with -1 for unused slots, and levels at 100.
				BitConverter.GetBytes((long)data.Length).CopyTo(rec, 0);
				// 0x41ED has the 0x4000 bits that inode.IsDirectory tests; 0x81A4 does not.
				BitConverter.GetBytes((ushort)(dir ? 0x41ED : 0x81A4)).CopyTo(rec, 32);
				for (int i = 0; i < 16; i++) BitConverter.GetBytes(i < ptrs.Count ? ptrs[i] : -1).CopyTo(rec, 36 + i * 4);
				rec[100] = level;
				// Inode numbers start at 1, so inode num is stored at index num - 1.
				inodes[num - 1] = rec;
			}

			/// <summary>
			/// A 32-byte directory entry with the inode number at 0. A name of up to 27 bytes has
			/// its length at 4 and its bytes from 5. A longer name gets length 255 and, at 8, its
			/// index in longNames.
			/// </summary>
			byte[] Entry(int inode, string name) {
				byte[] e = new byte[32], nb = Encoding.ASCII.GetBytes(name);
				BitConverter.GetBytes(inode).CopyTo(e, 0);
				if (nb.Length <= 27) {
					e[4] = (byte)nb.Length;
					nb.CopyTo(e, 5);
				} else {
					e[4] = 255;
					BitConverter.GetBytes(longNames.Count).CopyTo(e, 8);
					longNames.Add(nb);
				}
				return e;
			}

			/// <summary>
			/// The directory inode is written after its children because its contents list their
			/// numbers. Each child first reserves a slot by adding null, so inodes.Count becomes
			/// its number, and a subdirectory numbers all of its own children before later
			/// siblings.
			/// </summary>
			void AddTree(Dictionary<string, object> tree, int inode, int parent) {
				var dir = new List<byte>(Entry(inode, ".").Concat(Entry(parent, "..")));
				foreach (var kv in tree) {
					inodes.Add(null);
					int child = inodes.Count;
					if (kv.Value is Dictionary<string, object> sub)
						AddTree(sub, child, inode);
					else
						SetInode(child, (byte[])kv.Value, false);
					dir.AddRange(Entry(child, kv.Key));
				}
				SetInode(inode, dir.ToArray(), true);
			}

			public byte[] Build(Dictionary<string, object> tree) {
				// The root is inode 1 and is its own parent, so its slot is reserved before
				// AddTree numbers anything.
				inodes.Add(null);
				AddTree(tree, 1, 1);
				// Each long name gets a block holding an Int16 length followed by the name. These
				// block numbers are listed in one pointer block whose number goes into the
				// superblock at +240.
				var nameBlocks = longNames.Select(n => Alloc(BitConverter.GetBytes((short)n.Length).Concat(n).ToArray())[0]).ToList();
				byte[] lfnPtrs = new byte[BS];
				for (int i = 0; i < nameBlocks.Count; i++) BitConverter.GetBytes(nameBlocks[i]).CopyTo(lfnPtrs, i * 4);
				int lfnPtr = Alloc(lfnPtrs)[0];
				// The inode table is allocated last, after every block it can point to. Only its
				// first sixteen block numbers reach the superblock, enough for 16 * 4096 / 128 =
				// 512 inodes.
				List<int> table = Alloc(inodes.SelectMany(i => i).ToArray());
				// Blocks start 12288 bytes in, so the image ends exactly after the highest block,
				// next - 1.
				byte[] img = new byte[12288 + next * BS];
				new byte[] { 0xEB, 0x10, 0x90, 0x00, 0x00 }.CopyTo(img, 0);
				new byte[] { 0xDD, 0xEE, 0xE6, 0x97 }.CopyTo(img, 8192);
				// Superblock fields follow the signature: block size at +48, inode count at +52
				// and inode table pointers from +80.
				BitConverter.GetBytes(BS).CopyTo(img, 8192 + 48);
				BitConverter.GetBytes(inodes.Count).CopyTo(img, 8192 + 52);
				for (int i = 0; i < 16; i++) BitConverter.GetBytes(i < table.Count ? table[i] : -1).CopyTo(img, 8192 + 80 + i * 4);
				BitConverter.GetBytes(lfnPtr).CopyTo(img, 8192 + 240);
				BitConverter.GetBytes(-1).CopyTo(img, 8192 + 244);
				foreach (var b in blocks) b.Value.CopyTo(img, 12288 + b.Key * BS);
				return img;
			}
		}

		/// <summary>
		/// Builds a dictionary from alternating name and value arguments; in Qnx6 a value that is
		/// itself such a dictionary becomes a subfolder.
		/// </summary>
		static Dictionary<string, object> D(params object[] kv) {
			var d = new Dictionary<string, object>();
			for (int i = 0; i < kv.Length; i += 2) d.Add((string)kv[i], kv[i + 1]);
			return d;
		}

		static byte[] A(string s) => Encoding.ASCII.GetBytes(s);

		/// <summary>
		/// CRLF-separated MANIFEST.MF with the name, version and architecture, then one
		/// Archive-Asset-Name line per asset and no digests.
		/// </summary>
		static byte[] Manifest(string name, string version, params string[] assets) =>
			A(string.Join("\r\n", new[] { "Manifest-Version: 1.0", "Package-Name: " + name, "Package-Version: " + version,
				"Package-Architecture: armle-v7" }.Concat(assets.Select(a => "Archive-Asset-Name: " + a))) + "\r\n");

		/// <summary>
		/// A QNX6 image with /apps/&lt;app folder with a long name&gt;/ per "name-version"; the first app also holds
		/// a 21-block file (indirect block), a file with a long name and a file its manifest does not list.
		/// </summary>
		static byte[] Image(params string[] apps) {
			var folders = new Dictionary<string, object>();
			for (int i = 0; i < apps.Length; i++) {
				// Each entry is split on '-' into package name and version, so a package name must
				// not contain '-'.
				string[] nv = apps[i].Split('-');
				var native = D("bar-descriptor.xml", A("<qnx><id>" + nv[0] + "</id></qnx>"));
				var assets = new List<string> { "native/bar-descriptor.xml" };
				if (i == 0) {
					// 20 * 4096 + 123 = 82,043 bytes need 21 blocks, more than the 16 an inode
					// points to directly.
					native.Add("big.bin", Enumerable.Range(0, 20 * BS + 123).Select(n => (byte)(n * 7 % 251)).ToArray());
					native.Add(LongName, A("long name contents\n"));
					// notlisted.txt sits in the folder but not among the assets, so later checks
					// expect it in the dump and not in the extracted .bar.
					native.Add("notlisted.txt", A("not in manifest"));
					assets.AddRange(new[] { "native/big.bin", "native/" + LongName });
				}
				// The folder name is the package name plus a suffix ending in the app index, e.g.
				// com.example.one.testDev_abc120 for the first app.
				folders.Add(nv[0] + ".testDev_abc12" + i, D("META-INF", D("MANIFEST.MF", Manifest(nv[0], nv[1], assets.ToArray())), "native", native));
			}
			return new Qnx6().Build(D("apps", folders, "readme.txt", A("root file\n")));
		}

		/// <summary>
		/// The version is packed across bytes 172-175: major in 175, and minor in the high five
		/// bits of 174 with build's upper bits below it. Build's low two bits and rev share the
		/// UInt16 at 172. Example: 10.3.1.2726 gives byte 175 = 10, byte 174 = (3 &lt;&lt; 3) | (1
		/// &gt;&gt; 2) = 24, and the UInt16 = ((1 &amp; 3) &lt;&lt; 13) | 2726 = 10918. The date
		/// and time strings go at 80 and 92, and the value at 168 is what the OS information check
		/// expects as the hardware ID.
		/// </summary>
		static byte[] SystemBlock(int major, int minor, int build, int rev) {
			byte[] b = new byte[4096];
			b[0] = 0xFE; b[3] = 0xEA;
			BitConverter.GetBytes(0x8D00A000u).CopyTo(b, 4);
			A("Mar 15 2015").CopyTo(b, 80);
			A("12:34:56").CopyTo(b, 92);
			BitConverter.GetBytes(0x051D0001).CopyTo(b, 168);
			b[175] = (byte)major;
			b[174] = (byte)((minor << 3) | (build >> 2));
			BitConverter.GetBytes((ushort)(((build & 3) << 13) | rev)).CopyTo(b, 172);
			return b;
		}

		/// <summary>An "mfcq" signed image: count at +4, then (type, 0, Int64 offset) for each part.</summary>
		static byte[] Signed(params (int type, byte[] data)[] parts) {
			// Parts start at 0x1000, and each part of up to 4096 bytes takes 0x1000 while a larger
			// one takes whole 64 KiB units. For OsSigned this places the system block at 0x1000,
			// the 32 KiB core at 0x2000 and the file system at 0x12000. The image is at least
			// 200000 bytes long.
			var offsets = new List<long>();
			long pos = 0x1000;
			foreach (var p in parts) {
				offsets.Add(pos);
				pos += p.data.Length > 0x1000 ? (p.data.Length + 0xFFFF) / 0x10000 * 0x10000 : 0x1000;
			}
			byte[] img = new byte[Math.Max(pos, 200000)];
			A("mfcq").CopyTo(img, 0);
			BitConverter.GetBytes(parts.Length).CopyTo(img, 4);
			for (int i = 0; i < parts.Length; i++) {
				// Per part, the type is at 8 + 16 * i and the Int64 offset at 16 + 16 * i.
				BitConverter.GetBytes(parts[i].type).CopyTo(img, 8 + i * 16);
				BitConverter.GetBytes(offsets[i]).CopyTo(img, 16 + i * 16);
				parts[i].data.CopyTo(img, offsets[i]);
			}
			return img;
		}

		/// <summary>
		/// Parts of types 8, 9 and 5 carry the system block, a core holding a board and version
		/// string at 0x5FF0, and the file system; the detection test expects the status "qc8960 OS
		/// Version 10.3.1.2726 Found".
		/// </summary>
		static byte[] OsSigned(byte[] fs) {
			byte[] core = new byte[0x8000];
			A("BOOT qcfm.os.qc8960.factory_sfi.desktop/10.3.1.2726/ nto").CopyTo(core, 0x5FF0);
			return Signed((8, SystemBlock(10, 3, 1, 2726)), (9, core), (5, fs));
		}

		/// <summary>
		/// Same layout with a 10.3.1.2727 system block, a filler part of ones and a type 12 part
		/// whose text begins with a radio name.
		/// </summary>
		static byte[] RadioSigned() =>
			Signed((8, SystemBlock(10, 3, 1, 2727)), (9, Enumerable.Repeat((byte)1, 4096).ToArray()), (12, A("qcfm.radio.qc8960.wtr5<" + new string('x', 8000))));

		/// <summary>
		/// Four header bytes, then 4096 counting bytes that wrap every 256 because i is cast to
		/// byte; the split test compares only this prefix.
		/// </summary>
		static readonly byte[] PinList = new byte[] { 0x03, 0xCA, 0x76, 0xE2 }.Concat(Enumerable.Range(0, 4096).Select(i => (byte)i)).ToArray();

		/// <summary>An autoloader: "MZ", the CAP signature at 0x50000, then the segment count and offsets.</summary>
		static byte[] Autoloader(params byte[][] segs) {
			// Segments start at 0x51000 and each is rounded up to 4096 bytes; the file ends at the
			// end of the last segment, so at least one segment is required for Last.
			var offsets = new List<long>();
			long pos = 0x51000;
			foreach (byte[] s in segs) {
				offsets.Add(pos);
				pos += (s.Length + 0xFFF) / 0x1000 * 0x1000;
			}
			byte[] al = new byte[offsets.Last() + segs.Last().Length];
			A("MZ").CopyTo(al, 0);
			// The signature is written three times from 0x50000, then the count goes at 0x5000C
			// and the Int64 offsets from 0x50014.
			for (int i = 0; i < 3; i++) new byte[] { 156, 213, 197, 151 }.CopyTo(al, 0x50000 + i * 4);
			BitConverter.GetBytes(segs.Length).CopyTo(al, 0x5000C);
			for (int i = 0; i < segs.Length; i++) {
				BitConverter.GetBytes(offsets[i]).CopyTo(al, 0x50014 + i * 8);
				segs[i].CopyTo(al, offsets[i]);
			}
			return al;
		}

		static string Write(string dir, string name, byte[] data) {
			string path = Path.Combine(dir, name);
			File.WriteAllBytes(path, data);
			return path;
		}

		/// <summary>
		/// Opens the form and shows its File Extraction panel.
		/// </summary>
		static BBTool Extraction() {
			BBTool form = Open();
			Click(form, "FileExtractionButton");
			return form;
		}

		/// <summary>What ExtractFileBrowse_Click does once its dialog has given the file.</summary>
		static void Choose(BBTool form, string file) {
			Get<Control>(form, "ExtractFileName").Text = file;
			object efi = Call(form, "DetermineFileType", file);
			Set(form, "EFI", efi);
			Call(form, "ExtractButtonsToEnable", efi);
			Pump(() => true, 200);
		}

		/// <summary>
		/// Lists which of these eight buttons are enabled, in this fixed order, so one assertion
		/// checks both the set and the order.
		/// </summary>
		static string[] Enabled(BBTool form) =>
			new[] { "FEExtractApps", "SelectAppsButton", "FEDumpFiles", "CompareButton", "OSInformation", "FESplitAutoloader", "SplitSignedButton", "btnExtractCAP" }
				.Where(b => Get<Button>(form, b).Enabled).ToArray();

		static string[] Entries(string bar) {
			using (ZipArchive z = ZipFile.OpenRead(bar))
				return z.Entries.Select(e => e.FullName).OrderBy(n => n).ToArray();
		}

		/// <summary>
		/// Sorted, so comparisons do not depend on the order the form adds apps.
		/// </summary>
		static string[] Apps(BBTool form) => Get<CheckedListBox>(form, "AppListCB").Items.Cast<string>().OrderBy(s => s).ToArray();

		/// <summary>Select Apps, then tick the apps to extract and press Extract.</summary>
		static void ExtractChecked(BBTool form, int count, params string[] apps) {
			CheckedListBox list = Get<CheckedListBox>(form, "AppListCB");
			Click(form, "SelectAppsButton");
			// The message includes EFI.AppList so a wrong count shows what the scan found.
			Assert.True(Pump(() => list.Items.Count == count), "status: " + Status(form) + " apps: " + string.Join(",", Get<ExtractFileInfo>(form, "EFI").AppList));
			// Checks exactly the named apps and unchecks every other one.
			for (int i = 0; i < list.Items.Count; i++)
				list.SetItemChecked(i, apps.Contains((string)list.Items[i]));
			Click(form, "ExtractApps");
			Assert.True(Pump(() => Get<Control>(form, "BoxFileExtraction").Visible), "status: " + Status(form));
		}

		/// <summary>
		/// The first app gets Image's extra files; the second holds only its descriptor.
		/// </summary>
		static readonly string[] ImageApps = { "com.example.one-1.0.0.1", "com.example.two-2.5.0.7" };

		[Fact]
		public void DetectsImageSignedImageAndAutoloader() => OnUiThread(() => {
			string dir = Bars.TempDir();
			byte[] fs = Image(ImageApps);
			using (BBTool form = Extraction()) {
				Choose(form, Write(dir, "qnx6.img", fs));
				// A bare QNX6 image enables the four app and file buttons but none of the OS,
				// split or CAP ones.
				Assert.Equal(new[] { "FEExtractApps", "SelectAppsButton", "FEDumpFiles", "CompareButton" }, Enabled(form));

				Choose(form, Write(dir, "os.signed", OsSigned(fs)));
				Assert.Equal("qc8960 OS Version 10.3.1.2726 Found", Status(form));
				Assert.Equal(new[] { "FEExtractApps", "SelectAppsButton", "FEDumpFiles", "CompareButton", "OSInformation", "SplitSignedButton" }, Enabled(form));

				Choose(form, Write(dir, "autoloader.exe", Autoloader(PinList, OsSigned(fs), RadioSigned())));
				Assert.Equal(ExtractFileType.CAP, Get<ExtractFileInfo>(form, "EFI").FileType);
				// Only a prefix is matched, so either the OS build 2726 or the radio build 2727
				// satisfies it.
				Assert.Contains("OS Version 10.3.1.272", Status(form));
				Assert.Equal(new[] { "FEExtractApps", "SelectAppsButton", "FEDumpFiles", "CompareButton", "OSInformation", "FESplitAutoloader", "SplitSignedButton", "btnExtractCAP" }, Enabled(form));
			}
		});

		[Fact]
		public void ExtractAppsWritesOneBarPerAppAndDumpWritesTheTree() => OnUiThread(() => {
			string dir = Bars.TempDir();
			byte[] fs = Image(ImageApps);
			using (BBTool form = Extraction()) {
				// The same checks run on the bare image and on the signed file whose file system
				// part is the same bytes; output goes to a folder named after the file with
				// extension .apps.
				foreach (string file in new[] { Write(dir, "qnx6.img", fs), Write(dir, "os.signed", OsSigned(fs)) }) {
					string apps = Path.ChangeExtension(file, "apps");
					Choose(form, file);
					Click(form, "FEExtractApps");
					Assert.True(Pump(() => Status(form) == "Done"), Status(form));
					Assert.Equal(ImageApps.Select(a => a + ".bar"), Directory.GetFiles(apps).Select(Path.GetFileName).OrderBy(n => n));
					// The first .bar holds its manifest and only the listed assets: notlisted.txt
					// is left out, the long name comes through the long-name table, and big.bin
					// keeps all 82,043 bytes read through the indirect block.
					Assert.Equal(new[] { "META-INF/MANIFEST.MF", "native/" + LongName, "native/bar-descriptor.xml", "native/big.bin" },
						Entries(Path.Combine(apps, ImageApps[0] + ".bar")));
					Assert.Equal(new[] { "META-INF/MANIFEST.MF", "native/bar-descriptor.xml" }, Entries(Path.Combine(apps, ImageApps[1] + ".bar")));
					using (ZipArchive z = ZipFile.OpenRead(Path.Combine(apps, ImageApps[0] + ".bar")))
						Assert.Equal(20 * BS + 123, z.GetEntry("native/big.bin").Length);
				}

				string image = Path.Combine(dir, "qnx6.img");
				Choose(form, image);
				Click(form, "FEDumpFiles");
				Assert.True(Pump(() => Status(form) == "Done"), Status(form));
				// The dump goes to a folder with extension .dump and keeps the whole tree,
				// unlisted files included.
				string dump = Path.ChangeExtension(image, "dump");
				string[] files = Directory.GetFiles(dump, "*", SearchOption.AllDirectories).Select(f => f.Substring(dump.Length + 1).Replace('\\', '/')).ToArray();
				Assert.Contains("readme.txt", files);
				Assert.Contains("apps/com.example.one.testDev_abc120/native/" + LongName, files);
				Assert.Contains("apps/com.example.one.testDev_abc120/native/notlisted.txt", files);
				Assert.Equal("long name contents\n", File.ReadAllText(Path.Combine(dump, "apps/com.example.one.testDev_abc120/native/" + LongName)));
			}
		});

		[Fact]
		public void SelectAppsListsAndExtractsTheCheckedOnes() => OnUiThread(() => {
			string dir = Bars.TempDir();
			using (BBTool form = Extraction()) {
				string image = Write(dir, "qnx6.img", Image(ImageApps));
				Choose(form, image);
				// Only the second app is checked, so only its .bar may be written.
				ExtractChecked(form, 2, ImageApps[1]);
				Assert.Equal(new[] { ImageApps[1] + ".bar" }, Directory.GetFiles(Path.ChangeExtension(image, "apps")).Select(Path.GetFileName));

				Choose(form, Write(dir, "os.signed", OsSigned(Image(ImageApps))));
				Click(form, "SelectAppsButton");
				// For the signed image the sorted list must equal ImageApps, which is already in
				// order.
				Assert.True(Pump(() => Apps(form).SequenceEqual(ImageApps)), string.Join(",", Apps(form)));
			}
		});

		[Fact]
		public void SplitsAutoloaderAndWritesOSInformation() => OnUiThread(() => {
			string dir = Bars.TempDir();
			byte[] os = OsSigned(Image(ImageApps)), radio = RadioSigned();
			using (BBTool form = Extraction()) {
				Choose(form, Write(dir, "autoloader.exe", Autoloader(PinList, os, radio)));
				Click(form, "FESplitAutoloader");
				string[] parts = { "autoloader.1.PINList.bin", "autoloader.2.OS.signed", "autoloader.3.Radio.signed" };
				// Each part is named after the autoloader with its segment number and kind, and
				// the condition also needs StopButton hidden, so the split has finished.
				Assert.True(Pump(() => parts.All(p => File.Exists(Path.Combine(dir, p))) && !Get<Control>(form, "StopButton").Visible), Status(form));
				Assert.Equal(os, File.ReadAllBytes(Path.Combine(dir, parts[1])));
				Assert.Equal(radio, File.ReadAllBytes(Path.Combine(dir, parts[2])));
				// Only the first PinList.Length bytes of the split PIN list are compared.
				Assert.Equal(PinList, File.ReadAllBytes(Path.Combine(dir, parts[0])).Take(PinList.Length));

				// Extract CAP writes Extracted_CAP.exe in the test run's base directory; it must
				// equal the autoloader's first 0x50000 bytes, everything before the signature.
				string cap = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Extracted_CAP.exe");
				File.Delete(cap);
				Click(form, "btnExtractCAP");
				Assert.True(Pump(() => File.Exists(cap) && !Get<Control>(form, "StopButton").Visible), Status(form));
				Assert.Equal("Autoloader split is complete", Status(form));
				Assert.Equal(File.ReadAllBytes(Path.Combine(dir, "autoloader.exe")).Take(0x50000), File.ReadAllBytes(cap));

				string signed = Write(dir, "os.signed", os), info = Path.Combine(dir, "os.OSInfo.txt");
				Choose(form, signed);
				Click(form, "OSInformation");
				// OS information writes name.OSInfo.txt beside the chosen file, and the status is
				// cleared when it is done.
				Assert.True(Pump(() => File.Exists(info) && Status(form) == ""), Status(form));
				string text = File.ReadAllText(info);
				Assert.Contains("OS Version: 10.3.1.2726", text);
				Assert.Contains("Board Config: qc8960", text);
				Assert.Contains("Build Date:  Mar 15 2015 12:34:56", text);
				// The hardware ID line adds a name after the hex value; the date and time are the
				// strings SystemBlock wrote.
				Assert.Contains("Hardware ID:  0x051D0001 Qualcomm Snapdragon", text);
			}
		});

		[Fact]
		public void BlitzZipListsAndExtractsTheCheckedBars() => OnUiThread(() => {
			string dir = Bars.TempDir(), zip = Path.Combine(dir, "blitz.zip");
			using (ZipArchive za = ZipFile.Open(zip, ZipArchiveMode.Create)) {
				za.CreateEntryFromFile(Bars.Make(dir, "a.bar", "com.example.alpha", "1.0.0.1"), "a.bar");
				// b.bar sits in a subfolder of the zip and readme.txt is not a .bar, yet both .bar
				// files must be listed by package name and version instead of by entry name.
				za.CreateEntryFromFile(Bars.Make(dir, "b.bar", "com.example.beta", "3.2.1.0"), "sub/b.bar");
				Bars.Add(za, "readme.txt", string.Concat(Enumerable.Range(0, 200).Select(i => Guid.NewGuid())));
			}
			using (BBTool form = Extraction()) {
				Choose(form, zip);
				ExtractChecked(form, 2, "com.example.beta-3.2.1.0");
				Assert.Equal(new[] { "com.example.alpha-1.0.0.1", "com.example.beta-3.2.1.0" }, Apps(form));
				string apps = Path.ChangeExtension(zip, "apps");
				Assert.Equal(new[] { "com.example.beta-3.2.1.0.bar" }, Directory.GetFiles(apps).Select(Path.GetFileName));
				// The checked .bar is copied byte for byte and named name-version.bar.
				Assert.Equal(File.ReadAllBytes(Path.Combine(dir, "b.bar")), File.ReadAllBytes(Path.Combine(apps, "com.example.beta-3.2.1.0.bar")));
			}
		});

		[Fact]
		public void ComparesTwoFilesByColour() => OnUiThread(() => {
			string dir = Bars.TempDir();
			string left = Write(dir, "left.img", Image("com.example.one-1.0.0.1", "com.example.two-2.5.0.7"));
			// Right has a newer version of one and an extra app three, while two is the same in
			// both.
			string right = Write(dir, "right.img", Image("com.example.one-1.0.0.2", "com.example.two-2.5.0.7", "com.example.three-1.0.0.0"));
			using (BBTool form = Extraction()) {
				Choose(form, left);
				Click(form, "CompareButton");
				Get<Control>(form, "compare2").Text = right;
				Click(form, "CompareCompareButton");
				Assert.True(Pump(() => Status(form).StartsWith("Comparison Done")), Status(form));
				Color Colour(string list, string app) => Get<ListView>(form, list).Items.Cast<ListViewItem>().Single(i => i.Text == app).BackColor;
				Color[] marks = { Color.LightGreen, Color.Pink, Color.LightBlue };
				// Expected colours are pink for left's older one, light green for right's newer
				// one and light blue for three; two carries none of these.
				Assert.Equal(Color.Pink, Colour("CompareLBLeft", "com.example.one-1.0.0.1"));
				Assert.DoesNotContain(Colour("CompareLBLeft", "com.example.two-2.5.0.7"), marks);
				Assert.Equal(Color.LightGreen, Colour("CompareLBRight", "com.example.one-1.0.0.2"));
				Assert.DoesNotContain(Colour("CompareLBRight", "com.example.two-2.5.0.7"), marks);
				Assert.Equal(Color.LightBlue, Colour("CompareLBRight", "com.example.three-1.0.0.0"));
			}
		});

		[Fact]
		public void SavesSha1AndMd5OfAFile() => OnUiThread(() => {
			string dir = Bars.TempDir();
			byte[] data = Enumerable.Range(0, 100000).Select(i => (byte)(i * 13)).ToArray();
			string file = Write(dir, "data.bin", data), saved = Path.Combine(dir, "data.SHA1_MD5.txt");
			// Lower-case hex with no separators, the form the saved file is expected to hold.
			string Hex(HashAlgorithm h) { using (h) return BitConverter.ToString(h.ComputeHash(data)).Replace("-", "").ToLower(); }
			// The saved file holds the file name, a SHA1 line and an MD5 line, each ending with
			// Environment.NewLine.
			string expected = "data.bin" + Environment.NewLine + "SHA1 Hash: " + Hex(SHA1.Create()) + Environment.NewLine + "MD5 Hash: " + Hex(MD5.Create()) + Environment.NewLine;
			using (BBTool form = Extraction()) {
				Choose(form, file); // enables the hash buttons
				Get<Control>(form, "HashFile").Text = file;
				Click(form, "SaveBothHashes");
				Assert.True(Pump(() => File.Exists(saved) && Get<Control>(form, "txtHashes").Text.StartsWith(expected)), "saved: " + File.Exists(saved) + " txt: " + Get<Control>(form, "txtHashes").Text);
				Assert.Equal(expected, File.ReadAllText(saved));
			}
		});

		[Fact]
		public void StopCancelsExtractAppsAfterTheAppsAlreadyStarted() => OnUiThread(() => {
			// Eight apps leave work still to do after Stop is pressed.
			string[] apps = Enumerable.Range(0, 8).Select(i => "com.example.app" + i + "-1.0.0." + i).ToArray();
			string image = Write(Bars.TempDir(), "qnx6.img", Image(apps));
			using (BBTool form = Extraction()) {
				Choose(form, image);
				// Stop is pressed while the first app's name is shown; the extraction waits for that.
				Label status = Get<Label>(form, "StatusLabel");
				status.TextChanged += (s, e) => { if (status.Text.EndsWith(".bar")) Get<Button>(form, "StopButton").PerformClick(); };
				Get<Button>(form, "FEExtractApps").PerformClick();
				// Two "Cancelled" entries must reach StatusQueue, and only the app already started
				// is written, so the apps folder holds one file.
				Assert.True(Pump(() => Get<Queue<string>>(form, "StatusQueue").Count(s => s == "Cancelled") == 2), Status(form));
				Assert.Single(Directory.GetFiles(Path.ChangeExtension(image, "apps")));
			}
		});

		[Fact]
		public void VerifiesAndExtractsABar() => OnUiThread(() => {
			string dir = Bars.TempDir(), big = string.Concat(Enumerable.Range(0, 400).Select(i => Guid.NewGuid())); // over 4 KiB when zipped
			// good adds big.txt together with its digest line; broken adds the same asset without
			// one, so its verification must report errors.
			string good = Bars.Make(dir, "maps.bar", "com.example.maps", "3.0.0.1", change: (assets, manifest) => {
				assets.Add("native/big.txt", big);
				manifest.AppendLine("Archive-Asset-Name: native/big.txt").AppendLine("Archive-Asset-SHA-512-Digest: " + Bars.Digest(big));
			});
			string broken = Bars.Make(dir, "broken.bar", "com.example.maps", "3.0.0.1", change: (assets, manifest) => assets.Add("native/big.txt", big));
			using (BBTool form = Extraction()) {
				Choose(form, good);
				Click(form, "VerifyBarButton");
				Assert.True(Pump(() => Status(form) == "Done verifying BAR"), Status(form));
				Click(form, "ExtractBarButton");
				Assert.True(Pump(() => Status(form) == "BAR file extracted"), Status(form));
				// Extraction writes into a folder beside the .bar, named after it without the
				// extension.
				Assert.Equal(big, File.ReadAllText(Path.Combine(dir, "maps", "native", "big.txt")));
				Assert.True(Get<Button>(form, "ExtractFileBrowse").Enabled);

				Choose(form, broken);
				// The verification errors are shown in a message box that is answered with OK.
				Answer("OK", () => {
					Click(form, "VerifyBarButton");
					Assert.True(Pump(() => Status(form) == "Errors verifying BAR"), Status(form));
				});
			}
		});
	}
}
