/*
 * End-to-end tests of the main window against the local web service. Each starts from a deleted
 * program patches folder, opens the window on the service's sadowngrade.xml manifest and answers
 * prompts by matching their text. Afterwards it checks the files on disk and the state of the
 * controls.
 */
using System;
using System.IO;
using System.Net;
using Xunit;

namespace SAPatch.Tests
{
    public class OnlineTests
    {
        [Fact]
        public void StartReadsManifestEnablesModsAndDownloadsMissingPatches()
        {
            string patches = Files.ProgramPatches();
            using (var service = new Service())
            {
                Ui.Run(text => text.Contains("Patch files appear to be missing") ? "Yes" : "OK", ui =>
                {
                    main window = Windows.Online(ui, service.Url + "/sadowngrade.xml");

                    Assert.False(Privates.Get<bool>(window, "isOffline"));
                    Assert.False(window.errorLabel.Visible);
                    Assert.True(window.modskyCheck.Enabled && window.modsilentPatchCheck.Enabled && window.modmtaCheckbox.Enabled);
                    Assert.Equal("1.0.0.0", File.ReadAllText(Path.Combine(patches, "VERSION")));
                    Assert.Equal(SecurityProtocolType.Tls12, ServicePointManager.SecurityProtocol);
                });
            }
        }

        [Fact]
        public void OutdatedPatchesAreReplacedWhenAccepted()
        {
            string patches = Files.ProgramPatches();
            Files.Write(patches, "VERSION", "0.9.0.0");
            Files.Write(patches, "old.sadiff", "old");
            using (var service = new Service())
            {
                Ui.Run(text => text.Contains("out of date") ? "Yes" : "OK", ui =>
                {
                    Windows.Online(ui, service.Url + "/sadowngrade.xml");
                    // Waits rather than asserting at once, since the replacement may still be
                    // running when Online returns.
                    Ui.WaitFor(() => File.Exists(Path.Combine(patches, "VERSION")) && File.ReadAllText(Path.Combine(patches, "VERSION")) == "1.0.0.0");

                    Assert.True(ui.SawText("Your patches files are out of date"));
                    // The old file being gone shows the folder is replaced, not merged.
                    Assert.False(File.Exists(Path.Combine(patches, "old.sadiff")));
                });
            }
        }

        [Fact]
        public void FailedPatchUpdateIsReported()
        {
            string patches = Files.ProgramPatches();
            Files.Write(patches, "VERSION", "0.9.0.0");
            using (var service = new Service())
            {
                // The service goes away once the update is accepted, so its download fails.
                Ui.Run(text =>
                {
                    if (!text.Contains("out of date")) return "OK";
                    // The kill happens inside the callback, before Yes is clicked, so the download
                    // after it finds no server; the later using Dispose sees the process already
                    // exited.
                    service.Dispose();
                    return "Yes";
                }, ui =>
                {
                    Windows.Online(ui, service.Url + "/sadowngrade.xml");
                    Ui.WaitFor(() => ui.SawText("Error while updating patch files"));
                });
            }
        }

        [Fact]
        public void InstallModsUnpacksEditsAndRescans()
        {
            string patches = Files.ProgramPatches();
            Files.Write(patches, "VERSION", "1.0.0.0");
            string game = Files.NewFolder();
            Files.Write(game, "gta_sa.exe", "executable");
            Files.Write(game, "vorbisFile.dll", "game's own vorbisFile");
            string desktop = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            // The shortcut is written to the desktop folder, which may not exist on a test
            // machine.
            Directory.CreateDirectory(desktop);
            using (var service = new Service())
            {
                // Yes to "turn this off" and No to "launch the INI"; every other prompt gets OK.
                Ui.Run(text => text.Contains("turn this off") ? "Yes" : text.Contains("launch the INI") ? "No" : "OK", ui =>
                {
                    main window = Windows.Online(ui, service.Url + "/sadowngrade.xml");
                    PublicVariables.gamePath = game;
                    window.gamePathBox.Text = game;
                    window.modskyCheck.Checked = true;
                    window.modsilentPatchCheck.Checked = true;
                    window.modLoaderCheck.Checked = true;

                    // The click handler is called directly, and inProgress going false marks the
                    // end of the install.
                    Privates.Call(window, "downButton_Click", window, EventArgs.Empty);
                    Ui.WaitFor(() => !Privates.Get<bool>(window, "inProgress"));

                    string ini = File.ReadAllText(Path.Combine(game, "scripts", "skygfx1.ini"));
                    // The exact spacing in the edited skygfx1.ini lines is checked.
                    Assert.Contains("blurLeft=   0", ini);
                    Assert.Contains("doRadiosity=0", ini);
                    Assert.True(File.Exists(Path.Combine(game, "scripts", "SilentPatchSA.ini")));
                    // The game's original vorbisFile.dll is kept under the .sabackup name.
                    Assert.Equal("game's own vorbisFile", File.ReadAllText(Path.Combine(game, "vorbisFile.dll.sabackup")));
                    Assert.True(File.Exists(Path.Combine(game, "vorbisHooked.dll")));
                    Assert.True(File.Exists(Path.Combine(game, "modloader.asi")));
                    // WshShortcut.Save writes text lines, so the target path is checked as text.
                    Assert.Contains("TargetPath=" + game, File.ReadAllText(Path.Combine(desktop, "San Andreas ModLoader.lnk")));
                    Assert.Equal("Scan complete.", window.statusLabel.Text);
                    // The exit and revert buttons are given 5 seconds to be enabled again.
                    Ui.WaitFor(() => window.exitButton.Enabled && window.revertButton.Enabled, 5);
                    Assert.False(ui.SawText("Error"));

                    // A second install keeps the game's own vorbisFile.dll in its backup.
                    window.modskyCheck.Checked = window.modsilentPatchCheck.Checked = window.modLoaderCheck.Checked = false;
                    // The second install ticks only the ASI loader.
                    window.modasiLoaderCheck.Checked = true;
                    Privates.Call(window, "downButton_Click", window, EventArgs.Empty);
                    Ui.WaitFor(() => !Privates.Get<bool>(window, "inProgress"));
                    Assert.Equal("game's own vorbisFile", File.ReadAllText(Path.Combine(game, "vorbisFile.dll.sabackup")));
                    Assert.False(ui.SawText("Error"));
                });
            }
        }
    }
}
