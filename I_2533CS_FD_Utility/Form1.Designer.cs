namespace I_2533CS_FD_Utility
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tspLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.tspLanguage_EN = new System.Windows.Forms.ToolStripMenuItem();
            this.tspLanguage_TC = new System.Windows.Forms.ToolStripMenuItem();
            this.tspLanguage_SC = new System.Windows.Forms.ToolStripMenuItem();
            this.tspExit = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tspAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.grpModuleName = new System.Windows.Forms.GroupBox();
            this.cboModuleName = new System.Windows.Forms.ComboBox();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnConnect = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.grpCurrentSetting = new System.Windows.Forms.GroupBox();
            this.lblFWVer = new System.Windows.Forms.Label();
            this.txtFWVer = new System.Windows.Forms.TextBox();
            this.lblGrpID = new System.Windows.Forms.Label();
            this.txtGroupID = new System.Windows.Forms.TextBox();
            this.lblCurrCANBaudrate = new System.Windows.Forms.Label();
            this.txtCurrCANBaudrate = new System.Windows.Forms.TextBox();
            this.lblCurrArbitration_P1 = new System.Windows.Forms.Label();
            this.txtCurrArbitration_P1 = new System.Windows.Forms.TextBox();
            this.lblCurrDataPhase_P1 = new System.Windows.Forms.Label();
            this.txtCurrDataPhase_P1 = new System.Windows.Forms.TextBox();
            this.grpCANPortSetting = new System.Windows.Forms.GroupBox();
            this.lblCANMode = new System.Windows.Forms.Label();
            this.chkP1CANMode = new System.Windows.Forms.CheckBox();
            this.chkP1NonISO = new System.Windows.Forms.CheckBox();
            this.grpCAN1Baud = new System.Windows.Forms.GroupBox();
            this.lblArbitration_P1 = new System.Windows.Forms.Label();
            this.txtP1Arbitration = new System.Windows.Forms.TextBox();
            this.txtP1ArbitrationSP = new System.Windows.Forms.TextBox();
            this.lblDataPhase_P1 = new System.Windows.Forms.Label();
            this.txtP1DataPhase = new System.Windows.Forms.TextBox();
            this.txtP1DataPhaseSP = new System.Windows.Forms.TextBox();
            this.btnSetCANPort = new System.Windows.Forms.Button();
            this.grpConfOption = new System.Windows.Forms.GroupBox();
            this.lblCommand = new System.Windows.Forms.Label();
            this.cboConfigOption = new System.Windows.Forms.ComboBox();
            this.btnSend = new System.Windows.Forms.Button();
            this.lblResponse = new System.Windows.Forms.Label();
            this.lstResponse = new System.Windows.Forms.ListBox();
            this.grpFilterSetting_P1 = new System.Windows.Forms.GroupBox();
            this.grpRejRF_P1 = new System.Windows.Forms.GroupBox();
            this.chkRejectSTD_P1 = new System.Windows.Forms.CheckBox();
            this.chkRejectEXT_P1 = new System.Windows.Forms.CheckBox();
            this.btnSetRejectRTR_P1 = new System.Windows.Forms.Button();
            this.grpAccStdCANID_P1 = new System.Windows.Forms.GroupBox();
            this.lblStdIDFrom_P1 = new System.Windows.Forms.Label();
            this.txtStartSTDID_P1 = new System.Windows.Forms.TextBox();
            this.lblStdIDTo_P1 = new System.Windows.Forms.Label();
            this.txtEndSTDID_P1 = new System.Windows.Forms.TextBox();
            this.btnAddSTDID_P1 = new System.Windows.Forms.Button();
            this.grpAccExtCANID_P1 = new System.Windows.Forms.GroupBox();
            this.lblExtIDFrom_P1 = new System.Windows.Forms.Label();
            this.txtStartEXTID_P1 = new System.Windows.Forms.TextBox();
            this.lblExtIDTo_P1 = new System.Windows.Forms.Label();
            this.txtEndEXTID_P1 = new System.Windows.Forms.TextBox();
            this.btnAddEXTID_P1 = new System.Windows.Forms.Button();
            this.btnReInitCAN_P1 = new System.Windows.Forms.Button();
            this.tabctlCANIDlist_P1 = new System.Windows.Forms.TabControl();
            this.tabPageSTD_P1 = new System.Windows.Forms.TabPage();
            this.dgvSTDCANID_P1 = new System.Windows.Forms.DataGridView();
            this.tabPageEXT_P1 = new System.Windows.Forms.TabPage();
            this.dgvEXTCANID_P1 = new System.Windows.Forms.DataGridView();
            this.btnGetlistID_P1 = new System.Windows.Forms.Button();
            this.btnSetlistID_P1 = new System.Windows.Forms.Button();
            this.btnDelRow_P1 = new System.Windows.Forms.Button();
            this.btnClearTable_P1 = new System.Windows.Forms.Button();
            this.btnSaveFile_P1 = new System.Windows.Forms.Button();
            this.btnLoadFile_P1 = new System.Windows.Forms.Button();
            this.grpNetworkSetting = new System.Windows.Forms.GroupBox();
            this.lblAddressType = new System.Windows.Forms.Label();
            this.cboAddressType = new System.Windows.Forms.ComboBox();
            this.lblIP = new System.Windows.Forms.Label();
            this.txtIP = new System.Windows.Forms.TextBox();
            this.lblGateway = new System.Windows.Forms.Label();
            this.txtGateway = new System.Windows.Forms.TextBox();
            this.lblMask = new System.Windows.Forms.Label();
            this.txtMask = new System.Windows.Forms.TextBox();
            this.lblMAC = new System.Windows.Forms.Label();
            this.txtMAC = new System.Windows.Forms.TextBox();
            this.lblAliasName = new System.Windows.Forms.Label();
            this.txtAliasName = new System.Windows.Forms.TextBox();
            this.grpOperationSetting = new System.Windows.Forms.GroupBox();
            this.lblUDPSearch = new System.Windows.Forms.Label();
            this.cboUDPSearch = new System.Windows.Forms.ComboBox();
            this.lblCommMethod = new System.Windows.Forms.Label();
            this.cboCommMethod = new System.Windows.Forms.ComboBox();
            this.lblCommPort = new System.Windows.Forms.Label();
            this.txtCommPort = new System.Windows.Forms.TextBox();
            this.lblRemoteIP = new System.Windows.Forms.Label();
            this.txtRemoteIP = new System.Windows.Forms.TextBox();
            this.lblRemotePort = new System.Windows.Forms.Label();
            this.txtRemotePort = new System.Windows.Forms.TextBox();
            this.grpTransParam = new System.Windows.Forms.GroupBox();
            this.lblCommTimeout = new System.Windows.Forms.Label();
            this.txtCommTimeout = new System.Windows.Forms.TextBox();
            this.lblTxInterval = new System.Windows.Forms.Label();
            this.txtTxInterval = new System.Windows.Forms.TextBox();
            this.btnSetNetwork = new System.Windows.Forms.Button();
            this.btnSetDefault = new System.Windows.Forms.Button();
            this.menuStrip1.SuspendLayout();
            this.grpModuleName.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.grpCurrentSetting.SuspendLayout();
            this.grpCANPortSetting.SuspendLayout();
            this.grpCAN1Baud.SuspendLayout();
            this.grpConfOption.SuspendLayout();
            this.grpFilterSetting_P1.SuspendLayout();
            this.grpRejRF_P1.SuspendLayout();
            this.grpAccStdCANID_P1.SuspendLayout();
            this.grpAccExtCANID_P1.SuspendLayout();
            this.tabctlCANIDlist_P1.SuspendLayout();
            this.tabPageSTD_P1.SuspendLayout();
            this.tabPageEXT_P1.SuspendLayout();
            this.grpNetworkSetting.SuspendLayout();
            this.grpOperationSetting.SuspendLayout();
            this.grpTransParam.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSTDCANID_P1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEXTCANID_P1)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(744, 24);
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tspLanguage,
            this.tspExit});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // tspLanguage
            // 
            this.tspLanguage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tspLanguage_EN,
            this.tspLanguage_TC,
            this.tspLanguage_SC});
            this.tspLanguage.Name = "tspLanguage";
            this.tspLanguage.Size = new System.Drawing.Size(180, 22);
            this.tspLanguage.Text = "Language";
            // 
            // tspLanguage_EN
            // 
            this.tspLanguage_EN.Name = "tspLanguage_EN";
            this.tspLanguage_EN.Size = new System.Drawing.Size(180, 22);
            this.tspLanguage_EN.Text = "English";
            this.tspLanguage_EN.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tspLanguage_EN_MouseUp);
            // 
            // tspLanguage_TC
            // 
            this.tspLanguage_TC.Name = "tspLanguage_TC";
            this.tspLanguage_TC.Size = new System.Drawing.Size(180, 22);
            this.tspLanguage_TC.Text = "繁體中文";
            this.tspLanguage_TC.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tspLanguage_TC_MouseUp);
            // 
            // tspLanguage_SC
            // 
            this.tspLanguage_SC.Name = "tspLanguage_SC";
            this.tspLanguage_SC.Size = new System.Drawing.Size(180, 22);
            this.tspLanguage_SC.Text = "简体中文";
            this.tspLanguage_SC.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tspLanguage_SC_MouseUp);
            // 
            // tspExit
            // 
            this.tspExit.Name = "tspExit";
            this.tspExit.Size = new System.Drawing.Size(180, 22);
            this.tspExit.Text = "Exit";
            this.tspExit.Click += new System.EventHandler(this.tspExit_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tspAbout});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // tspAbout
            // 
            this.tspAbout.Name = "tspAbout";
            this.tspAbout.Size = new System.Drawing.Size(180, 22);
            this.tspAbout.Text = "About";
            this.tspAbout.Click += new System.EventHandler(this.tspAbout_Click);
            // 
            // grpModuleName
            // 
            this.grpModuleName.Controls.Add(this.cboModuleName);
            this.grpModuleName.Controls.Add(this.btnRefresh);
            this.grpModuleName.Controls.Add(this.btnConnect);
            this.grpModuleName.Location = new System.Drawing.Point(12, 30);
            this.grpModuleName.Name = "grpModuleName";
            this.grpModuleName.Size = new System.Drawing.Size(720, 58);
            this.grpModuleName.TabIndex = 0;
            this.grpModuleName.Text = "Module";
            // 
            // cboModuleName
            // 
            this.cboModuleName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboModuleName.FormattingEnabled = true;
            this.cboModuleName.Location = new System.Drawing.Point(15, 22);
            this.cboModuleName.Name = "cboModuleName";
            this.cboModuleName.Size = new System.Drawing.Size(300, 24);
            this.cboModuleName.TabIndex = 0;
            this.cboModuleName.SelectedIndexChanged += new System.EventHandler(this.cboModuleName_SelectedIndexChanged);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(330, 20);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(110, 27);
            this.btnRefresh.TabIndex = 1;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnConnect
            // 
            this.btnConnect.Enabled = false;
            this.btnConnect.Location = new System.Drawing.Point(450, 20);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(110, 27);
            this.btnConnect.TabIndex = 2;
            this.btnConnect.Text = "Connect";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Enabled = false;
            this.tabControl1.Location = new System.Drawing.Point(12, 96);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(720, 500);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.grpCurrentSetting);
            this.tabPage1.Controls.Add(this.grpCANPortSetting);
            this.tabPage1.Controls.Add(this.grpConfOption);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(712, 471);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "CAN settings";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.grpFilterSetting_P1);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(712, 471);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "CAN ID filter";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.grpNetworkSetting);
            this.tabPage3.Controls.Add(this.grpOperationSetting);
            this.tabPage3.Controls.Add(this.grpTransParam);
            this.tabPage3.Controls.Add(this.btnSetNetwork);
            this.tabPage3.Controls.Add(this.btnSetDefault);
            this.tabPage3.Location = new System.Drawing.Point(4, 25);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(712, 471);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Network";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // grpCurrentSetting
            // 
            this.grpCurrentSetting.Controls.Add(this.lblFWVer);
            this.grpCurrentSetting.Controls.Add(this.txtFWVer);
            this.grpCurrentSetting.Controls.Add(this.lblGrpID);
            this.grpCurrentSetting.Controls.Add(this.txtGroupID);
            this.grpCurrentSetting.Controls.Add(this.lblCurrCANBaudrate);
            this.grpCurrentSetting.Controls.Add(this.txtCurrCANBaudrate);
            this.grpCurrentSetting.Controls.Add(this.lblCurrArbitration_P1);
            this.grpCurrentSetting.Controls.Add(this.txtCurrArbitration_P1);
            this.grpCurrentSetting.Controls.Add(this.lblCurrDataPhase_P1);
            this.grpCurrentSetting.Controls.Add(this.txtCurrDataPhase_P1);
            this.grpCurrentSetting.Location = new System.Drawing.Point(8, 8);
            this.grpCurrentSetting.Name = "grpCurrentSetting";
            this.grpCurrentSetting.Size = new System.Drawing.Size(330, 190);
            this.grpCurrentSetting.TabIndex = 0;
            this.grpCurrentSetting.Text = "Current settings";
            // 
            // lblFWVer
            // 
            this.lblFWVer.AutoSize = true;
            this.lblFWVer.Location = new System.Drawing.Point(15, 30);
            this.lblFWVer.Name = "lblFWVer";
            this.lblFWVer.TabIndex = 0;
            this.lblFWVer.Text = "Firmware version";
            // 
            // txtFWVer
            // 
            this.txtFWVer.Location = new System.Drawing.Point(170, 27);
            this.txtFWVer.Name = "txtFWVer";
            this.txtFWVer.ReadOnly = true;
            this.txtFWVer.Size = new System.Drawing.Size(140, 22);
            this.txtFWVer.TabIndex = 1;
            // 
            // lblGrpID
            // 
            this.lblGrpID.AutoSize = true;
            this.lblGrpID.Location = new System.Drawing.Point(15, 62);
            this.lblGrpID.Name = "lblGrpID";
            this.lblGrpID.TabIndex = 2;
            this.lblGrpID.Text = "Group ID";
            // 
            // txtGroupID
            // 
            this.txtGroupID.Location = new System.Drawing.Point(170, 59);
            this.txtGroupID.Name = "txtGroupID";
            this.txtGroupID.ReadOnly = true;
            this.txtGroupID.Size = new System.Drawing.Size(140, 22);
            this.txtGroupID.TabIndex = 3;
            // 
            // lblCurrCANBaudrate
            // 
            this.lblCurrCANBaudrate.AutoSize = true;
            this.lblCurrCANBaudrate.Location = new System.Drawing.Point(15, 94);
            this.lblCurrCANBaudrate.Name = "lblCurrCANBaudrate";
            this.lblCurrCANBaudrate.TabIndex = 4;
            this.lblCurrCANBaudrate.Text = "CAN baudrate set";
            // 
            // txtCurrCANBaudrate
            // 
            this.txtCurrCANBaudrate.Location = new System.Drawing.Point(170, 91);
            this.txtCurrCANBaudrate.Name = "txtCurrCANBaudrate";
            this.txtCurrCANBaudrate.ReadOnly = true;
            this.txtCurrCANBaudrate.Size = new System.Drawing.Size(140, 22);
            this.txtCurrCANBaudrate.TabIndex = 5;
            // 
            // lblCurrArbitration_P1
            // 
            this.lblCurrArbitration_P1.AutoSize = true;
            this.lblCurrArbitration_P1.Location = new System.Drawing.Point(15, 126);
            this.lblCurrArbitration_P1.Name = "lblCurrArbitration_P1";
            this.lblCurrArbitration_P1.TabIndex = 6;
            this.lblCurrArbitration_P1.Text = "Arbitration (kbps)";
            // 
            // txtCurrArbitration_P1
            // 
            this.txtCurrArbitration_P1.Location = new System.Drawing.Point(170, 123);
            this.txtCurrArbitration_P1.Name = "txtCurrArbitration_P1";
            this.txtCurrArbitration_P1.ReadOnly = true;
            this.txtCurrArbitration_P1.Size = new System.Drawing.Size(140, 22);
            this.txtCurrArbitration_P1.TabIndex = 7;
            // 
            // lblCurrDataPhase_P1
            // 
            this.lblCurrDataPhase_P1.AutoSize = true;
            this.lblCurrDataPhase_P1.Location = new System.Drawing.Point(15, 158);
            this.lblCurrDataPhase_P1.Name = "lblCurrDataPhase_P1";
            this.lblCurrDataPhase_P1.TabIndex = 8;
            this.lblCurrDataPhase_P1.Text = "Data phase (kbps)";
            // 
            // txtCurrDataPhase_P1
            // 
            this.txtCurrDataPhase_P1.Location = new System.Drawing.Point(170, 155);
            this.txtCurrDataPhase_P1.Name = "txtCurrDataPhase_P1";
            this.txtCurrDataPhase_P1.ReadOnly = true;
            this.txtCurrDataPhase_P1.Size = new System.Drawing.Size(140, 22);
            this.txtCurrDataPhase_P1.TabIndex = 9;
            // 
            // grpCANPortSetting
            // 
            this.grpCANPortSetting.Controls.Add(this.lblCANMode);
            this.grpCANPortSetting.Controls.Add(this.chkP1CANMode);
            this.grpCANPortSetting.Controls.Add(this.chkP1NonISO);
            this.grpCANPortSetting.Controls.Add(this.grpCAN1Baud);
            this.grpCANPortSetting.Controls.Add(this.btnSetCANPort);
            this.grpCANPortSetting.Location = new System.Drawing.Point(350, 8);
            this.grpCANPortSetting.Name = "grpCANPortSetting";
            this.grpCANPortSetting.Size = new System.Drawing.Size(350, 190);
            this.grpCANPortSetting.TabIndex = 1;
            this.grpCANPortSetting.Text = "CAN port 1 settings";
            // 
            // lblCANMode
            // 
            this.lblCANMode.AutoSize = true;
            this.lblCANMode.Location = new System.Drawing.Point(15, 28);
            this.lblCANMode.Name = "lblCANMode";
            this.lblCANMode.TabIndex = 0;
            this.lblCANMode.Text = "CAN mode";
            // 
            // chkP1CANMode
            // 
            this.chkP1CANMode.AutoSize = true;
            this.chkP1CANMode.Location = new System.Drawing.Point(120, 26);
            this.chkP1CANMode.Name = "chkP1CANMode";
            this.chkP1CANMode.TabIndex = 1;
            this.chkP1CANMode.Text = "CAN FD";
            this.chkP1CANMode.UseVisualStyleBackColor = true;
            // 
            // chkP1NonISO
            // 
            this.chkP1NonISO.AutoSize = true;
            this.chkP1NonISO.Location = new System.Drawing.Point(220, 26);
            this.chkP1NonISO.Name = "chkP1NonISO";
            this.chkP1NonISO.TabIndex = 2;
            this.chkP1NonISO.Text = "Non-ISO";
            this.chkP1NonISO.UseVisualStyleBackColor = true;
            // 
            // grpCAN1Baud
            // 
            this.grpCAN1Baud.Controls.Add(this.lblArbitration_P1);
            this.grpCAN1Baud.Controls.Add(this.txtP1Arbitration);
            this.grpCAN1Baud.Controls.Add(this.txtP1ArbitrationSP);
            this.grpCAN1Baud.Controls.Add(this.lblDataPhase_P1);
            this.grpCAN1Baud.Controls.Add(this.txtP1DataPhase);
            this.grpCAN1Baud.Controls.Add(this.txtP1DataPhaseSP);
            this.grpCAN1Baud.Location = new System.Drawing.Point(10, 55);
            this.grpCAN1Baud.Name = "grpCAN1Baud";
            this.grpCAN1Baud.Size = new System.Drawing.Size(330, 90);
            this.grpCAN1Baud.TabIndex = 3;
            this.grpCAN1Baud.Text = "Baudrate (kbps) / sample point (%)";
            // 
            // lblArbitration_P1
            // 
            this.lblArbitration_P1.AutoSize = true;
            this.lblArbitration_P1.Location = new System.Drawing.Point(10, 27);
            this.lblArbitration_P1.Name = "lblArbitration_P1";
            this.lblArbitration_P1.TabIndex = 0;
            this.lblArbitration_P1.Text = "Arbitration";
            // 
            // txtP1Arbitration
            // 
            this.txtP1Arbitration.Location = new System.Drawing.Point(110, 24);
            this.txtP1Arbitration.Name = "txtP1Arbitration";
            this.txtP1Arbitration.Size = new System.Drawing.Size(95, 22);
            this.txtP1Arbitration.TabIndex = 1;
            this.txtP1Arbitration.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtP1Arbitration_KeyPress);
            // 
            // txtP1ArbitrationSP
            // 
            this.txtP1ArbitrationSP.Location = new System.Drawing.Point(215, 24);
            this.txtP1ArbitrationSP.Name = "txtP1ArbitrationSP";
            this.txtP1ArbitrationSP.Size = new System.Drawing.Size(95, 22);
            this.txtP1ArbitrationSP.TabIndex = 2;
            this.txtP1ArbitrationSP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtP1Arbitration_KeyPress);
            // 
            // lblDataPhase_P1
            // 
            this.lblDataPhase_P1.AutoSize = true;
            this.lblDataPhase_P1.Location = new System.Drawing.Point(10, 59);
            this.lblDataPhase_P1.Name = "lblDataPhase_P1";
            this.lblDataPhase_P1.TabIndex = 3;
            this.lblDataPhase_P1.Text = "Data phase";
            // 
            // txtP1DataPhase
            // 
            this.txtP1DataPhase.Location = new System.Drawing.Point(110, 56);
            this.txtP1DataPhase.Name = "txtP1DataPhase";
            this.txtP1DataPhase.Size = new System.Drawing.Size(95, 22);
            this.txtP1DataPhase.TabIndex = 4;
            this.txtP1DataPhase.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtP1Arbitration_KeyPress);
            // 
            // txtP1DataPhaseSP
            // 
            this.txtP1DataPhaseSP.Location = new System.Drawing.Point(215, 56);
            this.txtP1DataPhaseSP.Name = "txtP1DataPhaseSP";
            this.txtP1DataPhaseSP.Size = new System.Drawing.Size(95, 22);
            this.txtP1DataPhaseSP.TabIndex = 5;
            this.txtP1DataPhaseSP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtP1Arbitration_KeyPress);
            // 
            // btnSetCANPort
            // 
            this.btnSetCANPort.Location = new System.Drawing.Point(230, 152);
            this.btnSetCANPort.Name = "btnSetCANPort";
            this.btnSetCANPort.Size = new System.Drawing.Size(110, 27);
            this.btnSetCANPort.TabIndex = 4;
            this.btnSetCANPort.Text = "Set";
            this.btnSetCANPort.UseVisualStyleBackColor = true;
            this.btnSetCANPort.Click += new System.EventHandler(this.btnSetCANPort_Click);
            // 
            // grpConfOption
            // 
            this.grpConfOption.Controls.Add(this.lblCommand);
            this.grpConfOption.Controls.Add(this.cboConfigOption);
            this.grpConfOption.Controls.Add(this.btnSend);
            this.grpConfOption.Controls.Add(this.lblResponse);
            this.grpConfOption.Controls.Add(this.lstResponse);
            this.grpConfOption.Location = new System.Drawing.Point(8, 205);
            this.grpConfOption.Name = "grpConfOption";
            this.grpConfOption.Size = new System.Drawing.Size(692, 258);
            this.grpConfOption.TabIndex = 2;
            this.grpConfOption.Text = "Configuration command";
            // 
            // lblCommand
            // 
            this.lblCommand.AutoSize = true;
            this.lblCommand.Location = new System.Drawing.Point(15, 29);
            this.lblCommand.Name = "lblCommand";
            this.lblCommand.TabIndex = 0;
            this.lblCommand.Text = "Command";
            // 
            // cboConfigOption
            // 
            this.cboConfigOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboConfigOption.FormattingEnabled = true;
            this.cboConfigOption.Items.AddRange(new object[] {
            "Get CAN status",
            "Get CAN Rx FPS",
            "Reset module"});
            this.cboConfigOption.Location = new System.Drawing.Point(110, 25);
            this.cboConfigOption.Name = "cboConfigOption";
            this.cboConfigOption.Size = new System.Drawing.Size(250, 24);
            this.cboConfigOption.TabIndex = 1;
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(375, 23);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(110, 27);
            this.btnSend.TabIndex = 2;
            this.btnSend.Text = "Send";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // lblResponse
            // 
            this.lblResponse.AutoSize = true;
            this.lblResponse.Location = new System.Drawing.Point(15, 60);
            this.lblResponse.Name = "lblResponse";
            this.lblResponse.TabIndex = 3;
            this.lblResponse.Text = "Response";
            // 
            // lstResponse
            // 
            this.lstResponse.FormattingEnabled = true;
            this.lstResponse.Location = new System.Drawing.Point(15, 80);
            this.lstResponse.Name = "lstResponse";
            this.lstResponse.Size = new System.Drawing.Size(660, 160);
            this.lstResponse.TabIndex = 4;
            // 
            // grpFilterSetting_P1
            // 
            this.grpFilterSetting_P1.Controls.Add(this.grpRejRF_P1);
            this.grpFilterSetting_P1.Controls.Add(this.grpAccStdCANID_P1);
            this.grpFilterSetting_P1.Controls.Add(this.grpAccExtCANID_P1);
            this.grpFilterSetting_P1.Controls.Add(this.btnReInitCAN_P1);
            this.grpFilterSetting_P1.Controls.Add(this.tabctlCANIDlist_P1);
            this.grpFilterSetting_P1.Controls.Add(this.btnGetlistID_P1);
            this.grpFilterSetting_P1.Controls.Add(this.btnSetlistID_P1);
            this.grpFilterSetting_P1.Controls.Add(this.btnDelRow_P1);
            this.grpFilterSetting_P1.Controls.Add(this.btnClearTable_P1);
            this.grpFilterSetting_P1.Controls.Add(this.btnSaveFile_P1);
            this.grpFilterSetting_P1.Controls.Add(this.btnLoadFile_P1);
            this.grpFilterSetting_P1.Location = new System.Drawing.Point(8, 8);
            this.grpFilterSetting_P1.Name = "grpFilterSetting_P1";
            this.grpFilterSetting_P1.Size = new System.Drawing.Size(692, 455);
            this.grpFilterSetting_P1.TabIndex = 0;
            this.grpFilterSetting_P1.Text = "CAN port 1 ID filter";
            // 
            // grpRejRF_P1
            // 
            this.grpRejRF_P1.Controls.Add(this.chkRejectSTD_P1);
            this.grpRejRF_P1.Controls.Add(this.chkRejectEXT_P1);
            this.grpRejRF_P1.Controls.Add(this.btnSetRejectRTR_P1);
            this.grpRejRF_P1.Location = new System.Drawing.Point(10, 20);
            this.grpRejRF_P1.Name = "grpRejRF_P1";
            this.grpRejRF_P1.Size = new System.Drawing.Size(225, 110);
            this.grpRejRF_P1.TabIndex = 0;
            this.grpRejRF_P1.Text = "Reject remote frames";
            // 
            // chkRejectSTD_P1
            // 
            this.chkRejectSTD_P1.AutoSize = true;
            this.chkRejectSTD_P1.Location = new System.Drawing.Point(15, 24);
            this.chkRejectSTD_P1.Name = "chkRejectSTD_P1";
            this.chkRejectSTD_P1.TabIndex = 0;
            this.chkRejectSTD_P1.Text = "Standard frames";
            this.chkRejectSTD_P1.UseVisualStyleBackColor = true;
            // 
            // chkRejectEXT_P1
            // 
            this.chkRejectEXT_P1.AutoSize = true;
            this.chkRejectEXT_P1.Location = new System.Drawing.Point(15, 48);
            this.chkRejectEXT_P1.Name = "chkRejectEXT_P1";
            this.chkRejectEXT_P1.TabIndex = 1;
            this.chkRejectEXT_P1.Text = "Extended frames";
            this.chkRejectEXT_P1.UseVisualStyleBackColor = true;
            // 
            // btnSetRejectRTR_P1
            // 
            this.btnSetRejectRTR_P1.Location = new System.Drawing.Point(105, 74);
            this.btnSetRejectRTR_P1.Name = "btnSetRejectRTR_P1";
            this.btnSetRejectRTR_P1.Size = new System.Drawing.Size(110, 27);
            this.btnSetRejectRTR_P1.TabIndex = 2;
            this.btnSetRejectRTR_P1.Text = "Set";
            this.btnSetRejectRTR_P1.UseVisualStyleBackColor = true;
            this.btnSetRejectRTR_P1.Click += new System.EventHandler(this.btnSetRejectRTR_P1_Click);
            // 
            // grpAccStdCANID_P1
            // 
            this.grpAccStdCANID_P1.Controls.Add(this.lblStdIDFrom_P1);
            this.grpAccStdCANID_P1.Controls.Add(this.txtStartSTDID_P1);
            this.grpAccStdCANID_P1.Controls.Add(this.lblStdIDTo_P1);
            this.grpAccStdCANID_P1.Controls.Add(this.txtEndSTDID_P1);
            this.grpAccStdCANID_P1.Controls.Add(this.btnAddSTDID_P1);
            this.grpAccStdCANID_P1.Location = new System.Drawing.Point(10, 135);
            this.grpAccStdCANID_P1.Name = "grpAccStdCANID_P1";
            this.grpAccStdCANID_P1.Size = new System.Drawing.Size(225, 110);
            this.grpAccStdCANID_P1.TabIndex = 1;
            this.grpAccStdCANID_P1.Text = "Accept standard IDs";
            // 
            // lblStdIDFrom_P1
            // 
            this.lblStdIDFrom_P1.AutoSize = true;
            this.lblStdIDFrom_P1.Location = new System.Drawing.Point(10, 27);
            this.lblStdIDFrom_P1.Name = "lblStdIDFrom_P1";
            this.lblStdIDFrom_P1.TabIndex = 0;
            this.lblStdIDFrom_P1.Text = "From (hex)";
            // 
            // txtStartSTDID_P1
            // 
            this.txtStartSTDID_P1.Location = new System.Drawing.Point(105, 24);
            this.txtStartSTDID_P1.MaxLength = 3;
            this.txtStartSTDID_P1.Name = "txtStartSTDID_P1";
            this.txtStartSTDID_P1.Size = new System.Drawing.Size(110, 22);
            this.txtStartSTDID_P1.TabIndex = 1;
            this.txtStartSTDID_P1.Text = "000";
            this.txtStartSTDID_P1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStartSTDID_P1_KeyPress);
            this.txtStartSTDID_P1.TextChanged += new System.EventHandler(this.txtStartSTDID_P1_TextChanged);
            this.txtStartSTDID_P1.Leave += new System.EventHandler(this.txtStartSTDID_P1_Leave);
            // 
            // lblStdIDTo_P1
            // 
            this.lblStdIDTo_P1.AutoSize = true;
            this.lblStdIDTo_P1.Location = new System.Drawing.Point(10, 55);
            this.lblStdIDTo_P1.Name = "lblStdIDTo_P1";
            this.lblStdIDTo_P1.TabIndex = 2;
            this.lblStdIDTo_P1.Text = "To (hex)";
            // 
            // txtEndSTDID_P1
            // 
            this.txtEndSTDID_P1.Location = new System.Drawing.Point(105, 52);
            this.txtEndSTDID_P1.MaxLength = 3;
            this.txtEndSTDID_P1.Name = "txtEndSTDID_P1";
            this.txtEndSTDID_P1.Size = new System.Drawing.Size(110, 22);
            this.txtEndSTDID_P1.TabIndex = 3;
            this.txtEndSTDID_P1.Text = "7FF";
            this.txtEndSTDID_P1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStartSTDID_P1_KeyPress);
            this.txtEndSTDID_P1.TextChanged += new System.EventHandler(this.txtEndSTDID_P1_TextChanged);
            this.txtEndSTDID_P1.Leave += new System.EventHandler(this.txtEndSTDID_P1_Leave);
            // 
            // btnAddSTDID_P1
            // 
            this.btnAddSTDID_P1.Location = new System.Drawing.Point(105, 78);
            this.btnAddSTDID_P1.Name = "btnAddSTDID_P1";
            this.btnAddSTDID_P1.Size = new System.Drawing.Size(110, 27);
            this.btnAddSTDID_P1.TabIndex = 4;
            this.btnAddSTDID_P1.Text = "Add";
            this.btnAddSTDID_P1.UseVisualStyleBackColor = true;
            this.btnAddSTDID_P1.Click += new System.EventHandler(this.btnAddSTDID_P1_Click);
            // 
            // grpAccExtCANID_P1
            // 
            this.grpAccExtCANID_P1.Controls.Add(this.lblExtIDFrom_P1);
            this.grpAccExtCANID_P1.Controls.Add(this.txtStartEXTID_P1);
            this.grpAccExtCANID_P1.Controls.Add(this.lblExtIDTo_P1);
            this.grpAccExtCANID_P1.Controls.Add(this.txtEndEXTID_P1);
            this.grpAccExtCANID_P1.Controls.Add(this.btnAddEXTID_P1);
            this.grpAccExtCANID_P1.Location = new System.Drawing.Point(10, 250);
            this.grpAccExtCANID_P1.Name = "grpAccExtCANID_P1";
            this.grpAccExtCANID_P1.Size = new System.Drawing.Size(225, 110);
            this.grpAccExtCANID_P1.TabIndex = 2;
            this.grpAccExtCANID_P1.Text = "Accept extended IDs";
            // 
            // lblExtIDFrom_P1
            // 
            this.lblExtIDFrom_P1.AutoSize = true;
            this.lblExtIDFrom_P1.Location = new System.Drawing.Point(10, 27);
            this.lblExtIDFrom_P1.Name = "lblExtIDFrom_P1";
            this.lblExtIDFrom_P1.TabIndex = 0;
            this.lblExtIDFrom_P1.Text = "From (hex)";
            // 
            // txtStartEXTID_P1
            // 
            this.txtStartEXTID_P1.Location = new System.Drawing.Point(105, 24);
            this.txtStartEXTID_P1.MaxLength = 8;
            this.txtStartEXTID_P1.Name = "txtStartEXTID_P1";
            this.txtStartEXTID_P1.Size = new System.Drawing.Size(110, 22);
            this.txtStartEXTID_P1.TabIndex = 1;
            this.txtStartEXTID_P1.Text = "00000000";
            this.txtStartEXTID_P1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStartSTDID_P1_KeyPress);
            this.txtStartEXTID_P1.TextChanged += new System.EventHandler(this.txtStartEXTID_P1_TextChanged);
            this.txtStartEXTID_P1.Leave += new System.EventHandler(this.txtStartEXTID_P1_Leave);
            // 
            // lblExtIDTo_P1
            // 
            this.lblExtIDTo_P1.AutoSize = true;
            this.lblExtIDTo_P1.Location = new System.Drawing.Point(10, 55);
            this.lblExtIDTo_P1.Name = "lblExtIDTo_P1";
            this.lblExtIDTo_P1.TabIndex = 2;
            this.lblExtIDTo_P1.Text = "To (hex)";
            // 
            // txtEndEXTID_P1
            // 
            this.txtEndEXTID_P1.Location = new System.Drawing.Point(105, 52);
            this.txtEndEXTID_P1.MaxLength = 8;
            this.txtEndEXTID_P1.Name = "txtEndEXTID_P1";
            this.txtEndEXTID_P1.Size = new System.Drawing.Size(110, 22);
            this.txtEndEXTID_P1.TabIndex = 3;
            this.txtEndEXTID_P1.Text = "1FFFFFFF";
            this.txtEndEXTID_P1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStartSTDID_P1_KeyPress);
            this.txtEndEXTID_P1.TextChanged += new System.EventHandler(this.txtEndEXTID_P1_TextChanged);
            this.txtEndEXTID_P1.Leave += new System.EventHandler(this.txtEndEXTID_P1_Leave);
            // 
            // btnAddEXTID_P1
            // 
            this.btnAddEXTID_P1.Location = new System.Drawing.Point(105, 78);
            this.btnAddEXTID_P1.Name = "btnAddEXTID_P1";
            this.btnAddEXTID_P1.Size = new System.Drawing.Size(110, 27);
            this.btnAddEXTID_P1.TabIndex = 4;
            this.btnAddEXTID_P1.Text = "Add";
            this.btnAddEXTID_P1.UseVisualStyleBackColor = true;
            this.btnAddEXTID_P1.Click += new System.EventHandler(this.btnAddEXTID_P1_Click);
            // 
            // btnReInitCAN_P1
            // 
            this.btnReInitCAN_P1.Location = new System.Drawing.Point(10, 368);
            this.btnReInitCAN_P1.Name = "btnReInitCAN_P1";
            this.btnReInitCAN_P1.Size = new System.Drawing.Size(225, 27);
            this.btnReInitCAN_P1.TabIndex = 3;
            this.btnReInitCAN_P1.Text = "Re-init CAN";
            this.btnReInitCAN_P1.UseVisualStyleBackColor = true;
            this.btnReInitCAN_P1.Click += new System.EventHandler(this.btnReInitCAN_P1_Click);
            // 
            // tabctlCANIDlist_P1
            // 
            this.tabctlCANIDlist_P1.Controls.Add(this.tabPageSTD_P1);
            this.tabctlCANIDlist_P1.Controls.Add(this.tabPageEXT_P1);
            this.tabctlCANIDlist_P1.Location = new System.Drawing.Point(245, 20);
            this.tabctlCANIDlist_P1.Name = "tabctlCANIDlist_P1";
            this.tabctlCANIDlist_P1.SelectedIndex = 0;
            this.tabctlCANIDlist_P1.Size = new System.Drawing.Size(437, 335);
            this.tabctlCANIDlist_P1.TabIndex = 4;
            this.tabctlCANIDlist_P1.SelectedIndexChanged += new System.EventHandler(this.tabctlCANIDlist_P1_SelectedIndexChanged);
            // 
            // tabPageSTD_P1
            // 
            this.tabPageSTD_P1.Controls.Add(this.dgvSTDCANID_P1);
            this.tabPageSTD_P1.Location = new System.Drawing.Point(4, 25);
            this.tabPageSTD_P1.Name = "tabPageSTD_P1";
            this.tabPageSTD_P1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSTD_P1.Size = new System.Drawing.Size(429, 306);
            this.tabPageSTD_P1.TabIndex = 0;
            this.tabPageSTD_P1.Text = "Standard IDs";
            this.tabPageSTD_P1.UseVisualStyleBackColor = true;
            // 
            // dgvSTDCANID_P1
            // 
            this.dgvSTDCANID_P1.AllowUserToAddRows = false;
            this.dgvSTDCANID_P1.AllowUserToDeleteRows = false;
            this.dgvSTDCANID_P1.AllowUserToResizeRows = false;
            this.dgvSTDCANID_P1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSTDCANID_P1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSTDCANID_P1.Location = new System.Drawing.Point(3, 3);
            this.dgvSTDCANID_P1.MultiSelect = false;
            this.dgvSTDCANID_P1.Name = "dgvSTDCANID_P1";
            this.dgvSTDCANID_P1.ReadOnly = true;
            this.dgvSTDCANID_P1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSTDCANID_P1.Size = new System.Drawing.Size(423, 300);
            this.dgvSTDCANID_P1.TabIndex = 0;
            this.dgvSTDCANID_P1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSTDCANID_P1_CellClick);
            // 
            // tabPageEXT_P1
            // 
            this.tabPageEXT_P1.Controls.Add(this.dgvEXTCANID_P1);
            this.tabPageEXT_P1.Location = new System.Drawing.Point(4, 25);
            this.tabPageEXT_P1.Name = "tabPageEXT_P1";
            this.tabPageEXT_P1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageEXT_P1.Size = new System.Drawing.Size(429, 306);
            this.tabPageEXT_P1.TabIndex = 1;
            this.tabPageEXT_P1.Text = "Extended IDs";
            this.tabPageEXT_P1.UseVisualStyleBackColor = true;
            // 
            // dgvEXTCANID_P1
            // 
            this.dgvEXTCANID_P1.AllowUserToAddRows = false;
            this.dgvEXTCANID_P1.AllowUserToDeleteRows = false;
            this.dgvEXTCANID_P1.AllowUserToResizeRows = false;
            this.dgvEXTCANID_P1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvEXTCANID_P1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvEXTCANID_P1.Location = new System.Drawing.Point(3, 3);
            this.dgvEXTCANID_P1.MultiSelect = false;
            this.dgvEXTCANID_P1.Name = "dgvEXTCANID_P1";
            this.dgvEXTCANID_P1.ReadOnly = true;
            this.dgvEXTCANID_P1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvEXTCANID_P1.Size = new System.Drawing.Size(423, 300);
            this.dgvEXTCANID_P1.TabIndex = 0;
            this.dgvEXTCANID_P1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvEXTCANID_P1_CellClick);
            // 
            // btnGetlistID_P1
            // 
            this.btnGetlistID_P1.Location = new System.Drawing.Point(245, 362);
            this.btnGetlistID_P1.Name = "btnGetlistID_P1";
            this.btnGetlistID_P1.Size = new System.Drawing.Size(145, 27);
            this.btnGetlistID_P1.TabIndex = 5;
            this.btnGetlistID_P1.Text = "Get CAN Standard IDs";
            this.btnGetlistID_P1.UseVisualStyleBackColor = true;
            this.btnGetlistID_P1.Click += new System.EventHandler(this.btnGetlistID_P1_Click);
            // 
            // btnSetlistID_P1
            // 
            this.btnSetlistID_P1.Location = new System.Drawing.Point(392, 362);
            this.btnSetlistID_P1.Name = "btnSetlistID_P1";
            this.btnSetlistID_P1.Size = new System.Drawing.Size(145, 27);
            this.btnSetlistID_P1.TabIndex = 6;
            this.btnSetlistID_P1.Text = "Set CAN Standard IDs";
            this.btnSetlistID_P1.UseVisualStyleBackColor = true;
            this.btnSetlistID_P1.Click += new System.EventHandler(this.btnSetlistID_P1_Click);
            // 
            // btnDelRow_P1
            // 
            this.btnDelRow_P1.Location = new System.Drawing.Point(539, 362);
            this.btnDelRow_P1.Name = "btnDelRow_P1";
            this.btnDelRow_P1.Size = new System.Drawing.Size(143, 27);
            this.btnDelRow_P1.TabIndex = 7;
            this.btnDelRow_P1.Text = "Delete row";
            this.btnDelRow_P1.UseVisualStyleBackColor = true;
            this.btnDelRow_P1.Click += new System.EventHandler(this.btnDelRow_P1_Click);
            // 
            // btnClearTable_P1
            // 
            this.btnClearTable_P1.Location = new System.Drawing.Point(245, 395);
            this.btnClearTable_P1.Name = "btnClearTable_P1";
            this.btnClearTable_P1.Size = new System.Drawing.Size(145, 27);
            this.btnClearTable_P1.TabIndex = 8;
            this.btnClearTable_P1.Text = "Clear table";
            this.btnClearTable_P1.UseVisualStyleBackColor = true;
            this.btnClearTable_P1.Click += new System.EventHandler(this.btnClearTable_P1_Click);
            // 
            // btnSaveFile_P1
            // 
            this.btnSaveFile_P1.Location = new System.Drawing.Point(392, 395);
            this.btnSaveFile_P1.Name = "btnSaveFile_P1";
            this.btnSaveFile_P1.Size = new System.Drawing.Size(145, 27);
            this.btnSaveFile_P1.TabIndex = 9;
            this.btnSaveFile_P1.Text = "Save file";
            this.btnSaveFile_P1.UseVisualStyleBackColor = true;
            this.btnSaveFile_P1.Click += new System.EventHandler(this.btnSaveFile_P1_Click);
            // 
            // btnLoadFile_P1
            // 
            this.btnLoadFile_P1.Location = new System.Drawing.Point(539, 395);
            this.btnLoadFile_P1.Name = "btnLoadFile_P1";
            this.btnLoadFile_P1.Size = new System.Drawing.Size(143, 27);
            this.btnLoadFile_P1.TabIndex = 10;
            this.btnLoadFile_P1.Text = "Load file";
            this.btnLoadFile_P1.UseVisualStyleBackColor = true;
            this.btnLoadFile_P1.Click += new System.EventHandler(this.btnLoadFile_P1_Click);
            // 
            // grpNetworkSetting
            // 
            this.grpNetworkSetting.Controls.Add(this.lblAddressType);
            this.grpNetworkSetting.Controls.Add(this.cboAddressType);
            this.grpNetworkSetting.Controls.Add(this.lblIP);
            this.grpNetworkSetting.Controls.Add(this.txtIP);
            this.grpNetworkSetting.Controls.Add(this.lblGateway);
            this.grpNetworkSetting.Controls.Add(this.txtGateway);
            this.grpNetworkSetting.Controls.Add(this.lblMask);
            this.grpNetworkSetting.Controls.Add(this.txtMask);
            this.grpNetworkSetting.Controls.Add(this.lblMAC);
            this.grpNetworkSetting.Controls.Add(this.txtMAC);
            this.grpNetworkSetting.Controls.Add(this.lblAliasName);
            this.grpNetworkSetting.Controls.Add(this.txtAliasName);
            this.grpNetworkSetting.Location = new System.Drawing.Point(8, 8);
            this.grpNetworkSetting.Name = "grpNetworkSetting";
            this.grpNetworkSetting.Size = new System.Drawing.Size(340, 225);
            this.grpNetworkSetting.TabIndex = 0;
            this.grpNetworkSetting.Text = "Network settings";
            // 
            // lblAddressType
            // 
            this.lblAddressType.AutoSize = true;
            this.lblAddressType.Location = new System.Drawing.Point(15, 30);
            this.lblAddressType.Name = "lblAddressType";
            this.lblAddressType.TabIndex = 0;
            this.lblAddressType.Text = "Address type";
            // 
            // cboAddressType
            // 
            this.cboAddressType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAddressType.FormattingEnabled = true;
            this.cboAddressType.Items.AddRange(new object[] {
            "Static IP",
            "DHCP"});
            this.cboAddressType.Location = new System.Drawing.Point(140, 26);
            this.cboAddressType.Name = "cboAddressType";
            this.cboAddressType.Size = new System.Drawing.Size(180, 24);
            this.cboAddressType.TabIndex = 1;
            this.cboAddressType.SelectedIndexChanged += new System.EventHandler(this.cboAddressType_SelectedIndexChanged);
            // 
            // lblIP
            // 
            this.lblIP.AutoSize = true;
            this.lblIP.Location = new System.Drawing.Point(15, 62);
            this.lblIP.Name = "lblIP";
            this.lblIP.TabIndex = 2;
            this.lblIP.Text = "IP address";
            // 
            // txtIP
            // 
            this.txtIP.Location = new System.Drawing.Point(140, 59);
            this.txtIP.Name = "txtIP";
            this.txtIP.Size = new System.Drawing.Size(180, 22);
            this.txtIP.TabIndex = 3;
            this.txtIP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIP_KeyPress);
            this.txtIP.Leave += new System.EventHandler(this.txtIP_Leave);
            // 
            // lblGateway
            // 
            this.lblGateway.AutoSize = true;
            this.lblGateway.Location = new System.Drawing.Point(15, 93);
            this.lblGateway.Name = "lblGateway";
            this.lblGateway.TabIndex = 4;
            this.lblGateway.Text = "Gateway";
            // 
            // txtGateway
            // 
            this.txtGateway.Location = new System.Drawing.Point(140, 90);
            this.txtGateway.Name = "txtGateway";
            this.txtGateway.Size = new System.Drawing.Size(180, 22);
            this.txtGateway.TabIndex = 5;
            this.txtGateway.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIP_KeyPress);
            this.txtGateway.Leave += new System.EventHandler(this.txtGateway_Leave);
            // 
            // lblMask
            // 
            this.lblMask.AutoSize = true;
            this.lblMask.Location = new System.Drawing.Point(15, 124);
            this.lblMask.Name = "lblMask";
            this.lblMask.TabIndex = 6;
            this.lblMask.Text = "Subnet mask";
            // 
            // txtMask
            // 
            this.txtMask.Location = new System.Drawing.Point(140, 121);
            this.txtMask.Name = "txtMask";
            this.txtMask.Size = new System.Drawing.Size(180, 22);
            this.txtMask.TabIndex = 7;
            this.txtMask.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIP_KeyPress);
            this.txtMask.Leave += new System.EventHandler(this.txtMask_Leave);
            // 
            // lblMAC
            // 
            this.lblMAC.AutoSize = true;
            this.lblMAC.Location = new System.Drawing.Point(15, 155);
            this.lblMAC.Name = "lblMAC";
            this.lblMAC.TabIndex = 8;
            this.lblMAC.Text = "MAC address";
            // 
            // txtMAC
            // 
            this.txtMAC.Location = new System.Drawing.Point(140, 152);
            this.txtMAC.Name = "txtMAC";
            this.txtMAC.Size = new System.Drawing.Size(180, 22);
            this.txtMAC.TabIndex = 9;
            this.txtMAC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMAC_KeyPress);
            this.txtMAC.Leave += new System.EventHandler(this.txtMAC_Leave);
            // 
            // lblAliasName
            // 
            this.lblAliasName.AutoSize = true;
            this.lblAliasName.Location = new System.Drawing.Point(15, 186);
            this.lblAliasName.Name = "lblAliasName";
            this.lblAliasName.TabIndex = 10;
            this.lblAliasName.Text = "Alias name";
            // 
            // txtAliasName
            // 
            this.txtAliasName.Location = new System.Drawing.Point(140, 183);
            this.txtAliasName.MaxLength = 20;
            this.txtAliasName.Name = "txtAliasName";
            this.txtAliasName.Size = new System.Drawing.Size(180, 22);
            this.txtAliasName.TabIndex = 11;
            // 
            // grpOperationSetting
            // 
            this.grpOperationSetting.Controls.Add(this.lblUDPSearch);
            this.grpOperationSetting.Controls.Add(this.cboUDPSearch);
            this.grpOperationSetting.Controls.Add(this.lblCommMethod);
            this.grpOperationSetting.Controls.Add(this.cboCommMethod);
            this.grpOperationSetting.Controls.Add(this.lblCommPort);
            this.grpOperationSetting.Controls.Add(this.txtCommPort);
            this.grpOperationSetting.Controls.Add(this.lblRemoteIP);
            this.grpOperationSetting.Controls.Add(this.txtRemoteIP);
            this.grpOperationSetting.Controls.Add(this.lblRemotePort);
            this.grpOperationSetting.Controls.Add(this.txtRemotePort);
            this.grpOperationSetting.Location = new System.Drawing.Point(360, 8);
            this.grpOperationSetting.Name = "grpOperationSetting";
            this.grpOperationSetting.Size = new System.Drawing.Size(340, 225);
            this.grpOperationSetting.TabIndex = 1;
            this.grpOperationSetting.Text = "Operation settings";
            // 
            // lblUDPSearch
            // 
            this.lblUDPSearch.AutoSize = true;
            this.lblUDPSearch.Location = new System.Drawing.Point(15, 30);
            this.lblUDPSearch.Name = "lblUDPSearch";
            this.lblUDPSearch.TabIndex = 0;
            this.lblUDPSearch.Text = "UDP search";
            // 
            // cboUDPSearch
            // 
            this.cboUDPSearch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUDPSearch.FormattingEnabled = true;
            this.cboUDPSearch.Items.AddRange(new object[] {
            "Search only",
            "Report connection and search"});
            this.cboUDPSearch.Location = new System.Drawing.Point(140, 26);
            this.cboUDPSearch.Name = "cboUDPSearch";
            this.cboUDPSearch.Size = new System.Drawing.Size(185, 24);
            this.cboUDPSearch.TabIndex = 1;
            // 
            // lblCommMethod
            // 
            this.lblCommMethod.AutoSize = true;
            this.lblCommMethod.Location = new System.Drawing.Point(15, 62);
            this.lblCommMethod.Name = "lblCommMethod";
            this.lblCommMethod.TabIndex = 2;
            this.lblCommMethod.Text = "Communication";
            // 
            // cboCommMethod
            // 
            this.cboCommMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCommMethod.FormattingEnabled = true;
            this.cboCommMethod.Items.AddRange(new object[] {
            "UDP",
            "TCP server",
            "TCP client"});
            this.cboCommMethod.Location = new System.Drawing.Point(140, 58);
            this.cboCommMethod.Name = "cboCommMethod";
            this.cboCommMethod.Size = new System.Drawing.Size(185, 24);
            this.cboCommMethod.TabIndex = 3;
            // 
            // lblCommPort
            // 
            this.lblCommPort.AutoSize = true;
            this.lblCommPort.Location = new System.Drawing.Point(15, 94);
            this.lblCommPort.Name = "lblCommPort";
            this.lblCommPort.TabIndex = 4;
            this.lblCommPort.Text = "Local port";
            // 
            // txtCommPort
            // 
            this.txtCommPort.Location = new System.Drawing.Point(140, 91);
            this.txtCommPort.Name = "txtCommPort";
            this.txtCommPort.Size = new System.Drawing.Size(185, 22);
            this.txtCommPort.TabIndex = 5;
            this.txtCommPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRemotePort_KeyPress);
            this.txtCommPort.Leave += new System.EventHandler(this.txtCommPort_Leave);
            // 
            // lblRemoteIP
            // 
            this.lblRemoteIP.AutoSize = true;
            this.lblRemoteIP.Location = new System.Drawing.Point(15, 125);
            this.lblRemoteIP.Name = "lblRemoteIP";
            this.lblRemoteIP.TabIndex = 6;
            this.lblRemoteIP.Text = "Remote IP";
            // 
            // txtRemoteIP
            // 
            this.txtRemoteIP.Location = new System.Drawing.Point(140, 122);
            this.txtRemoteIP.Name = "txtRemoteIP";
            this.txtRemoteIP.Size = new System.Drawing.Size(185, 22);
            this.txtRemoteIP.TabIndex = 7;
            this.txtRemoteIP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIP_KeyPress);
            // 
            // lblRemotePort
            // 
            this.lblRemotePort.AutoSize = true;
            this.lblRemotePort.Location = new System.Drawing.Point(15, 156);
            this.lblRemotePort.Name = "lblRemotePort";
            this.lblRemotePort.TabIndex = 8;
            this.lblRemotePort.Text = "Remote port";
            // 
            // txtRemotePort
            // 
            this.txtRemotePort.Location = new System.Drawing.Point(140, 153);
            this.txtRemotePort.Name = "txtRemotePort";
            this.txtRemotePort.Size = new System.Drawing.Size(185, 22);
            this.txtRemotePort.TabIndex = 9;
            this.txtRemotePort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRemotePort_KeyPress);
            this.txtRemotePort.Leave += new System.EventHandler(this.txtRemotePort_Leave);
            // 
            // grpTransParam
            // 
            this.grpTransParam.Controls.Add(this.lblCommTimeout);
            this.grpTransParam.Controls.Add(this.txtCommTimeout);
            this.grpTransParam.Controls.Add(this.lblTxInterval);
            this.grpTransParam.Controls.Add(this.txtTxInterval);
            this.grpTransParam.Location = new System.Drawing.Point(8, 240);
            this.grpTransParam.Name = "grpTransParam";
            this.grpTransParam.Size = new System.Drawing.Size(340, 100);
            this.grpTransParam.TabIndex = 2;
            this.grpTransParam.Text = "Transmission parameters";
            // 
            // lblCommTimeout
            // 
            this.lblCommTimeout.AutoSize = true;
            this.lblCommTimeout.Location = new System.Drawing.Point(15, 30);
            this.lblCommTimeout.Name = "lblCommTimeout";
            this.lblCommTimeout.TabIndex = 0;
            this.lblCommTimeout.Text = "Command timeout";
            // 
            // txtCommTimeout
            // 
            this.txtCommTimeout.Location = new System.Drawing.Point(140, 27);
            this.txtCommTimeout.Name = "txtCommTimeout";
            this.txtCommTimeout.Size = new System.Drawing.Size(180, 22);
            this.txtCommTimeout.TabIndex = 1;
            this.txtCommTimeout.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRemotePort_KeyPress);
            this.txtCommTimeout.Leave += new System.EventHandler(this.txtCommTimeout_Leave);
            // 
            // lblTxInterval
            // 
            this.lblTxInterval.AutoSize = true;
            this.lblTxInterval.Location = new System.Drawing.Point(15, 61);
            this.lblTxInterval.Name = "lblTxInterval";
            this.lblTxInterval.TabIndex = 2;
            this.lblTxInterval.Text = "Tx interval";
            // 
            // txtTxInterval
            // 
            this.txtTxInterval.Location = new System.Drawing.Point(140, 58);
            this.txtTxInterval.Name = "txtTxInterval";
            this.txtTxInterval.Size = new System.Drawing.Size(180, 22);
            this.txtTxInterval.TabIndex = 3;
            this.txtTxInterval.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRemotePort_KeyPress);
            this.txtTxInterval.Leave += new System.EventHandler(this.txtTxInterval_Leave);
            // 
            // btnSetNetwork
            // 
            this.btnSetNetwork.Location = new System.Drawing.Point(360, 250);
            this.btnSetNetwork.Name = "btnSetNetwork";
            this.btnSetNetwork.Size = new System.Drawing.Size(110, 30);
            this.btnSetNetwork.TabIndex = 3;
            this.btnSetNetwork.Text = "Set";
            this.btnSetNetwork.UseVisualStyleBackColor = true;
            this.btnSetNetwork.Click += new System.EventHandler(this.btnSetNetwork_Click);
            // 
            // btnSetDefault
            // 
            this.btnSetDefault.Location = new System.Drawing.Point(480, 250);
            this.btnSetDefault.Name = "btnSetDefault";
            this.btnSetDefault.Size = new System.Drawing.Size(110, 30);
            this.btnSetDefault.TabIndex = 4;
            this.btnSetDefault.Text = "Default";
            this.btnSetDefault.UseVisualStyleBackColor = true;
            this.btnSetDefault.Click += new System.EventHandler(this.btnSetDefault_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(744, 608);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.grpModuleName);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSTDCANID_P1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEXTCANID_P1)).EndInit();
            this.grpTransParam.ResumeLayout(false);
            this.grpTransParam.PerformLayout();
            this.grpOperationSetting.ResumeLayout(false);
            this.grpOperationSetting.PerformLayout();
            this.grpNetworkSetting.ResumeLayout(false);
            this.grpNetworkSetting.PerformLayout();
            this.tabPageEXT_P1.ResumeLayout(false);
            this.tabPageSTD_P1.ResumeLayout(false);
            this.tabctlCANIDlist_P1.ResumeLayout(false);
            this.grpAccExtCANID_P1.ResumeLayout(false);
            this.grpAccExtCANID_P1.PerformLayout();
            this.grpAccStdCANID_P1.ResumeLayout(false);
            this.grpAccStdCANID_P1.PerformLayout();
            this.grpRejRF_P1.ResumeLayout(false);
            this.grpRejRF_P1.PerformLayout();
            this.grpFilterSetting_P1.ResumeLayout(false);
            this.grpFilterSetting_P1.PerformLayout();
            this.grpConfOption.ResumeLayout(false);
            this.grpConfOption.PerformLayout();
            this.grpCAN1Baud.ResumeLayout(false);
            this.grpCAN1Baud.PerformLayout();
            this.grpCANPortSetting.ResumeLayout(false);
            this.grpCANPortSetting.PerformLayout();
            this.grpCurrentSetting.ResumeLayout(false);
            this.grpCurrentSetting.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.grpModuleName.ResumeLayout(false);
            this.grpModuleName.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tspLanguage;
        private System.Windows.Forms.ToolStripMenuItem tspLanguage_EN;
        private System.Windows.Forms.ToolStripMenuItem tspLanguage_TC;
        private System.Windows.Forms.ToolStripMenuItem tspLanguage_SC;
        private System.Windows.Forms.ToolStripMenuItem tspExit;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tspAbout;
        private System.Windows.Forms.GroupBox grpModuleName;
        private System.Windows.Forms.ComboBox cboModuleName;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.GroupBox grpCurrentSetting;
        private System.Windows.Forms.Label lblFWVer;
        private System.Windows.Forms.TextBox txtFWVer;
        private System.Windows.Forms.Label lblGrpID;
        private System.Windows.Forms.TextBox txtGroupID;
        private System.Windows.Forms.Label lblCurrCANBaudrate;
        private System.Windows.Forms.TextBox txtCurrCANBaudrate;
        private System.Windows.Forms.Label lblCurrArbitration_P1;
        private System.Windows.Forms.TextBox txtCurrArbitration_P1;
        private System.Windows.Forms.Label lblCurrDataPhase_P1;
        private System.Windows.Forms.TextBox txtCurrDataPhase_P1;
        private System.Windows.Forms.GroupBox grpCANPortSetting;
        private System.Windows.Forms.Label lblCANMode;
        private System.Windows.Forms.CheckBox chkP1CANMode;
        private System.Windows.Forms.CheckBox chkP1NonISO;
        private System.Windows.Forms.GroupBox grpCAN1Baud;
        private System.Windows.Forms.Label lblArbitration_P1;
        private System.Windows.Forms.TextBox txtP1Arbitration;
        private System.Windows.Forms.TextBox txtP1ArbitrationSP;
        private System.Windows.Forms.Label lblDataPhase_P1;
        private System.Windows.Forms.TextBox txtP1DataPhase;
        private System.Windows.Forms.TextBox txtP1DataPhaseSP;
        private System.Windows.Forms.Button btnSetCANPort;
        private System.Windows.Forms.GroupBox grpConfOption;
        private System.Windows.Forms.Label lblCommand;
        private System.Windows.Forms.ComboBox cboConfigOption;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Label lblResponse;
        private System.Windows.Forms.ListBox lstResponse;
        private System.Windows.Forms.GroupBox grpFilterSetting_P1;
        private System.Windows.Forms.GroupBox grpRejRF_P1;
        private System.Windows.Forms.CheckBox chkRejectSTD_P1;
        private System.Windows.Forms.CheckBox chkRejectEXT_P1;
        private System.Windows.Forms.Button btnSetRejectRTR_P1;
        private System.Windows.Forms.GroupBox grpAccStdCANID_P1;
        private System.Windows.Forms.Label lblStdIDFrom_P1;
        private System.Windows.Forms.TextBox txtStartSTDID_P1;
        private System.Windows.Forms.Label lblStdIDTo_P1;
        private System.Windows.Forms.TextBox txtEndSTDID_P1;
        private System.Windows.Forms.Button btnAddSTDID_P1;
        private System.Windows.Forms.GroupBox grpAccExtCANID_P1;
        private System.Windows.Forms.Label lblExtIDFrom_P1;
        private System.Windows.Forms.TextBox txtStartEXTID_P1;
        private System.Windows.Forms.Label lblExtIDTo_P1;
        private System.Windows.Forms.TextBox txtEndEXTID_P1;
        private System.Windows.Forms.Button btnAddEXTID_P1;
        private System.Windows.Forms.Button btnReInitCAN_P1;
        private System.Windows.Forms.TabControl tabctlCANIDlist_P1;
        private System.Windows.Forms.TabPage tabPageSTD_P1;
        private System.Windows.Forms.DataGridView dgvSTDCANID_P1;
        private System.Windows.Forms.TabPage tabPageEXT_P1;
        private System.Windows.Forms.DataGridView dgvEXTCANID_P1;
        private System.Windows.Forms.Button btnGetlistID_P1;
        private System.Windows.Forms.Button btnSetlistID_P1;
        private System.Windows.Forms.Button btnDelRow_P1;
        private System.Windows.Forms.Button btnClearTable_P1;
        private System.Windows.Forms.Button btnSaveFile_P1;
        private System.Windows.Forms.Button btnLoadFile_P1;
        private System.Windows.Forms.GroupBox grpNetworkSetting;
        private System.Windows.Forms.Label lblAddressType;
        private System.Windows.Forms.ComboBox cboAddressType;
        private System.Windows.Forms.Label lblIP;
        private System.Windows.Forms.TextBox txtIP;
        private System.Windows.Forms.Label lblGateway;
        private System.Windows.Forms.TextBox txtGateway;
        private System.Windows.Forms.Label lblMask;
        private System.Windows.Forms.TextBox txtMask;
        private System.Windows.Forms.Label lblMAC;
        private System.Windows.Forms.TextBox txtMAC;
        private System.Windows.Forms.Label lblAliasName;
        private System.Windows.Forms.TextBox txtAliasName;
        private System.Windows.Forms.GroupBox grpOperationSetting;
        private System.Windows.Forms.Label lblUDPSearch;
        private System.Windows.Forms.ComboBox cboUDPSearch;
        private System.Windows.Forms.Label lblCommMethod;
        private System.Windows.Forms.ComboBox cboCommMethod;
        private System.Windows.Forms.Label lblCommPort;
        private System.Windows.Forms.TextBox txtCommPort;
        private System.Windows.Forms.Label lblRemoteIP;
        private System.Windows.Forms.TextBox txtRemoteIP;
        private System.Windows.Forms.Label lblRemotePort;
        private System.Windows.Forms.TextBox txtRemotePort;
        private System.Windows.Forms.GroupBox grpTransParam;
        private System.Windows.Forms.Label lblCommTimeout;
        private System.Windows.Forms.TextBox txtCommTimeout;
        private System.Windows.Forms.Label lblTxInterval;
        private System.Windows.Forms.TextBox txtTxInterval;
        private System.Windows.Forms.Button btnSetNetwork;
        private System.Windows.Forms.Button btnSetDefault;
    }
}
