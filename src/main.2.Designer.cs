namespace SAPatch
{
    using System.Linq;
    using System.Windows.Forms;
    using System.Xml.Linq;

    public partial class main : System.Windows.Forms.Form
    {
        private async void PromptPatchUpdate()
        {
            DialogResult answer = MessageBox.Show("Your patches files are out of date. Would you like to update them?", "Outdated Patch Files", MessageBoxButtons.YesNo);
            if (answer == DialogResult.No)
            {
                return;
            }
            if (answer != DialogResult.Yes)
            {
                return;
            }
            global::System.IO.Directory.Delete(patchpath, true);
            string patchZip = onlinexml.Elements("xml").Elements("sadowngrade").Elements("main").Elements("patch_zip").Select(element => element.Value).FirstOrDefault();
            try
            {
                await DownloadInstallMod("Patch Files", patchZip, (downloadpath + "patches.zip"), programpath);
            }
            catch (global::System.Exception ex)
            {
                MessageBox.Show("Error while updating patch files.\r\n" + ex.ToString(), "Update Failed");
            }
        }
    }
}
