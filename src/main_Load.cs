/*
 * Runs the form's startup sequence. It fetches an XML feed, using the alternate URL if the first
 * download throws, and compares the version it lists with the running build. It then either offers
 * a self-update or turns on one mod checkbox for each feed entry that is not empty. Next it offers
 * to download missing patch files, checks the local patch VERSION file against the feed's version,
 * locates the game folder, and enables patching only when a game exe is found there. The browse
 * button stays disabled for the whole sequence and is turned back on at the end.
 */
using System;
using System.Linq;
using System.IO;
using System.Diagnostics;
using System.Net;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace SAPatch
{
    public partial class main
    {
        #region Form loading

        /// <summary>
        /// This is async void, so the load event returns at the first await. Everything before the
        /// patch downloads runs synchronously on the UI thread, and so does the blocking feed
        /// download.
        /// </summary>
        private async void _Form1_Load(object sender, EventArgs e)
        {
            // This keeps the user from choosing a path while the feed is being checked and the
            // game folder is being located.
            browseButton.Enabled = false;

            // Any exception thrown in this block goes to the single catch below, including a
            // failed feed download or an unparsable version string. Checkboxes enabled before the
            // failure stay enabled, and the game-path lookup after the block still runs.
            try
            {
                string onlineresult;

                // If the primary URL throws, the alternate URL is tried once. If that also throws,
                // the outer catch reports the error.
                try
                {
                    onlineresult = utils.downloadToString(onlinexmlurl).ToString();
                }
                catch (Exception)
                {
                    onlineresult = utils.downloadToString(altonlinexmlurl).ToString();
                }

                onlinexml = System.Xml.Linq.XDocument.Parse(onlineresult);

                // Version.Parse throws if curr_version or patch_version is missing or malformed.
                // That exception sends control to the outer catch before any checkbox is enabled.
                Version version = Version.Parse((string)onlinexml.Elements("xml").Elements("sadowngrade").Elements("main").Elements("curr_version").FirstOrDefault());
                Version patchversion = Version.Parse((string)onlinexml.Elements("xml").Elements("sadowngrade").Elements("main").Elements("patch_version").FirstOrDefault());

                // The comparison is exact and case-sensitive, so only the text "true" triggers the
                // call.
                if ((string)onlinexml.Elements("xml").Elements("sadowngrade").Elements("main").Elements("closeonlaunch").FirstOrDefault() == "true")
                {
                    MyAsyncTask<int> onUpdate = new MyAsyncTask<int>(exitcode);
                    // Invoke runs the delegate on the UI thread and waits for it to finish before
                    // the general message is shown.
                    this.Invoke(onUpdate);
                }

                if (!string.IsNullOrEmpty((string)onlinexml.Elements("xml").Elements("sadowngrade").Elements("main").Elements("general_message").FirstOrDefault()))
                {
                    Interaction.MsgBox((string)onlinexml.Elements("xml").Elements("sadowngrade").Elements("main").Elements("general_message").FirstOrDefault(), MsgBoxStyle.OkOnly, "Message");
                }

                // Versions are compared component by component, so 1.2 is greater than 1.1.5. A
                // component that is left out counts as lower than zero, so 1.2 is less than 1.2.0.
                if (version > this_version)
                {
                    MyAsyncTask<int> outOfDate = new MyAsyncTask<int>(() =>
                    {
                        int result;
                        int num = (int)MessageBox.Show((string)onlinexml.Elements("xml").Elements("sadowngrade").Elements("main").Elements("outofdate_message").FirstOrDefault(), "Update Available", MessageBoxButtons.YesNo);
                        // The dialog result is cast to int. 7 is DialogResult.No and 6 is
                        // DialogResult.Yes.
                        if (num == 7)
                        {
                            MessageBox.Show("Please note that you will likely experience issues. Upgrading is recommended.");
                        }
                        else if (num == 6)
                        {
                            try
                            {
                                // The file is saved next to the program and named after the feed's
                                // version. For example, version 2.1.0 gives programpath +
                                // "sadowngrader_2.1.0.exe". The same path is then started.
                                new WebClient().DownloadFile((string)onlinexml.Elements("xml").Elements("sadowngrade").Elements("main").Elements("download_url").FirstOrDefault(), programpath + "sadowngrader_" + version.ToString() + ".exe");
                                Process.Start(programpath + "sadowngrader_" + version.ToString() + ".exe");
                                Application.Exit();
                            }
                            catch (Exception)
                            {
                                // A failed download or start only shows this message. The code
                                // then falls through and returns the dialog result as usual.
                                Interaction.MsgBox("Sorry - unable to obtain latest version. Please download it manually.", MsgBoxStyle.Exclamation, "Update Failed");
                            }
                        }
                        result = num;
                        return result;
                    });
                    // This blocks until the dialog is closed. The label and flags below are set
                    // even when Yes was chosen and the update launched.
                    this.Invoke(outOfDate);
                    errorLabel.Text = "\r\nSorry, the downgrader is out of date.\r\nSome features have been disabled.\r\nPlease update the downgrader.";
                    errorLabel.Visible = true;
                    isOutOfDate = true;
                    isOffline = false;
                }
                else if (!string.IsNullOrEmpty((string)onlinexml.Elements("xml").Elements("sadowngrade").Elements("main").Elements("curr_version").FirstOrDefault()))
                {
                    // Each mod checkbox below is enabled only when its feed entry has text. An
                    // absent or empty element leaves the box as it was.
                    isOutOfDate = false;
                    isOffline = false;

                    if (!string.IsNullOrEmpty((string)onlinexml.Elements("xml").Elements("sadowngrade").Elements("mods").Elements("ginput_sa").FirstOrDefault()))
                    {
                        this.modginputCheck.Enabled = true;
                    }

                    // A single non-short-circuit AND controls this box, so both widescreen entries
                    // must be non-empty before the one checkbox is enabled.
                    if (!string.IsNullOrEmpty((string)onlinexml.Elements("xml").Elements("sadowngrade").Elements("mods").Elements("tagwidescreen").FirstOrDefault()) & !string.IsNullOrEmpty((string)onlinexml.Elements("xml").Elements("sadowngrade").Elements("mods").Elements("wesserwidescreen").FirstOrDefault()))
                    {
                        this.modtagWidescreenCheck.Enabled = true;
                    }

                    if (!string.IsNullOrEmpty((string)onlinexml.Elements("xml").Elements("sadowngrade").Elements("mods").Elements("modloader").FirstOrDefault()))
                    {
                        this.modLoaderCheck.Enabled = true;
                    }

                    if (!string.IsNullOrEmpty((string)onlinexml.Elements("xml").Elements("sadowngrade").Elements("mods").Elements("p2dfx").FirstOrDefault()))
                    {
                        this.modp2dfxCheck.Enabled = true;
                    }


                    if (!string.IsNullOrEmpty((string)onlinexml.Elements("xml").Elements("sadowngrade").Elements("mods").Elements("silentpatch_sa").FirstOrDefault()))
                    {
                        this.modsilentPatchCheck.Enabled = true;
                    }

                    if (!string.IsNullOrEmpty((string)onlinexml.Elements("xml").Elements("sadowngrade").Elements("mods").Elements("asiloader").FirstOrDefault()))
                    {
                        this.modasiLoaderCheck.Enabled = true;
                    }

                    if (!string.IsNullOrEmpty((string)onlinexml.Elements("xml").Elements("sadowngrade").Elements("mods").Elements("remastergui").FirstOrDefault()))
                    {
                        this.modremasterGuiCheck.Enabled = true;
                    }

                    if (!string.IsNullOrEmpty((string)onlinexml.Elements("xml").Elements("sadowngrade").Elements("mods").Elements("mtasa").FirstOrDefault()))
                    {
                        this.modmtaCheckbox.Enabled = true;
                    }

                    if (!string.IsNullOrEmpty((string)onlinexml.Elements("xml").Elements("sadowngrade").Elements("mods").Elements("samp").FirstOrDefault()))
                    {
                        this.modsampCheck.Enabled = true;
                    }
                    if (!string.IsNullOrEmpty((string)onlinexml.Elements("xml").Elements("sadowngrade").Elements("mods").Elements("samp_graphic_restore").FirstOrDefault()))
                    {
                        this.modsampgraphicCheck.Enabled = true;
                    }

                    if (!string.IsNullOrEmpty((string)onlinexml.Elements("xml").Elements("sadowngrade").Elements("mods").Elements("skygfx").FirstOrDefault()))
                    {
                        this.modskyCheck.Enabled = true;
                    }

                }
                else
                {
                    this.errorLabel.Text = "Sorry, we are unable to reach the BralaRel services.\r\nPlease check your connection and try again.";
                    this.errorLabel.Visible = true;
                }

                // The download is offered only while isOffline is false. Answering No just leaves
                // the patch folder missing.
                if (!Directory.Exists(patchpath))
                {
                    if (!isOffline)
                    {
                        int msgResult = (int)MessageBox.Show("Patch files appear to be missing. Attempt to download them from BralaRel?", "Patch Files Missing", MessageBoxButtons.YesNo);
                        if (msgResult == (int)DialogResult.No)
                        {
                            MessageBox.Show("No patch files found. You will not be able to patch and you will likely have issues.");
                        }
                        else if (msgResult == (int)DialogResult.Yes)
                        {

                            // The two parts are downloaded and installed into programpath one
                            // after the other. Part 2 starts only after part 1 completes.
                            await DownloadInstallMod("Patch Files", (string)onlinexml.Elements("xml").Elements("sadowngrade").Elements("main").Elements("patch_zip_p1").FirstOrDefault(), downloadpath + "patches.part1.zip", programpath);
                            await DownloadInstallMod("Patch Files", (string)onlinexml.Elements("xml").Elements("sadowngrade").Elements("main").Elements("patch_zip_p2").FirstOrDefault(), downloadpath + "patches.part2.zip", programpath);
                        }
                    }
                    else
                    {
                        Interaction.MsgBox("Patch files are missing and unable to reach BralaRel services. The downgrader will not work!", MsgBoxStyle.Exclamation, "Failure");
                    }
                }

                // check patch version
                if (!isOffline)
                {
                    // The patch update is prompted only when a local VERSION file exists and is
                    // strictly older than the feed's patch_version. A missing file skips the
                    // check, and unparsable text throws to the outer catch.
                    if (System.IO.File.Exists(patchpath + "VERSION"))
                    {
                        Version curPatchVersion = Version.Parse(System.IO.File.ReadAllText(patchpath + "VERSION"));

                        if (curPatchVersion < patchversion)
                        {
                            PromptPatchUpdate();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The full exception text is shown, and startup then continues with whatever state
                // was set before the failure.
                Interaction.MsgBox("Fatal error while trying to reach the BralaRel services.\r\n" + ex.ToString(), MsgBoxStyle.Exclamation, "Error reaching online services");
            }

            // This runs after the try/catch, so the offline banner appears whenever isOffline is
            // still true at this point.
            if (isOffline)
            {
                this.errorLabel.Text = "Sorry, we are unable to reach the BralaRel services.\r\nPlease check your connection and try again.";
                this.errorLabel.Visible = true;
            }

            // The game-path lookup runs even when the feed could not be reached. The result is
            // shown in the path box.
            PublicVariables.gamePath = Conversions.ToString(utils.FindGamePath());
            this.gamePathBox.Text = PublicVariables.gamePath;


            // The non-short-circuit OR makes this true only when the game path is non-empty and
            // the patch folder exists. An empty path or a missing folder skips the exe check and
            // leaves the downgrade button as it was.
            if (!(Operators.CompareString(PublicVariables.gamePath, "", false) == 0 | !Directory.Exists(patchpath)))
            {
                // check for exe in directory
                if ((System.IO.File.Exists(PublicVariables.gamePath + "\\gta-sa.exe") | System.IO.File.Exists(PublicVariables.gamePath + "\\gta_sa.exe")))
                {
                    // The downgrade button is enabled only when either of the two exe file names
                    // exists directly inside the game path.
                    this.triggerCheck();
                    this.downButton.Enabled = true;
                }
                else
                {
                    Interaction.MsgBox("Can't find the San Andreas EXE. Please check your path.", MsgBoxStyle.Exclamation, "Missing EXE");
                }
            }

            // This runs on every path through the method, including after a caught exception, so
            // the browse button is always re-enabled.
            browseButton.Enabled = true;
            return;
        }

        #endregion
    }
}
