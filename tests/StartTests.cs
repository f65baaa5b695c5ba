/*
 * Starts the whole application with no network and checks that the main window reports the
 * unreachable server, shows its error label, disables the modsky option, and that clicking Exit
 * ends the run. Application.Run blocks the test thread, so a background thread watches for the
 * window and then clicks Exit on its UI thread.
 */
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SAPatch.Tests
{
    public class StartTests
    {
        [Fact]
        public void ApplicationShowsMainWindowOfflineAndExitCloses()
        {
            Files.ProgramPatches();
            Ui.Run(text => "OK", ui =>
            {
                main window = null;
                bool errorShown = false;
                var exit = new Thread(() =>
                {
                    // Polls every 100 ms until the main form is open, the path prompt has been
                    // seen and Browse is enabled.
                    while (window == null || !ui.SawText("Could not detect your game path") || !window.browseButton.Enabled)
                    {
                        Thread.Sleep(100);
                        window = Application.OpenForms.OfType<main>().FirstOrDefault();
                    }
                    // Invoke runs on the form's thread and waits, so errorShown is set before Exit
                    // is clicked; BeginInvoke queues the click so Application.Run can return.
                    window.Invoke(new MethodInvoker(() => errorShown = window.errorLabel.Visible));
                    window.BeginInvoke(new MethodInvoker(() => window.exitButton.PerformClick()));
                }) { IsBackground = true };
                exit.Start();

                My.MyProject.Application.Run(new string[0]);

                Assert.Same(window, My.MyProject.Forms.m_main);
                Assert.True(errorShown, "error label shown");
                Assert.Contains("unable to reach", window.errorLabel.Text);
                Assert.True(ui.SawText("Fatal error while trying to reach"));
                Assert.False(window.modskyCheck.Enabled);
            }, alone: true);
        }
    }
}
