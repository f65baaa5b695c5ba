/*
 * Builds the verify window's controls and wires their events. The combo box item order is what
 * startButton_Click's index switch maps to resource names, so the two must change together. Each
 * button property's setter moves its Click handler from the old button to the new one. That is how
 * the assignments in InitializeComponent attach the handlers.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.FileIO;
using SAPatch.My;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace SAPatch
{
    [DesignerGenerated]
    public partial class verifyForm : Form
    {
        private IContainer components;

        private ComboBox _versionBox;

        private Label _Label1;

        private DataGridView _filelistGrid;

        private Button _startButton;

        private Button _closeButton;

        private Button _exportButton;

        private ProgressBar _progressBar;

        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            try
            {
                // Only disposes the container on an explicit Dispose, not on the finalizer path;
                // the base call still runs if this throws.
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Creates each control, fixes its position and size, and adds it to the form. The
        /// DropDownList style stops free text, so SelectedIndex always names one of the four listed
        /// items. The grid is read-only, so users cannot edit results before export.
        /// </summary>
        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(verifyForm));
            this.versionBox = new System.Windows.Forms.ComboBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.filelistGrid = new System.Windows.Forms.DataGridView();
            this.startButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.exportButton = new System.Windows.Forms.Button();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.filelistGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // versionBox
            // 
            this.versionBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.versionBox.FormattingEnabled = true;
            this.versionBox.Items.AddRange(new object[] {
            "NewSteam R2 - US",
            "NewSteam R2 - GER",
            "Retail V2 - US",
            "Retail V1 - US (Downgraded)"});
            this.versionBox.Location = new System.Drawing.Point(103, 12);
            this.versionBox.Name = "versionBox";
            this.versionBox.Size = new System.Drawing.Size(187, 21);
            this.versionBox.TabIndex = 0;
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(12, 15);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(85, 13);
            this.Label1.TabIndex = 1;
            this.Label1.Text = "Version Baseline";
            // 
            // filelistGrid
            // 
            this.filelistGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.filelistGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.filelistGrid.Location = new System.Drawing.Point(12, 39);
            this.filelistGrid.Name = "filelistGrid";
            this.filelistGrid.ReadOnly = true;
            this.filelistGrid.RowHeadersVisible = false;
            this.filelistGrid.Size = new System.Drawing.Size(554, 347);
            this.filelistGrid.TabIndex = 2;
            // 
            // startButton
            // 
            this.startButton.Location = new System.Drawing.Point(296, 10);
            this.startButton.Name = "startButton";
            this.startButton.Size = new System.Drawing.Size(75, 23);
            this.startButton.TabIndex = 3;
            this.startButton.Text = "Start";
            this.startButton.UseVisualStyleBackColor = true;
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(491, 10);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 4;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            // 
            // exportButton
            // 
            this.exportButton.Location = new System.Drawing.Point(377, 10);
            this.exportButton.Name = "exportButton";
            this.exportButton.Size = new System.Drawing.Size(75, 23);
            this.exportButton.TabIndex = 5;
            this.exportButton.Text = "Export";
            this.exportButton.UseVisualStyleBackColor = true;
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(266, 392);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(300, 23);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar.TabIndex = 6;
            // 
            // verifyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(579, 419);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.exportButton);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.startButton);
            this.Controls.Add(this.filelistGrid);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.versionBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "verifyForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Verify Game Files";
            ((System.ComponentModel.ISupportInitialize)(this.filelistGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        internal virtual ComboBox versionBox
        {
            get { return _versionBox; }
            // Synchronized makes the setter lock on the form instance while it runs.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _versionBox = value; }
        }

        internal virtual Label Label1
        {
            get { return _Label1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label1 = value; }
        }

        internal virtual DataGridView filelistGrid
        {
            get { return _filelistGrid; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _filelistGrid = value; }
        }

        internal virtual Button startButton
        {
            get { return _startButton; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = startButton_Click;
                // Unhooking first keeps startButton_Click attached only to the current button, so
                // a replaced button no longer triggers a run.
                if (_startButton != null)
                {
                    _startButton.Click -= handler;
                }
                _startButton = value;
                if (_startButton != null)
                {
                    _startButton.Click += handler;
                }
            }
        }

        internal virtual Button closeButton
        {
            get { return _closeButton; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Same handler swap as startButton, applied to closeButton_Click.
                EventHandler handler = closeButton_Click;
                if (_closeButton != null)
                {
                    _closeButton.Click -= handler;
                }
                _closeButton = value;
                if (_closeButton != null)
                {
                    _closeButton.Click += handler;
                }
            }
        }

        internal virtual Button exportButton
        {
            get { return _exportButton; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Same handler swap, applied to exportButton_Click.
                EventHandler handler = exportButton_Click;
                if (_exportButton != null)
                {
                    _exportButton.Click -= handler;
                }
                _exportButton = value;
                if (_exportButton != null)
                {
                    _exportButton.Click += handler;
                }
            }
        }

        internal virtual ProgressBar progressBar
        {
            get { return _progressBar; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _progressBar = value; }
        }
    }

}
