using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ValdaTra {
	/// <summary>
	/// Asks the user to pick one file of a list. Select sets returnListItem, Skip leaves it null,
	/// Cancel (or closing the window) sets cancelled.
	/// </summary>
	public partial class frmSelectFile:Form {
		public ListItem returnListItem;

		public bool cancelled {
			get { return DialogResult==DialogResult.Cancel; }
		}

		public frmSelectFile() {
			InitializeComponent();
		}

		public void LoadData(List<ListItem> items,string title,string message) {
			Text=title;
			lblMessage.Text=message;
			lbFiles.Items.Clear();
			lbFiles.Items.AddRange(items.ToArray());
		}

		private void btnSelect_Click(object sender,EventArgs e) {
			if (lbFiles.SelectedItem==null) return;
			returnListItem=(ListItem)lbFiles.SelectedItem;
			DialogResult=DialogResult.OK;
		}
	}
}
