/*
 * Tests scanning, downgrading and reverting against a made-up game folder whose files have xdelta3
 * patches in the program's patches folder. MakeGame writes the folder and the patches, and records
 * in two dictionaries the bytes each patched file should end up as and the bytes it started with.
 * Each test then drives the main window through Ui.Run, whose first lambda picks an answer from a
 * prompt's text. The later tests check what a scan lists, what a downgrade writes and backs up,
 * that errors and a failing patch tool leave the game usable, that tool output is read in full,
 * and that revert restores the backups.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Xunit;

namespace SAPatch.Tests
{
    public class ScanDowngradeTests
    {
        /// <summary>
        /// Keyed by path relative to the game folder and filled by MakeGame; holds the bytes each
        /// file should have after a downgrade.
        /// </summary>
        private readonly Dictionary<string, byte[]> targets = new Dictionary<string, byte[]>();
        /// <summary>
        /// Same keys as targets; holds each file's bytes before any patching, which a downgrade
        /// should keep as the .sabackup copy.
        /// </summary>
        private readonly Dictionary<string, byte[]> originals = new Dictionary<string, byte[]>();

        /// <summary>
        /// A made-up game folder; gta_sa.exe and text/american.gxt get xdelta3 patches, named by
        /// their SHA-256, in the program's patches folder.
        /// </summary>
        private string MakeGame()
        {
            string game = Files.NewFolder();
            string work = Files.NewFolder();
            string patches = Files.ProgramPatches();
            Directory.CreateDirectory(patches);
            // The long runs of 'e' and 't' keep the files big enough to give a real delta.
            Files.Write(game, "gta_sa.exe", "current executable " + new string('e', 4000));
            Files.Write(game, "data/handling.cfg", "handling");
            Files.Write(game, "text/american.gxt", "current text " + new string('t', 3000));
            foreach (string file in new[] { "gta_sa.exe", "text/american.gxt" })
            {
                string original = Path.Combine(game, file);
                string target = Path.Combine(work, Path.GetFileName(file));
                // Each target is the original text with every 'e' made 'E' and "older " in front,
                // so "current executable eee…" becomes "older currEnt ExEcutablE EEE…".
                File.WriteAllText(target, "older " + File.ReadAllText(original).Replace('e', 'E'));
                // The patch file takes the SHA-256 of the current file as its name, which is how a
                // scan matches a file to its patch.
                Files.Xdelta(original, target, Path.Combine(patches, hashing.sha_256(original) + ".sadiff"));
                targets[file] = File.ReadAllBytes(target);
                originals[file] = File.ReadAllBytes(original);
            }
            return game;
        }

        [Fact]
        public void ScanListsFilesThatHavePatches()
        {
            string game = MakeGame();
            Ui.Run(text => "OK", ui =>
            {
                main window = Windows.Offline(ui);
                Windows.Scan(window, game);

                // Only the two files given patches are marked; data/handling.cfg has none.
                DataRow[] rows = PublicVariables.table.Select("Patch = 'Yes'");
                Assert.Equal(new[] { "american.gxt", "gta_sa.exe" }, rows.Select(r => (string)r["File"]).OrderBy(f => f));
                Assert.All(rows, r => Assert.EndsWith(r["Current Hash"] + ".sadiff", (string)r["Patch File"]));
                // The file contents are made up, so no known version can be detected.
                Assert.StartsWith("UNKNOWN ", window.versionLabel.Text);
                Assert.Equal("False", window.readonlyLabel.Text);
                Assert.Equal(2, window.filelistGrid.Rows.Count);
                Assert.True(window.patchButton.Enabled);
            });
        }

        [Fact]
        public void DowngradeWritesTargetsKeepsBackupsAndRescans()
        {
            string game = MakeGame();
            // The prompt text decides the answer: the downgrade goes ahead despite the warning,
            // and the file check is not skipped.
            Ui.Run(text => text.Contains("Downgrade anyway?") ? "Yes" : text.Contains("skip the file check?") ? "No" : "OK", ui =>
            {
                main window = Windows.Offline(ui);
                Windows.Scan(window, game);

                Privates.Call(window, "patchButton_Click", window, System.EventArgs.Empty);
                // The click starts the work in the background, so the test waits until the window
                // clears its busy flag.
                Ui.WaitFor(() => !Privates.Get<bool>(window, "inProgress"));

                foreach (string file in targets.Keys)
                {
                    Assert.Equal(targets[file], File.ReadAllBytes(Path.Combine(game, file)));
                    Assert.Equal(originals[file], File.ReadAllBytes(Path.Combine(game, file + ".sabackup")));
                }
                Assert.Equal(new[] { "Success!", "Success!" }, PublicVariables.table.Select("Patch = 'Yes'").Select(r => (string)r["Debug"]));

                // The rescan hashes the patched targets, and no patch carries those names, so no
                // row is marked and the backups show up as a past downgrade.
                Windows.Scan(window, game);
                Assert.True(ui.SawText("previously downgraded"));
                Assert.False(ui.SawText("Error while checking game files"));
                Assert.Empty(PublicVariables.table.Select("Patch = 'Yes'"));
            });
        }

        [Fact]
        public void ScanErrorLeavesWindowUsable()
        {
            string game = MakeGame();
            Ui.Run(text => "OK", ui =>
            {
                main window = Windows.Offline(ui);
                // FileShare.None locks the executable so the scan cannot read it and has to report
                // an error.
                using (new FileStream(Path.Combine(game, "gta_sa.exe"), FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    PublicVariables.gamePath = game;
                    window.gamePathBox.Text = game;
                    Privates.Call(window, "triggerCheck");
                    Ui.WaitFor(() => ui.SawText("Error while checking game files"));
                }
                // Once the lock is released, the window must leave its busy state and enable Exit
                // and Browse again.
                Ui.WaitFor(() => !Privates.Get<bool>(window, "inProgress") && window.exitButton.Enabled && window.browseButton.Enabled);
            });
        }

        [Fact]
        public void FailedPatchToolRunKeepsGameFile()
        {
            string game = MakeGame();
            string tools = Files.NewFolder();
            // A patch tool that fills the output pipe, then fails.
            Files.Write(tools, "xdelta3_x86.exe", "#!/bin/sh\nhead -c 200000 /dev/zero\necho 'xdelta3: checksum mismatch' >&2\nexit 1\n");
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(tools, "xdelta3_x86.exe")).WaitForExit();
            string path = System.Environment.GetEnvironmentVariable("PATH");
            // Putting the tool folder first on PATH makes the program pick up this fake tool in
            // place of the real one.
            System.Environment.SetEnvironmentVariable("PATH", tools + ":" + path);
            using (var service = new Service())
            {
                Ui.Run(text => text.Contains("registry entries") ? "No" : "OK", ui =>
                {
                    main window = Windows.Online(ui, service.Url + "/sadowngrade.xml");
                    Windows.Scan(window, game);

                    Privates.Call(window, "downgradeButton_Click", window, System.EventArgs.Empty);
                    Ui.WaitFor(() => ui.SawText("Downgrade complete"));

                    // Both rows fail, yet the executable keeps its bytes, gets no backup, and no
                    // general downgrade error is shown.
                    Assert.Equal(new[] { "Failed", "Failed" }, PublicVariables.table.Select("Patch = 'Yes'").Select(r => (string)r["Status"]));
                    Assert.Equal(originals["gta_sa.exe"], File.ReadAllBytes(Path.Combine(game, "gta_sa.exe")));
                    Assert.False(File.Exists(Path.Combine(game, "gta_sa.exe.sabackup")));
                    Assert.False(ui.SawText("Error while downgrading"));
                });
            }
            System.Environment.SetEnvironmentVariable("PATH", path);
        }

        [Fact]
        public void PatchToolOutputIsShownWithoutBlocking()
        {
            Ui.Run(text => "OK", ui =>
            {
                // 70000 bytes is more than the usual 64 KiB pipe buffer, so stdout and stderr must
                // both be drained for the call to return and for both outputs to be shown.
                main.ThreadProc("/bin/sh", "-c \"head -c 70000 /dev/zero | tr '\\0' x; echo failed >&2\"");
                Assert.True(ui.SawText("failed"));
                Assert.True(ui.SawText(new string('x', 70000)));
            });
        }

        [Fact]
        public void RevertPutsOriginalsBack()
        {
            // Only backups exist here; no patches or scan are needed, because revert works from
            // the .sabackup files alone.
            string game = Files.NewFolder();
            Files.Write(game, "gta_sa.exe", "downgraded");
            Files.Write(game, "gta_sa.exe.sabackup", "original");
            Files.Write(game, "text/american.gxt.sabackup", "original text");
            Ui.Run(text => "OK", ui =>
            {
                main window = Windows.Offline(ui);
                window.gamePathBox.Text = game;

                Privates.Call(window, "revertButton_Click", window, System.EventArgs.Empty);

                Assert.True(ui.SawText("Downgrade reverted."));
                Assert.Equal("original", File.ReadAllText(Path.Combine(game, "gta_sa.exe")));
                Assert.Equal("original text", File.ReadAllText(Path.Combine(game, "text", "american.gxt")));
                // Each backup, including the one in the text subfolder, is moved back over its
                // file rather than copied.
                Assert.Empty(Directory.GetFiles(game, "*.sabackup", SearchOption.AllDirectories));
            });
        }
    }
}
