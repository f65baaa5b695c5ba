using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.FileIO;
using System.Xml.Linq;

namespace SAPatch
{
	[DesignerGenerated]
	public partial class main : Form
	{
		private async Task InstallMods()
		{
			bool needsAsiLoader = false;
			bool needsModLoader = false;
			bool needsGraphicRestore = false;

			Directory.CreateDirectory(this.downloadpath);

			if (this.modp2dfxCheck.Checked | this.modremasterGuiCheck.Checked | this.modsilentPatchCheck.Checked | this.modtagWidescreenCheck.Checked | this.modLoaderCheck.Checked | this.modskyCheck.Checked | this.modsampgraphicCheck.Checked)
			{
				needsAsiLoader = true;
			}
			if (this.modtagWidescreenCheck.Checked | this.modremasterGuiCheck.Checked)
			{
				needsModLoader = true;
			}
			if (this.modskyCheck.Checked & this.modsampCheck.Checked)
			{
				needsGraphicRestore = true;
			}

			if (this.modskyCheck.Checked)
			{
				try
				{
					await this.DownloadInstallMod("SkyGFX", this.onlinexml.Elements("xml").Elements("sadowngrade").Elements("mods").Elements("skygfx").Select(x => x.Value).FirstOrDefault(), this.downloadpath + "skygfx.zip", PublicVariables.gamePath);
					DialogResult blurAnswer = MessageBox.Show("The default settings for SkyGFX add blur to replicate PS2 graphics.\r\n\r\nDo you want the downgrader to turn this off for you?", "Configure SkyGFX", MessageBoxButtons.YesNo);
					if (blurAnswer == DialogResult.No)
					{
						MessageBox.Show("If you wish to turn then off later, change the blur values and doRadiosity to 0.");
					}
					else if (blurAnswer == DialogResult.Yes)
					{
						string iniText = Microsoft.VisualBasic.FileIO.FileSystem.ReadAllText(PublicVariables.gamePath + "\\scripts\\skygfx1.ini");
						iniText = iniText.Replace("blurLeft=   8", "blurLeft=   0");
						iniText = iniText.Replace("blurTop=    8", "blurTop=    0");
						iniText = iniText.Replace("blurRight=  8", "blurRight=  0");
						iniText = iniText.Replace("blurBottom= 8", "blurBottom= 0");
						iniText = iniText.Replace("doRadiosity=1", "doRadiosity=0");
						Microsoft.VisualBasic.FileIO.FileSystem.WriteAllText(PublicVariables.gamePath + "\\scripts\\skygfx1.ini", iniText, false);
					}
					DialogResult configAnswer = MessageBox.Show("SkyGFX has a number of settings that can be configured. Would you like to launch the INI and readme files?", "Configure SkyGFX", MessageBoxButtons.YesNo);
					if (configAnswer == DialogResult.No)
					{
						MessageBox.Show("If you'd like to configure SkyGFX at a later date, the settings file can be found at...\r\n" + PublicVariables.gamePath + "\\scripts\\skygfx1.ini");
					}
					else if (configAnswer == DialogResult.Yes)
					{
						Process.Start(PublicVariables.gamePath + "\\scripts\\skygfx1.ini");
						Process.Start(PublicVariables.gamePath + "\\scripts\\SkyGFX-README.txt");
					}
				}
				catch (Exception ex)
				{
					Interaction.MsgBox("Error installing SkyGFX!\r\n" + ex.ToString(), MsgBoxStyle.OkOnly, null);
				}
			}

			if (this.modsampgraphicCheck.Checked | needsGraphicRestore)
			{
				try
				{
					await this.DownloadInstallMod("SA-MP Graphic Restore", this.onlinexml.Elements("xml").Elements("sadowngrade").Elements("mods").Elements("samp_graphic_restore").Select(x => x.Value).FirstOrDefault(), this.downloadpath + "samp_graphic_restore.zip", PublicVariables.gamePath);
				}
				catch (Exception ex)
				{
					Interaction.MsgBox("Error installing SA-MP Graphic Restore!\r\n" + ex.ToString(), MsgBoxStyle.OkOnly, null);
				}
			}

			if (this.modginputCheck.Checked)
			{
				try
				{
					if (!File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.System) + "\\xinput1_3.dll"))
					{
						await this.DownloadInstallRedist("DirectX Redist", this.onlinexml.Elements("xml").Elements("sadowngrade").Elements("mods").Elements("dxredist").Select(x => x.Value).FirstOrDefault(), this.downloadpath + "dxredist.zip", this.downloadpath + "dxredist");
					}
					await this.DownloadInstallMod("GInput", this.onlinexml.Elements("xml").Elements("sadowngrade").Elements("mods").Elements("ginput_sa").Select(x => x.Value).FirstOrDefault(), this.downloadpath + "sa_ginput.zip", PublicVariables.gamePath);
					needsAsiLoader = true;
					DialogResult configAnswer = MessageBox.Show("GInput has a number of settings that can be configured. Would you like to launch the INI and readme files?", "Configure GInput", MessageBoxButtons.YesNo);
					if (configAnswer == DialogResult.No)
					{
						MessageBox.Show("If you'd like to configure GInput at a later date, the settings file can be found at...\r\n" + PublicVariables.gamePath + "\\scripts\\GInputSA.ini");
					}
					else if (configAnswer == DialogResult.Yes)
					{
						Process.Start(PublicVariables.gamePath + "\\scripts\\GInputSA.ini");
						Process.Start(PublicVariables.gamePath + "\\scripts\\ReadMe-GInput.txt");
					}
				}
				catch (Exception ex)
				{
					Interaction.MsgBox("Error installing GInput!\r\n" + ex.ToString(), MsgBoxStyle.OkOnly, null);
				}
			}

