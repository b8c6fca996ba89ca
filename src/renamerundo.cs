namespace ValdaTra {
	/// <summary>
	/// One rename done by the BAR file renamer; undoing it moves newname back to oldname.
	/// </summary>
	public class renamerundo {
		public string oldname;
		public string newname;
		public renamerundo(string oldname,string newname) {
			this.oldname=oldname;
			this.newname=newname;
		}
	}
}
