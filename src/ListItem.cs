namespace ValdaTra {
	/// <summary>
	/// A file in one of the form's lists: a backup, a .bar to install (zipEntry names it inside a
	/// .zip), or an installed app (packageid only).
	/// </summary>
	public class ListItem {
		public string FileName;
		public bool hasOriginal;
		public string FullPath;
		public string FileType="";
		public long filesize;
		public string packageid;
		public string zipEntry;
		public string DestinationName;
		public string backupmanifest;
		public string bbid;
		public ListItem(string FileName,bool hasOriginal,string FullPath) {
			this.FileName=FileName;
			this.hasOriginal=hasOriginal;
			this.FullPath=FullPath;
		}
		public override string ToString() {
			return FileName;
		}
	}
}
