/*
 * Downgrades a game install by applying binary delta patches to the files listed in a shared data
 * table. It then makes sure both executable names exist and continues with mod installation. The
 * click handler works from static state in PublicVariables: the game path, a registry flag, and a
 * table whose rows say which files to patch and receive each run's status and log. Each selected
 * row runs an external patch tool and waits for it to finish. A patched temp file replaces the
 * game file, with a backup kept, only when that run succeeded.
 */
namespace SAPatch
{
    using System;
    using System.Data;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using System.Windows.Forms.VisualStyles;
    using System.Xml.Linq;
    using System.Diagnostics.CodeAnalysis;
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using Microsoft.Win32;

    public partial class main : Form
    {
        // Methods
        private async void downgradeButton_Click(object sender, EventArgs e)
        {
            // The control update is posted to the UI thread through BeginInvoke, and inProgress is
            // then set for the length of the run.
            this.BeginInvoke(this.callDisableControls);
            this.inProgress = true;
            // The counter starts at 1 and is raised after each patched row before being passed to
            // setProgress with numFilesToPatch.
            int i = 1;
            try
            {
                // The registry prompt appears only when regExists is neither "retail32" nor
                // "retail64"; with the default value "True" from PublicVariables, it appears.
                if (Operators.CompareString(PublicVariables.regExists, "retail32", false) != 0 & Operators.CompareString(PublicVariables.regExists, "retail64", false) != 0)
                {
                    DialogResult answer = MessageBox.Show("Would you like to create retail registry entries to your game path? This will help mods and other applications discover your installation.", "Add Registry Entries?", MessageBoxButtons.YesNo);
                    if (answer == DialogResult.Yes)
                    {
                        try
                        {
                            // The key is written under both the 32-bit view (WOW6432Node) and the
                            // native path, so a reader on either view finds ExePath. CreateSubKey
                            // ensures the key exists before SetValue writes to it.
                            My.MyProject.Computer.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\WOW6432Node\Rockstar Games\GTA San Andreas\Installation").Close();
                            My.MyProject.Computer.Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\WOW6432Node\Rockstar Games\GTA San Andreas\Installation", "ExePath", PublicVariables.gamePath.ToString());
                            My.MyProject.Computer.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Rockstar Games\GTA San Andreas\Installation").Close();
                            My.MyProject.Computer.Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Rockstar Games\GTA San Andreas\Installation", "ExePath", PublicVariables.gamePath.ToString());
                        }
                        catch (Exception exception1)
                        {
                            // A registry failure, such as missing admin rights, is reported with
                            // the game path and does not stop the patching below.
                            ProjectData.SetProjectError(exception1);
                            Exception ex = exception1;
                            Interaction.MsgBox("Error while attempting to create registry entries. Please note your game location." + "\r\n" + PublicVariables.gamePath.ToString() + "\r\n\r\n" + ex.Message, MsgBoxStyle.OkOnly, null);
                            ProjectData.ClearProjectError();
                        }
                    }
                    else if (answer == DialogResult.No)
                    {
                        MessageBox.Show("Please note your game path if you are installing SA-MP or MTA as they may not be able to automatically discover your game directory.\r\n" + PublicVariables.gamePath.ToString());
                    }
                }
                // Only rows whose Patch column equals "Yes" are patched; the status label is reset
                // to "Patching..." after every row, patched or not.
                foreach (DataRow rw in PublicVariables.table.Rows)
                {
                    if (Operators.ConditionalCompareObjectEqual(rw["Patch"], "Yes", false))
                    {
                        this.SetLabelText(this.statusLabel, Conversions.ToString(RuntimeHelpers.GetObjectValue(Operators.AddObject("Patching: ", rw["File"]))));
                        // Builds a command line of -d (decode), -v (verbose) and -s with the
                        // quoted original file as source, then the quoted patch file and the
                        // quoted temp output path.
                        string str = Conversions.ToString(RuntimeHelpers.GetObjectValue(Operators.AddObject(Operators.AddObject(Operators.AddObject(Operators.AddObject(Operators.AddObject(Operators.AddObject("-d -v -s \"", rw["File Path"]), "\" \""), rw["Patch File"]), "\" \""), rw["Patch Temp File"]), "\"")));
                        ProcessStartInfo start = new ProcessStartInfo("xdelta3_x86.exe", str);
                        // Shell execution is turned off because output redirection needs it off;
                        // no window is shown for the tool.
                        start.UseShellExecute = false;
                        start.CreateNoWindow = true;
                        start.RedirectStandardOutput = true;
                        start.RedirectStandardError = true;
                        Process process = new Process();
                        process.StartInfo = start;
                        process.Start();
                        StreamReader standardOutput = process.StandardOutput;
                        StreamReader standardError = process.StandardError;
                        // Success means the stderr text contains "finished". Standard output is
                        // drained meanwhile, so a patch run that writes a lot to it does not block.
                        var outputDrained = standardOutput.ReadToEndAsync();
                        // This read blocks until the tool closes its error stream, normally at
                        // exit, so each file is patched one after another.
                        string str4 = standardError.ReadToEnd().ToString();
                        // The full stderr text is stored in Debug in both cases, so failed rows
                        // keep the tool's log for the XML dump written later.
                        if (str4.Contains("finished"))
                        {
                            rw["Status"] = "Success";
                            rw["Debug"] = str4;
                        }
                        else
                        {
                            rw["Status"] = "Failed";
                            rw["Debug"] = str4;
                        }
                        // Waits for the stdout drain started above before the streams and process
                        // handle are closed.
                        outputDrained.Wait();
                        standardOutput.Close();
                        standardError.Close();
                        process.Close();
                        // A failed run leaves the game file as it is.
                        if (Operators.ConditionalCompareObjectEqual(rw["Status"], "Success", false))
                        {
                            // The original file is moved to a .sabackup copy, overwriting any
                            // earlier backup, and the temp output is then renamed onto the
                            // original path.
                            My.MyProject.Computer.FileSystem.MoveFile(Conversions.ToString(RuntimeHelpers.GetObjectValue(rw["File Path"])), Conversions.ToString(RuntimeHelpers.GetObjectValue(Operators.AddObject(rw["File Path"], ".sabackup"))), true);
                            FileSystem.Rename(Conversions.ToString(RuntimeHelpers.GetObjectValue(rw["Patch Temp File"])), Conversions.ToString(RuntimeHelpers.GetObjectValue(rw["File Path"])));
                        }
                        i++;
                        this.setProgress(i, this.numFilesToPatch);
                    }
                    this.SetLabelText(this.statusLabel, "Patching...");
                }
                // If both gta-sa.exe and gta_sa.exe exist, gta_sa.exe is kept as .sabackup2 and
                // replaced by a copy of gta-sa.exe. File.Delete first clears any earlier
                // .sabackup2, and it does not fail when none exists.
                if (File.Exists(PublicVariables.gamePath + @"\gta-sa.exe") & File.Exists(PublicVariables.gamePath + @"\gta_sa.exe"))
                {
                    File.Delete(PublicVariables.gamePath + @"\gta_sa.exe.sabackup2");
                    File.Move(PublicVariables.gamePath + @"\gta_sa.exe", PublicVariables.gamePath + @"\gta_sa.exe.sabackup2");
                    File.Copy(PublicVariables.gamePath + @"\gta-sa.exe", PublicVariables.gamePath + @"\gta_sa.exe");
                }
                else if (File.Exists(PublicVariables.gamePath + @"\gta-sa.exe"))
                {
                    File.Copy(PublicVariables.gamePath + @"\gta-sa.exe", PublicVariables.gamePath + @"\gta_sa.exe");
                }
                else
                {
                    // If neither name exists, this copy throws, and the catch below reports the
                    // error.
                    File.Copy(PublicVariables.gamePath + @"\gta_sa.exe", PublicVariables.gamePath + @"\gta-sa.exe");
                }
                // Mod installation runs only after patching and executable setup completed without
                // an exception.
                await this.InstallMods();
            }
            catch (Exception exception2)
            {
                ProjectData.SetProjectError(exception2);
                Exception ex = exception2;
                Interaction.MsgBox("Error while downgrading.\r\n" + ex.ToString(), MsgBoxStyle.OkOnly, null);
                ProjectData.ClearProjectError();
            }
            // The table, including each row's Status and Debug, is saved to the temp folder under
            // a name stamped with month-day-year and 24-hour time.
            PublicVariables.table.WriteXml(Path.GetTempPath() + "SADowngrade--" + DateTime.Now.ToString("MM-dd-yyyy--HH-mm") + ".xml");
            this.BeginInvoke(this.callDisableControls);
            this.SetButtonVisible(this.patchButton, false);
            this.inProgress = false;
            this.SetLabelText(this.statusLabel, "Downgrade Complete!");
            try
            {
                // Any failure of this download is cleared and ignored, so the completion steps
                // below still run.
                utils.downloadToString(this.downgradedurl);
            }
            catch (Exception exception4)
            {
                ProjectData.SetProjectError(exception4);
                ProjectData.ClearProjectError();
            }
            // A missing element casts to null, which CompareString treats as equal to "", so an
            // absent patched_page is skipped the same as an empty one.
            if (Operators.CompareString((string)this.onlinexml.Elements("xml").Elements("sadowngrade").Elements("main").Elements("patched_page").FirstOrDefault(), "", false) != 0)
            {
                Uri patchedPageUri;
                // Only absolute http or https addresses are passed to Process.Start; any other
                // value from the online XML is not opened.
                if (Uri.TryCreate((string)this.onlinexml.Elements("xml").Elements("sadowngrade").Elements("main").Elements("patched_page").FirstOrDefault(), UriKind.Absolute, out patchedPageUri)
                    && (patchedPageUri.Scheme == Uri.UriSchemeHttp || patchedPageUri.Scheme == Uri.UriSchemeHttps))
                {
                    Process.Start(patchedPageUri.AbsoluteUri);
                }
            }
            // A non-empty patched_message from the online XML replaces the default completion
            // message.
            if (Operators.CompareString((string)this.onlinexml.Elements("xml").Elements("sadowngrade").Elements("main").Elements("patched_message").FirstOrDefault(), "", false) != 0)
            {
                Interaction.MsgBox((string)this.onlinexml.Elements("xml").Elements("sadowngrade").Elements("main").Elements("patched_message").FirstOrDefault(), MsgBoxStyle.OkOnly, null);
            }
            else
            {
                Interaction.MsgBox("Downgrade complete -- enjoy!", MsgBoxStyle.OkOnly, null);
            }
            // Resets the progress bar to continuous style with zero progress, total and speed.
            this.SetProgressBar(this.downProgress, ProgressBarStyle.Continuous, 0.0, 0.0, 0.0);
        }

