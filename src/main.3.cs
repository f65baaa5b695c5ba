/*
 * Handles the form's buttons for choosing the game folder, optionally copying the game before
 * downgrading, and downloading and installing packages. Folder selection stores a trimmed path in
 * PublicVariables.gamePath, which the copy step and the downgrade thread read later. A found game
 * executable starts a background check and enables the download button. The copy handler awaits
 * copyGame and continues only if PublicVariables.gameCopySuccess is true, then starts
 * RunDowngradeThread on its own thread. The two download methods fetch a file, install it by shell
 * extraction or by running it, wait until the file is free, delete it, and return -1, or return 0
 * after showing any error.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.WindowsAPICodePack.Dialogs;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SAPatch
{
    public partial class main : System.Windows.Forms.Form
    {
        private async void DownloadAppButton_Click(object sender, EventArgs e)
        {
            // The running flag stops a second click from starting InstallMods while one is still
            // being awaited; it is cleared only after the awaited call returns.
            if (running)
            {
                MessageBox.Show("Working - please wait...");
            }
            else
            {
                running = true;
                await InstallMods();
                running = false;
            }
        }

        private void browseButton_Click(object sender, EventArgs e)
        {
            var folderDialog = new CommonOpenFileDialog();
            folderDialog.IsFolderPicker = true;
            folderDialog.Title = "Select Game Folder";
            if (folderDialog.ShowDialog() != CommonFileDialogResult.Ok)
            {
                return;
            }

            // Trailing separators are trimmed so the appended "\\gta-sa.exe" gives a single
            // separator, e.g. "C:\Games\GTA\" becomes "C:\Games\GTA".
            PublicVariables.gamePath = folderDialog.FileName.TrimEnd('/', '\\');
            gamePathBox.Text = PublicVariables.gamePath;
            // Either executable name is accepted; the non-short-circuit | evaluates both
            // File.Exists calls but gives the same result as ||.
            if (File.Exists(PublicVariables.gamePath + "\\gta-sa.exe") | File.Exists(PublicVariables.gamePath + "\\gta_sa.exe"))
            {
                triggerCheck();
                downButton.Enabled = true;
            }
            else
            {
                Interaction.MsgBox("Can't find the San Andreas EXE. Please check your path.", MsgBoxStyle.Exclamation, "Missing EXE");
            }
        }

        private void triggerCheck()
        {
            var checkThread = new Thread(RunGameCheck);
            // The check runs as a background thread so the UI stays responsive and the thread does
            // not keep the process alive after the form closes.
            checkThread.IsBackground = true;
            checkThread.Start();
        }

        private async void chooseGameLocationButton_Click(object sender, EventArgs e)
        {
            bool choose_loc;

            var result = MessageBox.Show("Would you like to copy San Andreas to another location and downgrade the copy? Doing so leaves your current game files intact and protects against any future updates from Rockstar." + "\r\n\r\n" + "Please note if you have the Steam version and you start the game from Steam, it will launch the Steam version. If you'd like to start the downgraded version from Steam you will need to add the downgraded version as a non-Steam game.", "Make a copy and downgrade?", MessageBoxButtons.YesNo);
            choose_loc = result == DialogResult.Yes;
            // The dialog is shown again each time the user declines the confirmation; the loop
            // ends on a cancelled dialog or after a confirmed copy attempt.
            while (choose_loc)
            {
                var firstFolderDialog = new CommonOpenFileDialog();
                firstFolderDialog.AllowNonFileSystemItems = true;
                firstFolderDialog.Multiselect = false;
                firstFolderDialog.IsFolderPicker = true;
                firstFolderDialog.Title = "Select New Game Folder";

                if (firstFolderDialog.ShowDialog() != CommonFileDialogResult.Ok)
                {
                    MessageBox.Show("No Folder selected");
                    choose_loc = false;
                    // After a cancel the loop is left and the downgrade still goes ahead on the
                    // current gamePath.
                    break;
                }

                var resultOk = MessageBox.Show("Please confirm that you want the game to be located at:" + "\r\n" + firstFolderDialog.FileName + "\r\n\r\n" + "This means your San Andreas EXE would be located at:" + "\r\n" + firstFolderDialog.FileName + "\\gta_sa.exe", "Are you sure?", MessageBoxButtons.YesNo);
                bool resultOk_ = resultOk == DialogResult.Yes;
                if (resultOk_) // confirm that yes, yes they do want to move the game here
                {
                    choose_loc = false;

                    // The flag is reset first so that only a copy run that sets it to true lets
                    // patching continue; a thrown exception leaves it false.
                    PublicVariables.gameCopySuccess = false;
                    try
                    {
                        // The copy runs on a pool task so the UI thread stays free while it is
                        // awaited.
                        await TaskEx.Run(() => copyGame(PublicVariables.gamePath, firstFolderDialog.FileName));
                    }
                    catch (Exception ex)
                    {
                        Interaction.MsgBox(ex.ToString());
                        if (ex.InnerException != null)
                            Interaction.MsgBox(ex.InnerException.Message);
                    }

                    Console.WriteLine("Return from copyGame");

                    // Returning here skips the downgrade entirely when the copy did not succeed.
                    if (!PublicVariables.gameCopySuccess)
                        return;
                }
            }

            gamePathBox.Text = PublicVariables.gamePath;
            gamePathBox.Refresh();
            setStatus("Patching - Please Wait...");
            inProgress = true;
            var patcher = new Thread(RunDowngradeThread);
            // As a foreground thread, the patcher keeps the process alive until it finishes, even
            // if the form is closed.
            patcher.IsBackground = false;
            patcher.Start();
            // The status is cleared straight after Start because this handler does not wait for
            // the patch thread.
            setStatus("");
        }

        protected async System.Threading.Tasks.Task<int> DownloadFile(string nameString, string packageId, string fileLoc, string extractLoc)
        {
            try
            {
                // The download folder is created first; CreateDirectory does nothing if it already
                // exists.
                Directory.CreateDirectory(downloadpath);

                var DownloadClient = new WebClient();
                DownloadClient.DownloadProgressChanged += Download_ProgressChanged;
                // packageId is used as the download URL and fileLoc as the local destination;
                // progress events drive the bar until the await completes, after which the bar
                // switches to marquee.
                await DownloadClient.DownloadFileTaskAsync(new Uri(packageId), fileLoc);
                SetProgressBar(downProgress, ProgressBarStyle.Marquee, 1, 1, 30d);
                SetLabelText(statusLabel, "Installing: " + nameString);
                // start installation process
                if (fileLoc.Contains(".zip"))
                {
                    // The Shell.Application COM object is late-bound: NameSpace(extractLoc) is the
                    // destination folder, NameSpace(fileLoc) opens the archive as a folder, and
                    // CopyHere copies all of its Items into the destination.
                    object s = Activator.CreateInstance(Type.GetTypeFromProgID("Shell.Application"));
                    object oldExtractLocNameSpace = NewLateBinding.LateGet(s, null, "NameSpace", new object[] { extractLoc }, null, null, null);
                    object newExtractLocNameSpace = NewLateBinding.LateGet(s, null, "NameSpace", new object[] { fileLoc }, null, null, null);
                    NewLateBinding.LateCall(oldExtractLocNameSpace, null, "CopyHere", new object[] { NewLateBinding.LateGet(newExtractLocNameSpace, null, "Items", new object[] { }, null, null, null), 16 }, null, null, null, true);
                }

                else
                {
                    // Any file whose path does not contain ".zip" is treated as an executable and
                    // waited on, so cleanup starts only after it exits.
                    var installProcess = new Process();
                    installProcess.StartInfo = new ProcessStartInfo(fileLoc);
                    installProcess.Start();
                    installProcess.WaitForExit();
                    // for mods just run them

                }

                SetLabelText(statusLabel, "Cleaning up " + nameString);
                // Polls every 500 ms until FileInUse reports the file free, so the delete does not
                // hit a file still held by the extraction or the installer.
                while (FileInUse(fileLoc))
                    Thread.Sleep(500);


                // clean up the file
                File.Delete(fileLoc);

                SetLabelText(statusLabel, "");

                // package is complete
                SetProgressBar(downProgress, ProgressBarStyle.Continuous, 0, 0, 0);
                // -1 signals success to the caller; 0 is returned after an error has been shown.
                return -1;
            }
            catch (Exception ex)
            {
                Interaction.MsgBox("Error while downloading or installing mod." + "\r\n" + ex.ToString());
                return 0;
            }
        }

        protected async System.Threading.Tasks.Task<int> DownloadDXFile(string nameString, string packageId, string fileLoc, string extractLoc)
        {
            try
            {


                Directory.CreateDirectory(downloadpath);
                // extractLoc is created up front so the extraction has a destination folder.
                Directory.CreateDirectory(extractLoc);

                var DownloadClient = new WebClient();
                DownloadClient.DownloadProgressChanged += Download_ProgressChanged;
                await DownloadClient.DownloadFileTaskAsync(new Uri(packageId), fileLoc);
                SetProgressBar(downProgress, ProgressBarStyle.Marquee, 1, 1, 30d);
                SetLabelText(statusLabel, "Installing: " + nameString);
                // start installation process

                if (Operators.CompareString(nameString, "DirectX Redist", false) == 0)
                {
                    object s = Activator.CreateInstance(Type.GetTypeFromProgID("Shell.Application"));
                    object oldExtractLocNameSpace = NewLateBinding.LateGet(s, null, "NameSpace", new object[] { extractLoc }, null, null, null);
                    object newExtractLocNameSpace = NewLateBinding.LateGet(s, null, "NameSpace", new object[] { fileLoc }, null, null, null);
                    NewLateBinding.LateCall(oldExtractLocNameSpace, null, "CopyHere", new object[] { NewLateBinding.LateGet(newExtractLocNameSpace, null, "Items", new object[] { }, null, null, null), 16 }, null, null, null, true);


                    var installProcess = new Process();
                    // dxsetup.exe is run from the extracted folder with the /silent argument, and
                    // the method waits for it to exit before cleaning up.
                    installProcess.StartInfo = new ProcessStartInfo(extractLoc + "/dxsetup.exe", "/silent");
                    installProcess.Start();
                    installProcess.WaitForExit();

                }

                SetLabelText(statusLabel, "Cleaning up " + nameString);
                while (FileInUse(fileLoc))
                    Thread.Sleep(500);


                // clean up the file
                File.Delete(fileLoc);

                SetLabelText(statusLabel, "");

                // package is complete
                SetProgressBar(downProgress, ProgressBarStyle.Continuous, 0, 0, 0);
                return -1;
            }
            catch (Exception ex)
            {
                Interaction.MsgBox("Error while downloading or installing mod." + "\r\n" + ex.ToString());
                return 0;
            }
        }
    }
}
