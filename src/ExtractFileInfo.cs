using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ValdaTra {
	public enum ExtractFileType { unknown, CAP, QNXFileSystem, osfullsigned, system, dmi, radiosigned, oscoresigned, rcfs, pinlist, bar, blitz }

	public enum ExtractFileSubType { none, blitzZip, blitzFolder }

	/// <summary>
	/// What DetermineFileType found in the file chosen for extraction. Offsets are bytes from the
	/// start of the file.
	/// </summary>
	public class ExtractFileInfo {
		/// <summary>
		/// The device list OSAddressToDevice looks names up in (BBTool's ListDeviceList).
		/// </summary>
		public static List<DeviceListItem> Devices=new List<DeviceListItem>();

		public string Filename;
		public long Size;
		public ExtractFileType FileType;
		public ExtractFileSubType FileSubType;
		public long CAPStart;
		public long CAPSig;
		public long[] SplitFiles=new long[7];
		public long[] SplitFilesLength=new long[7];
		public bool PINListPresent;
		public int PINListSegment;
		public List<int> qcfmPartitions=new List<int>();
		public List<long> qcfmBoundaryOffsets=new List<long>();
		public long qcfmDebrickOSStart;
		public long qcfmRadioStart;
		public long UserFSStart;
		public int UserOSSectorOffset;
		public long SystemPartition;
		public string SystemBuildDate;
		public string SystemBuildTime;
		public string SystemHardwareID;
		public string SystemOSAddress;
		public Version SystemOSVersion;
		public List<sectoroffsets> SectorOffsetList=new List<sectoroffsets>();
		public List<int> CAPPartitions=new List<int>();
		public List<string> AppList=new List<string>();
		public List<string> AppsToExtract=new List<string>();

		/// <summary>
		/// The names of the devices whose hardware ID is SystemOSAddress, or the ID itself as
		/// "0x..." when none matches.
		/// </summary>
		public string OSAddressToDevice() {
			string names=string.Join("/",Devices.Where(d => string.Equals(d.hex,SystemOSAddress,StringComparison.OrdinalIgnoreCase)).Select(d => d.Name).Distinct());
			return names.Length>0 ? names : "0x"+SystemOSAddress;
		}
	}

	/// <summary>
	/// A QNX6 inode: file size, block pointers (levels of indirection before the data blocks)
	/// and mode.
	/// </summary>
	public class inode {
		public int size;
		public int[] sectors=new int[16];
		public byte levels;
		public ushort mode;
		public bool IsDirectory() {
			return (mode&0xF000)==0x4000;
		}
	}

	public class sectorbytes {
		public int Sector;
		public int bytes;
	}

	/// <summary>
	/// A range of file system offsets (Start to End, both included) that lies offset bytes
	/// earlier in the image.
	/// </summary>
	public class sectoroffsets {
		public long Start;
		public long End;
		public long offset;
	}

	/// <summary>
	/// Write-only stream over the QNX6 inode table: each 128 bytes written become the next inode,
	/// from inodes[1] on (inode numbers start at 1). Bytes past the end of the array are dropped.
	/// </summary>
	public class InodeReadStream:Stream {
		private readonly inode[] inodes;
		private readonly byte[] record=new byte[128];
		private int recordlength;
		private int next=1;

		public InodeReadStream(inode[] inodes) {
			this.inodes=inodes;
		}

		public override void Write(byte[] buffer,int offset,int count) {
			while (count>0) {
				int n=Math.Min(count,record.Length-recordlength);
				Buffer.BlockCopy(buffer,offset,record,recordlength,n);
				recordlength+=n;
				offset+=n;
				count-=n;
				if (recordlength==record.Length) {
					if (next<inodes.Length) inodes[next]=ToInode(record);
					next++;
					recordlength=0;
				}
			}
		}

		private static inode ToInode(byte[] r) {
			inode i=new inode();
			i.size=(int)BitConverter.ToInt64(r,0);
			i.mode=BitConverter.ToUInt16(r,32);
			for (int j=0;j<16;j++) i.sectors[j]=BitConverter.ToInt32(r,36+j*4);
			i.levels=r[100];
			return i;
		}

		public override bool CanRead { get { return false; } }
		public override bool CanSeek { get { return false; } }
		public override bool CanWrite { get { return true; } }
		public override long Length { get { throw new NotSupportedException(); } }
		public override long Position { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public override void Flush() {
		}
		public override int Read(byte[] buffer,int offset,int count) {
			throw new NotSupportedException();
		}
		public override long Seek(long offset,SeekOrigin origin) {
			throw new NotSupportedException();
		}
		public override void SetLength(long value) {
			throw new NotSupportedException();
		}
	}
}