			if (this.modp2dfxCheck.Checked)
			{
				try
				{
					await this.DownloadInstallMod("Project 2DFX", this.onlinexml.Elements("xml").Elements("sadowngrade").Elements("mods").Elements("p2dfx").Select(x => x.Value).FirstOrDefault(), this.downloadpath + "sa_p2dfx.zip", PublicVariables.gamePath);
					needsAsiLoader = true;
				}
				catch (Exception ex)
				{
					Interaction.MsgBox("Error installing P2DFX!\r\n" + ex.ToString(), MsgBoxStyle.OkOnly, null);
				}
			}

			if (this.modremasterGuiCheck.Checked)
			{
				try
				{
					await this.DownloadInstallMod("Remastered GUI", this.onlinexml.Elements("xml").Elements("sadowngrade").Elements("mods").Elements("remastergui").Select(x => x.Value).FirstOrDefault(), this.downloadpath + "sa_remastergui.zip", PublicVariables.gamePath);
					needsAsiLoader = true;
				}
				catch (Exception ex)
				{
					Interaction.MsgBox("Error installing Remastered GUI!\r\n" + ex.ToString(), MsgBoxStyle.OkOnly, null);
				}
			}

			if (this.modsilentPatchCheck.Checked)
			{
				try
				{
					await this.DownloadInstallMod("SilentPatch", this.onlinexml.Elements("xml").Elements("sadowngrade").Elements("mods").Elements("silentpatch_sa").Select(x => x.Value).FirstOrDefault(), this.downloadpath + "sa_silentpatch.zip", PublicVariables.gamePath);
					needsAsiLoader = true;
				}
				catch (Exception ex)
				{
					Interaction.MsgBox("Error installing SilentPatch!\r\n" + ex.ToString(), MsgBoxStyle.OkOnly, null);
				}
			}

			if (this.modtagWidescreenCheck.Checked)
			{
				try
				{
					await this.DownloadInstallMod("Wesser Widescreen", this.onlinexml.Elements("xml").Elements("sadowngrade").Elements("mods").Elements("wesserwidescreen").Select(x => x.Value).FirstOrDefault(), this.downloadpath + "sa_wesserwidescreen.zip", PublicVariables.gamePath);
					await this.DownloadInstallMod("Thirteen AG Widescreen", this.onlinexml.Elements("xml").Elements("sadowngrade").Elements("mods").Elements("tagwidescreen").Select(x => x.Value).FirstOrDefault(), this.downloadpath + "sa_tagwidescreen.zip", PublicVariables.gamePath);
					needsAsiLoader = true;
				}
				catch (Exception ex)
				{
					Interaction.MsgBox("Error installing TAG Widescreen!\r\n" + ex.ToString(), MsgBoxStyle.OkOnly, null);
				}
			}

			if (this.modasiLoaderCheck.Checked | needsAsiLoader)
			{
				try
				{
					if (File.Exists(PublicVariables.gamePath + "\\vorbisFile.dll.sabackup"))
					{
						// The backup already holds the game's own vorbisFile.dll; the loader's copy is
						// overwritten when the loader is unpacked below.
					}
					else
					{
						File.Move(PublicVariables.gamePath + "\\vorbisFile.dll", PublicVariables.gamePath + "\\vorbisFile.dll.sabackup");
					}
					await this.DownloadInstallMod("ASI Loader", this.onlinexml.Elements("xml").Elements("sadowngrade").Elements("mods").Elements("asiloader").Select(x => x.Value).FirstOrDefault(), this.downloadpath + "sa_asiloader.zip", PublicVariables.gamePath);
				}
				catch (Exception ex)
				{
					Interaction.MsgBox("Error installing ASI Loader!\r\n" + ex.ToString(), MsgBoxStyle.OkOnly, null);
				}
			}

			if (this.modLoaderCheck.Checked | needsModLoader)
			{
				try
				{
					await this.DownloadInstallMod("ModLoader", this.onlinexml.Elements("xml").Elements("sadowngrade").Elements("mods").Elements("modloader").Select(x => x.Value).FirstOrDefault(), this.downloadpath + "sa_modloader.zip", PublicVariables.gamePath);
					this.CreateShortCut(PublicVariables.gamePath + "\\ModLoader\\", SpecialDirectories.Desktop, "San Andreas ModLoader");
				}
				catch (Exception ex)
				{
					Interaction.MsgBox("Error installing Modloader!\r\n" + ex.ToString(), MsgBoxStyle.OkOnly, null);
				}
			}

			if (this.modsampCheck.Checked)
			{
				try
				{
					await this.DownloadInstallMod("SA-MP", this.onlinexml.Elements("xml").Elements("sadowngrade").Elements("mods").Elements("samp").Select(x => x.Value).FirstOrDefault(), this.downloadpath + "samp.exe", PublicVariables.gamePath);
				}
				catch (Exception ex)
				{
					Interaction.MsgBox("Error installing SA-MP!\r\n" + ex.ToString(), MsgBoxStyle.OkOnly, null);
				}
			}

			if (this.modmtaCheckbox.Checked)
			{
				try
				{
					await this.DownloadInstallMod("MTASA", this.onlinexml.Elements("xml").Elements("sadowngrade").Elements("mods").Elements("mtasa").Select(x => x.Value).FirstOrDefault(), this.downloadpath + "mtasa.exe", PublicVariables.gamePath);
				}
				catch (Exception ex)
				{
					Interaction.MsgBox("Error installing MTASA!\r\n" + ex.ToString(), MsgBoxStyle.OkOnly, null);
				}
			}
		}
	}
}
