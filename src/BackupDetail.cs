using System.Security;
using System.Web;

namespace ValdaTra {
	/// <summary>
	/// One archive of a backup: a whole category, or one app of the "app" category (pkgid set).
	/// The phone's backup list fills it when backing up, a .bbb's Manifest.xml when restoring;
	/// filename, backupquery and sorting use only what both give, so both find the same entry.
	/// </summary>
	public class BackupDetail {
		public string category;
		public string name;
		public string bytesize;
		public string count;
		public string perimetertype;
		public string keyid;
		public string pkgid;
		public string type;
		public string version;
		public string detail;
		public bool selected;
		public long longbytescompleted;
		private long? bytesizeset;

		public long longbytesize {
			get {
				if (bytesizeset.HasValue) return bytesizeset.Value;
				long size;
				return long.TryParse(bytesize,out size) ? size : 0;
			}
			set {
				bytesizeset=value;
			}
		}

		public string filename {
			get {
				return category+(pkgid==null ? "" : "-"+pkgid)+"-"+perimetertype+".dat";
			}
		}

		public string backupquery {
			get {
				return pkgid==null ? null : "&pkgid="+HttpUtility.UrlEncode(pkgid);
			}
		}

		public string sorting {
			get {
				return category+" "+perimetertype+" "+name+" "+pkgid;
			}
		}

		public string manifestxml {
			get {
				string id=pkgid==null
					? string.Format("id=\"{0}\"",Escape(category))
					: string.Format("parentid=\"{0}\" id=\"{1}\" type=\"{2}\" version=\"{3}\"",Escape(category),Escape(pkgid),Escape(type),Escape(version));
				return string.Format("<Archive {0} name=\"{1}\" count=\"{2}\" bytesize=\"{3}\" perimetertype=\"{4}\" keyid=\"{5}\"/>",
					id,Escape(name),Escape(count),Escape(bytesize),Escape(perimetertype),Escape(keyid));
			}
		}

		private static string Escape(string value) {
			return SecurityElement.Escape(value ?? "");
		}

		public override string ToString() {
			return category+" "+name+(pkgid==null ? "" : " "+version);
		}
	}
}
