using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using Ionic.Zip;
using Microsoft.VisualBasic;
using VbIO = Microsoft.VisualBasic.FileIO;

namespace SAPatch
{
    public partial class main : Form
    {
        /// <summary>
        /// Check game version, SHA file hashes, and then populate the datagrid with backup, patch, and original filenames.
        /// </summary>
        private void gameCheck()
        {
            try
            {
                SetLabelText(statusLabel, "Scanning, Please Wait...");
                Invoke(CallProgressMarqueeToggle);
                controlDisabled = false;
                BeginInvoke(callDisableControls);

                inProgress = true;

                numFilesToPatch = 1;

                if (File.Exists(PublicVariables.gamePath + "\\gta-sa.exe.sabackup") | File.Exists(PublicVariables.gamePath + "\\gta_sa.exe.sabackup"))
                {
                    DialogResult fileCheckResult = MessageBox.Show("It appears this copy has been previously downgraded. Would you like to skip the file check?", "Skip File Check", MessageBoxButtons.YesNo);

                    if (fileCheckResult == DialogResult.No)
                    {
                        //Skip if no. Carry on as normal.
                    }
                    else if (fileCheckResult == DialogResult.Yes)
                    {
                        inProgress = false;
                        SetLabelText(readonlyLabel, "N/A");
                        SetLabelText(versionLabel, "Already Downgraded");
                        SetLabelText(statusLabel, "Scan skipped.");
                        BeginInvoke(callDisableControls);
                        SetButtonEnable(patchButton, false);
                        SetButtonEnable(revertButton, true);
                        SetButtonEnable(toolsButton, true);
                        Invoke(CallProgressMarqueeToggle);
                        return;
                    }
                }

                //Version/File Check
                if (File.Exists(PublicVariables.gamePath + "\\gta-sa.exe"))
                {
                    gamehash = Convert.ToString(hashing.sha_256(PublicVariables.gamePath + "\\gta-sa.exe"));
                    PublicVariables.gameEXE = "gta-sa.exe";
                }
                else if (File.Exists(PublicVariables.gamePath + "\\gta_sa.exe"))
                {
                    gamehash = Convert.ToString(hashing.sha_256(PublicVariables.gamePath + "\\gta_sa.exe"));
                    PublicVariables.gameEXE = "gta_sa.exe";
                }
                else
                {
                    Interaction.MsgBox("Can't find San Andreas EXE. Please check your path and try again.", MsgBoxStyle.Exclamation, "Missing EXE");
                }

                switch (gamehash.ToUpper())
                {
                    case "15E3CFEDBA9A841DF67D8194E7249AFB493B0E10D6138FB8EBAB2C136E543EFB":
                        SetLabelText(versionLabel, "New Steam R2 - US");
                        if (File.Exists(patchpath + "NewSteamR2US.xml"))
                        {
                            patchxml = "NewSteamR2US.xml";
                        }
                        else
                        {
                            patchxml = "generic";
                        }
                        break;
                    case "A559AA772FD136379155EFA71F00C47AAD34BBFEAE6196B0FE1047D0645CBD26":
                        SetLabelText(versionLabel, "Retail V1 - Hood");
                        patchxml = "generic";
                        break;
                    case "7555288D603FD56D144835267A95CC4C1D5E5F995CCB0FDE8EEFCA5ED242A150":
                        SetLabelText(versionLabel, "Retail V2 - US");
                        if (File.Exists(patchpath + "V2RetailUS.xml"))
                        {
                            patchxml = "V2RetailUS.xml";
                        }
                        else
                        {
                            patchxml = "generic";
                        }
                        break;
                    case "AA07FCDC8723A2831F77A35491DEA6CDD58F6733E3AC69A10DDF5CDF95034FE3":
                        SetLabelText(versionLabel, "New Steam R2 - German");
                        if (File.Exists(patchpath + "NewSteamR2GER.xml"))
                        {
                            patchxml = "NewSteamR2GER.xml";
                        }
                        else
                        {
                            patchxml = "generic";
                        }
                        break;
                    default:
                        SetLabelText(versionLabel, "UNKNOWN " + gamehash);
                        patchxml = "generic";
                        break;
                }

                SetLabelText(readonlyLabel, Convert.ToString(utils.readonly_check(PublicVariables.gamePath)));
                PublicVariables.table = new DataTable();

                switch (patchxml)
                {
                    case "generic":
                        //Generic == ALL files in all subdirectories.

                        //Setup up headers first
                        //(named, so that the results can be written as XML)
                        PublicVariables.table.TableName = "SADowngrade";
                        PublicVariables.table.Columns.Add("File", typeof(string));
                        PublicVariables.table.Columns.Add("Status", typeof(string));
                        PublicVariables.table.Columns.Add("File Path", typeof(string));
                        PublicVariables.table.Columns.Add("Patch", typeof(string));
                        PublicVariables.table.Columns.Add("Current Hash", typeof(string));
                        PublicVariables.table.Columns.Add("Patch File", typeof(string));
                        PublicVariables.table.Columns.Add("Patch Temp File", typeof(string));
                        PublicVariables.table.Columns.Add("Debug", typeof(string));
                        PublicVariables.table.Columns.Add("Patch Target Hash", typeof(string));
                        PublicVariables.table.Columns.Add("Patch Final Hash", typeof(string));

                        //Read through every file in directory and add it as a row.
                        foreach (string f in Directory.GetFiles(gamePathBox.Text, "*.*", SearchOption.AllDirectories))
                        {
                            string fileNameOnly = Path.GetFileName(f);
                            string filehash = Convert.ToString(hashing.sha_256(f));
                            string patchFile = patchpath + Path.GetFileName(filehash + ".sadiff");

                            if (File.Exists(patchFile) & !f.Contains(".sabackup"))
                            {
                                PublicVariables.table.Rows.Add(fileNameOnly, "", f, "Yes", filehash, patchFile, f + ".satemp", "", filehash, "");

                                numFilesToPatch += 1;
                            }
                        }
                        break;
                    default:
                        //For non-generic patches, we just need to read XML into datatable...
                        PublicVariables.table.ReadXml(patchpath + patchxml);

                        //Now we need to add a few columns that don't exist and fill out
                        //File name and File Path

                        //Setup up headers first
                        PublicVariables.table.Columns.Add("File", typeof(string));
                        PublicVariables.table.Columns.Add("Status", typeof(string));
                        PublicVariables.table.Columns.Add("Patch", typeof(string));
                        PublicVariables.table.Columns.Add("Patch Temp File", typeof(string));
                        PublicVariables.table.Columns.Add("Debug", typeof(string));

                        //File Hashes need to be recalculated before applying the off-stock patch.
                        //This section goes through the data table, checks for the hashes, and removes 
                        //any files that don't match off-stock or non-off-stock, since files
                        //can match either situations it also checks for patched hashes and sets
                        //the column to already patched.
                        List<DataRow> rowsToRemove = new List<DataRow>();

                        foreach (DataRow r in PublicVariables.table.Rows)
                        {
                            if (Convert.ToString(r["File Path"]).Contains(".sabackup"))
                            {
                                //Sabackup file, no need to continue.
                                rowsToRemove.Add(r);
                            }
                            else
                            {
                                string filePath = Convert.ToString(r["File Path"]).Replace("[GAME_PATH]", PublicVariables.gamePath);
                                r["File"] = Path.GetFileName(filePath);
                                r["File Path"] = filePath;
                                r["Current Hash"] = hashing.sha_256(filePath);
                                if (Convert.ToString(r["Current Hash"]) == Convert.ToString(r["Patch Target Hash"]))
                                {
                                    r["Patch"] = "Yes";
                                    numFilesToPatch += 1;
                                }
                                else
                                {
                                    if (Convert.ToString(r["Current Hash"]) == Convert.ToString(r["Patch Final Hash"]))
                                    {
                                        r["Patch"] = "Already Patched";
                                    }
                                    else
                                    {
                                        r["Patch"] = "Skip";
                                    }
                                }
                                r["Patch File"] = patchpath + r["Patch File"];

                                r["Patch Temp File"] = r["File Path"] + ".satemp";
                            }
                        }

                        foreach (DataRow row in rowsToRemove)
                        {
                            PublicVariables.table.Rows.Remove(row);
                        }
                        break;
                }

                //Refresh Data Grid once the table is filled; the grid must not read it while the rows are added.
                BeginInvoke(CallDataBindToDataGrid);

                inProgress = false;
                SetLabelText(statusLabel, "Scan complete.");
                BeginInvoke(callDisableControls);
                SetButtonEnable(patchButton, true);
                SetButtonVisible(patchButton, true);
                SetButtonEnable(revertButton, true);
                SetButtonEnable(toolsButton, true);
                Invoke(CallProgressMarqueeToggle);
            }
            catch (Exception ex)
            {
                Interaction.MsgBox("Error while checking game files." + "\r\n" + ex.ToString(), MsgBoxStyle.Exclamation, "Error");
                inProgress = false;
                BeginInvoke(callDisableControls);
            }
        }

