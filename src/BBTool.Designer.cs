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
	/// This method is required for Windows Forms designer support.
	/// Do not change the method contents inside the source code editor. The Forms designer might
	/// not be able to load this method if it was changed manually.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.lbBarFilesMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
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
		this.btnDeleteApps = new System.Windows.Forms.Button();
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
		this.BackupManagerButton = new System.Windows.Forms.Button();
		this.FileExtractionButton = new System.Windows.Forms.Button();
		this.DeviceInfoButton = new System.Windows.Forms.Button();
		this.InstallerButton = new System.Windows.Forms.Button();
		this.btnBarFileRenamer = new System.Windows.Forms.Button();
		this.btnSaveDebugLog = new System.Windows.Forms.Button();
		this.btnZoomMinus = new System.Windows.Forms.Button();
		this.lblZoom = new System.Windows.Forms.Label();
		this.btnZoomPlus = new System.Windows.Forms.Button();
		this.StatusLabel = new System.Windows.Forms.Label();
		this.StopButton = new System.Windows.Forms.Button();
		this.lblDevicePassword = new System.Windows.Forms.Label();
		this.txtDevicePassword = new System.Windows.Forms.TextBox();
		this.btnDeviceLogin = new System.Windows.Forms.Button();
		this.btnDisconnect = new System.Windows.Forms.Button();
		this.BoxBackupManager = new System.Windows.Forms.GroupBox();
		this.BackupFileList = new System.Windows.Forms.ListBox();
		this.InfoLabel = new System.Windows.Forms.Label();
		this.btnCreateBackup = new System.Windows.Forms.Button();
		this.btnRestoreBackup = new System.Windows.Forms.Button();
		this.btnAddBackupFile = new System.Windows.Forms.Button();
		this.DeleteButton = new System.Windows.Forms.Button();
		this.RefreshButton = new System.Windows.Forms.Button();
		this.OpenFolder = new System.Windows.Forms.Button();
		this.BoxCreateBackup = new System.Windows.Forms.GroupBox();
		this.cbBackupApps = new System.Windows.Forms.CheckBox();
		this.cbBackupMedia = new System.Windows.Forms.CheckBox();
		this.cbBackupSettings = new System.Windows.Forms.CheckBox();
		this.btnCreateBackupShowDetails = new System.Windows.Forms.Button();
		this.lbBackupSelect = new System.Windows.Forms.ListView();
		this.BackupSelectColumn = new System.Windows.Forms.ColumnHeader();
		this.btnCBStart = new System.Windows.Forms.Button();
		this.btnBackupOptionsCancel = new System.Windows.Forms.Button();
		this.BoxRestoreBackup = new System.Windows.Forms.GroupBox();
		this.lblRestoreFileName = new System.Windows.Forms.Label();
		this.cbRestoreApps = new System.Windows.Forms.CheckBox();
		this.cbRestoreMedia = new System.Windows.Forms.CheckBox();
		this.cbRestoreSettings = new System.Windows.Forms.CheckBox();
		this.btnRestoreBackupShowDetails = new System.Windows.Forms.Button();
		this.lblRestoreWarning = new System.Windows.Forms.Label();
		this.lbRestoreSelect = new System.Windows.Forms.ListView();
		this.RestoreSelectColumn = new System.Windows.Forms.ColumnHeader();
		this.btnStartRestore = new System.Windows.Forms.Button();
		this.btnRestoreBackupCancel = new System.Windows.Forms.Button();
		this.BoxFileExtraction = new System.Windows.Forms.GroupBox();
		this.ExtractFileName = new System.Windows.Forms.TextBox();
		this.ExtractFileBrowse = new System.Windows.Forms.Button();
		this.FEExtractApps = new System.Windows.Forms.Button();
		this.FEDumpFiles = new System.Windows.Forms.Button();
		this.SelectAppsButton = new System.Windows.Forms.Button();
		this.CompareButton = new System.Windows.Forms.Button();
		this.OSInformation = new System.Windows.Forms.Button();
		this.ExtractRCFS = new System.Windows.Forms.Button();
		this.FESplitAutoloader = new System.Windows.Forms.Button();
		this.SplitSignedButton = new System.Windows.Forms.Button();
		this.btnExtractCAP = new System.Windows.Forms.Button();
		this.ExtractOSButton = new System.Windows.Forms.Button();
		this.ExtractRadioButton = new System.Windows.Forms.Button();
		this.SplitRadioButton = new System.Windows.Forms.Button();
		this.VerifyBarButton = new System.Windows.Forms.Button();
		this.ExtractBarButton = new System.Windows.Forms.Button();
		this.ViewPinBlock = new System.Windows.Forms.Button();
		this.lblHashFile = new System.Windows.Forms.Label();
		this.HashFile = new System.Windows.Forms.TextBox();
		this.BothHashes = new System.Windows.Forms.Button();
		this.SaveBothHashes = new System.Windows.Forms.Button();
		this.txtHashes = new System.Windows.Forms.TextBox();
		this.BoxSelectApps = new System.Windows.Forms.GroupBox();
		this.AppListCB = new System.Windows.Forms.CheckedListBox();
		this.ExtractApps = new System.Windows.Forms.Button();
		this.CompareAppsBox = new System.Windows.Forms.GroupBox();
		this.lblCompare2 = new System.Windows.Forms.Label();
		this.compare2 = new System.Windows.Forms.TextBox();
		this.CompareCompareButton = new System.Windows.Forms.Button();
		this.CompareLBLeft = new System.Windows.Forms.ListView();
		this.CompareLeftColumn = new System.Windows.Forms.ColumnHeader();
		this.CompareLBRight = new System.Windows.Forms.ListView();
		this.CompareRightColumn = new System.Windows.Forms.ColumnHeader();
		this.CompareExtract = new System.Windows.Forms.Button();
		this.CompareCopySelected = new System.Windows.Forms.Button();
		this.BoxDeviceInfo = new System.Windows.Forms.GroupBox();
		this.lblDeleteList = new System.Windows.Forms.Label();
		this.cbdeleteList = new System.Windows.Forms.ComboBox();
		this.QuickSelect = new System.Windows.Forms.Button();
		this.btnClearSelect = new System.Windows.Forms.Button();
		this.btnAppsManageLists = new System.Windows.Forms.Button();
		this.DeviceInfoRefresh = new System.Windows.Forms.Button();
		this.BoxProfileManager = new System.Windows.Forms.GroupBox();
		this.lbProfiles = new System.Windows.Forms.ListBox();
		this.lblListName = new System.Windows.Forms.Label();
		this.txtListName = new System.Windows.Forms.TextBox();
		this.btnProfileAdd = new System.Windows.Forms.Button();
		this.btnProfileCopy = new System.Windows.Forms.Button();
		this.btnProfileRename = new System.Windows.Forms.Button();
		this.btnProfileDelete = new System.Windows.Forms.Button();
		this.btnProfileEdit = new System.Windows.Forms.Button();
		this.btnProfileOpen = new System.Windows.Forms.Button();
		this.btnProfileRefresh = new System.Windows.Forms.Button();
		this.BoxBarFileRenamer = new System.Windows.Forms.GroupBox();
		this.btnRenamerAddFile = new System.Windows.Forms.Button();
		this.btnRenamerAddFolder = new System.Windows.Forms.Button();
		this.btnUndoRenames = new System.Windows.Forms.Button();
		this.txtRenamerClearLog = new System.Windows.Forms.Button();
		this.txtRenamerLog = new System.Windows.Forms.TextBox();
		this.BoxDownloadStatus = new System.Windows.Forms.GroupBox();
		this.lblDevice = new System.Windows.Forms.Label();
		this.cbDevice = new System.Windows.Forms.ComboBox();
		this.lblDeviceAdapt = new System.Windows.Forms.Label();
		this.cbDeviceAdapt = new System.Windows.Forms.ComboBox();
		this.lblMCC = new System.Windows.Forms.Label();
		this.txtMCC = new System.Windows.Forms.TextBox();
		this.lblMNC = new System.Windows.Forms.Label();
		this.txtMNC = new System.Windows.Forms.TextBox();
		this.lblSWOSVer = new System.Windows.Forms.Label();
		this.txtSWOSVer = new System.Windows.Forms.TextBox();
		this.rbUpgrade = new System.Windows.Forms.RadioButton();
		this.rbDebrick = new System.Windows.Forms.RadioButton();
		this.cbPlus3 = new System.Windows.Forms.CheckBox();
		this.chkBetaServer = new System.Windows.Forms.CheckBox();
		this.chkUpdateDevice = new System.Windows.Forms.CheckBox();
		this.chkAskSW = new System.Windows.Forms.CheckBox();
		this.txtAskForSW = new System.Windows.Forms.TextBox();
		this.chkDownloadAdapt = new System.Windows.Forms.CheckBox();
		this.chkInstall = new System.Windows.Forms.CheckBox();
		this.chkAddAllFiles = new System.Windows.Forms.CheckBox();
		this.chkAllCoreFiles = new System.Windows.Forms.CheckBox();
		this.chkAllDebrickFiles = new System.Windows.Forms.CheckBox();
		this.chkAllRadioFiles = new System.Windows.Forms.CheckBox();
		this.btnSWHistory = new System.Windows.Forms.Button();
		this.btnDownloadAll = new System.Windows.Forms.Button();
		this.btnCancelAll = new System.Windows.Forms.Button();
		this.RTFBox = new System.Windows.Forms.RichTextBox();
		this.btnBarFolderAdd = new System.Windows.Forms.Button();
		this.lbBarFilesMenu.SuspendLayout();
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
		this.BoxBackupManager.SuspendLayout();
		this.BoxCreateBackup.SuspendLayout();
		this.BoxRestoreBackup.SuspendLayout();
		this.BoxFileExtraction.SuspendLayout();
		this.BoxSelectApps.SuspendLayout();
		this.CompareAppsBox.SuspendLayout();
		this.BoxDeviceInfo.SuspendLayout();
		this.BoxProfileManager.SuspendLayout();
		this.BoxBarFileRenamer.SuspendLayout();
		this.BoxDownloadStatus.SuspendLayout();
		this.SuspendLayout();
		// 
		// lbBarFilesMenu
		// 
		this.lbBarFilesMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.add_file,
			this.remove_file,
			this.clearallfilesToolStripMenuItem,
			this.renamedestination
		});
		this.lbBarFilesMenu.Name = "lbBarFilesMenu";
		this.lbBarFilesMenu.Size = new System.Drawing.Size(181, 92);
		// 
		// add_file
		// 
		this.add_file.Name = "add_file";
		this.add_file.Size = new System.Drawing.Size(180, 22);
		this.add_file.Text = "Add Files";
		this.add_file.Click += new System.EventHandler(this.btnBarFileAdd_Click);
		// 
		// remove_file
		// 
		this.remove_file.Name = "remove_file";
		this.remove_file.Size = new System.Drawing.Size(180, 22);
		this.remove_file.Text = "Remove File";
		this.remove_file.Click += new System.EventHandler(this.btnBarFileRemoveList_Click);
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
		this.btngetstatus.Click += new System.EventHandler(this.DeviceInfoRefresh_Click);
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
		// 
		// shellsupport
		// 
		this.shellsupport.Location = new System.Drawing.Point(8, 116);
		this.shellsupport.Name = "shellsupport";
		this.shellsupport.Size = new System.Drawing.Size(224, 16);
		this.shellsupport.TabIndex = 0;
		this.shellsupport.TabStop = false;
		this.shellsupport.Text = "Blackberry Shell Support";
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
		this.BoxStatus.Location = new System.Drawing.Point(408, 16);
		this.BoxStatus.Name = "BoxStatus";
		this.BoxStatus.Size = new System.Drawing.Size(226, 112);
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
		// 
		// btncopylog
		// 
		this.btncopylog.Visible = false;
		// 
		// lblOverallProgress
		// 
		this.lblOverallProgress.Font = new System.Drawing.Font("Verdana", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.lblOverallProgress.Location = new System.Drawing.Point(12, 64);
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
		// 
		// lblProgressCurrent
		// 
		this.lblProgressCurrent.Font = new System.Drawing.Font("Verdana", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.lblProgressCurrent.Location = new System.Drawing.Point(12, 16);
		this.lblProgressCurrent.Name = "lblProgressCurrent";
		this.lblProgressCurrent.Size = new System.Drawing.Size(206, 16);
		this.lblProgressCurrent.TabIndex = 18;
		this.lblProgressCurrent.Text = "";
		// 
		// progressOverall
		// 
		this.progressOverall.Location = new System.Drawing.Point(8, 84);
		this.progressOverall.Maximum = 100;
		this.progressOverall.Name = "progressOverall";
		this.progressOverall.Size = new System.Drawing.Size(210, 20);
		this.progressOverall.Step = 1;
		// 
		// progressCurrent
		// 
		this.progressCurrent.Location = new System.Drawing.Point(8, 36);
		this.progressCurrent.Maximum = 100;
		this.progressCurrent.Name = "progressCurrent";
		this.progressCurrent.Size = new System.Drawing.Size(210, 20);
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
		this.BoxLoader.Controls.Add(this.btnBarFolderAdd);
		this.BoxLoader.Controls.Add(this.chkUseIgnoreList);
		this.BoxLoader.Controls.Add(this.cbinstallerList);
		this.BoxLoader.Controls.Add(this.btnVerifyBarFiles);
		this.BoxLoader.Controls.Add(this.btnInstallBar);
		this.BoxLoader.Location = new System.Drawing.Point(6, 16);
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
		this.ffforceinstall.Visible = false;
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
		this.cbbarlist.Visible = false;
		// 
		// lblInstallerTimeRemaining
		// 
		this.lblInstallerTimeRemaining.Location = new System.Drawing.Point(0, 248);
		this.lblInstallerTimeRemaining.Name = "lblInstallerTimeRemaining";
		this.lblInstallerTimeRemaining.Size = new System.Drawing.Size(360, 16);
		this.lblInstallerTimeRemaining.TabIndex = 5;
		this.lblInstallerTimeRemaining.Text = "";
		// 
		// lbBarFiles
		// 
		this.lbBarFiles.AllowDrop = true;
		this.lbBarFiles.ContextMenuStrip = this.lbBarFilesMenu;
		this.lbBarFiles.FormattingEnabled = true;
		this.lbBarFiles.HorizontalScrollbar = true;
		this.lbBarFiles.Location = new System.Drawing.Point(8, 36);
		this.lbBarFiles.Name = "lbBarFiles";
		this.lbBarFiles.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
		this.lbBarFiles.Size = new System.Drawing.Size(280, 147);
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
		this.btnCloseLog.Click += new System.EventHandler(this.btnCloseLog_Click);
		// 
		// btnBarClear
		// 
		this.btnBarClear.Location = new System.Drawing.Point(204, 183);
		this.btnBarClear.Name = "btnBarClear";
		this.btnBarClear.Size = new System.Drawing.Size(56, 23);
		this.btnBarClear.TabIndex = 1;
		this.btnBarClear.Text = "Clear";
		this.btnBarClear.UseVisualStyleBackColor = true;
		this.btnBarClear.Click += new System.EventHandler(this.btnBarClear_Click);
		// 
		// btnBarRemove
		// 
		this.btnBarRemove.Location = new System.Drawing.Point(148, 183);
		this.btnBarRemove.Name = "btnBarRemove";
		this.btnBarRemove.Size = new System.Drawing.Size(56, 23);
		this.btnBarRemove.TabIndex = 1;
		this.btnBarRemove.Text = "Remove";
		this.btnBarRemove.UseVisualStyleBackColor = true;
		this.btnBarRemove.Click += new System.EventHandler(this.btnBarFileRemoveList_Click);
		// 
		// chkUpgradeOnly
		// 
		this.chkUpgradeOnly.Location = new System.Drawing.Point(8, 17);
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
		this.chkSmartRadioOS.Location = new System.Drawing.Point(170, 17);
		this.chkSmartRadioOS.Name = "chkSmartRadioOS";
		this.chkSmartRadioOS.Size = new System.Drawing.Size(200, 16);
		this.chkSmartRadioOS.TabIndex = 0;
		this.chkSmartRadioOS.Text = "Auto-Detect OS and Radio";
		// 
		// btnInstallerManageLists
		// 
		this.btnInstallerManageLists.Location = new System.Drawing.Point(236, 208);
		this.btnInstallerManageLists.Name = "btnInstallerManageLists";
		this.btnInstallerManageLists.Size = new System.Drawing.Size(84, 24);
		this.btnInstallerManageLists.TabIndex = 2;
		this.btnInstallerManageLists.Text = "Manage Lists";
		this.btnInstallerManageLists.UseVisualStyleBackColor = true;
		this.btnInstallerManageLists.Click += new System.EventHandler(this.btnInstallerManageLists_Click);
		// 
		// btnBarFileAdd
		// 
		this.btnBarFileAdd.Location = new System.Drawing.Point(8, 183);
		this.btnBarFileAdd.Name = "btnBarFileAdd";
		this.btnBarFileAdd.Size = new System.Drawing.Size(60, 23);
		this.btnBarFileAdd.TabIndex = 1;
		this.btnBarFileAdd.Text = "Add";
		this.btnBarFileAdd.UseVisualStyleBackColor = true;
		this.btnBarFileAdd.Click += new System.EventHandler(this.btnBarFileAdd_Click);
		// 
		// btnBarFolderAdd
		// 
		this.btnBarFolderAdd.Location = new System.Drawing.Point(68, 183);
		this.btnBarFolderAdd.Name = "btnBarFolderAdd";
		this.btnBarFolderAdd.Size = new System.Drawing.Size(80, 23);
		this.btnBarFolderAdd.TabIndex = 33;
		this.btnBarFolderAdd.Text = "Add Folder";
		this.btnBarFolderAdd.Click += new System.EventHandler(this.btnBarFolderAdd_Click);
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
		this.cbinstallerList.Location = new System.Drawing.Point(90, 209);
		this.cbinstallerList.Name = "cbinstallerList";
		this.cbinstallerList.Size = new System.Drawing.Size(140, 21);
		this.cbinstallerList.TabIndex = 30;
		this.cbinstallerList.SelectedIndexChanged += new System.EventHandler(this.cbinstallerList_SelectedIndexChanged);
		// 
		// btnVerifyBarFiles
		// 
		this.btnVerifyBarFiles.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.btnVerifyBarFiles.Location = new System.Drawing.Point(292, 183);
		this.btnVerifyBarFiles.Name = "btnVerifyBarFiles";
		this.btnVerifyBarFiles.Size = new System.Drawing.Size(84, 23);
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
		this.BoxApps.Controls.Add(this.btnDeleteApps);
		this.BoxApps.Controls.Add(this.lblInstallAppResults);
		this.BoxApps.Controls.Add(this.DeviceInstalledApps);
		this.BoxApps.Location = new System.Drawing.Point(8, 50);
		this.BoxApps.Name = "BoxApps";
		this.BoxApps.Size = new System.Drawing.Size(396, 264);
		this.BoxApps.TabIndex = 5;
		this.BoxApps.TabStop = false;
		this.BoxApps.Text = "Installed Apps";
		// 
		// btnDeleteApps
		// 
		this.btnDeleteApps.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.btnDeleteApps.Location = new System.Drawing.Point(292, 140);
		this.btnDeleteApps.Name = "btnDeleteApps";
		this.btnDeleteApps.Size = new System.Drawing.Size(84, 60);
		this.btnDeleteApps.TabIndex = 4;
		this.btnDeleteApps.Text = "Remove Selected from device";
		this.btnDeleteApps.UseVisualStyleBackColor = true;
		this.btnDeleteApps.Click += new System.EventHandler(this.DeleteAppsClick);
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
		this.label16.Visible = false;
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
		// 
		// BoxInstaller
		// 
		this.BoxInstaller.Controls.Add(this.txtResults);
		this.BoxInstaller.Controls.Add(this.BoxStatus);
		this.BoxInstaller.Controls.Add(this.BoxLoader);
		this.BoxInstaller.Location = new System.Drawing.Point(136, 2);
		this.BoxInstaller.Name = "BoxInstaller";
		this.BoxInstaller.Size = new System.Drawing.Size(640, 480);
		this.BoxInstaller.TabIndex = 8;
		this.BoxInstaller.TabStop = false;
		this.BoxInstaller.Text = "Installation Results";
		this.BoxInstaller.Enter += new System.EventHandler(this.BoxInstaller_Enter);
		// 
		// txtResults
		// 
		this.txtResults.BackColor = System.Drawing.SystemColors.Window;
		this.txtResults.Location = new System.Drawing.Point(6, 284);
		this.txtResults.Multiline = true;
		this.txtResults.Name = "txtResults";
		this.txtResults.ReadOnly = true;
		this.txtResults.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
		this.txtResults.Size = new System.Drawing.Size(628, 190);
		this.txtResults.TabIndex = 11;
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
		// BackupManagerButton
		// 
		this.BackupManagerButton.Location = new System.Drawing.Point(6, 8);
		this.BackupManagerButton.Name = "BackupManagerButton";
		this.BackupManagerButton.Size = new System.Drawing.Size(124, 28);
		this.BackupManagerButton.TabIndex = 25;
		this.BackupManagerButton.Text = "Backup Manager";
		this.BackupManagerButton.Click += new System.EventHandler(this.BackupManagerButton_Click);
		// 
		// FileExtractionButton
		// 
		this.FileExtractionButton.Location = new System.Drawing.Point(6, 40);
		this.FileExtractionButton.Name = "FileExtractionButton";
		this.FileExtractionButton.Size = new System.Drawing.Size(124, 28);
		this.FileExtractionButton.TabIndex = 26;
		this.FileExtractionButton.Text = "File Extraction";
		this.FileExtractionButton.Click += new System.EventHandler(this.FileExtractionButton_Click);
		// 
		// DeviceInfoButton
		// 
		this.DeviceInfoButton.Location = new System.Drawing.Point(6, 72);
		this.DeviceInfoButton.Name = "DeviceInfoButton";
		this.DeviceInfoButton.Size = new System.Drawing.Size(124, 28);
		this.DeviceInfoButton.TabIndex = 27;
		this.DeviceInfoButton.Text = "Device Info";
		this.DeviceInfoButton.Click += new System.EventHandler(this.DeviceInfoButton_Click);
		// 
		// InstallerButton
		// 
		this.InstallerButton.Location = new System.Drawing.Point(6, 104);
		this.InstallerButton.Name = "InstallerButton";
		this.InstallerButton.Size = new System.Drawing.Size(124, 28);
		this.InstallerButton.TabIndex = 28;
		this.InstallerButton.Text = "BAR Installer";
		this.InstallerButton.Click += new System.EventHandler(this.InstallerButton_Click);
		// 
		// btnBarFileRenamer
		// 
		this.btnBarFileRenamer.Location = new System.Drawing.Point(6, 136);
		this.btnBarFileRenamer.Name = "btnBarFileRenamer";
		this.btnBarFileRenamer.Size = new System.Drawing.Size(124, 28);
		this.btnBarFileRenamer.TabIndex = 29;
		this.btnBarFileRenamer.Text = "BAR File Renamer";
		this.btnBarFileRenamer.Visible = false;
		this.btnBarFileRenamer.Click += new System.EventHandler(this.btnBarFileRenamer_Click);
		// 
		// btnSaveDebugLog
		// 
		this.btnSaveDebugLog.Location = new System.Drawing.Point(6, 168);
		this.btnSaveDebugLog.Name = "btnSaveDebugLog";
		this.btnSaveDebugLog.Size = new System.Drawing.Size(124, 28);
		this.btnSaveDebugLog.TabIndex = 30;
		this.btnSaveDebugLog.Text = "Enable Debug Log";
		this.btnSaveDebugLog.Visible = false;
		this.btnSaveDebugLog.Click += new System.EventHandler(this.btnSaveDebugLog_Click);
		// 
		// btnZoomMinus
		// 
		this.btnZoomMinus.Location = new System.Drawing.Point(6, 202);
		this.btnZoomMinus.Name = "btnZoomMinus";
		this.btnZoomMinus.Size = new System.Drawing.Size(32, 23);
		this.btnZoomMinus.TabIndex = 31;
		this.btnZoomMinus.Text = "-";
		this.btnZoomMinus.Click += new System.EventHandler(this.btnZoomMinus_Click);
		// 
		// lblZoom
		// 
		this.lblZoom.Location = new System.Drawing.Point(40, 202);
		this.lblZoom.Name = "lblZoom";
		this.lblZoom.Size = new System.Drawing.Size(56, 23);
		this.lblZoom.TabIndex = 32;
		this.lblZoom.Text = "Zoom";
		this.lblZoom.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		this.lblZoom.Click += new System.EventHandler(this.lblZoom_Click);
		// 
		// btnZoomPlus
		// 
		this.btnZoomPlus.Location = new System.Drawing.Point(98, 202);
		this.btnZoomPlus.Name = "btnZoomPlus";
		this.btnZoomPlus.Size = new System.Drawing.Size(32, 23);
		this.btnZoomPlus.TabIndex = 33;
		this.btnZoomPlus.Text = "+";
		this.btnZoomPlus.Click += new System.EventHandler(this.btnZoomPlus_Click);
		// 
		// StatusLabel
		// 
		this.StatusLabel.Location = new System.Drawing.Point(6, 232);
		this.StatusLabel.Name = "StatusLabel";
		this.StatusLabel.Size = new System.Drawing.Size(124, 144);
		this.StatusLabel.TabIndex = 34;
		this.StatusLabel.Text = "";
		// 
		// StopButton
		// 
		this.StopButton.Location = new System.Drawing.Point(6, 380);
		this.StopButton.Name = "StopButton";
		this.StopButton.Size = new System.Drawing.Size(124, 28);
		this.StopButton.TabIndex = 35;
		this.StopButton.Text = "Stop";
		this.StopButton.Visible = false;
		this.StopButton.Click += new System.EventHandler(this.StopButton_Click);
		// 
		// lblDevicePassword
		// 
		this.lblDevicePassword.Location = new System.Drawing.Point(6, 412);
		this.lblDevicePassword.Name = "lblDevicePassword";
		this.lblDevicePassword.Size = new System.Drawing.Size(124, 16);
		this.lblDevicePassword.TabIndex = 36;
		this.lblDevicePassword.Text = "Device password:";
		// 
		// txtDevicePassword
		// 
		this.txtDevicePassword.Location = new System.Drawing.Point(6, 430);
		this.txtDevicePassword.Name = "txtDevicePassword";
		this.txtDevicePassword.PasswordChar = '*';
		this.txtDevicePassword.Size = new System.Drawing.Size(124, 20);
		this.txtDevicePassword.TabIndex = 37;
		this.txtDevicePassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDevicePassword_KeyPress);
		// 
		// btnDeviceLogin
		// 
		this.btnDeviceLogin.Location = new System.Drawing.Point(6, 455);
		this.btnDeviceLogin.Name = "btnDeviceLogin";
		this.btnDeviceLogin.Size = new System.Drawing.Size(60, 25);
		this.btnDeviceLogin.TabIndex = 38;
		this.btnDeviceLogin.Text = "Login";
		this.btnDeviceLogin.Click += new System.EventHandler(this.btnDeviceLogin_Click);
		// 
		// btnDisconnect
		// 
		this.btnDisconnect.Location = new System.Drawing.Point(70, 455);
		this.btnDisconnect.Name = "btnDisconnect";
		this.btnDisconnect.Size = new System.Drawing.Size(60, 25);
		this.btnDisconnect.TabIndex = 39;
		this.btnDisconnect.Text = "Connect";
		this.btnDisconnect.Click += new System.EventHandler(this.btnDisconnect_Click);
		// 
		// BoxBackupManager
		// 
		this.BoxBackupManager.Controls.Add(this.BackupFileList);
		this.BoxBackupManager.Controls.Add(this.InfoLabel);
		this.BoxBackupManager.Controls.Add(this.btnCreateBackup);
		this.BoxBackupManager.Controls.Add(this.btnRestoreBackup);
		this.BoxBackupManager.Controls.Add(this.btnAddBackupFile);
		this.BoxBackupManager.Controls.Add(this.DeleteButton);
		this.BoxBackupManager.Controls.Add(this.RefreshButton);
		this.BoxBackupManager.Controls.Add(this.OpenFolder);
		this.BoxBackupManager.Location = new System.Drawing.Point(136, 2);
		this.BoxBackupManager.Name = "BoxBackupManager";
		this.BoxBackupManager.Size = new System.Drawing.Size(640, 480);
		this.BoxBackupManager.TabIndex = 40;
		this.BoxBackupManager.Text = "Backup Manager";
		// 
		// BackupFileList
		// 
		this.BackupFileList.Location = new System.Drawing.Point(8, 20);
		this.BackupFileList.Name = "BackupFileList";
		this.BackupFileList.Size = new System.Drawing.Size(380, 264);
		this.BackupFileList.TabIndex = 0;
		this.BackupFileList.SelectedIndexChanged += new System.EventHandler(this.BackupFileList_SelectedIndexChanged);
		// 
		// InfoLabel
		// 
		this.InfoLabel.Location = new System.Drawing.Point(8, 292);
		this.InfoLabel.Name = "InfoLabel";
		this.InfoLabel.Size = new System.Drawing.Size(380, 80);
		this.InfoLabel.TabIndex = 1;
		this.InfoLabel.Text = "";
		// 
		// btnCreateBackup
		// 
		this.btnCreateBackup.Location = new System.Drawing.Point(400, 20);
		this.btnCreateBackup.Name = "btnCreateBackup";
		this.btnCreateBackup.Size = new System.Drawing.Size(150, 28);
		this.btnCreateBackup.TabIndex = 2;
		this.btnCreateBackup.Text = "Create Backup";
		this.btnCreateBackup.Click += new System.EventHandler(this.btnCreateBackup_Click);
		// 
		// btnRestoreBackup
		// 
		this.btnRestoreBackup.Location = new System.Drawing.Point(400, 52);
		this.btnRestoreBackup.Name = "btnRestoreBackup";
		this.btnRestoreBackup.Size = new System.Drawing.Size(150, 28);
		this.btnRestoreBackup.TabIndex = 3;
		this.btnRestoreBackup.Text = "Restore Backup...";
		this.btnRestoreBackup.Click += new System.EventHandler(this.btnRestoreBackup_Click);
		// 
		// btnAddBackupFile
		// 
		this.btnAddBackupFile.Location = new System.Drawing.Point(400, 84);
		this.btnAddBackupFile.Name = "btnAddBackupFile";
		this.btnAddBackupFile.Size = new System.Drawing.Size(150, 28);
		this.btnAddBackupFile.TabIndex = 4;
		this.btnAddBackupFile.Text = "Add Backup File...";
		this.btnAddBackupFile.Click += new System.EventHandler(this.btnAddBackupFile_Click);
		// 
		// DeleteButton
		// 
		this.DeleteButton.Location = new System.Drawing.Point(400, 116);
		this.DeleteButton.Name = "DeleteButton";
		this.DeleteButton.Size = new System.Drawing.Size(150, 28);
		this.DeleteButton.TabIndex = 5;
		this.DeleteButton.Text = "Delete Backup";
		this.DeleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
		// 
		// RefreshButton
		// 
		this.RefreshButton.Location = new System.Drawing.Point(400, 148);
		this.RefreshButton.Name = "RefreshButton";
		this.RefreshButton.Size = new System.Drawing.Size(150, 28);
		this.RefreshButton.TabIndex = 6;
		this.RefreshButton.Text = "Refresh List";
		this.RefreshButton.Click += new System.EventHandler(this.RefreshButton_Click);
		// 
		// OpenFolder
		// 
		this.OpenFolder.Location = new System.Drawing.Point(400, 180);
		this.OpenFolder.Name = "OpenFolder";
		this.OpenFolder.Size = new System.Drawing.Size(150, 28);
		this.OpenFolder.TabIndex = 7;
		this.OpenFolder.Text = "Open Backup Folder";
		this.OpenFolder.Click += new System.EventHandler(this.OpenFolder_Click);
		// 
		// BoxCreateBackup
		// 
		this.BoxCreateBackup.Controls.Add(this.cbBackupApps);
		this.BoxCreateBackup.Controls.Add(this.cbBackupMedia);
		this.BoxCreateBackup.Controls.Add(this.cbBackupSettings);
		this.BoxCreateBackup.Controls.Add(this.btnCreateBackupShowDetails);
		this.BoxCreateBackup.Controls.Add(this.lbBackupSelect);
		this.BoxCreateBackup.Controls.Add(this.btnCBStart);
		this.BoxCreateBackup.Controls.Add(this.btnBackupOptionsCancel);
		this.BoxCreateBackup.Location = new System.Drawing.Point(136, 2);
		this.BoxCreateBackup.Name = "BoxCreateBackup";
		this.BoxCreateBackup.Size = new System.Drawing.Size(640, 480);
		this.BoxCreateBackup.TabIndex = 41;
		this.BoxCreateBackup.Text = "Create Backup";
		// 
		// cbBackupApps
		// 
		this.cbBackupApps.Location = new System.Drawing.Point(8, 20);
		this.cbBackupApps.Name = "cbBackupApps";
		this.cbBackupApps.Size = new System.Drawing.Size(100, 20);
		this.cbBackupApps.TabIndex = 0;
		this.cbBackupApps.Text = "Apps";
		this.cbBackupApps.CheckedChanged += new System.EventHandler(this.cbBackupApps_CheckedChanged);
		// 
		// cbBackupMedia
		// 
		this.cbBackupMedia.Location = new System.Drawing.Point(112, 20);
		this.cbBackupMedia.Name = "cbBackupMedia";
		this.cbBackupMedia.Size = new System.Drawing.Size(100, 20);
		this.cbBackupMedia.TabIndex = 1;
		this.cbBackupMedia.Text = "Media";
		this.cbBackupMedia.CheckedChanged += new System.EventHandler(this.cbBackupMedia_CheckedChanged);
		// 
		// cbBackupSettings
		// 
		this.cbBackupSettings.Location = new System.Drawing.Point(216, 20);
		this.cbBackupSettings.Name = "cbBackupSettings";
		this.cbBackupSettings.Size = new System.Drawing.Size(100, 20);
		this.cbBackupSettings.TabIndex = 2;
		this.cbBackupSettings.Text = "Settings";
		this.cbBackupSettings.CheckedChanged += new System.EventHandler(this.cbBackupSettings_CheckedChanged);
		// 
		// btnCreateBackupShowDetails
		// 
		this.btnCreateBackupShowDetails.Location = new System.Drawing.Point(8, 46);
		this.btnCreateBackupShowDetails.Name = "btnCreateBackupShowDetails";
		this.btnCreateBackupShowDetails.Size = new System.Drawing.Size(120, 25);
		this.btnCreateBackupShowDetails.TabIndex = 3;
		this.btnCreateBackupShowDetails.Text = "Show Details";
		this.btnCreateBackupShowDetails.Click += new System.EventHandler(this.btnCreateBackupShowDetails_Click);
		// 
		// lbBackupSelect
		// 
		this.lbBackupSelect.CheckBoxes = true;
		this.lbBackupSelect.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.BackupSelectColumn});
		this.lbBackupSelect.Location = new System.Drawing.Point(8, 78);
		this.lbBackupSelect.Name = "lbBackupSelect";
		this.lbBackupSelect.Size = new System.Drawing.Size(624, 354);
		this.lbBackupSelect.TabIndex = 4;
		this.lbBackupSelect.View = System.Windows.Forms.View.Details;
		this.lbBackupSelect.Visible = false;
		// 
		// BackupSelectColumn
		// 
		this.BackupSelectColumn.Text = "Backup items";
		this.BackupSelectColumn.Width = 599;
		// 
		// btnCBStart
		// 
		this.btnCBStart.Location = new System.Drawing.Point(8, 440);
		this.btnCBStart.Name = "btnCBStart";
		this.btnCBStart.Size = new System.Drawing.Size(120, 28);
		this.btnCBStart.TabIndex = 5;
		this.btnCBStart.Text = "Start Backup";
		this.btnCBStart.Click += new System.EventHandler(this.btnCBStart_Click);
		// 
		// btnBackupOptionsCancel
		// 
		this.btnBackupOptionsCancel.Location = new System.Drawing.Point(136, 440);
		this.btnBackupOptionsCancel.Name = "btnBackupOptionsCancel";
		this.btnBackupOptionsCancel.Size = new System.Drawing.Size(120, 28);
		this.btnBackupOptionsCancel.TabIndex = 6;
		this.btnBackupOptionsCancel.Text = "Cancel";
		this.btnBackupOptionsCancel.Click += new System.EventHandler(this.btnBackupOptionsCancel_Click);
		// 
		// BoxRestoreBackup
		// 
		this.BoxRestoreBackup.Controls.Add(this.lblRestoreFileName);
		this.BoxRestoreBackup.Controls.Add(this.cbRestoreApps);
		this.BoxRestoreBackup.Controls.Add(this.cbRestoreMedia);
		this.BoxRestoreBackup.Controls.Add(this.cbRestoreSettings);
		this.BoxRestoreBackup.Controls.Add(this.btnRestoreBackupShowDetails);
		this.BoxRestoreBackup.Controls.Add(this.lblRestoreWarning);
		this.BoxRestoreBackup.Controls.Add(this.lbRestoreSelect);
		this.BoxRestoreBackup.Controls.Add(this.btnStartRestore);
		this.BoxRestoreBackup.Controls.Add(this.btnRestoreBackupCancel);
		this.BoxRestoreBackup.Location = new System.Drawing.Point(136, 2);
		this.BoxRestoreBackup.Name = "BoxRestoreBackup";
		this.BoxRestoreBackup.Size = new System.Drawing.Size(640, 480);
		this.BoxRestoreBackup.TabIndex = 42;
		this.BoxRestoreBackup.Text = "Restore Backup";
		// 
		// lblRestoreFileName
		// 
		this.lblRestoreFileName.Location = new System.Drawing.Point(8, 20);
		this.lblRestoreFileName.Name = "lblRestoreFileName";
		this.lblRestoreFileName.Size = new System.Drawing.Size(624, 16);
		this.lblRestoreFileName.TabIndex = 0;
		this.lblRestoreFileName.Text = "";
		// 
		// cbRestoreApps
		// 
		this.cbRestoreApps.Location = new System.Drawing.Point(8, 42);
		this.cbRestoreApps.Name = "cbRestoreApps";
		this.cbRestoreApps.Size = new System.Drawing.Size(100, 20);
		this.cbRestoreApps.TabIndex = 1;
		this.cbRestoreApps.Text = "Apps";
		this.cbRestoreApps.CheckedChanged += new System.EventHandler(this.cbRestoreApps_CheckedChanged);
		// 
		// cbRestoreMedia
		// 
		this.cbRestoreMedia.Location = new System.Drawing.Point(112, 42);
		this.cbRestoreMedia.Name = "cbRestoreMedia";
		this.cbRestoreMedia.Size = new System.Drawing.Size(100, 20);
		this.cbRestoreMedia.TabIndex = 2;
		this.cbRestoreMedia.Text = "Media";
		this.cbRestoreMedia.CheckedChanged += new System.EventHandler(this.cbRestoreMedia_CheckedChanged);
		// 
		// cbRestoreSettings
		// 
		this.cbRestoreSettings.Location = new System.Drawing.Point(216, 42);
		this.cbRestoreSettings.Name = "cbRestoreSettings";
		this.cbRestoreSettings.Size = new System.Drawing.Size(100, 20);
		this.cbRestoreSettings.TabIndex = 3;
		this.cbRestoreSettings.Text = "Settings";
		this.cbRestoreSettings.CheckedChanged += new System.EventHandler(this.cbRestoreSettings_CheckedChanged);
		// 
		// btnRestoreBackupShowDetails
		// 
		this.btnRestoreBackupShowDetails.Location = new System.Drawing.Point(8, 68);
		this.btnRestoreBackupShowDetails.Name = "btnRestoreBackupShowDetails";
		this.btnRestoreBackupShowDetails.Size = new System.Drawing.Size(120, 25);
		this.btnRestoreBackupShowDetails.TabIndex = 4;
		this.btnRestoreBackupShowDetails.Text = "Show Details";
		this.btnRestoreBackupShowDetails.Click += new System.EventHandler(this.btnRestoreBackupShowDetails_Click);
		// 
		// lblRestoreWarning
		// 
		this.lblRestoreWarning.Location = new System.Drawing.Point(136, 68);
		this.lblRestoreWarning.Name = "lblRestoreWarning";
		this.lblRestoreWarning.Size = new System.Drawing.Size(496, 28);
		this.lblRestoreWarning.TabIndex = 5;
		this.lblRestoreWarning.Text = "Only the checked items are restored. Restoring an app without its data, or data without its app, can leave the phone in an odd state.";
		this.lblRestoreWarning.Visible = false;
		// 
		// lbRestoreSelect
		// 
		this.lbRestoreSelect.CheckBoxes = true;
		this.lbRestoreSelect.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.RestoreSelectColumn});
		this.lbRestoreSelect.Location = new System.Drawing.Point(8, 100);
		this.lbRestoreSelect.Name = "lbRestoreSelect";
		this.lbRestoreSelect.Size = new System.Drawing.Size(624, 332);
		this.lbRestoreSelect.TabIndex = 6;
		this.lbRestoreSelect.View = System.Windows.Forms.View.Details;
		this.lbRestoreSelect.Visible = false;
		// 
		// RestoreSelectColumn
		// 
		this.RestoreSelectColumn.Text = "Backup items";
		this.RestoreSelectColumn.Width = 599;
		// 
		// btnStartRestore
		// 
		this.btnStartRestore.Location = new System.Drawing.Point(8, 440);
		this.btnStartRestore.Name = "btnStartRestore";
		this.btnStartRestore.Size = new System.Drawing.Size(120, 28);
		this.btnStartRestore.TabIndex = 7;
		this.btnStartRestore.Text = "Start Restore";
		this.btnStartRestore.Click += new System.EventHandler(this.btnStartRestore_Click);
		// 
		// btnRestoreBackupCancel
		// 
		this.btnRestoreBackupCancel.Location = new System.Drawing.Point(136, 440);
		this.btnRestoreBackupCancel.Name = "btnRestoreBackupCancel";
		this.btnRestoreBackupCancel.Size = new System.Drawing.Size(120, 28);
		this.btnRestoreBackupCancel.TabIndex = 8;
		this.btnRestoreBackupCancel.Text = "Cancel";
		this.btnRestoreBackupCancel.Click += new System.EventHandler(this.btnRestoreBackupCancel_Click);
		// 
		// BoxFileExtraction
		// 
		this.BoxFileExtraction.Controls.Add(this.ExtractFileName);
		this.BoxFileExtraction.Controls.Add(this.ExtractFileBrowse);
		this.BoxFileExtraction.Controls.Add(this.FEExtractApps);
		this.BoxFileExtraction.Controls.Add(this.FEDumpFiles);
		this.BoxFileExtraction.Controls.Add(this.SelectAppsButton);
		this.BoxFileExtraction.Controls.Add(this.CompareButton);
		this.BoxFileExtraction.Controls.Add(this.OSInformation);
		this.BoxFileExtraction.Controls.Add(this.ExtractRCFS);
		this.BoxFileExtraction.Controls.Add(this.FESplitAutoloader);
		this.BoxFileExtraction.Controls.Add(this.SplitSignedButton);
		this.BoxFileExtraction.Controls.Add(this.btnExtractCAP);
		this.BoxFileExtraction.Controls.Add(this.ExtractOSButton);
		this.BoxFileExtraction.Controls.Add(this.ExtractRadioButton);
		this.BoxFileExtraction.Controls.Add(this.SplitRadioButton);
		this.BoxFileExtraction.Controls.Add(this.VerifyBarButton);
		this.BoxFileExtraction.Controls.Add(this.ExtractBarButton);
		this.BoxFileExtraction.Controls.Add(this.ViewPinBlock);
		this.BoxFileExtraction.Controls.Add(this.lblHashFile);
		this.BoxFileExtraction.Controls.Add(this.HashFile);
		this.BoxFileExtraction.Controls.Add(this.BothHashes);
		this.BoxFileExtraction.Controls.Add(this.SaveBothHashes);
		this.BoxFileExtraction.Controls.Add(this.txtHashes);
		this.BoxFileExtraction.Location = new System.Drawing.Point(136, 2);
		this.BoxFileExtraction.Name = "BoxFileExtraction";
		this.BoxFileExtraction.Size = new System.Drawing.Size(640, 480);
		this.BoxFileExtraction.TabIndex = 43;
		this.BoxFileExtraction.Text = "File Extraction";
		// 
		// ExtractFileName
		// 
		this.ExtractFileName.Location = new System.Drawing.Point(8, 22);
		this.ExtractFileName.Name = "ExtractFileName";
		this.ExtractFileName.Size = new System.Drawing.Size(520, 20);
		this.ExtractFileName.TabIndex = 0;
		// 
		// ExtractFileBrowse
		// 
		this.ExtractFileBrowse.Location = new System.Drawing.Point(536, 20);
		this.ExtractFileBrowse.Name = "ExtractFileBrowse";
		this.ExtractFileBrowse.Size = new System.Drawing.Size(96, 24);
		this.ExtractFileBrowse.TabIndex = 1;
		this.ExtractFileBrowse.Text = "Browse...";
		this.ExtractFileBrowse.Click += new System.EventHandler(this.ExtractFileBrowse_Click);
		// 
		// FEExtractApps
		// 
		this.FEExtractApps.Enabled = false;
		this.FEExtractApps.Location = new System.Drawing.Point(8, 52);
		this.FEExtractApps.Name = "FEExtractApps";
		this.FEExtractApps.Size = new System.Drawing.Size(200, 28);
		this.FEExtractApps.TabIndex = 2;
		this.FEExtractApps.Text = "Extract Apps";
		this.FEExtractApps.Click += new System.EventHandler(this.FEExtractApps_Click);
		// 
		// FEDumpFiles
		// 
		this.FEDumpFiles.Enabled = false;
		this.FEDumpFiles.Location = new System.Drawing.Point(216, 52);
		this.FEDumpFiles.Name = "FEDumpFiles";
		this.FEDumpFiles.Size = new System.Drawing.Size(200, 28);
		this.FEDumpFiles.TabIndex = 3;
		this.FEDumpFiles.Text = "Dump All Files";
		this.FEDumpFiles.Click += new System.EventHandler(this.FEDumpFiles_Click);
		// 
		// SelectAppsButton
		// 
		this.SelectAppsButton.Enabled = false;
		this.SelectAppsButton.Location = new System.Drawing.Point(424, 52);
		this.SelectAppsButton.Name = "SelectAppsButton";
		this.SelectAppsButton.Size = new System.Drawing.Size(200, 28);
		this.SelectAppsButton.TabIndex = 4;
		this.SelectAppsButton.Text = "Select Apps...";
		this.SelectAppsButton.Click += new System.EventHandler(this.SelectAppsButton_Click);
		// 
		// CompareButton
		// 
		this.CompareButton.Enabled = false;
		this.CompareButton.Location = new System.Drawing.Point(8, 84);
		this.CompareButton.Name = "CompareButton";
		this.CompareButton.Size = new System.Drawing.Size(200, 28);
		this.CompareButton.TabIndex = 5;
		this.CompareButton.Text = "Compare Apps...";
		this.CompareButton.Click += new System.EventHandler(this.CompareButton_Click);
		// 
		// OSInformation
		// 
		this.OSInformation.Enabled = false;
		this.OSInformation.Location = new System.Drawing.Point(216, 84);
		this.OSInformation.Name = "OSInformation";
		this.OSInformation.Size = new System.Drawing.Size(200, 28);
		this.OSInformation.TabIndex = 6;
		this.OSInformation.Text = "OS Information";
		this.OSInformation.Click += new System.EventHandler(this.OSInfo_Click);
		// 
		// ExtractRCFS
		// 
		this.ExtractRCFS.Enabled = false;
		this.ExtractRCFS.Location = new System.Drawing.Point(424, 84);
		this.ExtractRCFS.Name = "ExtractRCFS";
		this.ExtractRCFS.Size = new System.Drawing.Size(200, 28);
		this.ExtractRCFS.TabIndex = 7;
		this.ExtractRCFS.Text = "Extract RCFS";
		// 
		// FESplitAutoloader
		// 
		this.FESplitAutoloader.Enabled = false;
		this.FESplitAutoloader.Location = new System.Drawing.Point(8, 116);
		this.FESplitAutoloader.Name = "FESplitAutoloader";
		this.FESplitAutoloader.Size = new System.Drawing.Size(200, 28);
		this.FESplitAutoloader.TabIndex = 8;
		this.FESplitAutoloader.Text = "Split Autoloader";
		this.FESplitAutoloader.Click += new System.EventHandler(this.FESplitAutoloader_Click);
		// 
		// SplitSignedButton
		// 
		this.SplitSignedButton.Enabled = false;
		this.SplitSignedButton.Location = new System.Drawing.Point(216, 116);
		this.SplitSignedButton.Name = "SplitSignedButton";
		this.SplitSignedButton.Size = new System.Drawing.Size(200, 28);
		this.SplitSignedButton.TabIndex = 9;
		this.SplitSignedButton.Text = "Split Signed Files Only";
		this.SplitSignedButton.Click += new System.EventHandler(this.SplitSignedButton_Click);
		// 
		// btnExtractCAP
		// 
		this.btnExtractCAP.Enabled = false;
		this.btnExtractCAP.Location = new System.Drawing.Point(424, 116);
		this.btnExtractCAP.Name = "btnExtractCAP";
		this.btnExtractCAP.Size = new System.Drawing.Size(200, 28);
		this.btnExtractCAP.TabIndex = 10;
		this.btnExtractCAP.Text = "Extract CAP";
		this.btnExtractCAP.Click += new System.EventHandler(this.btnExtractCAP_Click);
		// 
		// ExtractOSButton
		// 
		this.ExtractOSButton.Enabled = false;
		this.ExtractOSButton.Location = new System.Drawing.Point(8, 148);
		this.ExtractOSButton.Name = "ExtractOSButton";
		this.ExtractOSButton.Size = new System.Drawing.Size(200, 28);
		this.ExtractOSButton.TabIndex = 11;
		this.ExtractOSButton.Text = "Extract OS";
		// 
		// ExtractRadioButton
		// 
		this.ExtractRadioButton.Enabled = false;
		this.ExtractRadioButton.Location = new System.Drawing.Point(216, 148);
		this.ExtractRadioButton.Name = "ExtractRadioButton";
		this.ExtractRadioButton.Size = new System.Drawing.Size(200, 28);
		this.ExtractRadioButton.TabIndex = 12;
		this.ExtractRadioButton.Text = "Extract Radio";
		// 
		// SplitRadioButton
		// 
		this.SplitRadioButton.Enabled = false;
		this.SplitRadioButton.Location = new System.Drawing.Point(424, 148);
		this.SplitRadioButton.Name = "SplitRadioButton";
		this.SplitRadioButton.Size = new System.Drawing.Size(200, 28);
		this.SplitRadioButton.TabIndex = 13;
		this.SplitRadioButton.Text = "Split Radio";
		// 
		// VerifyBarButton
		// 
		this.VerifyBarButton.Enabled = false;
		this.VerifyBarButton.Location = new System.Drawing.Point(8, 180);
		this.VerifyBarButton.Name = "VerifyBarButton";
		this.VerifyBarButton.Size = new System.Drawing.Size(200, 28);
		this.VerifyBarButton.TabIndex = 14;
		this.VerifyBarButton.Text = "Verify BAR";
		this.VerifyBarButton.Click += new System.EventHandler(this.VerifyBar_Click);
		// 
		// ExtractBarButton
		// 
		this.ExtractBarButton.Enabled = false;
		this.ExtractBarButton.Location = new System.Drawing.Point(216, 180);
		this.ExtractBarButton.Name = "ExtractBarButton";
		this.ExtractBarButton.Size = new System.Drawing.Size(200, 28);
		this.ExtractBarButton.TabIndex = 15;
		this.ExtractBarButton.Text = "Extract BAR";
		this.ExtractBarButton.Click += new System.EventHandler(this.ExtractBar_Click);
		// 
		// ViewPinBlock
		// 
		this.ViewPinBlock.Enabled = false;
		this.ViewPinBlock.Location = new System.Drawing.Point(424, 180);
		this.ViewPinBlock.Name = "ViewPinBlock";
		this.ViewPinBlock.Size = new System.Drawing.Size(200, 28);
		this.ViewPinBlock.TabIndex = 16;
		this.ViewPinBlock.Text = "View PIN Block";
		// 
		// lblHashFile
		// 
		this.lblHashFile.Location = new System.Drawing.Point(8, 222);
		this.lblHashFile.Name = "lblHashFile";
		this.lblHashFile.Size = new System.Drawing.Size(416, 16);
		this.lblHashFile.TabIndex = 17;
		this.lblHashFile.Text = "File to hash (SHA1 and MD5):";
		// 
		// HashFile
		// 
		this.HashFile.Location = new System.Drawing.Point(8, 240);
		this.HashFile.Name = "HashFile";
		this.HashFile.Size = new System.Drawing.Size(416, 20);
		this.HashFile.TabIndex = 18;
		// 
		// BothHashes
		// 
		this.BothHashes.Enabled = false;
		this.BothHashes.Location = new System.Drawing.Point(432, 238);
		this.BothHashes.Name = "BothHashes";
		this.BothHashes.Size = new System.Drawing.Size(96, 24);
		this.BothHashes.TabIndex = 19;
		this.BothHashes.Text = "Hashes";
		this.BothHashes.Click += new System.EventHandler(this.CalculateHashes);
		// 
		// SaveBothHashes
		// 
		this.SaveBothHashes.Enabled = false;
		this.SaveBothHashes.Location = new System.Drawing.Point(536, 238);
		this.SaveBothHashes.Name = "SaveBothHashes";
		this.SaveBothHashes.Size = new System.Drawing.Size(96, 24);
		this.SaveBothHashes.TabIndex = 20;
		this.SaveBothHashes.Text = "Save Hashes";
		this.SaveBothHashes.Click += new System.EventHandler(this.CalculateHashes);
		// 
		// txtHashes
		// 
		this.txtHashes.Location = new System.Drawing.Point(8, 270);
		this.txtHashes.Multiline = true;
		this.txtHashes.Name = "txtHashes";
		this.txtHashes.ReadOnly = true;
		this.txtHashes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
		this.txtHashes.Size = new System.Drawing.Size(624, 202);
		this.txtHashes.TabIndex = 21;
		// 
		// BoxSelectApps
		// 
		this.BoxSelectApps.Controls.Add(this.AppListCB);
		this.BoxSelectApps.Controls.Add(this.ExtractApps);
		this.BoxSelectApps.Location = new System.Drawing.Point(136, 2);
		this.BoxSelectApps.Name = "BoxSelectApps";
		this.BoxSelectApps.Size = new System.Drawing.Size(640, 480);
		this.BoxSelectApps.TabIndex = 44;
		this.BoxSelectApps.Text = "Select Apps to Extract";
		// 
		// AppListCB
		// 
		this.AppListCB.CheckOnClick = true;
		this.AppListCB.Location = new System.Drawing.Point(8, 20);
		this.AppListCB.Name = "AppListCB";
		this.AppListCB.Size = new System.Drawing.Size(624, 410);
		this.AppListCB.TabIndex = 0;
		// 
		// ExtractApps
		// 
		this.ExtractApps.Location = new System.Drawing.Point(8, 440);
		this.ExtractApps.Name = "ExtractApps";
		this.ExtractApps.Size = new System.Drawing.Size(150, 28);
		this.ExtractApps.TabIndex = 1;
		this.ExtractApps.Text = "Extract Selected Apps";
		this.ExtractApps.Click += new System.EventHandler(this.ExtractApps_Click);
		// 
		// CompareAppsBox
		// 
		this.CompareAppsBox.Controls.Add(this.lblCompare2);
		this.CompareAppsBox.Controls.Add(this.compare2);
		this.CompareAppsBox.Controls.Add(this.CompareCompareButton);
		this.CompareAppsBox.Controls.Add(this.CompareLBLeft);
		this.CompareAppsBox.Controls.Add(this.CompareLBRight);
		this.CompareAppsBox.Controls.Add(this.CompareExtract);
		this.CompareAppsBox.Controls.Add(this.CompareCopySelected);
		this.CompareAppsBox.Location = new System.Drawing.Point(136, 2);
		this.CompareAppsBox.Name = "CompareAppsBox";
		this.CompareAppsBox.Size = new System.Drawing.Size(640, 480);
		this.CompareAppsBox.TabIndex = 45;
		this.CompareAppsBox.Text = "Compare Apps";
		this.CompareAppsBox.VisibleChanged += new System.EventHandler(this.CompareAppsBox_VisibleChanged);
		// 
		// lblCompare2
		// 
		this.lblCompare2.Location = new System.Drawing.Point(8, 20);
		this.lblCompare2.Name = "lblCompare2";
		this.lblCompare2.Size = new System.Drawing.Size(430, 16);
		this.lblCompare2.TabIndex = 0;
		this.lblCompare2.Text = "Second file (leave empty to compare with the phone):";
		// 
		// compare2
		// 
		this.compare2.Location = new System.Drawing.Point(8, 38);
		this.compare2.Name = "compare2";
		this.compare2.Size = new System.Drawing.Size(430, 20);
		this.compare2.TabIndex = 1;
		this.compare2.TextChanged += new System.EventHandler(this.compare2_TextChanged);
		// 
		// CompareCompareButton
		// 
		this.CompareCompareButton.Location = new System.Drawing.Point(446, 36);
		this.CompareCompareButton.Name = "CompareCompareButton";
		this.CompareCompareButton.Size = new System.Drawing.Size(186, 24);
		this.CompareCompareButton.TabIndex = 2;
		this.CompareCompareButton.Text = "Compare";
		this.CompareCompareButton.Click += new System.EventHandler(this.CompareCompareButton_Click);
		// 
		// CompareLBLeft
		// 
		this.CompareLBLeft.CheckBoxes = true;
		this.CompareLBLeft.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.CompareLeftColumn});
		this.CompareLBLeft.Location = new System.Drawing.Point(8, 66);
		this.CompareLBLeft.Name = "CompareLBLeft";
		this.CompareLBLeft.Size = new System.Drawing.Size(308, 370);
		this.CompareLBLeft.TabIndex = 3;
		this.CompareLBLeft.View = System.Windows.Forms.View.Details;
		// 
		// CompareLeftColumn
		// 
		this.CompareLeftColumn.Text = "File";
		this.CompareLeftColumn.Width = 283;
		// 
		// CompareLBRight
		// 
		this.CompareLBRight.CheckBoxes = true;
		this.CompareLBRight.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.CompareRightColumn});
		this.CompareLBRight.Location = new System.Drawing.Point(324, 66);
		this.CompareLBRight.Name = "CompareLBRight";
		this.CompareLBRight.Size = new System.Drawing.Size(308, 370);
		this.CompareLBRight.TabIndex = 4;
		this.CompareLBRight.View = System.Windows.Forms.View.Details;
		// 
		// CompareRightColumn
		// 
		this.CompareRightColumn.Text = "Second file or phone";
		this.CompareRightColumn.Width = 283;
		// 
		// CompareExtract
		// 
		this.CompareExtract.Enabled = false;
		this.CompareExtract.Location = new System.Drawing.Point(8, 444);
		this.CompareExtract.Name = "CompareExtract";
		this.CompareExtract.Size = new System.Drawing.Size(150, 28);
		this.CompareExtract.TabIndex = 5;
		this.CompareExtract.Text = "Extract Checked Apps";
		this.CompareExtract.Click += new System.EventHandler(this.CompareExtract_Click);
		// 
		// CompareCopySelected
		// 
		this.CompareCopySelected.Enabled = false;
		this.CompareCopySelected.Location = new System.Drawing.Point(166, 444);
		this.CompareCopySelected.Name = "CompareCopySelected";
		this.CompareCopySelected.Size = new System.Drawing.Size(150, 28);
		this.CompareCopySelected.TabIndex = 6;
		this.CompareCopySelected.Text = "Copy Selected";
		// 
		// BoxDeviceInfo
		// 
		this.BoxDeviceInfo.Controls.Add(this.BoxApps);
		this.BoxDeviceInfo.Controls.Add(this.lblDeleteList);
		this.BoxDeviceInfo.Controls.Add(this.cbdeleteList);
		this.BoxDeviceInfo.Controls.Add(this.QuickSelect);
		this.BoxDeviceInfo.Controls.Add(this.btnClearSelect);
		this.BoxDeviceInfo.Controls.Add(this.btnAppsManageLists);
		this.BoxDeviceInfo.Controls.Add(this.DeviceInfoRefresh);
		this.BoxDeviceInfo.Location = new System.Drawing.Point(136, 2);
		this.BoxDeviceInfo.Name = "BoxDeviceInfo";
		this.BoxDeviceInfo.Size = new System.Drawing.Size(640, 480);
		this.BoxDeviceInfo.TabIndex = 46;
		this.BoxDeviceInfo.Text = "Device Info";
		this.BoxDeviceInfo.VisibleChanged += new System.EventHandler(this.DeviceInfoBox_VisibleChanged);
		// 
		// lblDeleteList
		// 
		this.lblDeleteList.Location = new System.Drawing.Point(8, 23);
		this.lblDeleteList.Name = "lblDeleteList";
		this.lblDeleteList.Size = new System.Drawing.Size(64, 16);
		this.lblDeleteList.TabIndex = 6;
		this.lblDeleteList.Text = "Delete list:";
		// 
		// cbdeleteList
		// 
		this.cbdeleteList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cbdeleteList.Location = new System.Drawing.Point(76, 20);
		this.cbdeleteList.Name = "cbdeleteList";
		this.cbdeleteList.Size = new System.Drawing.Size(150, 21);
		this.cbdeleteList.TabIndex = 7;
		this.cbdeleteList.SelectedIndexChanged += new System.EventHandler(this.cbdeleteList_SelectedIndexChanged);
		// 
		// QuickSelect
		// 
		this.QuickSelect.Location = new System.Drawing.Point(234, 19);
		this.QuickSelect.Name = "QuickSelect";
		this.QuickSelect.Size = new System.Drawing.Size(100, 23);
		this.QuickSelect.TabIndex = 8;
		this.QuickSelect.Text = "Quick Select";
		this.QuickSelect.Click += new System.EventHandler(this.QuickSelect_Click);
		// 
		// btnClearSelect
		// 
		this.btnClearSelect.Location = new System.Drawing.Point(342, 19);
		this.btnClearSelect.Name = "btnClearSelect";
		this.btnClearSelect.Size = new System.Drawing.Size(100, 23);
		this.btnClearSelect.TabIndex = 9;
		this.btnClearSelect.Text = "Clear Selection";
		this.btnClearSelect.Click += new System.EventHandler(this.btnClearSelect_Click);
		// 
		// btnAppsManageLists
		// 
		this.btnAppsManageLists.Location = new System.Drawing.Point(450, 19);
		this.btnAppsManageLists.Name = "btnAppsManageLists";
		this.btnAppsManageLists.Size = new System.Drawing.Size(100, 23);
		this.btnAppsManageLists.TabIndex = 10;
		this.btnAppsManageLists.Text = "Manage Lists";
		this.btnAppsManageLists.Click += new System.EventHandler(this.btnAppsManageLists_Click);
		// 
		// DeviceInfoRefresh
		// 
		this.DeviceInfoRefresh.Location = new System.Drawing.Point(412, 56);
		this.DeviceInfoRefresh.Name = "DeviceInfoRefresh";
		this.DeviceInfoRefresh.Size = new System.Drawing.Size(120, 28);
		this.DeviceInfoRefresh.TabIndex = 11;
		this.DeviceInfoRefresh.Text = "Refresh";
		this.DeviceInfoRefresh.Click += new System.EventHandler(this.DeviceInfoRefresh_Click);
		// 
		// BoxProfileManager
		// 
		this.BoxProfileManager.Controls.Add(this.lbProfiles);
		this.BoxProfileManager.Controls.Add(this.lblListName);
		this.BoxProfileManager.Controls.Add(this.txtListName);
		this.BoxProfileManager.Controls.Add(this.btnProfileAdd);
		this.BoxProfileManager.Controls.Add(this.btnProfileCopy);
		this.BoxProfileManager.Controls.Add(this.btnProfileRename);
		this.BoxProfileManager.Controls.Add(this.btnProfileDelete);
		this.BoxProfileManager.Controls.Add(this.btnProfileEdit);
		this.BoxProfileManager.Controls.Add(this.btnProfileOpen);
		this.BoxProfileManager.Controls.Add(this.btnProfileRefresh);
		this.BoxProfileManager.Location = new System.Drawing.Point(136, 2);
		this.BoxProfileManager.Name = "BoxProfileManager";
		this.BoxProfileManager.Size = new System.Drawing.Size(640, 480);
		this.BoxProfileManager.TabIndex = 47;
		this.BoxProfileManager.Text = "Delete and Ignore Lists";
		this.BoxProfileManager.VisibleChanged += new System.EventHandler(this.ProfileManager_VisibleChanged);
		// 
		// lbProfiles
		// 
		this.lbProfiles.Location = new System.Drawing.Point(8, 20);
		this.lbProfiles.Name = "lbProfiles";
		this.lbProfiles.Size = new System.Drawing.Size(300, 446);
		this.lbProfiles.TabIndex = 0;
		this.lbProfiles.SelectedIndexChanged += new System.EventHandler(this.lbProfiles_SelectedIndexChanged);
		// 
		// lblListName
		// 
		this.lblListName.Location = new System.Drawing.Point(320, 20);
		this.lblListName.Name = "lblListName";
		this.lblListName.Size = new System.Drawing.Size(200, 16);
		this.lblListName.TabIndex = 1;
		this.lblListName.Text = "List name:";
		// 
		// txtListName
		// 
		this.txtListName.Location = new System.Drawing.Point(320, 38);
		this.txtListName.MaxLength = 15;
		this.txtListName.Name = "txtListName";
		this.txtListName.Size = new System.Drawing.Size(200, 20);
		this.txtListName.TabIndex = 2;
		this.txtListName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtListName_KeyPress);
		// 
		// btnProfileAdd
		// 
		this.btnProfileAdd.Location = new System.Drawing.Point(320, 66);
		this.btnProfileAdd.Name = "btnProfileAdd";
		this.btnProfileAdd.Size = new System.Drawing.Size(120, 26);
		this.btnProfileAdd.TabIndex = 3;
		this.btnProfileAdd.Text = "Add";
		this.btnProfileAdd.Click += new System.EventHandler(this.btnProfileAdd_Click);
		// 
		// btnProfileCopy
		// 
		this.btnProfileCopy.Location = new System.Drawing.Point(320, 96);
		this.btnProfileCopy.Name = "btnProfileCopy";
		this.btnProfileCopy.Size = new System.Drawing.Size(120, 26);
		this.btnProfileCopy.TabIndex = 4;
		this.btnProfileCopy.Text = "Copy";
		this.btnProfileCopy.Click += new System.EventHandler(this.btnProfileCopy_Click);
		// 
		// btnProfileRename
		// 
		this.btnProfileRename.Location = new System.Drawing.Point(320, 126);
		this.btnProfileRename.Name = "btnProfileRename";
		this.btnProfileRename.Size = new System.Drawing.Size(120, 26);
		this.btnProfileRename.TabIndex = 5;
		this.btnProfileRename.Text = "Rename";
		this.btnProfileRename.Click += new System.EventHandler(this.btnProfileRename_Click);
		// 
		// btnProfileDelete
		// 
		this.btnProfileDelete.Location = new System.Drawing.Point(320, 156);
		this.btnProfileDelete.Name = "btnProfileDelete";
		this.btnProfileDelete.Size = new System.Drawing.Size(120, 26);
		this.btnProfileDelete.TabIndex = 6;
		this.btnProfileDelete.Text = "Delete";
		this.btnProfileDelete.Click += new System.EventHandler(this.btnProfileDelete_Click);
		// 
		// btnProfileEdit
		// 
		this.btnProfileEdit.Location = new System.Drawing.Point(320, 186);
		this.btnProfileEdit.Name = "btnProfileEdit";
		this.btnProfileEdit.Size = new System.Drawing.Size(120, 26);
		this.btnProfileEdit.TabIndex = 7;
		this.btnProfileEdit.Text = "Edit";
		this.btnProfileEdit.Click += new System.EventHandler(this.btnProfileEdit_Click);
		// 
		// btnProfileOpen
		// 
		this.btnProfileOpen.Location = new System.Drawing.Point(320, 216);
		this.btnProfileOpen.Name = "btnProfileOpen";
		this.btnProfileOpen.Size = new System.Drawing.Size(120, 26);
		this.btnProfileOpen.TabIndex = 8;
		this.btnProfileOpen.Text = "Open Folder";
		this.btnProfileOpen.Click += new System.EventHandler(this.btnProfileOpen_Click);
		// 
		// btnProfileRefresh
		// 
		this.btnProfileRefresh.Location = new System.Drawing.Point(320, 246);
		this.btnProfileRefresh.Name = "btnProfileRefresh";
		this.btnProfileRefresh.Size = new System.Drawing.Size(120, 26);
		this.btnProfileRefresh.TabIndex = 9;
		this.btnProfileRefresh.Text = "Refresh";
		this.btnProfileRefresh.Click += new System.EventHandler(this.btnProfileRefresh_Click);
		// 
		// BoxBarFileRenamer
		// 
		this.BoxBarFileRenamer.Controls.Add(this.btnRenamerAddFile);
		this.BoxBarFileRenamer.Controls.Add(this.btnRenamerAddFolder);
		this.BoxBarFileRenamer.Controls.Add(this.btnUndoRenames);
		this.BoxBarFileRenamer.Controls.Add(this.txtRenamerClearLog);
		this.BoxBarFileRenamer.Controls.Add(this.txtRenamerLog);
		this.BoxBarFileRenamer.Location = new System.Drawing.Point(136, 2);
		this.BoxBarFileRenamer.Name = "BoxBarFileRenamer";
		this.BoxBarFileRenamer.Size = new System.Drawing.Size(640, 480);
		this.BoxBarFileRenamer.TabIndex = 48;
		this.BoxBarFileRenamer.Text = "BAR File Renamer";
		// 
		// btnRenamerAddFile
		// 
		this.btnRenamerAddFile.Location = new System.Drawing.Point(8, 20);
		this.btnRenamerAddFile.Name = "btnRenamerAddFile";
		this.btnRenamerAddFile.Size = new System.Drawing.Size(130, 28);
		this.btnRenamerAddFile.TabIndex = 0;
		this.btnRenamerAddFile.Text = "Rename Files...";
		this.btnRenamerAddFile.Click += new System.EventHandler(this.btnRenamerAddFile_Click);
		// 
		// btnRenamerAddFolder
		// 
		this.btnRenamerAddFolder.Location = new System.Drawing.Point(146, 20);
		this.btnRenamerAddFolder.Name = "btnRenamerAddFolder";
		this.btnRenamerAddFolder.Size = new System.Drawing.Size(130, 28);
		this.btnRenamerAddFolder.TabIndex = 1;
		this.btnRenamerAddFolder.Text = "Rename Folder...";
		this.btnRenamerAddFolder.Click += new System.EventHandler(this.btnRenamerAddFolder_Click);
		// 
		// btnUndoRenames
		// 
		this.btnUndoRenames.Location = new System.Drawing.Point(284, 20);
		this.btnUndoRenames.Name = "btnUndoRenames";
		this.btnUndoRenames.Size = new System.Drawing.Size(130, 28);
		this.btnUndoRenames.TabIndex = 2;
		this.btnUndoRenames.Text = "Undo Renames";
		this.btnUndoRenames.Click += new System.EventHandler(this.btnUndoRenames_Click);
		// 
		// txtRenamerClearLog
		// 
		this.txtRenamerClearLog.Location = new System.Drawing.Point(422, 20);
		this.txtRenamerClearLog.Name = "txtRenamerClearLog";
		this.txtRenamerClearLog.Size = new System.Drawing.Size(130, 28);
		this.txtRenamerClearLog.TabIndex = 3;
		this.txtRenamerClearLog.Text = "Clear Log";
		this.txtRenamerClearLog.Click += new System.EventHandler(this.txtRenamerClearLog_Click);
		// 
		// txtRenamerLog
		// 
		this.txtRenamerLog.Location = new System.Drawing.Point(8, 56);
		this.txtRenamerLog.Multiline = true;
		this.txtRenamerLog.Name = "txtRenamerLog";
		this.txtRenamerLog.ReadOnly = true;
		this.txtRenamerLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
		this.txtRenamerLog.Size = new System.Drawing.Size(624, 416);
		this.txtRenamerLog.TabIndex = 4;
		// 
		// BoxDownloadStatus
		// 
		this.BoxDownloadStatus.Controls.Add(this.lblDevice);
		this.BoxDownloadStatus.Controls.Add(this.cbDevice);
		this.BoxDownloadStatus.Controls.Add(this.lblDeviceAdapt);
		this.BoxDownloadStatus.Controls.Add(this.cbDeviceAdapt);
		this.BoxDownloadStatus.Controls.Add(this.lblMCC);
		this.BoxDownloadStatus.Controls.Add(this.txtMCC);
		this.BoxDownloadStatus.Controls.Add(this.lblMNC);
		this.BoxDownloadStatus.Controls.Add(this.txtMNC);
		this.BoxDownloadStatus.Controls.Add(this.lblSWOSVer);
		this.BoxDownloadStatus.Controls.Add(this.txtSWOSVer);
		this.BoxDownloadStatus.Controls.Add(this.rbUpgrade);
		this.BoxDownloadStatus.Controls.Add(this.rbDebrick);
		this.BoxDownloadStatus.Controls.Add(this.cbPlus3);
		this.BoxDownloadStatus.Controls.Add(this.chkBetaServer);
		this.BoxDownloadStatus.Controls.Add(this.chkUpdateDevice);
		this.BoxDownloadStatus.Controls.Add(this.chkAskSW);
		this.BoxDownloadStatus.Controls.Add(this.txtAskForSW);
		this.BoxDownloadStatus.Controls.Add(this.chkDownloadAdapt);
		this.BoxDownloadStatus.Controls.Add(this.chkInstall);
		this.BoxDownloadStatus.Controls.Add(this.chkAddAllFiles);
		this.BoxDownloadStatus.Controls.Add(this.chkAllCoreFiles);
		this.BoxDownloadStatus.Controls.Add(this.chkAllDebrickFiles);
		this.BoxDownloadStatus.Controls.Add(this.chkAllRadioFiles);
		this.BoxDownloadStatus.Controls.Add(this.btnSWHistory);
		this.BoxDownloadStatus.Controls.Add(this.btnDownloadAll);
		this.BoxDownloadStatus.Controls.Add(this.btnCancelAll);
		this.BoxDownloadStatus.Controls.Add(this.RTFBox);
		this.BoxDownloadStatus.Location = new System.Drawing.Point(136, 2);
		this.BoxDownloadStatus.Name = "BoxDownloadStatus";
		this.BoxDownloadStatus.Size = new System.Drawing.Size(640, 480);
		this.BoxDownloadStatus.TabIndex = 49;
		this.BoxDownloadStatus.Text = "Phone Software";
		// 
		// lblDevice
		// 
		this.lblDevice.Location = new System.Drawing.Point(8, 23);
		this.lblDevice.Name = "lblDevice";
		this.lblDevice.Size = new System.Drawing.Size(60, 16);
		this.lblDevice.TabIndex = 0;
		this.lblDevice.Text = "Device:";
		// 
		// cbDevice
		// 
		this.cbDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cbDevice.Location = new System.Drawing.Point(72, 20);
		this.cbDevice.Name = "cbDevice";
		this.cbDevice.Size = new System.Drawing.Size(180, 21);
		this.cbDevice.TabIndex = 1;
		// 
		// lblDeviceAdapt
		// 
		this.lblDeviceAdapt.Location = new System.Drawing.Point(264, 23);
		this.lblDeviceAdapt.Name = "lblDeviceAdapt";
		this.lblDeviceAdapt.Size = new System.Drawing.Size(90, 16);
		this.lblDeviceAdapt.TabIndex = 2;
		this.lblDeviceAdapt.Text = "Download for:";
		// 
		// cbDeviceAdapt
		// 
		this.cbDeviceAdapt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cbDeviceAdapt.Location = new System.Drawing.Point(358, 20);
		this.cbDeviceAdapt.Name = "cbDeviceAdapt";
		this.cbDeviceAdapt.Size = new System.Drawing.Size(180, 21);
		this.cbDeviceAdapt.TabIndex = 3;
		// 
		// lblMCC
		// 
		this.lblMCC.Location = new System.Drawing.Point(8, 51);
		this.lblMCC.Name = "lblMCC";
		this.lblMCC.Size = new System.Drawing.Size(36, 16);
		this.lblMCC.TabIndex = 4;
		this.lblMCC.Text = "MCC:";
		// 
		// txtMCC
		// 
		this.txtMCC.Location = new System.Drawing.Point(48, 48);
		this.txtMCC.Name = "txtMCC";
		this.txtMCC.Size = new System.Drawing.Size(50, 20);
		this.txtMCC.TabIndex = 5;
		// 
		// lblMNC
		// 
		this.lblMNC.Location = new System.Drawing.Point(110, 51);
		this.lblMNC.Name = "lblMNC";
		this.lblMNC.Size = new System.Drawing.Size(36, 16);
		this.lblMNC.TabIndex = 6;
		this.lblMNC.Text = "MNC:";
		// 
		// txtMNC
		// 
		this.txtMNC.Location = new System.Drawing.Point(150, 48);
		this.txtMNC.Name = "txtMNC";
		this.txtMNC.Size = new System.Drawing.Size(50, 20);
		this.txtMNC.TabIndex = 7;
		// 
		// lblSWOSVer
		// 
		this.lblSWOSVer.Location = new System.Drawing.Point(212, 51);
		this.lblSWOSVer.Name = "lblSWOSVer";
		this.lblSWOSVer.Size = new System.Drawing.Size(70, 16);
		this.lblSWOSVer.TabIndex = 8;
		this.lblSWOSVer.Text = "OS version:";
		// 
		// txtSWOSVer
		// 
		this.txtSWOSVer.Location = new System.Drawing.Point(286, 48);
		this.txtSWOSVer.Name = "txtSWOSVer";
		this.txtSWOSVer.Size = new System.Drawing.Size(120, 20);
		this.txtSWOSVer.TabIndex = 9;
		// 
		// rbUpgrade
		// 
		this.rbUpgrade.Location = new System.Drawing.Point(8, 76);
		this.rbUpgrade.Name = "rbUpgrade";
		this.rbUpgrade.Size = new System.Drawing.Size(90, 20);
		this.rbUpgrade.TabIndex = 10;
		this.rbUpgrade.Text = "Upgrade";
		// 
		// rbDebrick
		// 
		this.rbDebrick.Location = new System.Drawing.Point(104, 76);
		this.rbDebrick.Name = "rbDebrick";
		this.rbDebrick.Size = new System.Drawing.Size(90, 20);
		this.rbDebrick.TabIndex = 11;
		this.rbDebrick.Text = "Debrick";
		// 
		// cbPlus3
		// 
		this.cbPlus3.Location = new System.Drawing.Point(200, 76);
		this.cbPlus3.Name = "cbPlus3";
		this.cbPlus3.Size = new System.Drawing.Size(90, 20);
		this.cbPlus3.TabIndex = 12;
		this.cbPlus3.Text = "Plus 3";
		// 
		// chkBetaServer
		// 
		this.chkBetaServer.Location = new System.Drawing.Point(296, 76);
		this.chkBetaServer.Name = "chkBetaServer";
		this.chkBetaServer.Size = new System.Drawing.Size(110, 20);
		this.chkBetaServer.TabIndex = 13;
		this.chkBetaServer.Text = "Beta server";
		// 
		// chkUpdateDevice
		// 
		this.chkUpdateDevice.Location = new System.Drawing.Point(8, 102);
		this.chkUpdateDevice.Name = "chkUpdateDevice";
		this.chkUpdateDevice.Size = new System.Drawing.Size(200, 20);
		this.chkUpdateDevice.TabIndex = 14;
		this.chkUpdateDevice.Text = "Update this device";
		this.chkUpdateDevice.CheckedChanged += new System.EventHandler(this.chkUpdateDevice_CheckedChanged);
		// 
		// chkAskSW
		// 
		this.chkAskSW.Location = new System.Drawing.Point(216, 102);
		this.chkAskSW.Name = "chkAskSW";
		this.chkAskSW.Size = new System.Drawing.Size(150, 20);
		this.chkAskSW.TabIndex = 15;
		this.chkAskSW.Text = "Ask for SW release:";
		// 
		// txtAskForSW
		// 
		this.txtAskForSW.Location = new System.Drawing.Point(372, 101);
		this.txtAskForSW.Name = "txtAskForSW";
		this.txtAskForSW.Size = new System.Drawing.Size(120, 20);
		this.txtAskForSW.TabIndex = 16;
		// 
		// chkDownloadAdapt
		// 
		this.chkDownloadAdapt.Location = new System.Drawing.Point(8, 128);
		this.chkDownloadAdapt.Name = "chkDownloadAdapt";
		this.chkDownloadAdapt.Size = new System.Drawing.Size(200, 20);
		this.chkDownloadAdapt.TabIndex = 17;
		this.chkDownloadAdapt.Text = "Download adaptation";
		this.chkDownloadAdapt.EnabledChanged += new System.EventHandler(this.chkDownloadAdapt_EnabledChanged);
		// 
		// chkInstall
		// 
		this.chkInstall.Location = new System.Drawing.Point(216, 128);
		this.chkInstall.Name = "chkInstall";
		this.chkInstall.Size = new System.Drawing.Size(150, 20);
		this.chkInstall.TabIndex = 18;
		this.chkInstall.Text = "Install after download";
		// 
		// chkAddAllFiles
		// 
		this.chkAddAllFiles.Location = new System.Drawing.Point(8, 154);
		this.chkAddAllFiles.Name = "chkAddAllFiles";
		this.chkAddAllFiles.Size = new System.Drawing.Size(90, 20);
		this.chkAddAllFiles.TabIndex = 19;
		this.chkAddAllFiles.Text = "All files";
		this.chkAddAllFiles.CheckedChanged += new System.EventHandler(this.chkAddAllFiles_CheckedChanged);
		// 
		// chkAllCoreFiles
		// 
		this.chkAllCoreFiles.Location = new System.Drawing.Point(104, 154);
		this.chkAllCoreFiles.Name = "chkAllCoreFiles";
		this.chkAllCoreFiles.Size = new System.Drawing.Size(100, 20);
		this.chkAllCoreFiles.TabIndex = 20;
		this.chkAllCoreFiles.Text = "Core OS";
		this.chkAllCoreFiles.CheckedChanged += new System.EventHandler(this.CheckOneDL_CheckedChanged);
		// 
		// chkAllDebrickFiles
		// 
		this.chkAllDebrickFiles.Location = new System.Drawing.Point(210, 154);
		this.chkAllDebrickFiles.Name = "chkAllDebrickFiles";
		this.chkAllDebrickFiles.Size = new System.Drawing.Size(100, 20);
		this.chkAllDebrickFiles.TabIndex = 21;
		this.chkAllDebrickFiles.Text = "Debrick OS";
		this.chkAllDebrickFiles.CheckedChanged += new System.EventHandler(this.CheckOneDL_CheckedChanged);
		// 
		// chkAllRadioFiles
		// 
		this.chkAllRadioFiles.Location = new System.Drawing.Point(316, 154);
		this.chkAllRadioFiles.Name = "chkAllRadioFiles";
		this.chkAllRadioFiles.Size = new System.Drawing.Size(100, 20);
		this.chkAllRadioFiles.TabIndex = 22;
		this.chkAllRadioFiles.Text = "Radio";
		this.chkAllRadioFiles.CheckedChanged += new System.EventHandler(this.CheckOneDL_CheckedChanged);
		// 
		// btnSWHistory
		// 
		this.btnSWHistory.Location = new System.Drawing.Point(8, 180);
		this.btnSWHistory.Name = "btnSWHistory";
		this.btnSWHistory.Size = new System.Drawing.Size(130, 26);
		this.btnSWHistory.TabIndex = 23;
		this.btnSWHistory.Text = "Software History";
		this.btnSWHistory.Click += new System.EventHandler(this.btnSWHistory_Click);
		// 
		// btnDownloadAll
		// 
		this.btnDownloadAll.Location = new System.Drawing.Point(146, 180);
		this.btnDownloadAll.Name = "btnDownloadAll";
		this.btnDownloadAll.Size = new System.Drawing.Size(130, 26);
		this.btnDownloadAll.TabIndex = 24;
		this.btnDownloadAll.Text = "Download All";
		// 
		// btnCancelAll
		// 
		this.btnCancelAll.Location = new System.Drawing.Point(284, 180);
		this.btnCancelAll.Name = "btnCancelAll";
		this.btnCancelAll.Size = new System.Drawing.Size(130, 26);
		this.btnCancelAll.TabIndex = 25;
		this.btnCancelAll.Text = "Cancel All";
		this.btnCancelAll.Click += new System.EventHandler(this.btnCancelAll_Click);
		// 
		// RTFBox
		// 
		this.RTFBox.Location = new System.Drawing.Point(8, 214);
		this.RTFBox.Name = "RTFBox";
		this.RTFBox.ReadOnly = true;
		this.RTFBox.Size = new System.Drawing.Size(624, 258);
		this.RTFBox.TabIndex = 26;
		this.RTFBox.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.RTFBox_LinkClicked);
		// 
		// BBTool
		// 
		this.AllowDrop = true;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(782, 488);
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
		this.Controls.Add(this.BoxSink);
		this.Controls.Add(this.BoxProps);
		this.Controls.Add(this.BoxCallName);
		this.Controls.Add(this.BoxSelection);
		this.Controls.Add(this.BoxNotepad);
		this.Controls.Add(this.BoxSettings);
		this.Controls.Add(this.BoxOptions);
		this.Controls.Add(this.label6);
		this.Controls.Add(this.StatusBox);
		this.Controls.Add(this.label7);
		this.Controls.Add(this.BackupManagerButton);
		this.Controls.Add(this.FileExtractionButton);
		this.Controls.Add(this.DeviceInfoButton);
		this.Controls.Add(this.InstallerButton);
		this.Controls.Add(this.btnBarFileRenamer);
		this.Controls.Add(this.btnSaveDebugLog);
		this.Controls.Add(this.btnZoomMinus);
		this.Controls.Add(this.lblZoom);
		this.Controls.Add(this.btnZoomPlus);
		this.Controls.Add(this.StatusLabel);
		this.Controls.Add(this.StopButton);
		this.Controls.Add(this.lblDevicePassword);
		this.Controls.Add(this.txtDevicePassword);
		this.Controls.Add(this.btnDeviceLogin);
		this.Controls.Add(this.btnDisconnect);
		this.Controls.Add(this.BoxBackupManager);
		this.Controls.Add(this.BoxCreateBackup);
		this.Controls.Add(this.BoxRestoreBackup);
		this.Controls.Add(this.BoxFileExtraction);
		this.Controls.Add(this.BoxSelectApps);
		this.Controls.Add(this.CompareAppsBox);
		this.Controls.Add(this.BoxDeviceInfo);
		this.Controls.Add(this.BoxProfileManager);
		this.Controls.Add(this.BoxBarFileRenamer);
		this.Controls.Add(this.BoxDownloadStatus);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
		this.KeyPreview = true;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "BBTool";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "ValdaTra";
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BBToolFormClosing);
		this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.BBTool_KeyPress);
		this.Load += new System.EventHandler(this.BBToolLoad);
		this.Shown += new System.EventHandler(this.BBToolShown);
		this.lbBarFilesMenu.ResumeLayout(false);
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
		this.BoxBackupManager.ResumeLayout(false);
		this.BoxBackupManager.PerformLayout();
		this.BoxCreateBackup.ResumeLayout(false);
		this.BoxCreateBackup.PerformLayout();
		this.BoxRestoreBackup.ResumeLayout(false);
		this.BoxRestoreBackup.PerformLayout();
		this.BoxFileExtraction.ResumeLayout(false);
		this.BoxFileExtraction.PerformLayout();
		this.BoxSelectApps.ResumeLayout(false);
		this.BoxSelectApps.PerformLayout();
		this.CompareAppsBox.ResumeLayout(false);
		this.CompareAppsBox.PerformLayout();
		this.BoxDeviceInfo.ResumeLayout(false);
		this.BoxDeviceInfo.PerformLayout();
		this.BoxProfileManager.ResumeLayout(false);
		this.BoxProfileManager.PerformLayout();
		this.BoxBarFileRenamer.ResumeLayout(false);
		this.BoxBarFileRenamer.PerformLayout();
		this.BoxDownloadStatus.ResumeLayout(false);
		this.BoxDownloadStatus.PerformLayout();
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
	private System.Windows.Forms.Button btnDeleteApps;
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
	private System.Windows.Forms.ContextMenuStrip lbBarFilesMenu;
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
	private System.Windows.Forms.Button BackupManagerButton;
	private System.Windows.Forms.Button FileExtractionButton;
	private System.Windows.Forms.Button DeviceInfoButton;
	private System.Windows.Forms.Button InstallerButton;
	private System.Windows.Forms.Button btnBarFileRenamer;
	private System.Windows.Forms.Button btnSaveDebugLog;
	private System.Windows.Forms.Button btnZoomMinus;
	private System.Windows.Forms.Label lblZoom;
	private System.Windows.Forms.Button btnZoomPlus;
	private System.Windows.Forms.Label StatusLabel;
	private System.Windows.Forms.Button StopButton;
	private System.Windows.Forms.Label lblDevicePassword;
	private System.Windows.Forms.TextBox txtDevicePassword;
	private System.Windows.Forms.Button btnDeviceLogin;
	private System.Windows.Forms.Button btnDisconnect;
	private System.Windows.Forms.GroupBox BoxBackupManager;
	private System.Windows.Forms.ListBox BackupFileList;
	private System.Windows.Forms.Label InfoLabel;
	private System.Windows.Forms.Button btnCreateBackup;
	private System.Windows.Forms.Button btnRestoreBackup;
	private System.Windows.Forms.Button btnAddBackupFile;
	private System.Windows.Forms.Button DeleteButton;
	private System.Windows.Forms.Button RefreshButton;
	private System.Windows.Forms.Button OpenFolder;
	private System.Windows.Forms.GroupBox BoxCreateBackup;
	private System.Windows.Forms.CheckBox cbBackupApps;
	private System.Windows.Forms.CheckBox cbBackupMedia;
	private System.Windows.Forms.CheckBox cbBackupSettings;
	private System.Windows.Forms.Button btnCreateBackupShowDetails;
	private System.Windows.Forms.ListView lbBackupSelect;
	private System.Windows.Forms.ColumnHeader BackupSelectColumn;
	private System.Windows.Forms.Button btnCBStart;
	private System.Windows.Forms.Button btnBackupOptionsCancel;
	private System.Windows.Forms.GroupBox BoxRestoreBackup;
	private System.Windows.Forms.Label lblRestoreFileName;
	private System.Windows.Forms.CheckBox cbRestoreApps;
	private System.Windows.Forms.CheckBox cbRestoreMedia;
	private System.Windows.Forms.CheckBox cbRestoreSettings;
	private System.Windows.Forms.Button btnRestoreBackupShowDetails;
	private System.Windows.Forms.Label lblRestoreWarning;
	private System.Windows.Forms.ListView lbRestoreSelect;
	private System.Windows.Forms.ColumnHeader RestoreSelectColumn;
	private System.Windows.Forms.Button btnStartRestore;
	private System.Windows.Forms.Button btnRestoreBackupCancel;
	private System.Windows.Forms.GroupBox BoxFileExtraction;
	private System.Windows.Forms.TextBox ExtractFileName;
	private System.Windows.Forms.Button ExtractFileBrowse;
	private System.Windows.Forms.Button FEExtractApps;
	private System.Windows.Forms.Button FEDumpFiles;
	private System.Windows.Forms.Button SelectAppsButton;
	private System.Windows.Forms.Button CompareButton;
	private System.Windows.Forms.Button OSInformation;
	private System.Windows.Forms.Button ExtractRCFS;
	private System.Windows.Forms.Button FESplitAutoloader;
	private System.Windows.Forms.Button SplitSignedButton;
	private System.Windows.Forms.Button btnExtractCAP;
	private System.Windows.Forms.Button ExtractOSButton;
	private System.Windows.Forms.Button ExtractRadioButton;
	private System.Windows.Forms.Button SplitRadioButton;
	private System.Windows.Forms.Button VerifyBarButton;
	private System.Windows.Forms.Button ExtractBarButton;
	private System.Windows.Forms.Button ViewPinBlock;
	private System.Windows.Forms.Label lblHashFile;
	private System.Windows.Forms.TextBox HashFile;
	private System.Windows.Forms.Button BothHashes;
	private System.Windows.Forms.Button SaveBothHashes;
	private System.Windows.Forms.TextBox txtHashes;
	private System.Windows.Forms.GroupBox BoxSelectApps;
	private System.Windows.Forms.CheckedListBox AppListCB;
	private System.Windows.Forms.Button ExtractApps;
	private System.Windows.Forms.GroupBox CompareAppsBox;
	private System.Windows.Forms.Label lblCompare2;
	private System.Windows.Forms.TextBox compare2;
	private System.Windows.Forms.Button CompareCompareButton;
	private System.Windows.Forms.ListView CompareLBLeft;
	private System.Windows.Forms.ColumnHeader CompareLeftColumn;
	private System.Windows.Forms.ListView CompareLBRight;
	private System.Windows.Forms.ColumnHeader CompareRightColumn;
	private System.Windows.Forms.Button CompareExtract;
	private System.Windows.Forms.Button CompareCopySelected;
	private System.Windows.Forms.GroupBox BoxDeviceInfo;
	private System.Windows.Forms.Label lblDeleteList;
	private System.Windows.Forms.ComboBox cbdeleteList;
	private System.Windows.Forms.Button QuickSelect;
	private System.Windows.Forms.Button btnClearSelect;
	private System.Windows.Forms.Button btnAppsManageLists;
	private System.Windows.Forms.Button DeviceInfoRefresh;
	private System.Windows.Forms.GroupBox BoxProfileManager;
	private System.Windows.Forms.ListBox lbProfiles;
	private System.Windows.Forms.Label lblListName;
	private System.Windows.Forms.TextBox txtListName;
	private System.Windows.Forms.Button btnProfileAdd;
	private System.Windows.Forms.Button btnProfileCopy;
	private System.Windows.Forms.Button btnProfileRename;
	private System.Windows.Forms.Button btnProfileDelete;
	private System.Windows.Forms.Button btnProfileEdit;
	private System.Windows.Forms.Button btnProfileOpen;
	private System.Windows.Forms.Button btnProfileRefresh;
	private System.Windows.Forms.GroupBox BoxBarFileRenamer;
	private System.Windows.Forms.Button btnRenamerAddFile;
	private System.Windows.Forms.Button btnRenamerAddFolder;
	private System.Windows.Forms.Button btnUndoRenames;
	private System.Windows.Forms.Button txtRenamerClearLog;
	private System.Windows.Forms.TextBox txtRenamerLog;
	private System.Windows.Forms.GroupBox BoxDownloadStatus;
	private System.Windows.Forms.Label lblDevice;
	private System.Windows.Forms.ComboBox cbDevice;
	private System.Windows.Forms.Label lblDeviceAdapt;
	private System.Windows.Forms.ComboBox cbDeviceAdapt;
	private System.Windows.Forms.Label lblMCC;
	private System.Windows.Forms.TextBox txtMCC;
	private System.Windows.Forms.Label lblMNC;
	private System.Windows.Forms.TextBox txtMNC;
	private System.Windows.Forms.Label lblSWOSVer;
	private System.Windows.Forms.TextBox txtSWOSVer;
	private System.Windows.Forms.RadioButton rbUpgrade;
	private System.Windows.Forms.RadioButton rbDebrick;
	private System.Windows.Forms.CheckBox cbPlus3;
	private System.Windows.Forms.CheckBox chkBetaServer;
	private System.Windows.Forms.CheckBox chkUpdateDevice;
	private System.Windows.Forms.CheckBox chkAskSW;
	private System.Windows.Forms.TextBox txtAskForSW;
	private System.Windows.Forms.CheckBox chkDownloadAdapt;
	private System.Windows.Forms.CheckBox chkInstall;
	private System.Windows.Forms.CheckBox chkAddAllFiles;
	private System.Windows.Forms.CheckBox chkAllCoreFiles;
	private System.Windows.Forms.CheckBox chkAllDebrickFiles;
	private System.Windows.Forms.CheckBox chkAllRadioFiles;
	private System.Windows.Forms.Button btnSWHistory;
	private System.Windows.Forms.Button btnDownloadAll;
	private System.Windows.Forms.Button btnCancelAll;
	private System.Windows.Forms.RichTextBox RTFBox;
	private System.Windows.Forms.Button btnBarFolderAdd;
}
}
#pragma warning restore 1591