        // Nested Types
        private delegate void UpdateButtonEnableDelegate(Button btn, bool enable);

        private delegate void UpdateButtonVisibleDelegate(Button btn, bool visible);

        private delegate void UpdateLabelTextDelegate(Label lbl, string text);

        private delegate void UpdateLabelVisibleDelegate(Label lbl, bool visible);

        /// <summary>
        /// Takes a bar, a style and three doubles, the same shape as the SetProgressBar call at the
        /// end of the click handler.
        /// </summary>
        private delegate void UpdateProgressbarDelegate(ProgressBar pgs, ProgressBarStyle style, double currProgress, double total, double speed);
    }

    /// <summary>
    /// Static fields shared by the form code; every handler sees and changes the same values.
    /// </summary>
    public class PublicVariables
    {
        // Fields
        public static string gamePath = @"C:\Personal\Project SA\SA NewSteam r2";
        /// <summary>
        /// Each row describes one file through the columns File, File Path, Patch File, Patch Temp
        /// File and Patch, and the patch loop fills in Status and Debug.
        /// </summary>
        public static DataTable table = new DataTable();
        /// <summary>
        /// Conversions.ToString(true) yields "True", so until this is changed it matches neither
        /// retail value.
        /// </summary>
        public static string regExists = Conversions.ToString(true);

        public static bool gameCopySuccess = false;
        public static string gameEXE = "";
    }

}
