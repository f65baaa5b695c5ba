/*
 * Tests the tools window, the verify window and the credits window against made-up game folders.
 * ShowTools sets the game path and then shows the default tools form instance. The tests cover
 * swapping language files with a backup of English, turning off the remastered fonts, deleting the
 * settings file, editing two ini files, and exporting scan and verify results to XML. The first
 * lambda given to Ui.Run answers prompts; returning a path for "Save File" stands in for the save
 * dialog.
 */
using System;
using System.Data;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace SAPatch.Tests
{
    public class ToolsTests
    {
        private static toolsForm ShowTools(string game)
        {
            // Set before the default instance is fetched and shown, so anything the form reads
            // when it is created or loaded already sees this folder.
            PublicVariables.gamePath = game;
            toolsForm tools = My.MyProject.Forms.toolsForm;
            tools.Show();
            return tools;
        }

        [Fact]
        public void LanguageIsSwappedAndEnglishRestored()
        {
            string game = Files.NewFolder();
            Files.Write(game, "text/american.gxt", "english");
            Files.Write(game, "text/french.gxt", "french");
            string american = Path.Combine(game, "text", "american.gxt");
            Ui.Run(text => "OK", ui =>
            {
                toolsForm tools = ShowTools(game);
                // The list is built from the .gxt files present in the text folder, with
                // american.gxt listed as English.
                Assert.Equal(new object[] { "English", "French" }, new System.Collections.ArrayList(tools.languageDrop.Items).ToArray());

                tools.languageDrop.SelectedItem = "French";
                tools.languageButton.PerformClick();
                // The chosen language's text replaces american.gxt, and the English text is kept
                // beside it with an .ENGLISHLANG suffix.
                Assert.Equal("french", File.ReadAllText(american));
                Assert.Equal("english", File.ReadAllText(american + ".ENGLISHLANG"));

                tools.languageDrop.SelectedItem = "English";
                tools.languageButton.PerformClick();
                Assert.Equal("english", File.ReadAllText(american));
                // Picking English again copies the backup back and removes it, so a second swap
                // starts from a clean state.
                Assert.False(File.Exists(american + ".ENGLISHLANG"));
            });
        }

        [Fact]
        public void RemasteredFontsAreDisabledForOtherLanguagesWhenAccepted()
        {
            string game = Files.NewFolder();
            Files.Write(game, "text/american.gxt", "english");
            Files.Write(game, "text/german.gxt", "german");
            Files.Write(game, "modloader/remasteredGUI/models/fonts.txd", "fonts");
            Files.Write(game, "modloader/remasteredGUI/data/fonts.dat", "fonts");
            // Answering Yes to the fonts question is what makes the font files get renamed.
            Ui.Run(text => text.Contains("disable the remastered fonts") ? "Yes" : "OK", ui =>
            {
                toolsForm tools = ShowTools(game);
                tools.languageDrop.SelectedItem = "German";
                tools.languageButton.PerformClick();

                // Both remastered font files get the .CHANGEDLANG suffix, and the language is
                // still swapped.
                Assert.True(File.Exists(Path.Combine(game, "modloader", "remasteredGUI", "models", "fonts.txd.CHANGEDLANG")));
                Assert.True(File.Exists(Path.Combine(game, "modloader", "remasteredGUI", "data", "fonts.dat.CHANGEDLANG")));
                Assert.Equal("german", File.ReadAllText(Path.Combine(game, "text", "american.gxt")));
            });
        }

        [Fact]
        public void DeleteSettingsFileRemovesIt()
        {
            string game = Files.NewFolder();
            Files.Write(game, "text/american.gxt", "english");
            // This writes into the real Documents folder of the user running the tests.
            string settings = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "GTA San Andreas User Files", "gta_sa.set");
            Files.Write(Path.GetDirectoryName(settings), "gta_sa.set", "settings");
            Ui.Run(text => "OK", ui =>
            {
                ShowTools(game).settingsButton.PerformClick();
                Assert.False(File.Exists(settings));
            });
        }

        [Fact]
        public void TexturesFixEditsSkyGfxAndSilentPatch()
        {
            string game = Files.NewFolder();
            Files.Write(game, "text/american.gxt", "english");
            Files.Write(game, "scripts/skygfx1.ini", "buildingPipe=PS2\r\n");
            Files.Write(game, "scripts/SilentPatchSA.ini", "TwoPassRendering=0\r\n");
            Ui.Run(text => "OK", ui =>
            {
                ShowTools(game).texturesButton.PerformClick();
                // buildingPipe changes from PS2 to 0, TwoPassRendering from 0 to 2, and the CRLF
                // line ends stay.
                Assert.Equal("buildingPipe=0\r\n", File.ReadAllText(Path.Combine(game, "scripts", "skygfx1.ini")));
                Assert.Equal("TwoPassRendering=2\r\n", File.ReadAllText(Path.Combine(game, "scripts", "SilentPatchSA.ini")));
            });
        }

        [Fact]
        public void ExportWritesLastScanWithSchema()
        {
            string game = Files.NewFolder();
            Files.Write(game, "gta_sa.exe", "executable");
            Files.Write(game, "text/american.gxt", "english");
            Files.ProgramPatches();
            string export = Path.Combine(Files.NewFolder(), "results.xml");
            Ui.Run(text => text == "Save File" ? export : "OK", ui =>
            {
                // The scan fills the shared results table, which the tools window then exports.
                Windows.Scan(Windows.Offline(ui), game);
                ShowTools(game).exportButton.PerformClick();

                var read = new DataTable();
                // ReadXml into an empty DataTable works only when the file carries its schema, so
                // the column check also tests that the schema was written.
                read.ReadXml(export);
                Assert.Contains("Current Hash", read.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            });
        }

        [Fact]
        public void VerifyMarksChangedAndMissingFilesAndExports()
        {
            string changed = Files.NewFolder();
            Files.Write(changed, "gta_sa.exe", "not the known executable");
            string empty = Files.NewFolder();
            string export = Path.Combine(Files.NewFolder(), "verify.xml");
            Ui.Run(text => text == "Save File" ? export : "OK", ui =>
            {
                PublicVariables.gamePath = changed;
                verifyForm verify = My.MyProject.Forms.verifyForm;
                verify.Show();
                verify.startButton.PerformClick();
                // Verify runs in the background; the test waits until Start is enabled again and
                // the single row's Match cell has been filled.
                Ui.WaitFor(() => verify.startButton.Enabled && verifyForm.verifytable.Rows.Count == 1 && !(verifyForm.verifytable.Rows[0]["Match"] is DBNull));
                Assert.Equal("No", verifyForm.verifytable.Rows[0]["Match"]);
                Assert.Equal(hashing.sha_256(Path.Combine(changed, "gta_sa.exe")), verifyForm.verifytable.Rows[0]["Current Hash"]);

                // An empty folder makes the same known file show as missing; the static table is
                // refilled, not appended to.
                PublicVariables.gamePath = empty;
                verify.startButton.PerformClick();
                Ui.WaitFor(() => verify.startButton.Enabled && verifyForm.verifytable.Rows.Count == 1 && !(verifyForm.verifytable.Rows[0]["Match"] is DBNull));
                Assert.Equal("FILE MISSING", verifyForm.verifytable.Rows[0]["Match"]);

                verify.exportButton.PerformClick();
                Assert.Contains("FILE MISSING", File.ReadAllText(export));
            });
        }

        [Fact]
        public void CreditsWindowShowsCreditsAndOpensAgain()
        {
            Ui.Run(text => "OK", ui =>
            {
                var window = new main();
                Privates.Call(window, "creditsButton_Click", window, EventArgs.Empty);
                aboutForm credits = My.MyProject.Forms.aboutForm;
                Assert.True(credits.Visible);
                Assert.Contains(My.Resources.Resources.credits, credits.Controls[0].Text);
                Assert.Contains("SilentPatch", credits.Controls[0].Text);

                // After a closed default form is accessed again, a new instance is created, so the
                // second click shows a fresh window.
                credits.Close();
                Privates.Call(window, "creditsButton_Click", window, EventArgs.Empty);
                Assert.NotSame(credits, My.MyProject.Forms.aboutForm);
                Assert.True(My.MyProject.Forms.aboutForm.Visible);
            });
        }
    }
}