        public void DataBindToDataGrid()
        {
            filelistGrid.DataSource = null;
            filelistGrid.Columns.Clear();

            PublicVariables.table.Columns["File"].SetOrdinal(0);
            PublicVariables.table.Columns["Patch"].SetOrdinal(1);
            PublicVariables.table.Columns["Status"].SetOrdinal(2);
            PublicVariables.table.Columns["Debug"].SetOrdinal(PublicVariables.table.Columns.Count - 1);

            filelistGrid.DataSource = PublicVariables.table;
            filelistGrid.Update();
        }

        private async Task DownloadInstallMods()
        {
            foreach (DataRow r in ModPackToInstall.Rows)
            {
                string modName = Convert.ToString(r["Name"]);
                string downloadLink = r["DownloadLink"].ToString();
                string modpath = "downloads\\" + r["DownloadFilename"].ToString();
                string modextractpath = r["ExtractLocation"].ToString().Replace("[GAME_PATH]", gamePathBox.Text);
                string installtype = r["InstallType"].ToString();
                if (installtype == "Single")
                {
                    await DownloadInstallMod(modName, downloadLink, modpath, modextractpath);
                }
                else if (installtype == "Redists")
                {
                    await DownloadInstallRedist(modName, downloadLink, modpath, modextractpath);
                }
            }
        }

