/*
 * Runs the game file check for the verify window. Start picks a hash list resource from the
 * version combo box and launches a worker thread. The worker loads that XML into the shared table,
 * hashes each listed file and marks it as matching, differing or missing. It reaches the UI only
 * through Invoke: it disables the buttons first, updates the progress bar per row, then binds the
 * grid and re-enables the buttons. Export writes the filled table to an XML file the user picks.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Xml.Linq;

namespace SAPatch
{
    public partial class verifyForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Static, so every instance of this form shares one table; each run clears and refills it,
        /// and Export saves whatever it holds.
        /// </summary>
        public static DataTable verifytable = new DataTable();
        /// <summary>
        /// Tracks the button state that disableControls flips; it must start false so the first
        /// call disables.
        /// </summary>
        private bool controlDisabled;
        private string xmlfile;
        private Thread t;
        private MethodInvoker callDisableControls;
        private MethodInvoker CallDataBindToDataGrid;

        public verifyForm()
        {
            this.Load += verifyForm_Load;
            this.FormClosing += verify_FormClosing;
            controlDisabled = false;
            xmlfile = null;
            // Gives the closing handler a thread to abort before any run has started; each Start
            // replaces it.
            t = new Thread(verifyFiles);
            callDisableControls = new MethodInvoker(disableControls);
            CallDataBindToDataGrid = new MethodInvoker(DataBindToDataGrid);
            InitializeComponent();
        }

        private void verifyForm_Load(object sender, EventArgs e)
        {
            // Index 3 is the fourth combo item, so the RetailV1US list is preselected.
            versionBox.SelectedIndex = 3;
        }

        private void closeButton_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void verify_FormClosing(object sender, FormClosingEventArgs e)
        {
            t.Abort();
        }

        private void startButton_Click(object sender, System.EventArgs e)
        {
            // The worker fills the table, so the grid lets go of it until the rows are done.
            filelistGrid.DataSource = null;
            // Clearing the columns as well as the rows lets ReadXml rebuild them from the chosen
            // resource, so a run never adds to the previous run's rows.
            verifytable.Rows.Clear();
            verifytable.Columns.Clear();

            int versionBoxSelectedIndex = versionBox.SelectedIndex;
            // Indexes 0 to 3 follow the combo box item order; any other index keeps the previous
            // xmlfile.
            switch (versionBoxSelectedIndex)
            {
                case 0:
                    {
                        xmlfile = "NewSteamR2US";
                        break;
                    }

                case 1:
                    {
                        xmlfile = "NewSteamR2GER";
                        break;
                    }

                case 2:
                    {
                        xmlfile = "RetailV2US";
                        break;
                    }

                case 3:
                    {
                        xmlfile = "RetailV1US";
                        break;
                    }
            }

            t = new Thread(verifyFiles);
            // A foreground thread keeps the process alive until it ends, which is why the closing
            // handler aborts it.
            t.IsBackground = false;
            t.Start();
        }

        private void verifyFiles()
        {
            // disableControls toggles, so this call disables Start and Export and the matching
            // call at the end enables them again; removing either leaves the buttons in the wrong
            // state.
            Invoke(callDisableControls);
            int totalRows = 0;
            int currentRow = 0;

            // Get resource HASH file
            System.Object obj = My.Resources.Resources.ResourceManager.GetObject(xmlfile);
            var xml = XDocument.Parse((string)obj);
            verifytable.ReadXml(xml.CreateReader());

            totalRows = verifytable.Rows.Count;


            foreach(DataRow row in verifytable.Rows)
            {
                // Replaces the token with the game folder, e.g. "[GAME_PATH]\data\a.dat" with
                // gamePath "D:\SA" gives "D:\SA\data\a.dat". Rows for missing files keep the token
                // form in the Path column.
                string filePath = row["Path"].ToString().Replace("[GAME_PATH]", PublicVariables.gamePath);
                if (File.Exists(filePath))
                {
                    row["Path"] = filePath;
                    row["Current Hash"] = hashing.sha_256(filePath);
                    // TextCompare false means a binary comparison, so the computed and stored
                    // hashes must also agree in letter case to count as a match.
                    if (Operators.ConditionalCompareObjectEqual(row["Current Hash"], row["Known Hash"], false))
                    {
                        row["Match"] = "Yes";
                    }
                    else
                    {
                        row["Match"] = "No";
                    }
                }

                else
                {
                    row["Match"] = "FILE MISSING";
                }
                currentRow++;
                // Called once per row, so with 120 rows the bar goes from 1/120 up to 120/120.
                setProgress(currentRow, totalRows);
            }

            Invoke(CallDataBindToDataGrid);
            Invoke(callDisableControls);
        }

        public void disableControls()
        {
            if (controlDisabled)
            {
                startButton.Enabled = true;
                exportButton.Enabled = true;

                controlDisabled = false;
            }
            else
            {
                startButton.Enabled = false;
                exportButton.Enabled = false;

                controlDisabled = true;
            }
        }

        public void DataBindToDataGrid()
        {
            filelistGrid.DataSource = null;
            // Removing the old columns makes the grid regenerate them from the table's current
            // columns.
            filelistGrid.Columns.Clear();

            filelistGrid.DataSource = verifytable;

            filelistGrid.Update();
        }

        private void exportButton_Click(object sender, System.EventArgs e)
        {
            var saveFileDialog = new SaveFileDialog();
            saveFileDialog.InitialDirectory = Microsoft.VisualBasic.FileIO.SpecialDirectories.Desktop;
            saveFileDialog.Title = "Save File";
            saveFileDialog.CheckPathExists = true;

            saveFileDialog.FileName = "Verify San Andreas.xml";

            saveFileDialog.DefaultExt = "*.xml";
            saveFileDialog.Filter = "Executable (*.xml)|*.xml|All Files|*.*";
            saveFileDialog.FilterIndex = 1;
            saveFileDialog.RestoreDirectory = true;
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // IgnoreSchema writes only the rows, without the column schema.
                verifytable.WriteXml(saveFileDialog.FileName, XmlWriteMode.IgnoreSchema);
            }
        }

        public void setProgress (int paramValue, int paramMaximum)
        {
            // The worker thread calls this, so it re-enters itself on the UI thread through a
            // blocking Invoke and the worker waits for each update.
            if (InvokeRequired)
                Invoke(new Action(() => setProgress(paramValue, paramMaximum)));
            else
            {
                // Maximum is set before Value because a Value above the current Maximum throws.
                progressBar.Maximum = paramMaximum;
                progressBar.Value = paramValue;
                progressBar.Update();
            }
                
        }
    }
}
