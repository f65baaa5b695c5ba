using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Operators = Microsoft.VisualBasic.CompilerServices.Operators;

namespace SAPatch
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated]
	public class toolsForm : Form
	{
		private global::System.ComponentModel.IContainer components;

		[AccessedThroughProperty("Panel2")]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Panel _Panel2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("buttonTable1")]
		private TableLayoutPanel _buttonTable1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("languageButton")]
		private Button _languageButton;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("settingsButton")]
		private Button _settingsButton;

		[AccessedThroughProperty("verifyButton")]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Button _verifyButton;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("Label5")]
		private Label _Label5;

		[AccessedThroughProperty("Label6")]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Label _Label6;

		[AccessedThroughProperty("Label1")]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Label _Label1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("TableLayoutPanel1")]
		private TableLayoutPanel _TableLayoutPanel1;
		            
		[AccessedThroughProperty("Label2")]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Label _Label2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("languageDrop")]
		private ComboBox _languageDrop;
		 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("exportButton")]
		private Button _exportButton;
		                
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("Label3")]
		private Label _Label3;
		                
		[AccessedThroughProperty("texturesButton")]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Button _texturesButton;
		 
		[AccessedThroughProperty("Label4")]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Label _Label4;

		public toolsForm()
		{
			Load += toolsForm_Load;
			InitializeComponent();
		}

		[DebuggerNonUserCode]
		protected override void Dispose(bool disposing) {
			try {
				if (disposing && components != null) {
					components.Dispose();
				}
			} finally {
				base.Dispose(disposing);
			}
		}

		[DebuggerStepThrough]
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(toolsForm));
			this.Panel2 = new System.Windows.Forms.Panel();
			this.buttonTable1 = new System.Windows.Forms.TableLayoutPanel();
			this.languageButton = new System.Windows.Forms.Button();
			this.settingsButton = new System.Windows.Forms.Button();
			this.verifyButton = new System.Windows.Forms.Button();
			this.Label5 = new System.Windows.Forms.Label();
			this.Label6 = new System.Windows.Forms.Label();
			this.TableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.Label2 = new System.Windows.Forms.Label();
			this.languageDrop = new System.Windows.Forms.ComboBox();
			this.exportButton = new System.Windows.Forms.Button();
			this.Label3 = new System.Windows.Forms.Label();
			this.Label1 = new System.Windows.Forms.Label();
			this.texturesButton = new System.Windows.Forms.Button();
			this.Label4 = new System.Windows.Forms.Label();
			this.Panel2.SuspendLayout();
			this.buttonTable1.SuspendLayout();
			this.TableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// Panel2
			// 
			this.Panel2.Controls.Add(this.buttonTable1);
			this.Panel2.Location = new System.Drawing.Point(12, 47);
			this.Panel2.Name = "Panel2";
			this.Panel2.Size = new System.Drawing.Size(398, 292);
			this.Panel2.TabIndex = 15;
			// 
			// buttonTable1
			// 
			this.buttonTable1.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right));
			this.buttonTable1.AutoScroll = true;
			this.buttonTable1.ColumnCount = 2;
			this.buttonTable1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30.94262F));
			this.buttonTable1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 69.05738F));
			this.buttonTable1.Controls.Add(this.texturesButton, 0, 5);
			this.buttonTable1.Controls.Add(this.Label4, 0, 5);
			this.buttonTable1.Controls.Add(this.languageButton, 0, 0);
			this.buttonTable1.Controls.Add(this.settingsButton, 0, 1);
			this.buttonTable1.Controls.Add(this.verifyButton, 0, 2);
			this.buttonTable1.Controls.Add(this.Label5, 1, 1);
			this.buttonTable1.Controls.Add(this.Label6, 1, 2);
			this.buttonTable1.Controls.Add(this.TableLayoutPanel1, 1, 0);
			this.buttonTable1.Controls.Add(this.exportButton, 0, 3);
			this.buttonTable1.Controls.Add(this.Label3, 1, 3);
			this.buttonTable1.Location = new System.Drawing.Point(3, 3);
			this.buttonTable1.Name = "buttonTable1";
			this.buttonTable1.Padding = new Padding(0, 0, 15, 0);
			this.buttonTable1.RowCount = 6;
			this.buttonTable1.RowStyles.Add(new RowStyle());
			this.buttonTable1.RowStyles.Add(new RowStyle());
			this.buttonTable1.RowStyles.Add(new RowStyle());
			this.buttonTable1.RowStyles.Add(new RowStyle());
			this.buttonTable1.RowStyles.Add(new RowStyle());
			this.buttonTable1.RowStyles.Add(new RowStyle());
			this.buttonTable1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			this.buttonTable1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			this.buttonTable1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			this.buttonTable1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			this.buttonTable1.Size = new System.Drawing.Size(392, 286);
			this.buttonTable1.TabIndex = 0;
			// 
			// languageButton
			// 
			this.languageButton.Location = new System.Drawing.Point(3, 3);
			this.languageButton.Name = "languageButton";
			this.languageButton.Size = new System.Drawing.Size(101, 65);
			this.languageButton.TabIndex = 3;
			this.languageButton.Text = "Change Language";
			this.languageButton.UseVisualStyleBackColor = true;
			// 
			// settingsButton
			// 
			this.settingsButton.Location = new System.Drawing.Point(3, 74);
			this.settingsButton.Name = "settingsButton";
			this.settingsButton.Size = new System.Drawing.Size(101, 65);
			this.settingsButton.TabIndex = 4;
			this.settingsButton.Text = "Delete Settings File";
			this.settingsButton.UseVisualStyleBackColor = true;
			// 
			// verifyButton
			// 
			this.verifyButton.Location = new System.Drawing.Point(3, 145);
			this.verifyButton.Name = "verifyButton";
			this.verifyButton.Size = new System.Drawing.Size(101, 65);
			this.verifyButton.TabIndex = 7;
			this.verifyButton.Text = "Verify Game Files";
			this.verifyButton.UseVisualStyleBackColor = true;
			// 
			// Label5
			// 
			this.Label5.Anchor = AnchorStyles.Left;
			this.Label5.AutoSize = true;
			this.Label5.Location = new System.Drawing.Point(114, 93);
			this.Label5.Name = "Label5";
			this.Label5.Size = new System.Drawing.Size(242, 26);
			this.Label5.TabIndex = 14;
			this.Label5.Text = "Try this if you have crashes on startup. \r\nThe settings file likes to corrupt on a regular basis.";
			// 
			// Label6
			// 
			this.Label6.Anchor = AnchorStyles.Left;
			this.Label6.AutoSize = true;
			this.Label6.Location = new System.Drawing.Point(114, 171);
			this.Label6.Name = "Label6";
			this.Label6.Size = new System.Drawing.Size(168, 13);
			this.Label6.TabIndex = 15;
			this.Label6.Text = "This tool will verify your game files.";
			// 
			// TableLayoutPanel1
			// 
			this.TableLayoutPanel1.ColumnCount = 1;
			this.TableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.TableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
			this.TableLayoutPanel1.Controls.Add(this.Label2, 0, 0);
			this.TableLayoutPanel1.Controls.Add(this.languageDrop, 0, 1);
			this.TableLayoutPanel1.Location = new System.Drawing.Point(114, 3);
			this.TableLayoutPanel1.Name = "TableLayoutPanel1";
			this.TableLayoutPanel1.RowCount = 2;
			this.TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
			this.TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
			this.TableLayoutPanel1.Size = new System.Drawing.Size(236, 65);
			this.TableLayoutPanel1.TabIndex = 19;
			// 
			// Label2
			// 
			this.Label2.Anchor = AnchorStyles.Left;
			this.Label2.AutoSize = true;
			this.Label2.Location = new System.Drawing.Point(3, 9);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(146, 13);
			this.Label2.TabIndex = 0;
			this.Label2.Text = "Change your game language.";
			// 
			// languageDrop
			// 
			this.languageDrop.Anchor = AnchorStyles.Left;
			this.languageDrop.DropDownStyle = ComboBoxStyle.DropDownList;
			this.languageDrop.FormattingEnabled = true;
			this.languageDrop.Location = new System.Drawing.Point(3, 38);
			this.languageDrop.Name = "languageDrop";
			this.languageDrop.Size = new System.Drawing.Size(205, 21);
			this.languageDrop.TabIndex = 1;
			// 
			// exportButton
			// 
			this.exportButton.Location = new System.Drawing.Point(3, 216);
			this.exportButton.Name = "exportButton";
			this.exportButton.Size = new System.Drawing.Size(101, 65);
			this.exportButton.TabIndex = 20;
			this.exportButton.Text = "Export Downgrade Results";
			this.exportButton.UseVisualStyleBackColor = true;
			// 
			// Label3
			// 
			this.Label3.Anchor = AnchorStyles.Left;
			this.Label3.AutoSize = true;
			this.Label3.Location = new System.Drawing.Point(114, 235);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(229, 26);
			this.Label3.TabIndex = 21;
			this.Label3.Text = "Export the results of the downgrade to an XML file.";
			// 
			// Label1
			// 
			this.Label1.AutoSize = true;
			this.Label1.Location = new System.Drawing.Point(12, 19);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(121, 13);
			this.Label1.TabIndex = 16;
			this.Label1.Text = "Common tools and fixes.";
			// 
			// texturesButton
			// 
			this.texturesButton.Location = new System.Drawing.Point(3, 287);
			this.texturesButton.Name = "texturesButton";
			this.texturesButton.Size = new System.Drawing.Size(101, 65);
			this.texturesButton.TabIndex = 22;
			this.texturesButton.Text = "Fix Missing Textures in SA-MP";
			this.texturesButton.UseVisualStyleBackColor = true;
			// 
			// Label4
			// 
			this.Label4.Anchor = AnchorStyles.Left;
			this.Label4.AutoSize = true;
			this.Label4.Location = new System.Drawing.Point(114, 293);
			this.Label4.Name = "Label4";
			this.Label4.Size = new System.Drawing.Size(233, 52);
			this.Label4.TabIndex = 23;
			this.Label4.Text = "In certain setups, SkyGFX can cause missing\r\ntextures in SA-MP. This disables building pass in\r\nSkyGFX and sets two-pass rendering in\r\nSilentPatch to 2.";
			// 
			// toolsForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(422, 355);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.Panel2);
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.Name = "toolsForm";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Tools and Fixes";
			this.Panel2.ResumeLayout(false);
			this.buttonTable1.ResumeLayout(false);
			this.buttonTable1.PerformLayout();
			this.TableLayoutPanel1.ResumeLayout(false);
			this.TableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		internal virtual Panel Panel2 {
			get {
				Panel panel2;
				panel2 = _Panel2;
				return panel2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_Panel2 = value;
			}
		}

		internal virtual TableLayoutPanel buttonTable1 {
			get {
				TableLayoutPanel tableLayoutPanel;
				tableLayoutPanel = _buttonTable1;
				return tableLayoutPanel;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_buttonTable1 = value;
			}
		}

		internal virtual Button languageButton {
			get {
				Button button;
				button = _languageButton;
				return button;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler value2 = languageButton_Click;
				Button languageButton = _languageButton;
				if (languageButton != null) {
					languageButton.Click -= value2;
				}
				_languageButton = value;
				languageButton = _languageButton;
				if (languageButton != null) {
					languageButton.Click += value2;
				}
			}
		}

		internal virtual Button settingsButton {
			get {
				Button button;
				button = _settingsButton;
				return button;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler value2 = settingsButton_Click;
				Button settingsButton = _settingsButton;
				if (settingsButton != null) {
					settingsButton.Click -= value2;
				}
				_settingsButton = value;
				settingsButton = _settingsButton;
				if (settingsButton != null) {
					settingsButton.Click += value2;
				}
			}
		}

		internal virtual Button verifyButton {
			get {
				Button button;
				button = _verifyButton;
				return button;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler value2 = verifyButton_Click;
				Button verifyButton = _verifyButton;
				if (verifyButton != null) {
					verifyButton.Click -= value2;
				}
				_verifyButton = value;
				verifyButton = _verifyButton;
				if (verifyButton != null) {
					verifyButton.Click += value2;
				}
			}
		}

		internal virtual Label Label5 {
			get {
				Label label;
				label = _Label5;
				return label;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_Label5 = value;
			}
		}

		internal virtual Label Label6 {
			get {
				Label label;
				label = _Label6;
				return label;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_Label6 = value;
			}
		}

		internal virtual Label Label1 {
			get {
				Label label;
				label = _Label1;
				return label;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_Label1 = value;
			}
		}

		internal virtual TableLayoutPanel TableLayoutPanel1 {
			get {
				TableLayoutPanel tableLayoutPanel;
				tableLayoutPanel = _TableLayoutPanel1;
				return tableLayoutPanel;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_TableLayoutPanel1 = value;
			}
		}

		internal virtual Label Label2 {
			get {
				Label label;
				label = _Label2;
				return label;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_Label2 = value;
			}
		}

		internal virtual ComboBox languageDrop {
			get {
				ComboBox comboBox;
				comboBox = _languageDrop;
				return comboBox;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_languageDrop = value;
			}
		}

		internal virtual Button exportButton {
			get {
				Button button;
				button = _exportButton;
				return button;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler value2 = exportButton_Click;
				Button exportButton = _exportButton;
				if (exportButton != null) {
					exportButton.Click -= value2;
				}
				_exportButton = value;
				exportButton = _exportButton;
				if (exportButton != null) {
					exportButton.Click += value2;
				}
			}
		}

		internal virtual Label Label3 {
			get {
				Label label;
				label = _Label3;
				return label;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_Label3 = value;
			}
		}

		internal virtual Button texturesButton {
			get {
				Button button;
				button = _texturesButton;
				return button;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler value2 = texturesButton_Click;
				Button texturesButton = _texturesButton;
				if (texturesButton != null) {
					texturesButton.Click -= value2;
				}
				_texturesButton = value;
				texturesButton = _texturesButton;
				if (texturesButton != null) {
					texturesButton.Click += value2;
				}
			}
		}

		internal virtual Label Label4 {
			get {
				Label label;
				label = _Label4;
				return label;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_Label4 = value;
			}
		}

		private void verifyButton_Click(object sender, EventArgs e) {
			My.MyProject.Forms.verifyForm.ShowDialog();
		}

		private void closeButton_Click(object sender, EventArgs e) {
			Close();
		}

		private void settingsButton_Click(object sender, EventArgs e) {
			File.Delete(My.MyProject.Computer.FileSystem.SpecialDirectories.MyDocuments + "\\GTA San Andreas User Files\\gta_sa.set");
		}

		private void toolsForm_Load(object sender, EventArgs e) {
			bool flag = File.Exists(PublicVariables.gamePath + "\\text\\american.gxt") | File.Exists(PublicVariables.gamePath + "\\text\\american.gxt.ENGLISHLANG");
			if (flag) {
				this.languageDrop.Items.Add("English");
			}
			bool flag2 = File.Exists(PublicVariables.gamePath + "\\text\\french.gxt");
			if (flag2) {
				this.languageDrop.Items.Add("French");
			}
			bool flag3 = File.Exists(PublicVariables.gamePath + "\\text\\german.gxt");
			if (flag3) {
				this.languageDrop.Items.Add("German");
			}
			bool flag4 = File.Exists(PublicVariables.gamePath + "\\text\\italian.gxt");
			if (flag4) {
				this.languageDrop.Items.Add("Italian");
			}
			bool flag5 = File.Exists(PublicVariables.gamePath + "\\text\\spanish.gxt");
			if (flag5) {
				this.languageDrop.Items.Add("Spanish");
			}
			if (this.languageDrop.Items.Count > 0) {
				this.languageDrop.SelectedIndex = 0;
			}
			this.buttonTable1.VerticalScroll.Visible = false;
		}

		private void languageButton_Click(object sender, EventArgs e) {
			bool flag = File.Exists(PublicVariables.gamePath + "\\modloader\\remasteredGUI\\models\\fonts.txd") & Operators.CompareString(this.languageDrop.Text, "English", false) != 0 | (File.Exists(PublicVariables.gamePath + "\\modloader\\remasteredGUI\\data\\fonts.dat") & Operators.CompareString(this.languageDrop.Text, "English", false) != 0);
			if (flag) {
				DialogResult msgBoxResult = MessageBox.Show("It appears you have the remastered GUI installed. Unfortunately there are known font issues with languages other than English.\r\n\r\nWould you like to disable the remastered fonts?", "Disable Remastered Fonts", MessageBoxButtons.YesNo);
				bool flag2 = msgBoxResult == DialogResult.No;
				if (flag2) {
					Interaction.MsgBox("If you change your mind, you will need to delete the following two files:\r\n\r\n" + PublicVariables.gamePath + "\\modloader\\remasteredGUI\\models\\fonts.txd\r\n" + PublicVariables.gamePath + "\\modloader\\remasteredGUI\\data\\fonts.dat");
				} else {
					bool flag3 = msgBoxResult == DialogResult.Yes;
					if (flag3) {
						if (File.Exists(PublicVariables.gamePath + "\\modloader\\remasteredGUI\\models\\fonts.txd")) {
							File.Move(PublicVariables.gamePath + "\\modloader\\remasteredGUI\\models\\fonts.txd", PublicVariables.gamePath + "\\modloader\\remasteredGUI\\models\\fonts.txd.CHANGEDLANG");
						}
						if (File.Exists(PublicVariables.gamePath + "\\modloader\\remasteredGUI\\data\\fonts.dat")) {
							File.Move(PublicVariables.gamePath + "\\modloader\\remasteredGUI\\data\\fonts.dat", PublicVariables.gamePath + "\\modloader\\remasteredGUI\\data\\fonts.dat.CHANGEDLANG");
						}
					}
				}
			} else {
				bool flag4 = File.Exists(PublicVariables.gamePath + "\\modloader\\remasteredGUI\\models\\fonts.txd.CHANGEDLANG") & Operators.CompareString(this.languageDrop.Text, "English", false) == 0 | (File.Exists(PublicVariables.gamePath + "\\modloader\\remasteredGUI\\data\\fonts.dat.CHANGEDLANG")) & Operators.CompareString(this.languageDrop.Text, "English", false) == 0;
				if (flag4) {
					DialogResult msgBoxResult2 = MessageBox.Show("It appears fonts in the remastered GUI were disabled due to a language change.\r\n\r\nWould you like to restore the remastered fonts?", "Restore Remastered Fonts", MessageBoxButtons.YesNo);
					bool flag5 = msgBoxResult2 == DialogResult.No;
					if (flag5) {
						Interaction.MsgBox("If you change your mind, you will need to remove '.CHANGEDLANG' from the filename of the following two files:\r\n\r\n" + PublicVariables.gamePath + "\\modloader\\remasteredGUI\\models\\fonts.txd.CHANGEDLANG\r\n" + PublicVariables.gamePath + "\\modloader\\remasteredGUI\\data\\fonts.dat.CHANGEDLANG");
					} else {
						bool flag6 = msgBoxResult2 == DialogResult.Yes;
						if (flag6) {
							if (File.Exists(PublicVariables.gamePath + "\\modloader\\remasteredGUI\\models\\fonts.txd.CHANGEDLANG")) {
								File.Move(PublicVariables.gamePath + "\\modloader\\remasteredGUI\\models\\fonts.txd.CHANGEDLANG", PublicVariables.gamePath + "\\modloader\\remasteredGUI\\models\\fonts.txd");
							}
							if (File.Exists(PublicVariables.gamePath + "\\modloader\\remasteredGUI\\data\\fonts.dat.CHANGEDLANG")) {
								File.Move(PublicVariables.gamePath + "\\modloader\\remasteredGUI\\data\\fonts.dat.CHANGEDLANG", PublicVariables.gamePath + "\\modloader\\remasteredGUI\\data\\fonts.dat");
							}
						}
					}
				}
			}
			bool flag7 = !File.Exists(PublicVariables.gamePath + "\\text\\american.gxt.ENGLISHLANG");
			if (flag7) {
				try {
					File.Move(PublicVariables.gamePath + "\\text\\american.gxt", PublicVariables.gamePath + "\\text\\american.gxt.ENGLISHLANG");
				} catch (Exception ex) {
					ProjectData.SetProjectError(ex);
					Exception ex2 = ex;
					ProjectData.ClearProjectError();
				}
			}
			string text = this.languageDrop.Text;
			if (Operators.CompareString(text, "English", false) != 0) {
				if (Operators.CompareString(text, "French", false) == 0) {
					File.Copy(PublicVariables.gamePath + "\\text\\french.gxt", PublicVariables.gamePath + "\\text\\american.gxt", true);
				} else {
					if (Operators.CompareString(text, "German", false) == 0) {
						File.Copy(PublicVariables.gamePath + "\\text\\german.gxt", PublicVariables.gamePath + "\\text\\american.gxt", true);
					} else {
						if (Operators.CompareString(text, "Italian", false) == 0) {
							File.Copy(PublicVariables.gamePath + "\\text\\italian.gxt", PublicVariables.gamePath + "\\text\\american.gxt", true);
						} else {
							if (Operators.CompareString(text, "Spanish", false) == 0) {
								File.Copy(PublicVariables.gamePath + "\\text\\spanish.gxt", PublicVariables.gamePath + "\\text\\american.gxt", true);
							}
						}
					}
				}
			} else {
				bool flag8 = File.Exists(PublicVariables.gamePath + "\\text\\american.gxt.ENGLISHLANG");
				if (flag8) {
					File.Delete(PublicVariables.gamePath + "\\text\\american.gxt");
					File.Move(PublicVariables.gamePath + "\\text\\american.gxt.ENGLISHLANG", PublicVariables.gamePath + "\\text\\american.gxt");
				}
			}
		}

		private void exportButton_Click(object sender, EventArgs e) {
			var saveFileDialog = new SaveFileDialog();
			saveFileDialog.InitialDirectory = Microsoft.VisualBasic.FileIO.SpecialDirectories.Desktop;
			saveFileDialog.Title = "Save File";
			saveFileDialog.CheckPathExists = true;
			saveFileDialog.FileName = "San Andreas Downgrade.xml";
			saveFileDialog.DefaultExt = "*.xml";
			saveFileDialog.Filter = "XML (*.xml)|*.xml|All Files|*.*";
			saveFileDialog.FilterIndex = 1;
			saveFileDialog.RestoreDirectory = true;
			bool flag = saveFileDialog.ShowDialog() == DialogResult.OK;
			if (flag) {
				PublicVariables.table.WriteXml(saveFileDialog.FileName, System.Data.XmlWriteMode.WriteSchema);
			}
			saveFileDialog.Dispose();
		}

		private void texturesButton_Click(object sender, EventArgs e) {
			bool flag = File.Exists(PublicVariables.gamePath + "\\scripts\\skygfx1.ini");
			if (flag) {
				string text = My.MyProject.Computer.FileSystem.ReadAllText(PublicVariables.gamePath + "\\scripts\\skygfx1.ini");
				text = text.Replace("buildingPipe=PS2", "buildingPipe=0");
				My.MyProject.Computer.FileSystem.WriteAllText(PublicVariables.gamePath + "\\scripts\\skygfx1.ini", text, false);
			}
			bool flag2 = File.Exists(PublicVariables.gamePath + "\\scripts\\SilentPatchSA.ini");
			if (flag2) {
				string text2 = My.MyProject.Computer.FileSystem.ReadAllText(PublicVariables.gamePath + "\\scripts\\SilentPatchSA.ini");
				text2 = text2.Replace("TwoPassRendering=0", "TwoPassRendering=2");
				My.MyProject.Computer.FileSystem.WriteAllText(PublicVariables.gamePath + "\\scripts\\SilentPatchSA.ini", text2, false);
			}
		}
	}
}