        private bool CreateShortCut(string TargetName, string ShortCutPath, string ShortCutName)
        {
            try
            {
                dynamic shell = Interaction.CreateObject("WScript.Shell");
                dynamic shortcut = shell.CreateShortcut(ShortCutPath + "\\" + ShortCutName + ".lnk");
                shortcut.TargetPath = TargetName;
                shortcut.WorkingDirectory = PublicVariables.gamePath;
                shortcut.WindowStyle = 1;
                shortcut.Save();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void ProgressMarqueeToggle()
        {
            if (progressMarquee)
            {
                downProgress.Style = ProgressBarStyle.Blocks;
                downProgress.MarqueeAnimationSpeed = 0;
                progressMarquee = false;
            }
            else
            {
                downProgress.Style = ProgressBarStyle.Marquee;
                downProgress.MarqueeAnimationSpeed = 30;
                progressMarquee = true;
            }
            downProgress.Value = 0;
        }

        public void disableControls()
        {
            if (controlDisabled)
            {
                revertButton.Enabled = true;
                exitButton.Enabled = true;
                downButton.Enabled = true;
                patchButton.Enabled = true;
                controlDisabled = false;
                toolsButton.Enabled = true;
                browseButton.Enabled = true;
                gamePathBox.Enabled = true;
                if (!isOffline && !isOutOfDate)
                {
                    modBox.Visible = true;
                    modBox.Enabled = true;
                }
            }
            else
            {
                downButton.Enabled = false;
                revertButton.Enabled = false;
                exitButton.Enabled = false;
                patchButton.Enabled = false;
                modBox.Enabled = false;
                toolsButton.Enabled = false;
                controlDisabled = true;
                browseButton.Enabled = false;
                gamePathBox.Enabled = false;
            }
        }

        private void exitButton_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private async void patchButton_Click(object sender, EventArgs e)
        {
            //Downgrade loop:
            //Move original to name.sabackup

            try
            {
                revertButton.Enabled = false;
                patchButton.Enabled = false;
                modBox.Enabled = false;
                downButton.Enabled = false;
                controlDisabled = true;
                toolsButton.Enabled = false;

                inProgress = true;
                Invoke(CallProgressMarqueeToggle);

                int patchedCount = 0;
                int alreadyPatch = 0;

                setStatus("Downgrading - Please Wait...");

                foreach (DataRow r in PublicVariables.table.Rows)
                {
                    await TaskEx.Delay(100);
                    string gameFile = r["File Path"].ToString();
                    //Backup and delete original file
                    if (File.Exists(gameFile + ".sabackup"))
                    {
                        try
                        {
                            VbIO.FileSystem.CopyFile(gameFile + ".sabackup", gameFile,
                                VbIO.UIOption.OnlyErrorDialogs,
                                VbIO.UICancelOption.ThrowException);
                        }
                        catch (Exception)
                        {
                        }
                    }

                    if (!File.Exists(gameFile))
                    {
                        //Game file doesn't exist in game folder
                        r["Debug"] = "Game File Not Found!";
                    }
                    else
                    {
                        await TaskEx.Run(() =>
                        {
                            VbIO.FileSystem.MoveFile(gameFile, gameFile + ".sabackup",
                                VbIO.UIOption.OnlyErrorDialogs,
                                VbIO.UICancelOption.ThrowException);
                        });
                    }

                    //Now we apply the patch to the new backup file
                    if (Convert.ToString(r["Patch"]) == "Yes")
                    {
                        SADataReader d = new SADataReader(r["Patch File"].ToString());
                        string hash = Convert.ToString(hashing.sha_256(gameFile + ".sabackup"));
                        bool patchApplied = false;

                        if (hash == Convert.ToString(r["Patch Target Hash"]))
                        {
                            d.ApplyPatchTo(gameFile + ".sabackup", gameFile);
                            patchApplied = true;
                        }
                        else
                        {
#if DEBUG
                            DialogResult result = MessageBox.Show("I think the version is wrong... downgrade anyway?", "Downgrade", MessageBoxButtons.YesNo);

                            if (result == DialogResult.Yes)
                            {
                                d.ApplyPatchTo(gameFile + ".sabackup", gameFile);
                                patchApplied = true;
                            }
                            else
                            {
                                Interaction.MsgBox("Game version unchanged.");
                                r["Debug"] = "%100 stock, no changes!";
                            }
#else
                            Interaction.MsgBox("Game version unchanged.");
                            r["Debug"] = "%100 stock, no changes!";
#endif
                        }

                        //Now we need to check the downgraded file matches the target
                        //If not then copy the backup and restore the original filename
                        if (patchApplied)
                        {
                            if (Convert.ToString(hashing.sha_256(gameFile)) != Convert.ToString(r["Patch Final Hash"]))
                            {
#if DEBUG
                                //Added a debug to force the downgrade of the files even if they didn't match their hashes.
                                DialogResult result = MessageBox.Show(r["File"].ToString() + " FILE HASH DOESN'T MATCH: " + "\r\n" + "Expected: " + r["Patch Final Hash"] + "\r\n" + "Got: " + hashing.sha_256(gameFile) + "\r\n" + "Downgrade anyway?", "Downgrade", MessageBoxButtons.YesNo);

                                if (result == DialogResult.No)
                                {
                                    //User didn't select to downgrade anyway.

                                    if (File.Exists(gameFile + ".sabackup"))
                                    {
                                        VbIO.FileSystem.MoveFile(gameFile + ".sabackup", gameFile,
                                            VbIO.UIOption.OnlyErrorDialogs,
                                            VbIO.UICancelOption.ThrowException);
                                    }
                                }
                                else
                                {
                                    r["Debug"] = "Success!";
                                    patchedCount += 1;
                                }
#else
                                r["Debug"] = "ERROR: INCORRECT VERSION. NO CHANGES!";
                                if (File.Exists(gameFile + ".sabackup"))
                                {
                                    VbIO.FileSystem.MoveFile(gameFile + ".sabackup", gameFile,
                                        VbIO.UIOption.OnlyErrorDialogs,
                                        VbIO.UICancelOption.ThrowException);
                                }
#endif
                            }
                            else
                            {
                                r["Debug"] = "Success!";
                                patchedCount += 1;
                            }
                        }
                    }
                    else if (Convert.ToString(r["Patch"]) == "Already Patched")
                    {
                        r["Debug"] = "Already Patched";
                        alreadyPatch += 1;
                    }
                    else
                    {
                        r["Debug"] = "NO PATCH";
                    }
                    await TaskEx.Run(() => true);
                }

                setStatus("Downgrading Complete. " + patchedCount + " files downgraded successfully. " + alreadyPatch + " files already patched.");

                //Game EXE uses a simple one byte patch for HealthAlert/HealthHack
                //This needs to be re-applied to match stock hashes...
                if (gamehash == "7555288D603FD56D144835267A95CC4C1D5E5F995CCB0FDE8EEFCA5ED242A150")
                {
                    File.WriteAllBytes(gamePathBox.Text + "\\" + PublicVariables.gameEXE, My.Resources.Resources.gtasa_with_healthnoalt_patch);
                }
            }
            catch (Exception ex)
            {
                Interaction.MsgBox("Error while downgrading game." + "\r\n" + ex.ToString(), MsgBoxStyle.Critical, "Error");
            }
            downProgress.Style = ProgressBarStyle.Blocks;
            downProgress.Value = 0;
            inProgress = false;
        }

        public long GetFolderSize(string DirPath, bool IncludeSubFolders = true)
        {
            long Size = 0;
            DirectoryInfo DIRCol = new DirectoryInfo(DirPath);

            try
            {
                foreach (FileInfo f in DIRCol.GetFiles())
                {
                    Size += f.Length;
                }

                if (IncludeSubFolders)
                {
                    foreach (DirectoryInfo f in DIRCol.GetDirectories())
                    {
                        Size += GetFolderSize(f.FullName, true);
                    }
                }
            }
            catch (Exception)
            {
            }

            return Size;
        }

        private void Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            //Prompt on unexpected proccess (ie backup of game or backup reg or skin file currupted).
            if (inProgress)
            {
                Interaction.MsgBox("Please wait for process to finish...", MsgBoxStyle.OkOnly, "Please Wait");
                e.Cancel = true;
            }
        }

        private void revertButton_Click(object sender, EventArgs e)
        {
            inProgress = true;
            setStatus("Reverting - Please Wait...");
            try
            {
                foreach (string foundfile in Directory.GetFiles(gamePathBox.Text, "*.sabackup", SearchOption.AllDirectories))
                {
                    string restorename = foundfile.Replace(".sabackup", "");
                    VbIO.FileSystem.MoveFile(foundfile, restorename, true);
                }
                Interaction.MsgBox("Downgrade reverted.", MsgBoxStyle.OkOnly, "Revert");
            }
            catch (Exception ex)
            {
                Interaction.MsgBox("Error while reverting downgrade." + "\r\n" + ex.ToString(), MsgBoxStyle.OkOnly, "Error Reverting");
            }
            setStatus("");
            inProgress = false;
        }

        private void setStatus(string status)
        {
            if (status == "")
            {
                this.statusLabel.Text = "";
                this.statusLabel.Refresh();
            }
            else
            {
                this.statusLabel.Text = status;
                this.statusLabel.Refresh();
            }
        }

        private async void downButton_Click(object sender, EventArgs e)
        {
            revertButton.Enabled = false;
            patchButton.Enabled = false;
            modBox.Enabled = false;
            downButton.Enabled = false;
            controlDisabled = true;
            toolsButton.Enabled = false;
            browseButton.Enabled = false;
            gamePathBox.Enabled = false;

            inProgress = true;
            await InstallMods();
            gameCheck();
            inProgress = false;
        }

        private async Task<int> DownloadWithProgress(string url, string path, ProgressBar p)
        {
            // Move to a background context for the download
            await TaskEx.Run(async () =>
            {
                WebClient downloadClient = new WebClient();
                while (File.Exists(path))
                {
                    try
                    {
                        File.Delete(path);
                    }
                    catch (Exception)
                    {
                    }
                }
                downloadClient.DownloadProgressChanged += (s, args) => BeginInvoke(new MethodInvoker(() =>
                {
                    if (args.TotalBytesToReceive <= 0)
                    {
                        setStatus("Downloading... " + args.ProgressPercentage + "%");
                        downProgress.Style = ProgressBarStyle.Marquee;
                        progressMarquee = true;
                    }
                    else
                    {
                        p.Style = ProgressBarStyle.Blocks;
                        setStatus("Downloading... " + args.ProgressPercentage + "%");

                        p.Value = args.ProgressPercentage;
                    }
                    p.Update();
                }));

                await downloadClient.DownloadFileTaskAsync(url, path);

                return true;
            });

            await TaskEx.Delay(200);

            downProgress.Style = ProgressBarStyle.Blocks;
            downProgress.Value = 0;
            setStatus("");
            // Now switch back to the UI context and continue processing...
            return 1;
        }

        private async Task<int> DownloadInstallMod(string modname, string url, string path, string pathtoextract)
        {
            // Move to a background context for the download
            await TaskEx.Run(async () =>
            {
                WebClient downloadClient = new WebClient();
                while (File.Exists(path))
                {
                    try
                    {
                        File.Delete(path);
                    }
                    catch (Exception)
                    {
                    }
                }
                await downloadClient.DownloadFileTaskAsync(url, path);

                // Directory for the unzipped files
                string unzipDirectory = pathtoextract.Replace("\\", "/");

                // Create the unzip directory if it does not exist. If the
                // directory already exists, its contents might be overwritten.
                Directory.CreateDirectory(unzipDirectory);

                // Unzip the downloaded mod into the extract location
                await TaskEx.Run(() =>
                {
                    using (ZipFile zip1 = ZipFile.Read(path.Replace("\\", "/")))
                    {
                        foreach (ZipEntry e1 in zip1)
                        {
                            e1.Extract(unzipDirectory, ExtractExistingFileAction.OverwriteSilently);
                        }
                    }
                });

                return true;
            });

            downProgress.Style = ProgressBarStyle.Blocks;
            downProgress.Value = 0;
            setStatus("");
            // Now switch back to the UI context and continue processing...
            return 1;
        }

        private async Task<int> DownloadInstallRedist(string modname, string url, string path, string pathtoextract)
        {
            // Move to a background context for the download
            await TaskEx.Run(async () =>
            {
                WebClient downloadClient = new WebClient();
                while (File.Exists(path))
                {
                    try
                    {
                        File.Delete(path);
                    }
                    catch (Exception)
                    {
                    }
                }
                await downloadClient.DownloadFileTaskAsync(url, path);

                await TaskEx.Run(() =>
                {
                    string filePath = path;
                    using (Process p = new Process())
                    {
                        p.StartInfo.UseShellExecute = true;
                        p.StartInfo.WorkingDirectory = Path.GetDirectoryName(filePath);
                        p.StartInfo.FileName = Path.GetFileName(filePath);
                        p.StartInfo.Arguments = string.Format("\"{0}\"", p.StartInfo.WorkingDirectory);
                        p.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                        p.Start();
                        p.WaitForExit();
                    }
                });

                return true;
            });

            downProgress.Style = ProgressBarStyle.Blocks;
            downProgress.Value = 0;
            setStatus("");
            // Now switch back to the UI context and continue processing...
            return 1;
        }

        private object copyGame(object currFolderPath, object newFolderPath)
        {
            BeginInvoke(callDisableControls);
            try
            {
                DriveInfo newFolderInfo = VbIO.FileSystem.GetDriveInfo(Path.GetPathRoot(Convert.ToString(newFolderPath)));
                if (GetFolderSize(Convert.ToString(currFolderPath), true) > newFolderInfo.TotalFreeSpace)
                {
                    Interaction.MsgBox("You do not have enough free space on destination drive.");
                    PublicVariables.gameCopySuccess = false;
                    BeginInvoke(callDisableControls);
                    return null;
                }
                else
                {
                    foreach (string file in Directory.GetFiles(Convert.ToString(currFolderPath), "*.*", SearchOption.AllDirectories))
                    {
                        string origFilename = Path.GetFileName(file);
                        SetLabelText(statusLabel, "Copying: " + origFilename);

                        FileStream fs = new FileStream(file, FileMode.Open);
                        string sFileDir = Path.GetDirectoryName(file);
                        if (!Directory.Exists(sFileDir.Replace(Convert.ToString(currFolderPath), Convert.ToString(newFolderPath))))
                        {
                            Directory.CreateDirectory(sFileDir.Replace(Convert.ToString(currFolderPath), Convert.ToString(newFolderPath)));
                        }

                        FileStream nfile = new FileStream(file.Replace(Convert.ToString(currFolderPath), Convert.ToString(newFolderPath)), FileMode.Create);

                        long size = fs.Length;
                        byte[] buffer = new byte[1048577]; //1mb
                        int count = 0;

                        while (fs.Position < size)
                        {
                            count = fs.Read(buffer, 0, 1048576); //1mb
                            nfile.Write(buffer, 0, count);
                            int percent = (int)Math.Round((double)fs.Position / (double)size * 100);
                            if (percent > 100)
                            {
                                percent = 100;
                            }
                            SetProgressBar(downProgress, ProgressBarStyle.Blocks, percent, 100, 0);
                            Application.DoEvents();
                        }
                        nfile.Flush();
                        nfile.Close();
                        fs.Close();
                    }
                    SetProgressBar(downProgress, ProgressBarStyle.Blocks, 0, 0, 0);
                    SetLabelText(statusLabel, "");
                    PublicVariables.gameCopySuccess = true;

                    //Update data table to use the new game folder
                    //This makes the internal datatable use the new folder to simplify file management.
                    foreach (DataRow r in PublicVariables.table.Rows)
                    {
                        string filepath = Convert.ToString(r["File Path"]).Replace(PublicVariables.gamePath, Convert.ToString(newFolderPath));
                        r["File Path"] = filepath;

                        string filepathtemp = Convert.ToString(r["Patch Temp File"]).Replace(PublicVariables.gamePath, Convert.ToString(newFolderPath));
                        r["Patch Temp File"] = filepathtemp;
                    }
                    Console.WriteLine("Updated Table");

                    PublicVariables.gamePath = Convert.ToString(newFolderPath);

                    CreateShortCut(PublicVariables.gamePath + "/" + PublicVariables.gameEXE, VbIO.SpecialDirectories.Desktop, "GTA San Andreas V1");

                    BeginInvoke(callDisableControls);
                    return true;
                }
            }
            catch (Exception ex)
            {
                string errorText = ex.ToString();
                PublicVariables.gameCopySuccess = false;
                Interaction.MsgBox(errorText);
                BeginInvoke(callDisableControls);
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private bool FileInUse(string FilePath)
        {
            try
            {
                FileSystem.FileOpen(1, FilePath, OpenMode.Input, OpenAccess.Default, OpenShare.Default, -1);
                FileSystem.FileClose(1);
                return false;
            }
            catch (Exception)
            {
                return true;
            }
        }
    }
}
