// Stand-in for the folder picker of the WindowsAPICodePack packages, which no registry serves here.
// Only the members the program calls; the dialog is WinForms' FolderBrowserDialog.
using System.Windows.Forms;

namespace Microsoft.WindowsAPICodePack.Dialogs
{
    public enum CommonFileDialogResult
    {
        None = 0,
        Ok = 1,
        Cancel = 2
    }

    public class CommonOpenFileDialog
    {
        public bool AllowNonFileSystemItems { get; set; }
        public bool Multiselect { get; set; }
        public bool IsFolderPicker { get; set; }
        public string Title { get; set; }
        public string FileName { get; private set; }

        public CommonFileDialogResult ShowDialog()
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.Description = Title;
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return CommonFileDialogResult.Cancel;
                }
                FileName = dialog.SelectedPath;
                return CommonFileDialogResult.Ok;
            }
        }
    }
}

namespace Microsoft.WindowsAPICodePack.Shell
{
    // The main window names this namespace in a using; nothing of it is called.
    internal static class ShellNamespace
    {
    }
}
