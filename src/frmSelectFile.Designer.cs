namespace ValdaTra
{
	partial class frmSelectFile
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lblMessage = new System.Windows.Forms.Label();
			this.lbFiles = new System.Windows.Forms.ListBox();
			this.btnSelect = new System.Windows.Forms.Button();
			this.btnSkip = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblMessage
			// 
			this.lblMessage.Location = new System.Drawing.Point(12, 9);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(460, 80);
			this.lblMessage.TabIndex = 0;
			// 
			// lbFiles
			// 
			this.lbFiles.HorizontalScrollbar = true;
			this.lbFiles.Location = new System.Drawing.Point(12, 92);
			this.lbFiles.Name = "lbFiles";
			this.lbFiles.Size = new System.Drawing.Size(460, 134);
			this.lbFiles.TabIndex = 1;
			this.lbFiles.DoubleClick += new System.EventHandler(this.btnSelect_Click);
			// 
			// btnSelect
			// 
			this.btnSelect.Location = new System.Drawing.Point(235, 236);
			this.btnSelect.Name = "btnSelect";
			this.btnSelect.Size = new System.Drawing.Size(75, 23);
			this.btnSelect.TabIndex = 2;
			this.btnSelect.Text = "Select";
			this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
			// 
			// btnSkip
			// 
			this.btnSkip.DialogResult = System.Windows.Forms.DialogResult.Ignore;
			this.btnSkip.Location = new System.Drawing.Point(316, 236);
			this.btnSkip.Name = "btnSkip";
			this.btnSkip.Size = new System.Drawing.Size(75, 23);
			this.btnSkip.TabIndex = 3;
			this.btnSkip.Text = "Skip";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(397, 236);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			// 
			// frmSelectFile
			// 
			this.AcceptButton = this.btnSelect;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(484, 271);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.lbFiles);
			this.Controls.Add(this.btnSelect);
			this.Controls.Add(this.btnSkip);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSelectFile";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Select a file";
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Label lblMessage;
		private System.Windows.Forms.ListBox lbFiles;
		private System.Windows.Forms.Button btnSelect;
		private System.Windows.Forms.Button btnSkip;
		private System.Windows.Forms.Button btnCancel;
	}
}
