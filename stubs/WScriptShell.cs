// Stand-in for the Windows Script Host's WScript.Shell COM object, which does not exist off Windows.
// Interaction.CreateObject("WScript.Shell") finds this class by its ProgId. Save writes the
// shortcut's fields as text lines to the shortcut path instead of a Windows .lnk file.
using System.IO;
using System.Runtime.InteropServices;

namespace SAPatch
{
    [ProgId("WScript.Shell")]
    public class WScriptShell
    {
        public WshShortcut CreateShortcut(string pathLink)
        {
            return new WshShortcut(pathLink);
        }
    }

    public class WshShortcut
    {
        private readonly string fullName;

        public WshShortcut(string pathLink)
        {
            fullName = pathLink;
        }

        public string TargetPath { get; set; }
        public string WorkingDirectory { get; set; }
        public int WindowStyle { get; set; }

        public void Save()
        {
            File.WriteAllLines(fullName, new[] { "TargetPath=" + TargetPath, "WorkingDirectory=" + WorkingDirectory, "WindowStyle=" + WindowStyle });
        }
    }
}
