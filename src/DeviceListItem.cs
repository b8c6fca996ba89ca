namespace ValdaTra {
	/// <summary>
	/// A device model and its hardware ID, as stored in ValdaTraDeviceListItem.xml.
	/// </summary>
	public class DeviceListItem {
		public string Name;
		public string hex;
		public bool DownloadOnly;
		public DeviceListItem() {
		}
		public DeviceListItem(string Name,string hex) {
			this.Name=Name;
			this.hex=hex;
		}
		public override string ToString() {
			return Name;
		}
	}
}
