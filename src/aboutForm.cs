/*
 * Shows the credits resource in a read-only, scrollable box filling a fixed tool window.
 */
using System.Windows.Forms;

namespace SAPatch
{
    public partial class aboutForm : Form
    {
        private TextBox creditsBox;

        public aboutForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.creditsBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // creditsBox
            // 
            this.creditsBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.creditsBox.Multiline = true;
            this.creditsBox.Name = "creditsBox";
            this.creditsBox.ReadOnly = true;
            this.creditsBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.creditsBox.Text = My.Resources.Resources.credits;
            // 
            // aboutForm
            // 
            this.ClientSize = new System.Drawing.Size(420, 300);
            this.Controls.Add(this.creditsBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "aboutForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Credits";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
