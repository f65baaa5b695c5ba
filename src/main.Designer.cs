using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace SAPatch
{
    public partial class main : Form
    {
        private bool inProgress;
        private bool controlDisabled;
        private bool progressMarquee;
        private bool running;
        private bool isOffline = true;
        private bool isOutOfDate;
        private int numFilesToPatch;
        private string gamehash = "";
        private string patchxml;
        private XDocument onlinexml;
        private DataTable ModPackToInstall = new DataTable();
        private Version this_version = typeof(main).Assembly.GetName().Version;
        private string programpath = AppDomain.CurrentDomain.BaseDirectory;
        private string patchpath;
        private string downloadpath;
        private string onlinexmlurl = My.MySettings.Default.onlinexmlurl;
        private string altonlinexmlurl = My.MySettings.Default.altonlinexmlurl;
        private string downgradedurl = My.MySettings.Default.downgradedurl;
        private MethodInvoker callDisableControls;
        private MethodInvoker CallProgressMarqueeToggle;
        private MethodInvoker CallDataBindToDataGrid;

        private delegate T MyAsyncTask<T>();

        public main()
        {
            this.Load += _Form1_Load;
            this.FormClosing += Main_FormClosing;
            patchpath = programpath + "patches\\";
            downloadpath = programpath + "downloads\\";
            System.IO.Directory.CreateDirectory(downloadpath);
            callDisableControls = new MethodInvoker(disableControls);
            CallProgressMarqueeToggle = new MethodInvoker(ProgressMarqueeToggle);
            CallDataBindToDataGrid = new MethodInvoker(DataBindToDataGrid);
            InitializeComponent();
        }

        private System.ComponentModel.IContainer components;

        [System.Runtime.CompilerServices.AccessedThroughProperty("nexusLabel")] private Label _nexusLabel;
        [System.Runtime.CompilerServices.AccessedThroughProperty("Label2")] private Label _Label2;
        [System.Runtime.CompilerServices.AccessedThroughProperty("Label3")] private Label _Label3;
        [System.Runtime.CompilerServices.AccessedThroughProperty("gamePathBox")] private TextBox _gamePathBox;
        [System.Runtime.CompilerServices.AccessedThroughProperty("browseButton")] private Button _browseButton;
        [System.Runtime.CompilerServices.AccessedThroughProperty("GroupBox1")] private GroupBox _GroupBox1;
        [System.Runtime.CompilerServices.AccessedThroughProperty("readonlyLabel")] private Label _readonlyLabel;
        [System.Runtime.CompilerServices.AccessedThroughProperty("versionLabel")] private Label _versionLabel;
        [System.Runtime.CompilerServices.AccessedThroughProperty("Label5")] private Label _Label5;
        [System.Runtime.CompilerServices.AccessedThroughProperty("Label4")] private Label _Label4;
        [System.Runtime.CompilerServices.AccessedThroughProperty("GroupBox2")] private GroupBox _GroupBox2;
        [System.Runtime.CompilerServices.AccessedThroughProperty("filelistGrid")] private DataGridView _filelistGrid;
        [System.Runtime.CompilerServices.AccessedThroughProperty("patchButton")] private Button _patchButton;
        [System.Runtime.CompilerServices.AccessedThroughProperty("exitButton")] private Button _exitButton;
        [System.Runtime.CompilerServices.AccessedThroughProperty("statusLabel")] private Label _statusLabel;
        [System.Runtime.CompilerServices.AccessedThroughProperty("revertButton")] private Button _revertButton;
        [System.Runtime.CompilerServices.AccessedThroughProperty("downProgress")] private ProgressBar _downProgress;
        [System.Runtime.CompilerServices.AccessedThroughProperty("downButton")] private Button _downButton;
        [System.Runtime.CompilerServices.AccessedThroughProperty("modBox")] private GroupBox _modBox;
        [System.Runtime.CompilerServices.AccessedThroughProperty("modtagWidescreenCheck")] private CheckBox _modtagWidescreenCheck;
        [System.Runtime.CompilerServices.AccessedThroughProperty("modp2dfxCheck")] private CheckBox _modp2dfxCheck;
        [System.Runtime.CompilerServices.AccessedThroughProperty("modasiLoaderCheck")] private CheckBox _modasiLoaderCheck;
        [System.Runtime.CompilerServices.AccessedThroughProperty("modremasterGuiCheck")] private CheckBox _modremasterGuiCheck;
        [System.Runtime.CompilerServices.AccessedThroughProperty("modLoaderCheck")] private CheckBox _modLoaderCheck;
        [System.Runtime.CompilerServices.AccessedThroughProperty("modsilentPatchCheck")] private CheckBox _modsilentPatchCheck;
        [System.Runtime.CompilerServices.AccessedThroughProperty("chkboxHover")] private ToolTip _chkboxHover;
        [System.Runtime.CompilerServices.AccessedThroughProperty("modginputCheck")] private CheckBox _modginputCheck;
        [System.Runtime.CompilerServices.AccessedThroughProperty("toolsButton")] private Button _toolsButton;
        [System.Runtime.CompilerServices.AccessedThroughProperty("asiLoaderLink")] private LinkLabel _asiLoaderLink;
        [System.Runtime.CompilerServices.AccessedThroughProperty("ginputLink")] private LinkLabel _ginputLink;
        [System.Runtime.CompilerServices.AccessedThroughProperty("widescreenLink")] private LinkLabel _widescreenLink;
        [System.Runtime.CompilerServices.AccessedThroughProperty("p2dfxLink")] private LinkLabel _p2dfxLink;
        [System.Runtime.CompilerServices.AccessedThroughProperty("remasteredLink")] private LinkLabel _remasteredLink;
        [System.Runtime.CompilerServices.AccessedThroughProperty("modLoaderLink")] private LinkLabel _modLoaderLink;
        [System.Runtime.CompilerServices.AccessedThroughProperty("silentPatchLink")] private LinkLabel _silentPatchLink;
        [System.Runtime.CompilerServices.AccessedThroughProperty("creditsButton")] private Button _creditsButton;
        [System.Runtime.CompilerServices.AccessedThroughProperty("errorLabel")] private Label _errorLabel;
        [System.Runtime.CompilerServices.AccessedThroughProperty("appverLabel")] private Label _appverLabel;
        [System.Runtime.CompilerServices.AccessedThroughProperty("modmtaLink")] private LinkLabel _modmtaLink;
        [System.Runtime.CompilerServices.AccessedThroughProperty("modmtaCheckbox")] private CheckBox _modmtaCheckbox;
        [System.Runtime.CompilerServices.AccessedThroughProperty("modsampLink")] private LinkLabel _modsampLink;
        [System.Runtime.CompilerServices.AccessedThroughProperty("modsampCheck")] private CheckBox _modsampCheck;
        [System.Runtime.CompilerServices.AccessedThroughProperty("modsampgraphicLink")] private LinkLabel _modsampgraphicLink;
        [System.Runtime.CompilerServices.AccessedThroughProperty("modsampgraphicCheck")] private CheckBox _modsampgraphicCheck;
        [System.Runtime.CompilerServices.AccessedThroughProperty("modskyGFXLink")] private LinkLabel _modskyGFXLink;
        [System.Runtime.CompilerServices.AccessedThroughProperty("modskyCheck")] private CheckBox _modskyCheck;
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Label2 = new System.Windows.Forms.Label();
            this.gamePathBox = new System.Windows.Forms.TextBox();
            this.browseButton = new System.Windows.Forms.Button();
            this.Label3 = new System.Windows.Forms.Label();
            this.nexusLabel = new System.Windows.Forms.Label();
            this.appverLabel = new System.Windows.Forms.Label();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.Label4 = new System.Windows.Forms.Label();
            this.versionLabel = new System.Windows.Forms.Label();
            this.Label5 = new System.Windows.Forms.Label();
            this.readonlyLabel = new System.Windows.Forms.Label();
            this.GroupBox2 = new System.Windows.Forms.GroupBox();
            this.filelistGrid = new System.Windows.Forms.DataGridView();
            this.modBox = new System.Windows.Forms.GroupBox();
            this.modskyCheck = new System.Windows.Forms.CheckBox();
            this.modskyGFXLink = new System.Windows.Forms.LinkLabel();
            this.modsampgraphicCheck = new System.Windows.Forms.CheckBox();
            this.modsampgraphicLink = new System.Windows.Forms.LinkLabel();
            this.modginputCheck = new System.Windows.Forms.CheckBox();
            this.ginputLink = new System.Windows.Forms.LinkLabel();
            this.modp2dfxCheck = new System.Windows.Forms.CheckBox();
            this.p2dfxLink = new System.Windows.Forms.LinkLabel();
            this.modremasterGuiCheck = new System.Windows.Forms.CheckBox();
            this.remasteredLink = new System.Windows.Forms.LinkLabel();
            this.modsilentPatchCheck = new System.Windows.Forms.CheckBox();
            this.silentPatchLink = new System.Windows.Forms.LinkLabel();
            this.modtagWidescreenCheck = new System.Windows.Forms.CheckBox();
            this.widescreenLink = new System.Windows.Forms.LinkLabel();
            this.modasiLoaderCheck = new System.Windows.Forms.CheckBox();
            this.asiLoaderLink = new System.Windows.Forms.LinkLabel();
            this.modLoaderCheck = new System.Windows.Forms.CheckBox();
            this.modLoaderLink = new System.Windows.Forms.LinkLabel();
            this.modsampCheck = new System.Windows.Forms.CheckBox();
            this.modsampLink = new System.Windows.Forms.LinkLabel();
            this.modmtaCheckbox = new System.Windows.Forms.CheckBox();
            this.modmtaLink = new System.Windows.Forms.LinkLabel();
            this.patchButton = new System.Windows.Forms.Button();
            this.revertButton = new System.Windows.Forms.Button();
            this.downButton = new System.Windows.Forms.Button();
            this.toolsButton = new System.Windows.Forms.Button();
            this.creditsButton = new System.Windows.Forms.Button();
            this.exitButton = new System.Windows.Forms.Button();
            this.statusLabel = new System.Windows.Forms.Label();
            this.downProgress = new System.Windows.Forms.ProgressBar();
            this.errorLabel = new System.Windows.Forms.Label();
            this.chkboxHover = new System.Windows.Forms.ToolTip(this.components);
            this.GroupBox1.SuspendLayout();
            this.GroupBox2.SuspendLayout();
            this.modBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filelistGrid)).BeginInit();
            this.SuspendLayout();
            // Label2
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(12, 15);
            this.Label2.Name = "Label2";
            this.Label2.Text = "Game Path:";
            // gamePathBox
            this.gamePathBox.ReadOnly = true;
            this.gamePathBox.Location = new System.Drawing.Point(90, 12);
            this.gamePathBox.Name = "gamePathBox";
            this.gamePathBox.Size = new System.Drawing.Size(440, 20);
            this.gamePathBox.TabIndex = 1;
            // browseButton
            this.browseButton.Location = new System.Drawing.Point(538, 10);
            this.browseButton.Name = "browseButton";
            this.browseButton.Size = new System.Drawing.Size(90, 23);
            this.browseButton.TabIndex = 2;
            this.browseButton.Text = "Browse...";
            // Label3
            this.Label3.AutoSize = true;
            this.Label3.Location = new System.Drawing.Point(88, 36);
            this.Label3.Name = "Label3";
            this.Label3.Text = "Select your GTA San Andreas folder.";
            // nexusLabel
            this.nexusLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.nexusLabel.ForeColor = System.Drawing.Color.Blue;
            this.nexusLabel.AutoSize = true;
            this.nexusLabel.Location = new System.Drawing.Point(690, 12);
            this.nexusLabel.Name = "nexusLabel";
            this.nexusLabel.Text = "Rockstar Nexus";
            // appverLabel
            this.appverLabel.AutoSize = true;
            this.appverLabel.Location = new System.Drawing.Point(690, 32);
            this.appverLabel.Name = "appverLabel";
            this.appverLabel.Text = "Version " + this_version;
            // GroupBox1
            this.GroupBox1.Controls.Add(this.Label4);
            this.GroupBox1.Controls.Add(this.versionLabel);
            this.GroupBox1.Controls.Add(this.Label5);
            this.GroupBox1.Controls.Add(this.readonlyLabel);
            this.GroupBox1.Location = new System.Drawing.Point(12, 58);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new System.Drawing.Size(776, 74);
            this.GroupBox1.TabIndex = 6;
            this.GroupBox1.Text = "Game Information";
            // Label4
            this.Label4.AutoSize = true;
            this.Label4.Location = new System.Drawing.Point(12, 22);
            this.Label4.Name = "Label4";
            this.Label4.Text = "Version:";
            // versionLabel
            this.versionLabel.AutoSize = true;
            this.versionLabel.Location = new System.Drawing.Point(130, 22);
            this.versionLabel.Name = "versionLabel";
            this.versionLabel.Text = "N/A";
            // Label5
            this.Label5.AutoSize = true;
            this.Label5.Location = new System.Drawing.Point(12, 46);
            this.Label5.Name = "Label5";
            this.Label5.Text = "Read-Only Files:";
            // readonlyLabel
            this.readonlyLabel.AutoSize = true;
            this.readonlyLabel.Location = new System.Drawing.Point(130, 46);
            this.readonlyLabel.Name = "readonlyLabel";
            this.readonlyLabel.Text = "N/A";
            // GroupBox2
            this.GroupBox2.Controls.Add(this.filelistGrid);
            this.GroupBox2.Location = new System.Drawing.Point(12, 140);
            this.GroupBox2.Name = "GroupBox2";
            this.GroupBox2.Size = new System.Drawing.Size(510, 310);
            this.GroupBox2.TabIndex = 7;
            this.GroupBox2.Text = "Game Files";
            // filelistGrid
            this.filelistGrid.AllowUserToAddRows = false;
            this.filelistGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.filelistGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.filelistGrid.Location = new System.Drawing.Point(8, 19);
            this.filelistGrid.Name = "filelistGrid";
            this.filelistGrid.Size = new System.Drawing.Size(494, 283);
            this.filelistGrid.TabIndex = 0;
            this.filelistGrid.ReadOnly = true;
            this.filelistGrid.RowHeadersVisible = false;
            // modBox
            this.modBox.Controls.Add(this.modskyCheck);
            this.modBox.Controls.Add(this.modskyGFXLink);
            this.modBox.Controls.Add(this.modsampgraphicCheck);
            this.modBox.Controls.Add(this.modsampgraphicLink);
            this.modBox.Controls.Add(this.modginputCheck);
            this.modBox.Controls.Add(this.ginputLink);
            this.modBox.Controls.Add(this.modp2dfxCheck);
            this.modBox.Controls.Add(this.p2dfxLink);
            this.modBox.Controls.Add(this.modremasterGuiCheck);
            this.modBox.Controls.Add(this.remasteredLink);
            this.modBox.Controls.Add(this.modsilentPatchCheck);
            this.modBox.Controls.Add(this.silentPatchLink);
            this.modBox.Controls.Add(this.modtagWidescreenCheck);
            this.modBox.Controls.Add(this.widescreenLink);
            this.modBox.Controls.Add(this.modasiLoaderCheck);
            this.modBox.Controls.Add(this.asiLoaderLink);
            this.modBox.Controls.Add(this.modLoaderCheck);
            this.modBox.Controls.Add(this.modLoaderLink);
            this.modBox.Controls.Add(this.modsampCheck);
            this.modBox.Controls.Add(this.modsampLink);
            this.modBox.Controls.Add(this.modmtaCheckbox);
            this.modBox.Controls.Add(this.modmtaLink);
            this.modBox.Location = new System.Drawing.Point(530, 140);
            this.modBox.Name = "modBox";
            this.modBox.Size = new System.Drawing.Size(258, 310);
            this.modBox.TabIndex = 8;
            this.modBox.Text = "Mods";
            // modskyCheck
            this.modskyCheck.AutoSize = true;
            this.modskyCheck.Location = new System.Drawing.Point(12, 20);
            this.modskyCheck.Name = "modskyCheck";
            this.modskyCheck.TabIndex = 0;
            this.modskyCheck.Text = "SkyGFX";
            this.modskyCheck.Enabled = false;
            // modskyGFXLink
            this.modskyGFXLink.AutoSize = true;
            this.modskyGFXLink.Location = new System.Drawing.Point(196, 22);
            this.modskyGFXLink.Name = "modskyGFXLink";
            this.modskyGFXLink.TabIndex = 1;
            this.modskyGFXLink.Text = "Info";
            // modsampgraphicCheck
            this.modsampgraphicCheck.AutoSize = true;
            this.modsampgraphicCheck.Location = new System.Drawing.Point(12, 46);
            this.modsampgraphicCheck.Name = "modsampgraphicCheck";
            this.modsampgraphicCheck.TabIndex = 2;
            this.modsampgraphicCheck.Text = "SA-MP Graphic Restore";
            this.modsampgraphicCheck.Enabled = false;
            // modsampgraphicLink
            this.modsampgraphicLink.AutoSize = true;
            this.modsampgraphicLink.Location = new System.Drawing.Point(196, 48);
            this.modsampgraphicLink.Name = "modsampgraphicLink";
            this.modsampgraphicLink.TabIndex = 3;
            this.modsampgraphicLink.Text = "Info";
            // modginputCheck
            this.modginputCheck.AutoSize = true;
            this.modginputCheck.Location = new System.Drawing.Point(12, 72);
            this.modginputCheck.Name = "modginputCheck";
            this.modginputCheck.TabIndex = 4;
            this.modginputCheck.Text = "GInput";
            this.modginputCheck.Enabled = false;
            // ginputLink
            this.ginputLink.AutoSize = true;
            this.ginputLink.Location = new System.Drawing.Point(196, 74);
            this.ginputLink.Name = "ginputLink";
            this.ginputLink.TabIndex = 5;
            this.ginputLink.Text = "Info";
            // modp2dfxCheck
            this.modp2dfxCheck.AutoSize = true;
            this.modp2dfxCheck.Location = new System.Drawing.Point(12, 98);
            this.modp2dfxCheck.Name = "modp2dfxCheck";
            this.modp2dfxCheck.TabIndex = 6;
            this.modp2dfxCheck.Text = "Project 2DFX";
            this.modp2dfxCheck.Enabled = false;
            // p2dfxLink
            this.p2dfxLink.AutoSize = true;
            this.p2dfxLink.Location = new System.Drawing.Point(196, 100);
            this.p2dfxLink.Name = "p2dfxLink";
            this.p2dfxLink.TabIndex = 7;
            this.p2dfxLink.Text = "Info";
            // modremasterGuiCheck
            this.modremasterGuiCheck.AutoSize = true;
            this.modremasterGuiCheck.Location = new System.Drawing.Point(12, 124);
            this.modremasterGuiCheck.Name = "modremasterGuiCheck";
            this.modremasterGuiCheck.TabIndex = 8;
            this.modremasterGuiCheck.Text = "Remastered GUI";
            this.modremasterGuiCheck.Enabled = false;
            // remasteredLink
            this.remasteredLink.AutoSize = true;
            this.remasteredLink.Location = new System.Drawing.Point(196, 126);
            this.remasteredLink.Name = "remasteredLink";
            this.remasteredLink.TabIndex = 9;
            this.remasteredLink.Text = "Info";
            // modsilentPatchCheck
            this.modsilentPatchCheck.AutoSize = true;
            this.modsilentPatchCheck.Location = new System.Drawing.Point(12, 150);
            this.modsilentPatchCheck.Name = "modsilentPatchCheck";
            this.modsilentPatchCheck.TabIndex = 10;
            this.modsilentPatchCheck.Text = "SilentPatch";
            this.modsilentPatchCheck.Enabled = false;
            // silentPatchLink
            this.silentPatchLink.AutoSize = true;
            this.silentPatchLink.Location = new System.Drawing.Point(196, 152);
            this.silentPatchLink.Name = "silentPatchLink";
            this.silentPatchLink.TabIndex = 11;
            this.silentPatchLink.Text = "Info";
            // modtagWidescreenCheck
            this.modtagWidescreenCheck.AutoSize = true;
            this.modtagWidescreenCheck.Location = new System.Drawing.Point(12, 176);
            this.modtagWidescreenCheck.Name = "modtagWidescreenCheck";
            this.modtagWidescreenCheck.TabIndex = 12;
            this.modtagWidescreenCheck.Text = "Widescreen Fix";
            this.modtagWidescreenCheck.Enabled = false;
            // widescreenLink
            this.widescreenLink.AutoSize = true;
            this.widescreenLink.Location = new System.Drawing.Point(196, 178);
            this.widescreenLink.Name = "widescreenLink";
            this.widescreenLink.TabIndex = 13;
            this.widescreenLink.Text = "Info";
            // modasiLoaderCheck
            this.modasiLoaderCheck.AutoSize = true;
            this.modasiLoaderCheck.Location = new System.Drawing.Point(12, 202);
            this.modasiLoaderCheck.Name = "modasiLoaderCheck";
            this.modasiLoaderCheck.TabIndex = 14;
            this.modasiLoaderCheck.Text = "ASI Loader";
            this.modasiLoaderCheck.Enabled = false;
            // asiLoaderLink
            this.asiLoaderLink.AutoSize = true;
            this.asiLoaderLink.Location = new System.Drawing.Point(196, 204);
            this.asiLoaderLink.Name = "asiLoaderLink";
            this.asiLoaderLink.TabIndex = 15;
            this.asiLoaderLink.Text = "Info";
            // modLoaderCheck
            this.modLoaderCheck.AutoSize = true;
            this.modLoaderCheck.Location = new System.Drawing.Point(12, 228);
            this.modLoaderCheck.Name = "modLoaderCheck";
            this.modLoaderCheck.TabIndex = 16;
            this.modLoaderCheck.Text = "Mod Loader";
            this.modLoaderCheck.Enabled = false;
            // modLoaderLink
            this.modLoaderLink.AutoSize = true;
            this.modLoaderLink.Location = new System.Drawing.Point(196, 230);
            this.modLoaderLink.Name = "modLoaderLink";
            this.modLoaderLink.TabIndex = 17;
            this.modLoaderLink.Text = "Info";
            // modsampCheck
            this.modsampCheck.AutoSize = true;
            this.modsampCheck.Location = new System.Drawing.Point(12, 254);
            this.modsampCheck.Name = "modsampCheck";
            this.modsampCheck.TabIndex = 18;
            this.modsampCheck.Text = "SA-MP";
            this.modsampCheck.Enabled = false;
            // modsampLink
            this.modsampLink.AutoSize = true;
            this.modsampLink.Location = new System.Drawing.Point(196, 256);
            this.modsampLink.Name = "modsampLink";
            this.modsampLink.TabIndex = 19;
            this.modsampLink.Text = "Info";
            // modmtaCheckbox
            this.modmtaCheckbox.AutoSize = true;
            this.modmtaCheckbox.Location = new System.Drawing.Point(12, 280);
            this.modmtaCheckbox.Name = "modmtaCheckbox";
            this.modmtaCheckbox.TabIndex = 20;
            this.modmtaCheckbox.Text = "MTA:SA";
            this.modmtaCheckbox.Enabled = false;
            // modmtaLink
            this.modmtaLink.AutoSize = true;
            this.modmtaLink.Location = new System.Drawing.Point(196, 282);
            this.modmtaLink.Name = "modmtaLink";
            this.modmtaLink.TabIndex = 21;
            this.modmtaLink.Text = "Info";
            // patchButton
            this.patchButton.Location = new System.Drawing.Point(12, 460);
            this.patchButton.Name = "patchButton";
            this.patchButton.Size = new System.Drawing.Size(100, 28);
            this.patchButton.TabIndex = 9;
            this.patchButton.Text = "Downgrade";
            this.patchButton.Enabled = false;
            // revertButton
            this.revertButton.Location = new System.Drawing.Point(120, 460);
            this.revertButton.Name = "revertButton";
            this.revertButton.Size = new System.Drawing.Size(100, 28);
            this.revertButton.TabIndex = 10;
            this.revertButton.Text = "Revert";
            this.revertButton.Enabled = false;
            // downButton
            this.downButton.Location = new System.Drawing.Point(228, 460);
            this.downButton.Name = "downButton";
            this.downButton.Size = new System.Drawing.Size(100, 28);
            this.downButton.TabIndex = 11;
            this.downButton.Text = "Install Mods";
            this.downButton.Enabled = false;
            // toolsButton
            this.toolsButton.Location = new System.Drawing.Point(336, 460);
            this.toolsButton.Name = "toolsButton";
            this.toolsButton.Size = new System.Drawing.Size(100, 28);
            this.toolsButton.TabIndex = 12;
            this.toolsButton.Text = "Tools";
            this.toolsButton.Enabled = false;
            // creditsButton
            this.creditsButton.Location = new System.Drawing.Point(444, 460);
            this.creditsButton.Name = "creditsButton";
            this.creditsButton.Size = new System.Drawing.Size(100, 28);
            this.creditsButton.TabIndex = 13;
            this.creditsButton.Text = "Credits";
            // exitButton
            this.exitButton.Location = new System.Drawing.Point(688, 460);
            this.exitButton.Name = "exitButton";
            this.exitButton.Size = new System.Drawing.Size(100, 28);
            this.exitButton.TabIndex = 14;
            this.exitButton.Text = "Exit";
            // statusLabel
            this.statusLabel.AutoSize = true;
            this.statusLabel.Location = new System.Drawing.Point(12, 498);
            this.statusLabel.Name = "statusLabel";
            // downProgress
            this.downProgress.Location = new System.Drawing.Point(12, 516);
            this.downProgress.Name = "downProgress";
            this.downProgress.Size = new System.Drawing.Size(776, 23);
            this.downProgress.TabIndex = 16;
            // errorLabel
            this.errorLabel.ForeColor = System.Drawing.Color.Red;
            this.errorLabel.Location = new System.Drawing.Point(12, 546);
            this.errorLabel.Name = "errorLabel";
            this.errorLabel.Size = new System.Drawing.Size(776, 70);
            this.errorLabel.Text = "";
            this.errorLabel.Visible = false;
            this.chkboxHover.SetToolTip(this.modskyCheck, "Restores the PlayStation 2 style graphics effects.");
            this.chkboxHover.SetToolTip(this.modsampgraphicCheck, "Restores graphics features that SA-MP disables.");
            this.chkboxHover.SetToolTip(this.modginputCheck, "Adds full gamepad support with console-style controls.");
            this.chkboxHover.SetToolTip(this.modp2dfxCheck, "Improves distant lights and level of detail.");
            this.chkboxHover.SetToolTip(this.modremasterGuiCheck, "Replaces the HUD and menus with a remastered look.");
            this.chkboxHover.SetToolTip(this.modsilentPatchCheck, "Fixes many bugs and crashes of the PC version.");
            this.chkboxHover.SetToolTip(this.modtagWidescreenCheck, "Adds proper widescreen resolution support.");
            this.chkboxHover.SetToolTip(this.modasiLoaderCheck, "Loads ASI plugins; required by most other mods.");
            this.chkboxHover.SetToolTip(this.modLoaderCheck, "Installs mods without replacing the original game files.");
            this.chkboxHover.SetToolTip(this.modsampCheck, "Installs San Andreas Multiplayer.");
            this.chkboxHover.SetToolTip(this.modmtaCheckbox, "Installs Multi Theft Auto: San Andreas.");
            // 
            // main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 624);
            this.Controls.Add(this.errorLabel);
            this.Controls.Add(this.downProgress);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.exitButton);
            this.Controls.Add(this.creditsButton);
            this.Controls.Add(this.toolsButton);
            this.Controls.Add(this.downButton);
            this.Controls.Add(this.revertButton);
            this.Controls.Add(this.patchButton);
            this.Controls.Add(this.modBox);
            this.Controls.Add(this.GroupBox2);
            this.Controls.Add(this.GroupBox1);
            this.Controls.Add(this.appverLabel);
            this.Controls.Add(this.nexusLabel);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.browseButton);
            this.Controls.Add(this.gamePathBox);
            this.Controls.Add(this.Label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "San Andreas Downgrader";
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.GroupBox2.ResumeLayout(false);
            this.modBox.ResumeLayout(false);
            this.modBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filelistGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal virtual Label nexusLabel
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _nexusLabel;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = nexusLabel_Click;
                Label giveMeBackMy_nexusLabel = _nexusLabel;
                if (giveMeBackMy_nexusLabel is object)
                {
                    giveMeBackMy_nexusLabel.Click -= handler;
                }

                _nexusLabel = value;
                giveMeBackMy_nexusLabel = _nexusLabel;
                if (giveMeBackMy_nexusLabel is object)
                {
                    giveMeBackMy_nexusLabel.Click += handler;
                }
            }
        }

        internal virtual Label Label2
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label2;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label2 = value;
            }
        }

        internal virtual Label Label3
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label3;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label3 = value;
            }
        }

        internal virtual TextBox gamePathBox
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _gamePathBox;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _gamePathBox = value;
            }
        }

        internal virtual Button browseButton
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _browseButton;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = browseButton_Click;
                Button giveMeBackMy_browseButton = _browseButton;
                if (giveMeBackMy_browseButton is object)
                {
                    giveMeBackMy_browseButton.Click -= handler;
                }

                _browseButton = value;
                giveMeBackMy_browseButton = _browseButton;
                if (giveMeBackMy_browseButton is object)
                {
                    giveMeBackMy_browseButton.Click += handler;
                }
            }
        }

        internal virtual GroupBox GroupBox1
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _GroupBox1;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _GroupBox1 = value;
            }
        }

        internal virtual Label readonlyLabel
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _readonlyLabel;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _readonlyLabel = value;
            }
        }

        internal virtual Label versionLabel
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _versionLabel;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _versionLabel = value;
            }
        }

        internal virtual Label Label5
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label5;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label5 = value;
            }
        }

        internal virtual Label Label4
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label4;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label4 = value;
            }
        }

        internal virtual GroupBox GroupBox2
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _GroupBox2;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _GroupBox2 = value;
            }
        }

        internal virtual DataGridView filelistGrid
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _filelistGrid;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _filelistGrid = value;
            }
        }

        internal virtual Button patchButton
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _patchButton;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = patchButton_Click;
                Button giveMeBackMy_patchButton = _patchButton;
                if (giveMeBackMy_patchButton is object)
                {
                    giveMeBackMy_patchButton.Click -= handler;
                }

                _patchButton = value;
                giveMeBackMy_patchButton = _patchButton;
                if (giveMeBackMy_patchButton is object)
                {
                    giveMeBackMy_patchButton.Click += handler;
                }
            }
        }

        internal virtual Button exitButton
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _exitButton;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = exitButton_Click;
                Button giveMeBackMy_exitButton = _exitButton;
                if (giveMeBackMy_exitButton is object)
                {
                    giveMeBackMy_exitButton.Click -= handler;
                }

                _exitButton = value;
                giveMeBackMy_exitButton = _exitButton;
                if (giveMeBackMy_exitButton is object)
                {
                    giveMeBackMy_exitButton.Click += handler;
                }
            }
        }

        internal virtual Label statusLabel
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _statusLabel;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _statusLabel = value;
            }
        }

        internal virtual Button revertButton
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _revertButton;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = revertButton_Click;
                Button giveMeBackMy_revertButton = _revertButton;
                if (giveMeBackMy_revertButton is object)
                {
                    giveMeBackMy_revertButton.Click -= handler;
                }

                _revertButton = value;
                giveMeBackMy_revertButton = _revertButton;
                if (giveMeBackMy_revertButton is object)
                {
                    giveMeBackMy_revertButton.Click += handler;
                }
            }
        }

        internal virtual ProgressBar downProgress
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _downProgress;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _downProgress = value;
            }
        }

        internal virtual Button downButton
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _downButton;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = downButton_Click;
                Button giveMeBackMy_downButton = _downButton;
                if (giveMeBackMy_downButton is object)
                {
                    giveMeBackMy_downButton.Click -= handler;
                }

                _downButton = value;
                giveMeBackMy_downButton = _downButton;
                if (giveMeBackMy_downButton is object)
                {
                    giveMeBackMy_downButton.Click += handler;
                }
            }
        }

        internal virtual GroupBox modBox
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _modBox;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _modBox = value;
            }
        }

        internal virtual CheckBox modtagWidescreenCheck
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _modtagWidescreenCheck;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _modtagWidescreenCheck = value;
            }
        }

        internal virtual CheckBox modp2dfxCheck
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _modp2dfxCheck;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _modp2dfxCheck = value;
            }
        }

        internal virtual CheckBox modasiLoaderCheck
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _modasiLoaderCheck;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _modasiLoaderCheck = value;
            }
        }

        internal virtual CheckBox modremasterGuiCheck
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _modremasterGuiCheck;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _modremasterGuiCheck = value;
            }
        }

        internal virtual CheckBox modLoaderCheck
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _modLoaderCheck;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _modLoaderCheck = value;
            }
        }

        internal virtual CheckBox modsilentPatchCheck
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _modsilentPatchCheck;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _modsilentPatchCheck = value;
            }
        }

        internal virtual ToolTip chkboxHover
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _chkboxHover;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _chkboxHover = value;
            }
        }

        internal virtual CheckBox modginputCheck
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _modginputCheck;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _modginputCheck = value;
            }
        }

        internal virtual Button toolsButton
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _toolsButton;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = toolsButton_Click;
                Button giveMeBackMy_toolsButton = _toolsButton;
                if (giveMeBackMy_toolsButton is object)
                {
                    giveMeBackMy_toolsButton.Click -= handler;
                }

                _toolsButton = value;
                giveMeBackMy_toolsButton = _toolsButton;
                if (giveMeBackMy_toolsButton is object)
                {
                    giveMeBackMy_toolsButton.Click += handler;
                }
            }
        }

        internal virtual LinkLabel asiLoaderLink
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _asiLoaderLink;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                LinkLabelLinkClickedEventHandler handler = asiLoaderLink_LinkClicked;
                LinkLabel giveMeBackMy_asiLoaderLink = _asiLoaderLink;
                if (giveMeBackMy_asiLoaderLink is object)
                {
                    giveMeBackMy_asiLoaderLink.LinkClicked -= handler;
                }

                _asiLoaderLink = value;
                giveMeBackMy_asiLoaderLink = _asiLoaderLink;
                if (giveMeBackMy_asiLoaderLink is object)
                {
                    giveMeBackMy_asiLoaderLink.LinkClicked += handler;
                }
            }
        }

        internal virtual LinkLabel ginputLink
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _ginputLink;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                LinkLabelLinkClickedEventHandler handler = ginputLink_LinkClicked;
                LinkLabel giveMeBackMy_ginputLink = _ginputLink;
                if (giveMeBackMy_ginputLink is object)
                {
                    giveMeBackMy_ginputLink.LinkClicked -= handler;
                }

                _ginputLink = value;
                giveMeBackMy_ginputLink = _ginputLink;
                if (giveMeBackMy_ginputLink is object)
                {
                    giveMeBackMy_ginputLink.LinkClicked += handler;
                }
            }
        }

        internal virtual LinkLabel widescreenLink
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _widescreenLink;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                LinkLabelLinkClickedEventHandler handler = widescreenLink_LinkClicked;
                LinkLabel giveMeBackMy_widescreenLink = _widescreenLink;
                if (giveMeBackMy_widescreenLink is object)
                {
                    giveMeBackMy_widescreenLink.LinkClicked -= handler;
                }

                _widescreenLink = value;
                giveMeBackMy_widescreenLink = _widescreenLink;
                if (giveMeBackMy_widescreenLink is object)
                {
                    giveMeBackMy_widescreenLink.LinkClicked += handler;
                }
            }
        }

        internal virtual LinkLabel p2dfxLink
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _p2dfxLink;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                LinkLabelLinkClickedEventHandler handler = p2dfxLink_LinkClicked;
                LinkLabel giveMeBackMy_p2dfxLink = _p2dfxLink;
                if (giveMeBackMy_p2dfxLink is object)
                {
                    giveMeBackMy_p2dfxLink.LinkClicked -= handler;
                }

                _p2dfxLink = value;
                giveMeBackMy_p2dfxLink = _p2dfxLink;
                if (giveMeBackMy_p2dfxLink is object)
                {
                    giveMeBackMy_p2dfxLink.LinkClicked += handler;
                }
            }
        }

        internal virtual LinkLabel remasteredLink
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _remasteredLink;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                LinkLabelLinkClickedEventHandler handler = remasteredLink_LinkClicked;
                LinkLabel giveMeBackMy_remasteredLink = _remasteredLink;
                if (giveMeBackMy_remasteredLink is object)
                {
                    giveMeBackMy_remasteredLink.LinkClicked -= handler;
                }

                _remasteredLink = value;
                giveMeBackMy_remasteredLink = _remasteredLink;
                if (giveMeBackMy_remasteredLink is object)
                {
                    giveMeBackMy_remasteredLink.LinkClicked += handler;
                }
            }
        }

        internal virtual LinkLabel modLoaderLink
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _modLoaderLink;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                LinkLabelLinkClickedEventHandler handler = modLoaderLink_LinkClicked;
                LinkLabel giveMeBackMy_modLoaderLink = _modLoaderLink;
                if (giveMeBackMy_modLoaderLink is object)
                {
                    giveMeBackMy_modLoaderLink.LinkClicked -= handler;
                }

                _modLoaderLink = value;
                giveMeBackMy_modLoaderLink = _modLoaderLink;
                if (giveMeBackMy_modLoaderLink is object)
                {
                    giveMeBackMy_modLoaderLink.LinkClicked += handler;
                }
            }
        }

        internal virtual LinkLabel silentPatchLink
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _silentPatchLink;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                LinkLabelLinkClickedEventHandler handler = silentPatchLink_LinkClicked;
                LinkLabel giveMeBackMy_silentPatchLink = _silentPatchLink;
                if (giveMeBackMy_silentPatchLink is object)
                {
                    giveMeBackMy_silentPatchLink.LinkClicked -= handler;
                }

                _silentPatchLink = value;
                giveMeBackMy_silentPatchLink = _silentPatchLink;
                if (giveMeBackMy_silentPatchLink is object)
                {
                    giveMeBackMy_silentPatchLink.LinkClicked += handler;
                }
            }
        }

        internal virtual Button creditsButton
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _creditsButton;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = creditsButton_Click;
                Button giveMeBackMy_creditsButton = _creditsButton;
                if (giveMeBackMy_creditsButton is object)
                {
                    giveMeBackMy_creditsButton.Click -= handler;
                }

                _creditsButton = value;
                giveMeBackMy_creditsButton = _creditsButton;
                if (giveMeBackMy_creditsButton is object)
                {
                    giveMeBackMy_creditsButton.Click += handler;
                }
            }
        }

        internal virtual Label errorLabel
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _errorLabel;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _errorLabel = value;
            }
        }

        internal virtual Label appverLabel
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _appverLabel;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _appverLabel = value;
            }
        }

        internal virtual LinkLabel modmtaLink
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _modmtaLink;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                LinkLabelLinkClickedEventHandler handler = modmtaLink_LinkClicked;
                LinkLabel giveMeBackMy_modmtaLink = _modmtaLink;
                if (giveMeBackMy_modmtaLink is object)
                {
                    giveMeBackMy_modmtaLink.LinkClicked -= handler;
                }

                _modmtaLink = value;
                giveMeBackMy_modmtaLink = _modmtaLink;
                if (giveMeBackMy_modmtaLink is object)
                {
                    giveMeBackMy_modmtaLink.LinkClicked += handler;
                }
            }
        }

        internal virtual CheckBox modmtaCheckbox
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _modmtaCheckbox;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _modmtaCheckbox = value;
            }
        }

        internal virtual LinkLabel modsampLink
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _modsampLink;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                LinkLabelLinkClickedEventHandler handler = modsampLink_LinkClicked;
                LinkLabel giveMeBackMy_modsampLink = _modsampLink;
                if (giveMeBackMy_modsampLink is object)
                {
                    giveMeBackMy_modsampLink.LinkClicked -= handler;
                }

                _modsampLink = value;
                giveMeBackMy_modsampLink = _modsampLink;
                if (giveMeBackMy_modsampLink is object)
                {
                    giveMeBackMy_modsampLink.LinkClicked += handler;
                }
            }
        }

        internal virtual CheckBox modsampCheck
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _modsampCheck;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _modsampCheck = value;
            }
        }

        internal virtual LinkLabel modsampgraphicLink
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _modsampgraphicLink;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                LinkLabelLinkClickedEventHandler handler = modsampgraphicLink_LinkClicked;
                LinkLabel giveMeBackMy_modsampgraphicLink = _modsampgraphicLink;
                if (giveMeBackMy_modsampgraphicLink is object)
                {
                    giveMeBackMy_modsampgraphicLink.LinkClicked -= handler;
                }

                _modsampgraphicLink = value;
                giveMeBackMy_modsampgraphicLink = _modsampgraphicLink;
                if (giveMeBackMy_modsampgraphicLink is object)
                {
                    giveMeBackMy_modsampgraphicLink.LinkClicked += handler;
                }
            }
        }

        internal virtual CheckBox modsampgraphicCheck
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _modsampgraphicCheck;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _modsampgraphicCheck = value;
            }
        }

        internal virtual LinkLabel modskyGFXLink
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _modskyGFXLink;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                LinkLabelLinkClickedEventHandler handler = modskyGFXLink_LinkClicked;
                LinkLabel giveMeBackMy_modskyGFXLink = _modskyGFXLink;
                if (giveMeBackMy_modskyGFXLink is object)
                {
                    giveMeBackMy_modskyGFXLink.LinkClicked -= handler;
                }

                _modskyGFXLink = value;
                giveMeBackMy_modskyGFXLink = _modskyGFXLink;
                if (giveMeBackMy_modskyGFXLink is object)
                {
                    giveMeBackMy_modskyGFXLink.LinkClicked += handler;
                }
            }
        }

        internal virtual CheckBox modskyCheck
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _modskyCheck;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _modskyCheck = value;
            }
        }

        [global::System.Diagnostics.DebuggerHidden()]
        void RunDownloadInstallMods()
        {
            InstallMods();
        }

        int exitcode()
        {
            int messageResult;
            int result = (int)MessageBox.Show((string)onlinexml.Elements("xml").Elements("sadowngrade").Elements("main").Elements("closemessage").FirstOrDefault(), "Version Disabled", MessageBoxButtons.OK);
            if (result == (int)DialogResult.OK)
            {
                Application.Exit();
            }

            messageResult = result;
            return messageResult;
        }

        void RunGameCheck()
        {
            gameCheck();
        }

        void RunDowngradeThread()
        {
            patchButton_Click(this, EventArgs.Empty);
        }
    }
}
