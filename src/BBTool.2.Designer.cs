#pragma warning disable 1591

namespace ValdaTra
{
partial class BBTool
{
	/// <summary>
	/// Designer variable used to keep track of non-visual components.
	/// </summary>
	private System.ComponentModel.IContainer components = null;
	
	/// <summary>
	/// Disposes resources used by the form.
	/// </summary>
	/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
	protected override void Dispose(bool disposing)
	{
		if (disposing) {
			if (components != null) {
				components.Dispose();
			}
		}
		base.Dispose(disposing);
	}
	
	/// <summary>
	/// This method is required for Windows Forms designer support.
	/// Do not change the method contents inside the source code editor. The Forms designer might
	/// not be able to load this method if it was changed manually.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BBTool));
		this.contextMenu1 = new System.Windows.Forms.ContextMenuStrip(this.components);
		this.add_file = new System.Windows.Forms.ToolStripMenuItem();
		this.remove_file = new System.Windows.Forms.ToolStripMenuItem();
		this.clearallfilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.renamedestination = new System.Windows.Forms.ToolStripMenuItem();
		this.BoxSelection = new System.Windows.Forms.GroupBox();
		this.production_device_key_label = new System.Windows.Forms.Label();
		this.production_device_key_text = new System.Windows.Forms.TextBox();
		this.labeldevicepin = new System.Windows.Forms.Label();
		this.labeldeviceid = new System.Windows.Forms.Label();
		this.btngetstatus = new System.Windows.Forms.Button();
		this.lbldevicestatus = new System.Windows.Forms.Label();
		this.lblScreenSize = new System.Windows.Forms.Label();
		this.labeldeviceversion = new System.Windows.Forms.Label();
		this.labelprodid = new System.Windows.Forms.Label();
		this.txtprodid = new System.Windows.Forms.TextBox();
		this.labeldevicemodel = new System.Windows.Forms.Label();
		this.labelbootrom = new System.Windows.Forms.Label();
		this.comboversion = new System.Windows.Forms.ComboBox();
		this.btnScreenshot = new System.Windows.Forms.Button();
		this.btngetnewversion = new System.Windows.Forms.Button();
		this.lblFirmware = new System.Windows.Forms.Label();
		this.pictureBox1 = new System.Windows.Forms.PictureBox();
		this.versionlabel = new System.Windows.Forms.Label();
		this.lbldeviceuniqueid = new System.Windows.Forms.Label();
		this.txtdeviceid = new System.Windows.Forms.TextBox();
		this.txtdevicepin = new System.Windows.Forms.TextBox();
		this.txtdevicemodel = new System.Windows.Forms.TextBox();
		this.txtdeviceversion = new System.Windows.Forms.TextBox();
		this.radioButtonReset = new System.Windows.Forms.RadioButton();
		this.radioButtonBlackBerry = new System.Windows.Forms.RadioButton();
		this.radioButtonHarman = new System.Windows.Forms.RadioButton();
		this.rabuttoncrimson = new System.Windows.Forms.RadioButton();
		this.passworddisable = new System.Windows.Forms.CheckBox();
		this.shellsupport = new System.Windows.Forms.CheckBox();
		this.BoxStatus = new System.Windows.Forms.GroupBox();
		this.linkPermissions = new System.Windows.Forms.LinkLabel();
		this.FlashStatusText = new System.Windows.Forms.TextBox();
		this.btnCloseFlashLog = new System.Windows.Forms.Button();
		this.btncopylog = new System.Windows.Forms.Button();
		this.lblOverallProgress = new System.Windows.Forms.Label();
		this.lblLog = new System.Windows.Forms.LinkLabel();
		this.lblCurrentProcess = new System.Windows.Forms.LinkLabel();
		this.btnload_cmd = new System.Windows.Forms.Button();
		this.lblProgressCurrent = new System.Windows.Forms.Label();
		this.progressOverall = new System.Windows.Forms.ProgressBar();
		this.progressCurrent = new System.Windows.Forms.ProgressBar();
		this.BoxCallName = new System.Windows.Forms.GroupBox();
		this.chkAdvancedTerritoryTool = new System.Windows.Forms.CheckBox();
		this.btnCurrentOTA = new System.Windows.Forms.Button();
		this.BoxProps = new System.Windows.Forms.GroupBox();
		this.btnBbLatest = new System.Windows.Forms.Button();
		this.TabLists = new System.Windows.Forms.ListView();
		this.FlashForce = new System.Windows.Forms.CheckBox();
		this.FlashTest = new System.Windows.Forms.CheckBox();
		this.label1 = new System.Windows.Forms.Label();
		this.cbFlashList = new System.Windows.Forms.ComboBox();
		this.label2 = new System.Windows.Forms.Label();
		this.flashsave = new System.Windows.Forms.Button();
		this.flashstart = new System.Windows.Forms.Button();
		this.BoxLoader = new System.Windows.Forms.GroupBox();
		this.label4 = new System.Windows.Forms.Label();
		this.ffforceinstall = new System.Windows.Forms.CheckBox();
		this.cbbarlist = new System.Windows.Forms.ComboBox();
		this.lblInstallerTimeRemaining = new System.Windows.Forms.Label();
		this.lbBarFiles = new System.Windows.Forms.ListBox();
		this.btnCloseLog = new System.Windows.Forms.Button();
		this.btnBarClear = new System.Windows.Forms.Button();
		this.btnBarRemove = new System.Windows.Forms.Button();
		this.chkUpgradeOnly = new System.Windows.Forms.CheckBox();
		this.chkInstallTestMode = new System.Windows.Forms.CheckBox();
		this.chkSmartRadioOS = new System.Windows.Forms.CheckBox();
		this.btnInstallerManageLists = new System.Windows.Forms.Button();
		this.btnBarFileAdd = new System.Windows.Forms.Button();
		this.chkUseIgnoreList = new System.Windows.Forms.CheckBox();
		this.cbinstallerList = new System.Windows.Forms.ComboBox();
		this.btnVerifyBarFiles = new System.Windows.Forms.Button();
		this.btnInstallBar = new System.Windows.Forms.Button();
		this.BoxApps = new System.Windows.Forms.GroupBox();
		this.button2 = new System.Windows.Forms.Button();
		this.lblInstallAppResults = new System.Windows.Forms.Label();
		this.DeviceInstalledApps = new System.Windows.Forms.ListView();
		this.columnCheckBoxHeader = new System.Windows.Forms.ColumnHeader();
		this.DeAcName = new System.Windows.Forms.ColumnHeader();
		this.DeAcType = new System.Windows.Forms.ColumnHeader();
		this.DeAcVersion = new System.Windows.Forms.ColumnHeader();
		this.DeAcVendor = new System.Windows.Forms.ColumnHeader();
		this.DeAcPackageId = new System.Windows.Forms.ColumnHeader();
		this.BoxNotepad = new System.Windows.Forms.GroupBox();
		this.NotepadText = new System.Windows.Forms.TextBox();
		this.BoxOptions = new System.Windows.Forms.GroupBox();
		this.BoxSink = new System.Windows.Forms.GroupBox();
		this.sinkcmdprompt = new System.Windows.Forms.Button();
		this.sinkbbupdate = new System.Windows.Forms.CheckBox();
		this.sinkarchive = new System.Windows.Forms.CheckBox();
		this.flashserver = new System.Windows.Forms.TextBox();
		this.sinkdiag = new System.Windows.Forms.CheckBox();
		this.sinkauth = new System.Windows.Forms.CheckBox();
		this.sinkota = new System.Windows.Forms.CheckBox();
		this.sinkdebug = new System.Windows.Forms.CheckBox();
		this.sinkme = new System.Windows.Forms.CheckBox();
		this.label5 = new System.Windows.Forms.Label();
		this.label3 = new System.Windows.Forms.Label();
		this.label16 = new System.Windows.Forms.Label();
		this.note_allowpwr = new System.Windows.Forms.CheckBox();
		this.note_allowbog = new System.Windows.Forms.CheckBox();
		this.note_forceshell = new System.Windows.Forms.CheckBox();
		this.BlackberrySourceFileList = new System.Windows.Forms.ComboBox();
		this.label8 = new System.Windows.Forms.Label();
		this.btnnotepad = new System.Windows.Forms.Button();
		this.lblnotepadhelp = new System.Windows.Forms.Label();
		this.btnClear = new System.Windows.Forms.Button();
		this.SourceFileList = new System.Windows.Forms.ComboBox();
		this.label19 = new System.Windows.Forms.Label();
		this.label6 = new System.Windows.Forms.Label();
		this.label7 = new System.Windows.Forms.Label();
		this.StatusBox = new System.Windows.Forms.TextBox();
		this.txtRatPath = new System.Windows.Forms.TextBox();
		this.BoxSettings = new System.Windows.Forms.GroupBox();
		this.linkLatestUpdates = new System.Windows.Forms.LinkLabel();
		this.lblVersion = new System.Windows.Forms.Label();
		this.button1 = new System.Windows.Forms.Button();
		this.BoxInstaller = new System.Windows.Forms.GroupBox();
		this.txtResults = new System.Windows.Forms.TextBox();
		this.smartpackage = new System.Windows.Forms.TextBox();
		this.installerstatus = new System.Windows.Forms.Label();
		this.label9 = new System.Windows.Forms.Label();
		this.delete_installer_list = new System.Windows.Forms.Button();
		this.BoxLog = new System.Windows.Forms.GroupBox();
		this.installerprogressbar = new System.Windows.Forms.ProgressBar();
		this.installerlist = new System.Windows.Forms.TextBox();
		this.label13 = new System.Windows.Forms.Label();
		this.txtRatLog = new System.Windows.Forms.TextBox();
		this.contextMenu1.SuspendLayout();
		this.BoxSelection.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
		this.BoxStatus.SuspendLayout();
		this.BoxCallName.SuspendLayout();
		this.BoxProps.SuspendLayout();
		this.BoxLoader.SuspendLayout();
		this.BoxApps.SuspendLayout();
		this.BoxNotepad.SuspendLayout();
		this.BoxSink.SuspendLayout();
		this.BoxSettings.SuspendLayout();
		this.BoxInstaller.SuspendLayout();
		this.BoxLog.SuspendLayout();
		this.SuspendLayout();
		// 
		// contextMenu1
		// 
		this.contextMenu1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.add_file,
			this.remove_file,
			this.clearallfilesToolStripMenuItem,
			this.renamedestination
		});
		this.contextMenu1.Name = "BoxSelection";
		this.contextMenu1.Size = new System.Drawing.Size(181, 92);
		// 
		// add_file
		// 
		this.add_file.Name = "add_file";
		this.add_file.Size = new System.Drawing.Size(180, 22);
		this.add_file.Text = "Add Files";
		this.add_file.Click += new System.EventHandler(this.add_fileClick);
		// 
		// remove_file
		// 
		this.remove_file.Name = "remove_file";
		this.remove_file.Size = new System.Drawing.Size(180, 22);
		this.remove_file.Text = "Remove File";
		this.remove_file.Click += new System.EventHandler(this.remove_fileClick);
		// 
		// clearallfilesToolStripMenuItem
		// 
		this.clearallfilesToolStripMenuItem.Name = "clearallfilesToolStripMenuItem";
		this.clearallfilesToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
		this.clearallfilesToolStripMenuItem.Text = "Clear All Files";
		this.clearallfilesToolStripMenuItem.Click += new System.EventHandler(this.clearallfilesToolStripMenuItemClick);
		// 
		// renamedestination
		// 
		this.renamedestination.Name = "renamedestination";
		this.renamedestination.Size = new System.Drawing.Size(180, 22);
		this.renamedestination.Text = "Rename Destination";
		this.renamedestination.Click += new System.EventHandler(this.renamedestinationClick);
		// 
		// BoxSelection
		// 
		this.BoxSelection.Controls.Add(this.production_device_key_label);
		this.BoxSelection.Controls.Add(this.production_device_key_text);
		this.BoxSelection.Controls.Add(this.labeldevicepin);
		this.BoxSelection.Controls.Add(this.labeldeviceid);
		this.BoxSelection.Controls.Add(this.btngetstatus);
		this.BoxSelection.Controls.Add(this.lbldevicestatus);
		this.BoxSelection.Controls.Add(this.lblScreenSize);
		this.BoxSelection.Controls.Add(this.labeldeviceversion);
		this.BoxSelection.Controls.Add(this.labelprodid);
		this.BoxSelection.Controls.Add(this.txtprodid);
		this.BoxSelection.Controls.Add(this.labeldevicemodel);
		this.BoxSelection.Controls.Add(this.labelbootrom);
		this.BoxSelection.Controls.Add(this.comboversion);
		this.BoxSelection.Controls.Add(this.btnScreenshot);
		this.BoxSelection.Controls.Add(this.btngetnewversion);
		this.BoxSelection.Controls.Add(this.lblFirmware);
		this.BoxSelection.Controls.Add(this.pictureBox1);
		this.BoxSelection.Controls.Add(this.versionlabel);
		this.BoxSelection.Controls.Add(this.lbldeviceuniqueid);
		this.BoxSelection.Controls.Add(this.txtdeviceid);
		this.BoxSelection.Controls.Add(this.txtdevicepin);
		this.BoxSelection.Controls.Add(this.txtdevicemodel);
		this.BoxSelection.Controls.Add(this.txtdeviceversion);
		this.BoxSelection.Controls.Add(this.radioButtonReset);
		this.BoxSelection.Controls.Add(this.radioButtonBlackBerry);
		this.BoxSelection.Controls.Add(this.radioButtonHarman);
		this.BoxSelection.Controls.Add(this.rabuttoncrimson);
		this.BoxSelection.Controls.Add(this.passworddisable);
		this.BoxSelection.Controls.Add(this.shellsupport);
		this.BoxSelection.Location = new System.Drawing.Point(8, 4);
		this.BoxSelection.Name = "BoxSelection";
		this.BoxSelection.Size = new System.Drawing.Size(692, 148);
		this.BoxSelection.TabIndex = 3;
		this.BoxSelection.TabStop = false;
		this.BoxSelection.Text = "Device Info";
		// 
		// production_device_key_label
		// 
		this.production_device_key_label.AutoSize = true;
		this.production_device_key_label.Location = new System.Drawing.Point(0, 133);
		this.production_device_key_label.Name = "production_device_key_label";
		this.production_device_key_label.Size = new System.Drawing.Size(295, 13);
		this.production_device_key_label.TabIndex = 31;
		this.production_device_key_label.Text = "Production Device Key see order input field for needed information";
		// 
		// production_device_key_text
		// 
		this.production_device_key_text.Location = new System.Drawing.Point(300, 128);
		this.production_device_key_text.Name = "production_device_key_text";
		this.production_device_key_text.Enabled = false;
		this.production_device_key_text.Size = new System.Drawing.Size(298, 20);
		this.production_device_key_text.TabIndex = 30;
		// 
		// labeldevicepin
		// 
		this.labeldevicepin.Location = new System.Drawing.Point(300, 39);
		this.labeldevicepin.Name = "labeldevicepin";
		this.labeldevicepin.Size = new System.Drawing.Size(80, 16);
		this.labeldevicepin.TabIndex = 7;
		this.labeldevicepin.Text = "Device Pin";
		this.labeldevicepin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// labeldeviceid
		// 
		this.labeldeviceid.Location = new System.Drawing.Point(300, 22);
		this.labeldeviceid.Name = "labeldeviceid";
		this.labeldeviceid.Size = new System.Drawing.Size(80, 16);
		this.labeldeviceid.TabIndex = 7;
		this.labeldeviceid.Text = "Device ID";
		this.labeldeviceid.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// btngetstatus
		// 
		this.btngetstatus.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.btngetstatus.Location = new System.Drawing.Point(600, 0);
		this.btngetstatus.Name = "btngetstatus";
		this.btngetstatus.Size = new System.Drawing.Size(88, 20);
		this.btngetstatus.TabIndex = 0;
		this.btngetstatus.Text = "Click to reload";
		this.btngetstatus.UseVisualStyleBackColor = true;
		this.btngetstatus.Click += new System.EventHandler(this.btngetstatusClick);
		// 
		// lbldevicestatus
		// 
		this.lbldevicestatus.Location = new System.Drawing.Point(0, 40);
		this.lbldevicestatus.Name = "lbldevicestatus";
		this.lbldevicestatus.Size = new System.Drawing.Size(92, 20);
		this.lbldevicestatus.TabIndex = 20;
		this.lbldevicestatus.Text = "------";
		this.lbldevicestatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// lblScreenSize
		// 
		this.lblScreenSize.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.lblScreenSize.Location = new System.Drawing.Point(632, 121);
		this.lblScreenSize.Name = "lblScreenSize";
		this.lblScreenSize.Size = new System.Drawing.Size(128, 16);
		this.lblScreenSize.TabIndex = 29;
		this.lblScreenSize.Text = "Scr: 0x0";
		this.lblScreenSize.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		// 
		// labeldeviceversion
		// 
		this.labeldeviceversion.Location = new System.Drawing.Point(300, 56);
		this.labeldeviceversion.Name = "labeldeviceversion";
		this.labeldeviceversion.Size = new System.Drawing.Size(80, 16);
		this.labeldeviceversion.TabIndex = 14;
		this.labeldeviceversion.Text = "Device Ver";
		this.labeldeviceversion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// labelprodid
		// 
		this.labelprodid.Location = new System.Drawing.Point(300, 90);
		this.labelprodid.Name = "labelprodid";
		this.labelprodid.Size = new System.Drawing.Size(80, 16);
		this.labelprodid.TabIndex = 14;
		this.labelprodid.Text = "Prod Id #";
		this.labelprodid.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// txtprodid
		// 
		this.txtprodid.Location = new System.Drawing.Point(380, 88);
		this.txtprodid.Name = "txtprodid";
		this.txtprodid.ReadOnly = true;
		this.txtprodid.Size = new System.Drawing.Size(260, 20);
		this.txtprodid.TabIndex = 13;
		this.txtprodid.Text = "1234567890ABCDEF";
		// 
		// labeldevicemodel
		// 
		this.labeldevicemodel.Location = new System.Drawing.Point(300, 73);
		this.labeldevicemodel.Name = "labeldevicemodel";
		this.labeldevicemodel.Size = new System.Drawing.Size(80, 16);
		this.labeldevicemodel.TabIndex = 14;
		this.labeldevicemodel.Text = "Device Model";
		this.labeldevicemodel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// labelbootrom
		// 
		this.labelbootrom.Location = new System.Drawing.Point(0, 20);
		this.labelbootrom.Name = "labelbootrom";
		this.labelbootrom.Size = new System.Drawing.Size(96, 16);
		this.labelbootrom.TabIndex = 16;
		this.labelbootrom.Text = "Device Mode";
		// 
		// comboversion
		// 
		this.comboversion.Location = new System.Drawing.Point(380, 54);
		this.comboversion.Name = "comboversion";
		this.comboversion.Size = new System.Drawing.Size(225, 21);
		this.comboversion.TabIndex = 15;
		this.comboversion.Visible = false;
		// 
		// btnScreenshot
		// 
		this.btnScreenshot.Font = new System.Drawing.Font("Verdana", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.btnScreenshot.Location = new System.Drawing.Point(600, 33);
		this.btnScreenshot.Name = "btnScreenshot";
		this.btnScreenshot.Size = new System.Drawing.Size(88, 32);
		this.btnScreenshot.TabIndex = 28;
		this.btnScreenshot.Text = "Screenshot";
		this.btnScreenshot.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.btnScreenshot.UseVisualStyleBackColor = true;
		this.btnScreenshot.Click += new System.EventHandler(this.ScreenshotClick);
		// 
		// btngetnewversion
		// 
		this.btngetnewversion.Font = new System.Drawing.Font("Verdana", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.btngetnewversion.Location = new System.Drawing.Point(616, 68);
		this.btngetnewversion.Name = "btngetnewversion";
		this.btngetnewversion.Size = new System.Drawing.Size(72, 32);
		this.btngetnewversion.TabIndex = 23;
		this.btngetnewversion.Text = "Query Swver";
		this.btngetnewversion.UseVisualStyleBackColor = true;
		this.btngetnewversion.Click += new System.EventHandler(this.BtngetnewversionClick);
		// 
		// lblFirmware
		// 
		this.lblFirmware.Location = new System.Drawing.Point(0, 0);
		this.lblFirmware.Name = "lblFirmware";
		this.lblFirmware.Size = new System.Drawing.Size(208, 16);
		this.lblFirmware.TabIndex = 15;
		this.lblFirmware.Text = "Device:";
		// 
		// pictureBox1
		// 
		this.pictureBox1.InitialImage = null;
		this.pictureBox1.Location = new System.Drawing.Point(100, 24);
		this.pictureBox1.Name = "pictureBox1";
		this.pictureBox1.Size = new System.Drawing.Size(152, 120);
		this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
		this.pictureBox1.TabIndex = 27;
		this.pictureBox1.TabStop = false;
		// 
		// versionlabel
		// 
		this.versionlabel.Location = new System.Drawing.Point(300, 22);
		this.versionlabel.Name = "versionlabel";
		this.versionlabel.Size = new System.Drawing.Size(80, 16);
		this.versionlabel.TabIndex = 14;
		this.versionlabel.Text = "Device Ver";
		this.versionlabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.versionlabel.Visible = false;
		// 
		// lbldeviceuniqueid
		// 
		this.lbldeviceuniqueid.Location = new System.Drawing.Point(300, 105);
		this.lbldeviceuniqueid.Name = "lbldeviceuniqueid";
		this.lbldeviceuniqueid.Size = new System.Drawing.Size(320, 16);
		this.lbldeviceuniqueid.TabIndex = 14;
		this.lbldeviceuniqueid.Text = "Pw:";
		this.lbldeviceuniqueid.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// txtdeviceid
		// 
		this.txtdeviceid.Location = new System.Drawing.Point(380, 20);
		this.txtdeviceid.Name = "txtdeviceid";
		this.txtdeviceid.ReadOnly = true;
		this.txtdeviceid.Size = new System.Drawing.Size(200, 20);
		this.txtdeviceid.TabIndex = 6;
		this.txtdeviceid.Text = "1234567890";
		// 
		// txtdevicepin
		// 
		this.txtdevicepin.Location = new System.Drawing.Point(380, 37);
		this.txtdevicepin.Name = "txtdevicepin";
		this.txtdevicepin.ReadOnly = true;
		this.txtdevicepin.Size = new System.Drawing.Size(120, 20);
		this.txtdevicepin.TabIndex = 4;
		this.txtdevicepin.Text = "1234abcd";
		// 
		// txtdevicemodel
		// 
		this.txtdevicemodel.Location = new System.Drawing.Point(380, 72);
		this.txtdevicemodel.Name = "txtdevicemodel";
		this.txtdevicemodel.ReadOnly = true;
		this.txtdevicemodel.Size = new System.Drawing.Size(128, 20);
		this.txtdevicemodel.TabIndex = 5;
		this.txtdevicemodel.Tag = "TourBionic";
		this.txtdevicemodel.Text = "Port";
		// 
		// txtdeviceversion
		// 
		this.txtdeviceversion.Location = new System.Drawing.Point(380, 54);
		this.txtdeviceversion.Name = "txtdeviceversion";
		this.txtdeviceversion.ReadOnly = true;
		this.txtdeviceversion.Size = new System.Drawing.Size(120, 20);
		this.txtdeviceversion.TabIndex = 4;
		this.txtdeviceversion.Tag = "5.9.0.0123";
		this.txtdeviceversion.Text = "10.1.08248.8976";
		// 
		// radioButtonReset
		// 
		this.radioButtonReset.Location = new System.Drawing.Point(16, 100);
		this.radioButtonReset.Name = "radioButtonReset";
		this.radioButtonReset.Size = new System.Drawing.Size(96, 16);
		this.radioButtonReset.TabIndex = 0;
		this.radioButtonReset.Text = "Reset";
		// 
		// radioButtonBlackBerry
		// 
		this.radioButtonBlackBerry.Location = new System.Drawing.Point(16, 36);
		this.radioButtonBlackBerry.Name = "radioButtonBlackBerry";
		this.radioButtonBlackBerry.Size = new System.Drawing.Size(96, 16);
		this.radioButtonBlackBerry.TabIndex = 0;
		this.radioButtonBlackBerry.Text = "BlackBerry";
		// 
		// radioButtonHarman
		// 
		this.radioButtonHarman.Location = new System.Drawing.Point(16, 60);
		this.radioButtonHarman.Name = "radioButtonHarman";
		this.radioButtonHarman.Size = new System.Drawing.Size(96, 16);
		this.radioButtonHarman.TabIndex = 0;
		this.radioButtonHarman.Text = "BlackBerry";
		// 
		// rabuttoncrimson
		// 
		this.rabuttoncrimson.Location = new System.Drawing.Point(16, 84);
		this.rabuttoncrimson.Name = "rabuttoncrimson";
		this.rabuttoncrimson.Size = new System.Drawing.Size(184, 16);
		this.rabuttoncrimson.TabIndex = 0;
		this.rabuttoncrimson.Text = "Pre-Production";
		// 
		// passworddisable
		// 
		this.passworddisable.Location = new System.Drawing.Point(8, 116);
		this.passworddisable.Name = "passworddisable";
		this.passworddisable.Size = new System.Drawing.Size(224, 16);
		this.passworddisable.TabIndex = 0;
		this.passworddisable.TabStop = false;
		this.passworddisable.Text = "Blackberry Password Removal";
		this.passworddisable.Click += new System.EventHandler(this.PasswordDisableClick);
		// 
		// shellsupport
		// 
		this.shellsupport.Location = new System.Drawing.Point(8, 116);
		this.shellsupport.Name = "shellsupport";
		this.shellsupport.Size = new System.Drawing.Size(224, 16);
		this.shellsupport.TabIndex = 0;
		this.shellsupport.TabStop = false;
		this.shellsupport.Text = "Blackberry Shell Support";
		this.shellsupport.Click += new System.EventHandler(this.shellenableClick);
		// 
		// BoxStatus
		// 
		this.BoxStatus.Controls.Add(this.linkPermissions);
		this.BoxStatus.Controls.Add(this.FlashStatusText);
		this.BoxStatus.Controls.Add(this.btnCloseFlashLog);
		this.BoxStatus.Controls.Add(this.btncopylog);
		this.BoxStatus.Controls.Add(this.lblOverallProgress);
		this.BoxStatus.Controls.Add(this.lblLog);
		this.BoxStatus.Controls.Add(this.lblCurrentProcess);
		this.BoxStatus.Controls.Add(this.btnload_cmd);
		this.BoxStatus.Controls.Add(this.lblProgressCurrent);
		this.BoxStatus.Controls.Add(this.progressOverall);
		this.BoxStatus.Controls.Add(this.progressCurrent);
		this.BoxStatus.Location = new System.Drawing.Point(8, 156);
		this.BoxStatus.Name = "BoxStatus";
		this.BoxStatus.Size = new System.Drawing.Size(780, 144);
		this.BoxStatus.TabIndex = 4;
		this.BoxStatus.TabStop = false;
		this.BoxStatus.Text = "Flash Status Bar";
		// 
		// linkPermissions
		// 
		this.linkPermissions.AutoSize = true;
		this.linkPermissions.Location = new System.Drawing.Point(335, 29);
		this.linkPermissions.Name = "linkPermissions";
		this.linkPermissions.Size = new System.Drawing.Size(169, 13);
		this.linkPermissions.TabIndex = 15;
		this.linkPermissions.TabStop = true;
		this.linkPermissions.Text = "Select an Option to View Help File";
		this.linkPermissions.Visible = false;
		this.linkPermissions.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkPermissionsLinkClicked);
		// 
		// FlashStatusText
		// 
		this.FlashStatusText.AcceptsTab = true;
		this.FlashStatusText.Location = new System.Drawing.Point(8, 48);
		this.FlashStatusText.Multiline = true;
		this.FlashStatusText.Name = "FlashStatusText";
		this.FlashStatusText.ReadOnly = true;
		this.FlashStatusText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
		this.FlashStatusText.Size = new System.Drawing.Size(764, 136);
		this.FlashStatusText.TabIndex = 11;
		this.FlashStatusText.Visible = false;
		// 
		// btnCloseFlashLog
		// 
		this.btnCloseFlashLog.Font = new System.Drawing.Font("Verdana", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.btnCloseFlashLog.Location = new System.Drawing.Point(72, 8);
		this.btnCloseFlashLog.Name = "btnCloseFlashLog";
		this.btnCloseFlashLog.Size = new System.Drawing.Size(68, 32);
		this.btnCloseFlashLog.TabIndex = 9;
		this.btnCloseFlashLog.Text = "Close Log";
		this.btnCloseFlashLog.UseVisualStyleBackColor = true;
		this.btnCloseFlashLog.Visible = false;
		this.btnCloseFlashLog.Click += new System.EventHandler(this.BtnCloseFlashLogClick);
		// 
		// btncopylog
		// 
		this.btncopylog.Visible = false;
		// 
		// lblOverallProgress
		// 
		this.lblOverallProgress.Font = new System.Drawing.Font("Verdana", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.lblOverallProgress.Location = new System.Drawing.Point(688, 16);
		this.lblOverallProgress.Name = "lblOverallProgress";
		this.lblOverallProgress.Size = new System.Drawing.Size(80, 16);
		this.lblOverallProgress.TabIndex = 0;
		this.lblOverallProgress.Text = "% Overall";
		// 
		// lblLog
		// 
		this.lblLog.AutoSize = true;
		this.lblLog.Location = new System.Drawing.Point(316, 12);
		this.lblLog.Name = "lblLog";
		this.lblLog.Size = new System.Drawing.Size(148, 13);
		this.lblLog.TabIndex = 7;
		this.lblLog.TabStop = true;
		this.lblLog.Text = "View Details in flash.log file";
		this.lblLog.Visible = false;
		// 
		// lblCurrentProcess
		// 
		this.lblCurrentProcess.AutoSize = true;
		this.lblCurrentProcess.Location = new System.Drawing.Point(335, 29);
		this.lblCurrentProcess.Name = "lblCurrentProcess";
		this.lblCurrentProcess.Size = new System.Drawing.Size(165, 13);
		this.lblCurrentProcess.TabIndex = 7;
		this.lblCurrentProcess.TabStop = true;
		this.lblCurrentProcess.Text = "View Current Process Details";
		this.lblCurrentProcess.Visible = false;
		// 
		// btnload_cmd
		// 
		this.btnload_cmd.Font = new System.Drawing.Font("Verdana", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.btnload_cmd.Location = new System.Drawing.Point(252, 8);
		this.btnload_cmd.Name = "btnload_cmd";
		this.btnload_cmd.Size = new System.Drawing.Size(56, 32);
		this.btnload_cmd.TabIndex = 9;
		this.btnload_cmd.Text = "Cmd Log";
		this.btnload_cmd.UseVisualStyleBackColor = true;
		this.btnload_cmd.Visible = false;
		this.btnload_cmd.Click += new System.EventHandler(this.BtnLoadCmdClick);
		// 
		// lblProgressCurrent
		// 
		this.lblProgressCurrent.Font = new System.Drawing.Font("Verdana", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.lblProgressCurrent.Location = new System.Drawing.Point(12, 16);
		this.lblProgressCurrent.Name = "lblProgressCurrent";
		this.lblProgressCurrent.Size = new System.Drawing.Size(280, 16);
		this.lblProgressCurrent.TabIndex = 18;
		this.lblProgressCurrent.Text = "";
		// 
		// progressOverall
		// 
		this.progressOverall.Location = new System.Drawing.Point(560, 8);
		this.progressOverall.Maximum = 100;
		this.progressOverall.Name = "progressOverall";
		this.progressOverall.Size = new System.Drawing.Size(120, 32);
		this.progressOverall.Step = 1;
		// 
		// progressCurrent
		// 
		this.progressCurrent.Location = new System.Drawing.Point(8, 28);
		this.progressCurrent.Maximum = 100;
		this.progressCurrent.Name = "progressCurrent";
		this.progressCurrent.Size = new System.Drawing.Size(300, 20);
		this.progressCurrent.Step = 1;
		// 
		// BoxCallName
		// 
		this.BoxCallName.Controls.Add(this.chkAdvancedTerritoryTool);
		this.BoxCallName.Controls.Add(this.btnCurrentOTA);
		this.BoxCallName.Location = new System.Drawing.Point(16, 568);
		this.BoxCallName.Name = "BoxCallName";
		this.BoxCallName.Size = new System.Drawing.Size(900, 112);
		this.BoxCallName.TabIndex = 1;
		this.BoxCallName.TabStop = false;
		// 
		// chkAdvancedTerritoryTool
		// 
		this.chkAdvancedTerritoryTool.Location = new System.Drawing.Point(68, 15);
		this.chkAdvancedTerritoryTool.Name = "chkAdvancedTerritoryTool";
		this.chkAdvancedTerritoryTool.Size = new System.Drawing.Size(348, 21);
		this.chkAdvancedTerritoryTool.TabIndex = 5;
		this.chkAdvancedTerritoryTool.Text = "Advanced Territory Tool (ATT) Use advanced switches during OTA update";
		this.chkAdvancedTerritoryTool.CheckedChanged += new System.EventHandler(this.ChkAdvancedTerritoryToolCheckedChanged);
		// 
		// btnCurrentOTA
		// 
		this.btnCurrentOTA.Font = new System.Drawing.Font("Verdana", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.btnCurrentOTA.Location = new System.Drawing.Point(432, 15);
		this.btnCurrentOTA.Name = "btnCurrentOTA";
		this.btnCurrentOTA.Size = new System.Drawing.Size(300, 100);
		this.btnCurrentOTA.TabIndex = 4;
		this.btnCurrentOTA.Text = "Check with OTAToolWin Updater";
		this.btnCurrentOTA.UseVisualStyleBackColor = true;
		this.btnCurrentOTA.Click += new System.EventHandler(this.BtnCurrentOTAClick);
		// 
		// BoxProps
		// 
		this.BoxProps.Controls.Add(this.btnBbLatest);
		this.BoxProps.Controls.Add(this.TabLists);
		this.BoxProps.Controls.Add(this.FlashForce);
		this.BoxProps.Controls.Add(this.FlashTest);
		this.BoxProps.Controls.Add(this.label1);
		this.BoxProps.Controls.Add(this.cbFlashList);
		this.BoxProps.Controls.Add(this.label2);
		this.BoxProps.Controls.Add(this.flashsave);
		this.BoxProps.Controls.Add(this.flashstart);
		this.BoxProps.Location = new System.Drawing.Point(16, 688);
		this.BoxProps.Name = "BoxProps";
		this.BoxProps.Size = new System.Drawing.Size(884, 72);
		this.BoxProps.TabIndex = 2;
		this.BoxProps.TabStop = false;
		// 
		// btnBbLatest
		// 
		this.btnBbLatest.Font = new System.Drawing.Font("Verdana", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.btnBbLatest.Location = new System.Drawing.Point(832, 32);
		this.btnBbLatest.Name = "btnBbLatest";
		this.btnBbLatest.Size = new System.Drawing.Size(52, 32);
		this.btnBbLatest.TabIndex = 15;
		this.btnBbLatest.Text = "QBBT";
		this.btnBbLatest.UseVisualStyleBackColor = true;
		this.btnBbLatest.Visible = false;
		this.btnBbLatest.Click += new System.EventHandler(this.BtnBbLatestClick);
		// 
		// TabLists
		// 
		this.TabLists.BackColor = System.Drawing.SystemColors.Window;
		this.TabLists.CheckBoxes = true;
		this.TabLists.Location = new System.Drawing.Point(8, 16);
		this.TabLists.MultiSelect = false;
		this.TabLists.Name = "TabLists";
		this.TabLists.Size = new System.Drawing.Size(816, 44);
		this.TabLists.TabIndex = 24;
		this.TabLists.UseCompatibleStateImageBehavior = false;
		this.TabLists.View = System.Windows.Forms.View.Details;
		// 
		// FlashForce
		// 
		this.FlashForce.Enabled = false;
		this.FlashForce.Location = new System.Drawing.Point(248, 40);
		this.FlashForce.Name = "FlashForce";
		this.FlashForce.Size = new System.Drawing.Size(112, 16);
		this.FlashForce.TabIndex = 14;
		this.FlashForce.TabStop = false;
		this.FlashForce.Text = "Force Flash";
		// 
		// FlashTest
		// 
		this.FlashTest.Location = new System.Drawing.Point(248, 56);
		this.FlashTest.Name = "FlashTest";
		this.FlashTest.Size = new System.Drawing.Size(112, 16);
		this.FlashTest.TabIndex = 14;
		this.FlashTest.TabStop = false;
		this.FlashTest.Text = "Test Mode";
		// 
		// label1
		// 
		this.label1.Location = new System.Drawing.Point(8, 66);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(81, 20);
		this.label1.TabIndex = 17;
		this.label1.Text = "Loader Lists:";
		this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// cbFlashList
		// 
		this.cbFlashList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cbFlashList.Items.AddRange(new object[] {
			"Blackberry Org"});
		this.cbFlashList.Location = new System.Drawing.Point(88, 64);
		this.cbFlashList.Name = "cbFlashList";
		this.cbFlashList.Size = new System.Drawing.Size(148, 21);
		this.cbFlashList.TabIndex = 16;
		this.cbFlashList.SelectedIndexChanged += new System.EventHandler(this.CbFlashListSelectedIndexChanged);
		// 
		// label2
		// 
		this.label2.Location = new System.Drawing.Point(372, 8);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(200, 20);
		this.label2.TabIndex = 17;
		this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// flashsave
		// 
		this.flashsave.Font = new System.Drawing.Font("Verdana", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.flashsave.Location = new System.Drawing.Point(768, 32);
		this.flashsave.Name = "flashsave";
		this.flashsave.Size = new System.Drawing.Size(52, 32);
		this.flashsave.TabIndex = 15;
		this.flashsave.Text = "Save";
		this.flashsave.UseVisualStyleBackColor = true;
		// 
		// flashstart
		// 
		this.flashstart.Font = new System.Drawing.Font("Verdana", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.flashstart.Location = new System.Drawing.Point(248, 32);
		this.flashstart.Name = "flashstart";
		this.flashstart.Size = new System.Drawing.Size(388, 26);
		this.flashstart.TabIndex = 2;
		this.flashstart.Text = "Flash - Load OS or Radio using selected List";
		this.flashstart.UseVisualStyleBackColor = true;
		this.flashstart.MouseLeave += new System.EventHandler(this.Flashstart_CursorLeave);
		this.flashstart.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Flashstart_CursorEnter);
		// 
		// BoxLoader
		// 
		this.BoxLoader.Controls.Add(this.label4);
		this.BoxLoader.Controls.Add(this.ffforceinstall);
		this.BoxLoader.Controls.Add(this.cbbarlist);
		this.BoxLoader.Controls.Add(this.lblInstallerTimeRemaining);
		this.BoxLoader.Controls.Add(this.lbBarFiles);
		this.BoxLoader.Controls.Add(this.btnCloseLog);
		this.BoxLoader.Controls.Add(this.btnBarClear);
		this.BoxLoader.Controls.Add(this.btnBarRemove);
		this.BoxLoader.Controls.Add(this.chkUpgradeOnly);
		this.BoxLoader.Controls.Add(this.chkInstallTestMode);
		this.BoxLoader.Controls.Add(this.chkSmartRadioOS);
		this.BoxLoader.Controls.Add(this.btnInstallerManageLists);
		this.BoxLoader.Controls.Add(this.btnBarFileAdd);
		this.BoxLoader.Controls.Add(this.chkUseIgnoreList);
		this.BoxLoader.Controls.Add(this.cbinstallerList);
		this.BoxLoader.Controls.Add(this.btnVerifyBarFiles);
		this.BoxLoader.Controls.Add(this.btnInstallBar);
		this.BoxLoader.Location = new System.Drawing.Point(8, 304);
		this.BoxLoader.Name = "BoxLoader";
		this.BoxLoader.Size = new System.Drawing.Size(396, 264);
		this.BoxLoader.TabIndex = 1;
		this.BoxLoader.TabStop = false;
		this.BoxLoader.Text = "BAR Installer";
		// 
		// label4
		// 
		this.label4.Location = new System.Drawing.Point(4, 212);
		this.label4.Name = "label4";
		this.label4.Size = new System.Drawing.Size(80, 16);
		this.label4.TabIndex = 31;
		this.label4.Text = "Ignore List:";
		this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// ffforceinstall
		// 
		this.ffforceinstall.Location = new System.Drawing.Point(68, 0);
		this.ffforceinstall.Name = "ffforceinstall";
		this.ffforceinstall.Size = new System.Drawing.Size(125, 16);
		this.ffforceinstall.TabIndex = 0;
		this.ffforceinstall.Text = "Force File Only";
		this.ffforceinstall.CheckedChanged += new System.EventHandler(this.Ffforce_Switcher);
		// 
		// cbbarlist
		// 
		this.cbbarlist.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cbbarlist.FormattingEnabled = true;
		this.cbbarlist.Items.AddRange(new object[] {
			"BAR Installer"});
		this.cbbarlist.Location = new System.Drawing.Point(90, 209);
		this.cbbarlist.Name = "cbbarlist";
		this.cbbarlist.Size = new System.Drawing.Size(238, 21);
		this.cbbarlist.TabIndex = 32;
		this.cbbarlist.SelectedIndexChanged += new System.EventHandler(this.Cbbarlist_SelectedIndexChanged);
		// 
		// lblInstallerTimeRemaining
		// 
		this.lblInstallerTimeRemaining.Location = new System.Drawing.Point(0, 248);
		this.lblInstallerTimeRemaining.Name = "lblInstallerTimeRemaining";
		this.lblInstallerTimeRemaining.Size = new System.Drawing.Size(360, 16);
		this.lblInstallerTimeRemaining.TabIndex = 5;
		this.lblInstallerTimeRemaining.Text = "lblInstallerTimeRemaining";
		// 
		// lbBarFiles
		// 
		this.lbBarFiles.FormattingEnabled = true;
		this.lbBarFiles.HorizontalScrollbar = true;
		this.lbBarFiles.Location = new System.Drawing.Point(8, 36);
		this.lbBarFiles.Name = "lbBarFiles";
		this.lbBarFiles.Size = new System.Drawing.Size(368, 147);
		this.lbBarFiles.TabIndex = 4;
		this.lbBarFiles.DragDrop += new System.Windows.Forms.DragEventHandler(this.lbBarFiles_DragDrop);
		this.lbBarFiles.DragEnter += new System.Windows.Forms.DragEventHandler(this.lbBarFiles_DragEnter);
		// 
		// btnCloseLog
		// 
		this.btnCloseLog.Location = new System.Drawing.Point(292, 87);
		this.btnCloseLog.Name = "btnCloseLog";
		this.btnCloseLog.Size = new System.Drawing.Size(84, 80);
		this.btnCloseLog.TabIndex = 3;
		this.btnCloseLog.Text = "Close Log";
		this.btnCloseLog.UseVisualStyleBackColor = true;
		this.btnCloseLog.Click += new System.EventHandler(this.BtnCloseLogClick);
		// 
		// btnBarClear
		// 
		this.btnBarClear.Location = new System.Drawing.Point(204, 183);
		this.btnBarClear.Name = "btnBarClear";
		this.btnBarClear.Size = new System.Drawing.Size(56, 23);
		this.btnBarClear.TabIndex = 1;
		this.btnBarClear.Text = "Clear";
		this.btnBarClear.UseVisualStyleBackColor = true;
		this.btnBarClear.Click += new System.EventHandler(this.BtnBarClearClick);
		// 
		// btnBarRemove
		// 
		this.btnBarRemove.Location = new System.Drawing.Point(148, 183);
		this.btnBarRemove.Name = "btnBarRemove";
		this.btnBarRemove.Size = new System.Drawing.Size(56, 23);
		this.btnBarRemove.TabIndex = 1;
		this.btnBarRemove.Text = "Remove";
		this.btnBarRemove.UseVisualStyleBackColor = true;
		this.btnBarRemove.Click += new System.EventHandler(this.BtnBarRemoveClick);
		// 
		// chkUpgradeOnly
		// 
		this.chkUpgradeOnly.Location = new System.Drawing.Point(32, 17);
		this.chkUpgradeOnly.Name = "chkUpgradeOnly";
		this.chkUpgradeOnly.Size = new System.Drawing.Size(157, 16);
		this.chkUpgradeOnly.TabIndex = 0;
		this.chkUpgradeOnly.Text = "Only Install upgrades";
		// 
		// chkInstallTestMode
		// 
		this.chkInstallTestMode.Location = new System.Drawing.Point(180, 0);
		this.chkInstallTestMode.Name = "chkInstallTestMode";
		this.chkInstallTestMode.Size = new System.Drawing.Size(104, 16);
		this.chkInstallTestMode.TabIndex = 0;
		this.chkInstallTestMode.Text = "Test Mode";
		// 
		// chkSmartRadioOS
		// 
		this.chkSmartRadioOS.Checked = true;
		this.chkSmartRadioOS.CheckState = System.Windows.Forms.CheckState.Checked;
		this.chkSmartRadioOS.Location = new System.Drawing.Point(120, 17);
		this.chkSmartRadioOS.Name = "chkSmartRadioOS";
		this.chkSmartRadioOS.Size = new System.Drawing.Size(160, 16);
		this.chkSmartRadioOS.TabIndex = 0;
		this.chkSmartRadioOS.Text = "Auto-Detect OS and Radio";
		// 
		// btnInstallerManageLists
		// 
		this.btnInstallerManageLists.Location = new System.Drawing.Point(0, 226);
		this.btnInstallerManageLists.Name = "btnInstallerManageLists";
		this.btnInstallerManageLists.Size = new System.Drawing.Size(84, 20);
		this.btnInstallerManageLists.TabIndex = 2;
		this.btnInstallerManageLists.Text = "Manage Lists";
		this.btnInstallerManageLists.UseVisualStyleBackColor = true;
		this.btnInstallerManageLists.Click += new System.EventHandler(this.ManageIgnoreListClick);
		// 
		// btnBarFileAdd
		// 
		this.btnBarFileAdd.Location = new System.Drawing.Point(8, 183);
		this.btnBarFileAdd.Name = "btnBarFileAdd";
		this.btnBarFileAdd.Size = new System.Drawing.Size(60, 23);
		this.btnBarFileAdd.TabIndex = 1;
		this.btnBarFileAdd.Text = "Add";
		this.btnBarFileAdd.UseVisualStyleBackColor = true;
		this.btnBarFileAdd.Click += new System.EventHandler(this.BtnBarFileAddClick);
		// 
		// chkUseIgnoreList
		// 
		this.chkUseIgnoreList.Location = new System.Drawing.Point(336, 211);
		this.chkUseIgnoreList.Name = "chkUseIgnoreList";
		this.chkUseIgnoreList.Size = new System.Drawing.Size(52, 16);
		this.chkUseIgnoreList.TabIndex = 0;
		this.chkUseIgnoreList.Text = "Use";
		// 
		// cbinstallerList
		// 
		this.cbinstallerList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cbinstallerList.Items.AddRange(new object[] {
			"(Default)"});
		this.cbinstallerList.Location = new System.Drawing.Point(92, 226);
		this.cbinstallerList.Name = "cbinstallerList";
		this.cbinstallerList.Size = new System.Drawing.Size(140, 21);
		this.cbinstallerList.TabIndex = 30;
		this.cbinstallerList.SelectedIndexChanged += new System.EventHandler(this.CbinstallerListSelectedIndexChanged);
		this.cbinstallerList.ContextMenuStripChanged += new System.EventHandler(this.CbinstallerListContextMenuStripChanged);
		// 
		// btnVerifyBarFiles
		// 
		this.btnVerifyBarFiles.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.btnVerifyBarFiles.Location = new System.Drawing.Point(292, 20);
		this.btnVerifyBarFiles.Name = "btnVerifyBarFiles";
		this.btnVerifyBarFiles.Size = new System.Drawing.Size(84, 20);
		this.btnVerifyBarFiles.TabIndex = 1;
		this.btnVerifyBarFiles.Text = "Show Details";
		this.btnVerifyBarFiles.UseVisualStyleBackColor = true;
		this.btnVerifyBarFiles.Click += new System.EventHandler(this.BtnVerifyBarFilesClick);
		// 
		// btnInstallBar
		// 
		this.btnInstallBar.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.btnInstallBar.Location = new System.Drawing.Point(292, 40);
		this.btnInstallBar.Name = "btnInstallBar";
		this.btnInstallBar.Size = new System.Drawing.Size(84, 40);
		this.btnInstallBar.TabIndex = 2;
		this.btnInstallBar.Text = "Send BAR FIles";
		this.btnInstallBar.UseVisualStyleBackColor = true;
		this.btnInstallBar.Click += new System.EventHandler(this.BtnInstallBarClick);
		// 
		// BoxApps
		// 
		this.BoxApps.Controls.Add(this.button2);
		this.BoxApps.Controls.Add(this.lblInstallAppResults);
		this.BoxApps.Controls.Add(this.DeviceInstalledApps);
		this.BoxApps.Location = new System.Drawing.Point(412, 304);
		this.BoxApps.Name = "BoxApps";
		this.BoxApps.Size = new System.Drawing.Size(396, 264);
		this.BoxApps.TabIndex = 5;
		this.BoxApps.TabStop = false;
		this.BoxApps.Text = "Installed Apps";
		this.BoxApps.Enter += new System.EventHandler(this.BoxAppsEnter);
		// 
		// button2
		// 
		this.button2.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.button2.Location = new System.Drawing.Point(292, 140);
		this.button2.Name = "button2";
		this.button2.Size = new System.Drawing.Size(84, 60);
		this.button2.TabIndex = 4;
		this.button2.Text = "Remove Selected from device";
		this.button2.UseVisualStyleBackColor = true;
		this.button2.Click += new System.EventHandler(this.DeleteAppsClick);
		// 
		// lblInstallAppResults
		// 
		this.lblInstallAppResults.Location = new System.Drawing.Point(8, 16);
		this.lblInstallAppResults.Name = "lblInstallAppResults";
		this.lblInstallAppResults.Size = new System.Drawing.Size(160, 16);
		this.lblInstallAppResults.TabIndex = 31;
		this.lblInstallAppResults.Text = "Apps Results 0 Upgrades";
		// 
		// DeviceInstalledApps
		// 
		this.DeviceInstalledApps.CheckBoxes = true;
		this.DeviceInstalledApps.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnCheckBoxHeader,
			this.DeAcName,
			this.DeAcType,
			this.DeAcVersion,
			this.DeAcVendor,
			this.DeAcPackageId});
		this.DeviceInstalledApps.FullRowSelect = true;
		this.DeviceInstalledApps.GridLines = true;
		this.DeviceInstalledApps.Location = new System.Drawing.Point(8, 36);
		this.DeviceInstalledApps.Name = "DeviceInstalledApps";
		this.DeviceInstalledApps.Size = new System.Drawing.Size(272, 220);
		this.DeviceInstalledApps.TabIndex = 3;
		this.DeviceInstalledApps.UseCompatibleStateImageBehavior = false;
		this.DeviceInstalledApps.View = System.Windows.Forms.View.Details;
		// 
		// columnCheckBoxHeader
		// 
		this.columnCheckBoxHeader.Width = 25;
		// 
		// DeAcName
		// 
		this.DeAcName.Text = "Name";
		this.DeAcName.Width = 63;
		// 
		// DeAcType
		// 
		this.DeAcType.Text = "Type";
		this.DeAcType.Width = 91;
		// 
		// DeAcVersion
		// 
		this.DeAcVersion.Text = "Version";
		this.DeAcVersion.Width = 60;
		// 
		// DeAcVendor
		// 
		this.DeAcVendor.Text = "Vendor";
		this.DeAcVendor.Width = 50;
		// 
		// DeAcPackageId
		// 
		this.DeAcPackageId.Text = "PackageId";
		// 
		// BoxNotepad
		// 
		this.BoxNotepad.Controls.Add(this.NotepadText);
		this.BoxNotepad.Location = new System.Drawing.Point(816, 8);
		this.BoxNotepad.Name = "BoxNotepad";
		this.BoxNotepad.Size = new System.Drawing.Size(176, 104);
		this.BoxNotepad.TabIndex = 6;
		this.BoxNotepad.TabStop = false;
		this.BoxNotepad.Text = "Notepad";
		// 
		// NotepadText
		// 
		this.NotepadText.Location = new System.Drawing.Point(8, 16);
		this.NotepadText.Multiline = true;
		this.NotepadText.Name = "NotepadText";
		this.NotepadText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
		this.NotepadText.Size = new System.Drawing.Size(160, 80);
		this.NotepadText.TabIndex = 0;
		this.NotepadText.TabStop = false;
		this.NotepadText.Text = "Nothing here yet";
		// 
		// BoxOptions
		// 
		this.BoxOptions.Location = new System.Drawing.Point(816, 336);
		this.BoxOptions.Name = "BoxOptions";
		this.BoxOptions.Size = new System.Drawing.Size(88, 56);
		this.BoxOptions.TabIndex = 24;
		this.BoxOptions.TabStop = false;
		this.BoxOptions.Text = "Options";
		// 
		// BoxSink
		// 
		this.BoxSink.Controls.Add(this.sinkcmdprompt);
		this.BoxSink.Controls.Add(this.sinkbbupdate);
		this.BoxSink.Controls.Add(this.sinkarchive);
		this.BoxSink.Controls.Add(this.flashserver);
		this.BoxSink.Controls.Add(this.sinkdiag);
		this.BoxSink.Controls.Add(this.sinkauth);
		this.BoxSink.Controls.Add(this.sinkota);
		this.BoxSink.Controls.Add(this.sinkdebug);
		this.BoxSink.Controls.Add(this.sinkme);
		this.BoxSink.Controls.Add(this.label5);
		this.BoxSink.Location = new System.Drawing.Point(816, 656);
		this.BoxSink.Name = "BoxSink";
		this.BoxSink.Size = new System.Drawing.Size(80, 72);
		this.BoxSink.TabIndex = 23;
		this.BoxSink.TabStop = false;
		this.BoxSink.Text = "Sink";
		this.BoxSink.Visible = false;
		// 
		// sinkcmdprompt
		// 
		this.sinkcmdprompt.Font = new System.Drawing.Font("Verdana", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.sinkcmdprompt.Location = new System.Drawing.Point(324, 41);
		this.sinkcmdprompt.Name = "sinkcmdprompt";
		this.sinkcmdprompt.Size = new System.Drawing.Size(52, 23);
		this.sinkcmdprompt.TabIndex = 5;
		this.sinkcmdprompt.Text = "CMD";
		this.sinkcmdprompt.UseVisualStyleBackColor = true;
		this.sinkcmdprompt.Visible = false;
		this.sinkcmdprompt.Click += new System.EventHandler(this.SinkcmdpromptClick);
		// 
		// sinkbbupdate
		// 
		this.sinkbbupdate.Location = new System.Drawing.Point(8, 64);
		this.sinkbbupdate.Name = "sinkbbupdate";
		this.sinkbbupdate.Size = new System.Drawing.Size(16, 16);
		this.sinkbbupdate.TabIndex = 0;
		this.sinkbbupdate.Visible = false;
		// 
		// sinkarchive
		// 
		this.sinkarchive.Location = new System.Drawing.Point(8, 16);
		this.sinkarchive.Name = "sinkarchive";
		this.sinkarchive.Size = new System.Drawing.Size(16, 16);
		this.sinkarchive.TabIndex = 1;
		this.sinkarchive.Visible = false;
		// 
		// flashserver
		// 
		this.flashserver.Location = new System.Drawing.Point(144, 90);
		this.flashserver.Name = "flashserver";
		this.flashserver.Size = new System.Drawing.Size(40, 20);
		this.flashserver.TabIndex = 3;
		this.flashserver.Text = "88.822";
		this.flashserver.Visible = false;
		// 
		// sinkdiag
		// 
		this.sinkdiag.Location = new System.Drawing.Point(8, 80);
		this.sinkdiag.Name = "sinkdiag";
		this.sinkdiag.Size = new System.Drawing.Size(264, 16);
		this.sinkdiag.TabIndex = 2;
		this.sinkdiag.Text = "Disable Diagnostics";
		this.sinkdiag.Visible = false;
		// 
		// sinkauth
		// 
		this.sinkauth.Location = new System.Drawing.Point(8, 48);
		this.sinkauth.Name = "sinkauth";
		this.sinkauth.Size = new System.Drawing.Size(16, 16);
		this.sinkauth.TabIndex = 2;
		this.sinkauth.Visible = false;
		// 
		// sinkota
		// 
		this.sinkota.Location = new System.Drawing.Point(8, 32);
		this.sinkota.Name = "sinkota";
		this.sinkota.Size = new System.Drawing.Size(16, 16);
		this.sinkota.TabIndex = 3;
		this.sinkota.Visible = false;
		// 
		// sinkdebug
		// 
		this.sinkdebug.Location = new System.Drawing.Point(8, 16);
		this.sinkdebug.Name = "sinkdebug";
		this.sinkdebug.Size = new System.Drawing.Size(16, 16);
		this.sinkdebug.TabIndex = 4;
		this.sinkdebug.Visible = false;
		// 
		// sinkme
		// 
		this.sinkme.Location = new System.Drawing.Point(8, 96);
		this.sinkme.Name = "sinkme";
		this.sinkme.Size = new System.Drawing.Size(376, 16);
		this.sinkme.TabIndex = 4;
		this.sinkme.Text = "Disable Media Exchange";
		this.sinkme.Visible = false;
		// 
		// label5
		// 
		this.label5.Location = new System.Drawing.Point(8, 40);
		this.label5.Name = "label5";
		this.label5.Size = new System.Drawing.Size(376, 70);
		this.label5.TabIndex = 5;
		this.label5.Text = "Enter Sink Server";
		this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.label5.Visible = false;
		// 
		// label3
		// 
		this.label3.Location = new System.Drawing.Point(96, 43);
		this.label3.Name = "label3";
		this.label3.Size = new System.Drawing.Size(188, 18);
		this.label3.TabIndex = 16;
		this.label3.Text = ".  Backup OS - Bug Fixes - Version in brackets";
		this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.label3.Visible = false;
		// 
		// label16
		// 
		this.label16.Font = new System.Drawing.Font("Verdana", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.label16.Location = new System.Drawing.Point(0, 28);
		this.label16.Name = "label16";
		this.label16.Size = new System.Drawing.Size(100, 18);
		this.label16.TabIndex = 16;
		this.label16.Text = "Use ALT+F11";
		// 
		// note_allowpwr
		// 
		this.note_allowpwr.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.note_allowpwr.Location = new System.Drawing.Point(360, 32);
		this.note_allowpwr.Name = "note_allowpwr";
		this.note_allowpwr.Size = new System.Drawing.Size(121, 18);
		this.note_allowpwr.TabIndex = 1;
		this.note_allowpwr.TabStop = false;
		this.note_allowpwr.Text = "Connect w/o Cmd";
		this.note_allowpwr.UseVisualStyleBackColor = true;
		this.note_allowpwr.Visible = false;
		this.note_allowpwr.Click += new System.EventHandler(this.NoteAllowpwrClick);
		// 
		// note_allowbog
		// 
		this.note_allowbog.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.note_allowbog.Location = new System.Drawing.Point(360, 16);
		this.note_allowbog.Name = "note_allowbog";
		this.note_allowbog.Size = new System.Drawing.Size(104, 18);
		this.note_allowbog.TabIndex = 0;
		this.note_allowbog.TabStop = false;
		this.note_allowbog.Text = "Allow Force";
		this.note_allowbog.UseVisualStyleBackColor = true;
		this.note_allowbog.Visible = false;
		this.note_allowbog.Click += new System.EventHandler(this.NoteAllowbogClick);
		// 
		// note_forceshell
		// 
		this.note_forceshell.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.note_forceshell.Location = new System.Drawing.Point(360, 0);
		this.note_forceshell.Name = "note_forceshell";
		this.note_forceshell.Size = new System.Drawing.Size(104, 18);
		this.note_forceshell.TabIndex = 0;
		this.note_forceshell.TabStop = false;
		this.note_forceshell.Text = "ForceShell";
		this.note_forceshell.UseVisualStyleBackColor = true;
		this.note_forceshell.Visible = false;
		this.note_forceshell.Click += new System.EventHandler(this.NoteForceshellClick);
		// 
		// BlackberrySourceFileList
		// 
		this.BlackberrySourceFileList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.BlackberrySourceFileList.Items.AddRange(new object[] {
			"Blackberry Org",
			"Crimson"});
		this.BlackberrySourceFileList.Location = new System.Drawing.Point(360, 24);
		this.BlackberrySourceFileList.Name = "BlackberrySourceFileList";
		this.BlackberrySourceFileList.Size = new System.Drawing.Size(172, 21);
		this.BlackberrySourceFileList.TabIndex = 16;
		// 
		// label8
		// 
		this.label8.Location = new System.Drawing.Point(16, 24);
		this.label8.Name = "label8";
		this.label8.Size = new System.Drawing.Size(72, 20);
		this.label8.TabIndex = 17;
		this.label8.Text = "Locale:";
		this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// btnnotepad
		// 
		this.btnnotepad.Location = new System.Drawing.Point(24, 52);
		this.btnnotepad.Name = "btnnotepad";
		this.btnnotepad.Size = new System.Drawing.Size(60, 20);
		this.btnnotepad.TabIndex = 1;
		this.btnnotepad.Text = "Pad";
		this.btnnotepad.UseVisualStyleBackColor = true;
		this.btnnotepad.MouseLeave += new System.EventHandler(this.BtnnotepadMouseLeave);
		this.btnnotepad.MouseHover += new System.EventHandler(this.BtnnotepadMouseHover);
		// 
		// lblnotepadhelp
		// 
		this.lblnotepadhelp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.lblnotepadhelp.Location = new System.Drawing.Point(336, 48);
		this.lblnotepadhelp.Name = "lblnotepadhelp";
		this.lblnotepadhelp.Size = new System.Drawing.Size(448, 48);
		this.lblnotepadhelp.TabIndex = 19;
		this.lblnotepadhelp.Text = "aaaaa";
		this.lblnotepadhelp.Visible = false;
		// 
		// btnClear
		// 
		this.btnClear.Font = new System.Drawing.Font("Verdana", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.btnClear.Location = new System.Drawing.Point(12, 56);
		this.btnClear.Name = "btnClear";
		this.btnClear.Size = new System.Drawing.Size(72, 32);
		this.btnClear.TabIndex = 7;
		this.btnClear.Text = "Select All";
		this.btnClear.UseVisualStyleBackColor = true;
		this.btnClear.Click += new System.EventHandler(this.BtnClearClick);
		// 
		// SourceFileList
		// 
		this.SourceFileList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.SourceFileList.Items.AddRange(new object[] {
			"Export (First Uploaded)",
			"Download (Second Uploaded)",
			"Retail (Third Uploaded)",
			"Advanced (X# Uploaded)",
			"Experimental (EXP Uploaded)",
			"OCS Testing (OCS Uploaded)",
			"Security Services",
			"* When all else Fails *",
			"SoftBank Japan",
			"Germany T-Systems"});
		this.SourceFileList.Location = new System.Drawing.Point(360, 8);
		this.SourceFileList.Name = "SourceFileList";
		this.SourceFileList.Size = new System.Drawing.Size(172, 21);
		this.SourceFileList.TabIndex = 16;
		this.SourceFileList.SelectedIndexChanged += new System.EventHandler(this.SourceFileListSelectedIndexChanged);
		// 
		// label19
		// 
		this.label19.Location = new System.Drawing.Point(16, 8);
		this.label19.Name = "label19";
		this.label19.Size = new System.Drawing.Size(72, 21);
		this.label19.TabIndex = 17;
		this.label19.Text = "Rom URL:";
		this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// label6
		// 
		this.label6.Location = new System.Drawing.Point(96, 29);
		this.label6.Name = "label6";
		this.label6.Size = new System.Drawing.Size(104, 14);
		this.label6.TabIndex = 16;
		this.label6.Text = "Flash Status Bar";
		this.label6.Visible = false;
		// 
		// label7
		// 
		this.label7.Location = new System.Drawing.Point(4, 20);
		this.label7.Name = "label7";
		this.label7.Size = new System.Drawing.Size(88, 18);
		this.label7.TabIndex = 16;
		this.label7.Text = "Flash Status Bar";
		this.label7.Visible = false;
		// 
		// StatusBox
		// 
		this.StatusBox.Location = new System.Drawing.Point(88, 52);
		this.StatusBox.Name = "StatusBox";
		this.StatusBox.Size = new System.Drawing.Size(160, 20);
		this.StatusBox.TabIndex = 11;
		this.StatusBox.Visible = false;
		// 
		// txtRatPath
		// 
		this.txtRatPath.Location = new System.Drawing.Point(16, 816);
		this.txtRatPath.Name = "txtRatPath";
		this.txtRatPath.Size = new System.Drawing.Size(8, 20);
		this.txtRatPath.TabIndex = 15;
		this.txtRatPath.Visible = false;
		// 
		// BoxSettings
		// 
		this.BoxSettings.Controls.Add(this.linkLatestUpdates);
		this.BoxSettings.Controls.Add(this.lblVersion);
		this.BoxSettings.Controls.Add(this.button1);
		this.BoxSettings.Controls.Add(this.lblnotepadhelp);
		this.BoxSettings.Controls.Add(this.btnClear);
		this.BoxSettings.Controls.Add(this.label19);
		this.BoxSettings.Controls.Add(this.SourceFileList);
		this.BoxSettings.Controls.Add(this.btnnotepad);
		this.BoxSettings.Controls.Add(this.label8);
		this.BoxSettings.Controls.Add(this.BlackberrySourceFileList);
		this.BoxSettings.Controls.Add(this.note_forceshell);
		this.BoxSettings.Controls.Add(this.note_allowbog);
		this.BoxSettings.Controls.Add(this.note_allowpwr);
		this.BoxSettings.Location = new System.Drawing.Point(432, 152);
		this.BoxSettings.Name = "BoxSettings";
		this.BoxSettings.Size = new System.Drawing.Size(496, 104);
		this.BoxSettings.TabIndex = 13;
		this.BoxSettings.TabStop = false;
		this.BoxSettings.Text = "Settings";
		// 
		// linkLatestUpdates
		// 
		this.linkLatestUpdates.AutoSize = true;
		this.linkLatestUpdates.Location = new System.Drawing.Point(20, 84);
		this.linkLatestUpdates.Name = "linkLatestUpdates";
		this.linkLatestUpdates.Size = new System.Drawing.Size(108, 13);
		this.linkLatestUpdates.TabIndex = 21;
		this.linkLatestUpdates.TabStop = true;
		this.linkLatestUpdates.Text = "View latest updates";
		this.linkLatestUpdates.VisitedLinkColor = System.Drawing.Color.Blue;
		this.linkLatestUpdates.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLatestUpdatesLinkClicked);
		// 
		// lblVersion
		// 
		this.lblVersion.Location = new System.Drawing.Point(344, 83);
		this.lblVersion.Name = "lblVersion";
		this.lblVersion.Size = new System.Drawing.Size(140, 16);
		this.lblVersion.TabIndex = 20;
		this.lblVersion.Text = "Version";
		this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// button1
		// 
		this.button1.Location = new System.Drawing.Point(336, 52);
		this.button1.Name = "button1";
		this.button1.Size = new System.Drawing.Size(148, 23);
		this.button1.TabIndex = 0;
		this.button1.Text = "Save";
		this.button1.UseVisualStyleBackColor = true;
		this.button1.Visible = false;
		this.button1.Click += new System.EventHandler(this.Button1Click);
		// 
		// BoxInstaller
		// 
		this.BoxInstaller.Controls.Add(this.txtResults);
		this.BoxInstaller.Location = new System.Drawing.Point(8, 576);
		this.BoxInstaller.Name = "BoxInstaller";
		this.BoxInstaller.Size = new System.Drawing.Size(396, 104);
		this.BoxInstaller.TabIndex = 8;
		this.BoxInstaller.TabStop = false;
		this.BoxInstaller.Text = "Installation Results";
		this.BoxInstaller.Leave += new System.EventHandler(this.BoxInstallerLeave);
		// 
		// txtResults
		// 
		this.txtResults.BackColor = System.Drawing.SystemColors.Window;
		this.txtResults.Location = new System.Drawing.Point(0, 16);
		this.txtResults.Multiline = true;
		this.txtResults.Name = "txtResults";
		this.txtResults.ReadOnly = true;
		this.txtResults.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
		this.txtResults.Size = new System.Drawing.Size(392, 82);
		this.txtResults.TabIndex = 11;
		this.txtResults.Visible = false;
		// 
		// smartpackage
		// 
		this.smartpackage.Location = new System.Drawing.Point(816, 792);
		this.smartpackage.Name = "smartpackage";
		this.smartpackage.Size = new System.Drawing.Size(104, 20);
		this.smartpackage.TabIndex = 14;
		this.smartpackage.Visible = false;
		// 
		// installerstatus
		// 
		this.installerstatus.Location = new System.Drawing.Point(412, 16);
		this.installerstatus.Name = "installerstatus";
		this.installerstatus.Size = new System.Drawing.Size(136, 16);
		this.installerstatus.TabIndex = 9;
		this.installerstatus.Text = "..";
		this.installerstatus.Visible = false;
		// 
		// label9
		// 
		this.label9.Location = new System.Drawing.Point(16, 8);
		this.label9.Name = "label9";
		this.label9.Size = new System.Drawing.Size(125, 18);
		this.label9.TabIndex = 10;
		this.label9.Text = "BAR App Installer";
		this.label9.Visible = false;
		// 
		// delete_installer_list
		// 
		this.delete_installer_list.Location = new System.Drawing.Point(880, 720);
		this.delete_installer_list.Name = "delete_installer_list";
		this.delete_installer_list.Size = new System.Drawing.Size(32, 23);
		this.delete_installer_list.TabIndex = 12;
		this.delete_installer_list.Text = "X";
		this.delete_installer_list.UseVisualStyleBackColor = true;
		this.delete_installer_list.Visible = false;
		this.delete_installer_list.Click += new System.EventHandler(this.DeleteInstallerListClick);
		// 
		// BoxLog
		// 
		this.BoxLog.Controls.Add(this.installerprogressbar);
		this.BoxLog.Controls.Add(this.installerlist);
		this.BoxLog.Controls.Add(this.label13);
		this.BoxLog.Enabled = false;
		this.BoxLog.Location = new System.Drawing.Point(676, 720);
		this.BoxLog.Name = "BoxLog";
		this.BoxLog.Size = new System.Drawing.Size(196, 72);
		this.BoxLog.TabIndex = 13;
		this.BoxLog.TabStop = false;
		this.BoxLog.Text = "Current Installer List";
		this.BoxLog.Visible = false;
		// 
		// installerprogressbar
		// 
		this.installerprogressbar.Location = new System.Drawing.Point(4, 48);
		this.installerprogressbar.Name = "installerprogressbar";
		this.installerprogressbar.Size = new System.Drawing.Size(182, 20);
		this.installerprogressbar.Step = 1;
		// 
		// installerlist
		// 
		this.installerlist.Location = new System.Drawing.Point(4, 24);
		this.installerlist.Name = "installerlist";
		this.installerlist.Size = new System.Drawing.Size(124, 20);
		this.installerlist.TabIndex = 20;
		this.installerlist.Text = "Export";
		// 
		// label13
		// 
		this.label13.BackColor = System.Drawing.SystemColors.ButtonFace;
		this.label13.Location = new System.Drawing.Point(4, 10);
		this.label13.Name = "label13";
		this.label13.Size = new System.Drawing.Size(180, 16);
		this.label13.TabIndex = 19;
		this.label13.Text = "";
		this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		// 
		// txtRatLog
		// 
		this.txtRatLog.Location = new System.Drawing.Point(744, 816);
		this.txtRatLog.Name = "txtRatLog";
		this.txtRatLog.Size = new System.Drawing.Size(8, 20);
		this.txtRatLog.TabIndex = 15;
		this.txtRatLog.Visible = false;
		// 
		// BBTool
		// 
		this.AllowDrop = true;
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
		this.ClientSize = new System.Drawing.Size(704, 688);
		this.Controls.Add(this.txtRatLog);
		this.Controls.Add(this.BoxLog);
		this.Controls.Add(this.delete_installer_list);
		this.Controls.Add(this.txtRatPath);
		this.Controls.Add(this.installerstatus);
		this.Controls.Add(this.smartpackage);
		this.Controls.Add(this.BoxInstaller);
		this.Controls.Add(this.label9);
		this.Controls.Add(this.label16);
		this.Controls.Add(this.label3);
		this.Controls.Add(this.BoxApps);
		this.Controls.Add(this.BoxSink);
		this.Controls.Add(this.BoxProps);
		this.Controls.Add(this.BoxCallName);
		this.Controls.Add(this.BoxLoader);
		this.Controls.Add(this.BoxStatus);
		this.Controls.Add(this.BoxSelection);
		this.Controls.Add(this.BoxNotepad);
		this.Controls.Add(this.BoxSettings);
		this.Controls.Add(this.BoxOptions);
		this.Controls.Add(this.label6);
		this.Controls.Add(this.StatusBox);
		this.Controls.Add(this.label7);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "BBTool";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "ValdaTra";
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BBToolFormClosing);
		this.Load += new System.EventHandler(this.BBToolLoad);
		this.Shown += new System.EventHandler(this.BBToolShown);
		this.contextMenu1.ResumeLayout(false);
		this.BoxSelection.ResumeLayout(false);
		this.BoxSelection.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
		this.BoxStatus.ResumeLayout(false);
		this.BoxStatus.PerformLayout();
		this.BoxCallName.ResumeLayout(false);
		this.BoxProps.ResumeLayout(false);
		this.BoxProps.PerformLayout();
		this.BoxLoader.ResumeLayout(false);
		this.BoxLoader.PerformLayout();
		this.BoxApps.ResumeLayout(false);
		this.BoxNotepad.ResumeLayout(false);
		this.BoxNotepad.PerformLayout();
		this.BoxSink.ResumeLayout(false);
		this.BoxSink.PerformLayout();
		this.BoxSettings.ResumeLayout(false);
		this.BoxSettings.PerformLayout();
		this.BoxInstaller.ResumeLayout(false);
		this.BoxInstaller.PerformLayout();
		this.BoxLog.ResumeLayout(false);
		this.BoxLog.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
	private System.Windows.Forms.Label lblScreenSize;
	private System.Windows.Forms.GroupBox BoxLog;
	private System.Windows.Forms.Label label13;
	private System.Windows.Forms.TextBox installerlist;
	private System.Windows.Forms.ProgressBar installerprogressbar;
	private System.Windows.Forms.Button delete_installer_list;
	private System.Windows.Forms.ListView TabLists;
	private System.Windows.Forms.GroupBox BoxStatus;
	private System.Windows.Forms.TextBox FlashStatusText;
	private System.Windows.Forms.Button btnload_cmd;
	private System.Windows.Forms.Label label4;
	private System.Windows.Forms.Label production_device_key_label;
	private System.Windows.Forms.TextBox production_device_key_text;
	private System.Windows.Forms.ComboBox cbbarlist;
	private System.Windows.Forms.ListBox lbBarFiles;
	private System.Windows.Forms.LinkLabel lblLog;
	private System.Windows.Forms.Button button2;
	private System.Windows.Forms.Label lblnotepadhelp;
	private System.Windows.Forms.Button btnnotepad;
	private System.Windows.Forms.Label labeldevicepin;
	private System.Windows.Forms.Label labeldeviceversion;
	private System.Windows.Forms.Label label3;
	private System.Windows.Forms.TextBox txtResults;
	private System.Windows.Forms.ToolStripMenuItem clearallfilesToolStripMenuItem;
	private System.Windows.Forms.ComboBox cbinstallerList;
	private System.Windows.Forms.Label lblInstallAppResults;
	private System.Windows.Forms.Button btnBarRemove;
	private System.Windows.Forms.Button btnBarFileAdd;
	private System.Windows.Forms.Label lblInstallerTimeRemaining;
	private System.Windows.Forms.Button btnBarClear;
	private System.Windows.Forms.TextBox StatusBox;
	private System.Windows.Forms.CheckBox chkUseIgnoreList;
	private System.Windows.Forms.Button btnInstallerManageLists;
	private System.Windows.Forms.Label label9;
	private System.Windows.Forms.Label installerstatus;
	private System.Windows.Forms.TextBox smartpackage;
	private System.Windows.Forms.Label lblFirmware;
	private System.Windows.Forms.LinkLabel lblCurrentProcess;
	private System.Windows.Forms.Label lblOverallProgress;
	private System.Windows.Forms.Label lblProgressCurrent;
	private System.Windows.Forms.ProgressBar progressOverall;
	private System.Windows.Forms.ProgressBar progressCurrent;
	private System.Windows.Forms.Label lblVersion;
	private System.Windows.Forms.ColumnHeader DeAcName;
	private System.Windows.Forms.ColumnHeader DeAcType;
	private System.Windows.Forms.ColumnHeader DeAcVersion;
	private System.Windows.Forms.ColumnHeader DeAcVendor;
	private System.Windows.Forms.ColumnHeader DeAcPackageId;
	private System.Windows.Forms.LinkLabel linkLatestUpdates;
	private System.Windows.Forms.CheckBox chkAdvancedTerritoryTool;
	private System.Windows.Forms.CheckBox chkInstallTestMode;
	private System.Windows.Forms.Button btnScreenshot;
	private System.Windows.Forms.TextBox flashserver;
	private System.Windows.Forms.CheckBox sinkdiag;
	private System.Windows.Forms.CheckBox sinkarchive;
	private System.Windows.Forms.CheckBox sinkdebug;
	private System.Windows.Forms.Label label7;
	private System.Windows.Forms.Label label2;
	private System.Windows.Forms.CheckBox sinkme;
	private System.Windows.Forms.CheckBox sinkbbupdate;
	private System.Windows.Forms.CheckBox sinkota;
	private System.Windows.Forms.CheckBox sinkauth;
	private System.Windows.Forms.Label label16;
	private System.Windows.Forms.Label label5;
	private System.Windows.Forms.Label versionlabel;
	private System.Windows.Forms.Button flashsave;
	private System.Windows.Forms.Button btngetnewversion;
	private System.Windows.Forms.Label label1;
	private System.Windows.Forms.GroupBox BoxSink;
	private System.Windows.Forms.Button sinkcmdprompt;
	private System.Windows.Forms.TextBox txtRatPath;
	private System.Windows.Forms.TextBox txtRatLog;
	private System.Windows.Forms.TextBox txtprodid;
	private System.Windows.Forms.Label labelprodid;
	private System.Windows.Forms.Label label6;
	private System.Windows.Forms.CheckBox shellsupport;
	private System.Windows.Forms.Button btnCurrentOTA;
	private System.Windows.Forms.RadioButton rabuttoncrimson;
	private System.Windows.Forms.RadioButton radioButtonHarman;
	private System.Windows.Forms.CheckBox ffforceinstall;
	private System.Windows.Forms.CheckBox note_allowbog;
	private System.Windows.Forms.CheckBox passworddisable;
	private System.Windows.Forms.CheckBox note_allowpwr;
	private System.Windows.Forms.CheckBox note_forceshell;
	private System.Windows.Forms.Button button1;
	private System.Windows.Forms.GroupBox BoxSelection;
	private System.Windows.Forms.GroupBox BoxInstaller;
	private System.Windows.Forms.CheckBox chkUpgradeOnly;
	private System.Windows.Forms.CheckBox chkSmartRadioOS;
	private System.Windows.Forms.Label label8;
	private System.Windows.Forms.ComboBox BlackberrySourceFileList;
	private System.Windows.Forms.Label label19;
	private System.Windows.Forms.Label labeldevicemodel;
	private System.Windows.Forms.ComboBox SourceFileList;
	private System.Windows.Forms.GroupBox BoxOptions;
	private System.Windows.Forms.Label labelbootrom;
	private System.Windows.Forms.ColumnHeader columnCheckBoxHeader;
	private System.Windows.Forms.Button btncopylog;
	private System.Windows.Forms.Button btnCloseFlashLog;
	private System.Windows.Forms.CheckBox btnReturn;
	private System.Windows.Forms.CheckBox FlashForce;
	private System.Windows.Forms.RadioButton radioButtonBlackBerry;
	private System.Windows.Forms.Button btnCloseLog;
	private System.Windows.Forms.CheckBox FlashTest;
	private System.Windows.Forms.Label labeldeviceid;
	private System.Windows.Forms.Button btngetstatus;
	private System.Windows.Forms.Label lbldeviceuniqueid;
	private System.Windows.Forms.Button btnBbLatest;
	private System.Windows.Forms.Label lbldevicestatus;
	private System.Windows.Forms.Button btnInstallBar;
	private System.Windows.Forms.Button btnVerifyBarFiles;
	private System.Windows.Forms.Button flashstart;
	private System.Windows.Forms.ComboBox cbFlashList;
	private System.Windows.Forms.ListView DeviceInstalledApps;
	private System.Windows.Forms.TextBox lbldeviceuniqueuk;
	private System.Windows.Forms.Label lblStatus;
	private System.Windows.Forms.ComboBox comboversion;
	private System.Windows.Forms.Label lblStatusBatery;
	private System.Windows.Forms.Label lblGlobalStatus;
	private System.Windows.Forms.RadioButton radioButtonReset;
	private System.Windows.Forms.Button btngetdeviceid;
	private System.Windows.Forms.PictureBox pictureBox1;
	private System.Windows.Forms.Button btnload_cmd2754;
	private System.Windows.Forms.TextBox NotepadText;
	private System.Windows.Forms.TextBox txtdeviceid;
	private System.Windows.Forms.TextBox txtdevicepin;
	private System.Windows.Forms.TextBox txtdevicemodel;
	private System.Windows.Forms.TextBox txtdeviceversion;
	private System.Windows.Forms.Button btngetversion;
	private System.Windows.Forms.ContextMenuStrip contextMenu1;
	private System.Windows.Forms.ToolStripMenuItem add_file;
	private System.Windows.Forms.ToolStripMenuItem remove_file;
	private System.Windows.Forms.ToolStripMenuItem renamedestination;
	private System.Windows.Forms.LinkLabel linkPermissions;
	private System.Windows.Forms.Button btnClear;
	private System.Windows.Forms.GroupBox BoxLoader;
	private System.Windows.Forms.GroupBox BoxSettings;
	private System.Windows.Forms.GroupBox BoxCallName;
	private System.Windows.Forms.GroupBox BoxProps;
	private System.Windows.Forms.GroupBox BoxApps;
	private System.Windows.Forms.GroupBox BoxNotepad;
}
}
#pragma warning restore 1591
