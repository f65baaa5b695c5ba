/*
 * The main form's code reports download progress, runs external command-line tools and opens web
 * pages from its link labels and buttons. Each Set* helper wraps its matching Update*ByDelegate
 * method in a delegate and calls Invoke on the target control, so the change runs on the thread
 * that owns the control. Download_ProgressChanged relies on those helpers to move the progress bar
 * and rewrite the status label. ThreadProc is static, does not touch the form, and reports tool
 * output through message boxes.
 */
namespace SAPatch
{
	using global::Microsoft.VisualBasic;
	using global::Microsoft.VisualBasic.CompilerServices;
	using global::System;
	using global::System.Collections.Generic;
	using global::System.ComponentModel;
	using global::System.Data;
	using global::System.Diagnostics;
	using global::System.Drawing;
	using global::System.IO;
	using global::System.Net;
	using global::System.Runtime.CompilerServices;
	using global::System.Threading.Tasks;
	using global::Microsoft.WindowsAPICodePack.Shell;
	using global::System.Windows.Forms;

	public partial class main : global::System.Windows.Forms.Form
	{

		public void Download_ProgressChanged(object sender, DownloadProgressChangedEventArgs e)
		{
			try
			{
				// Percent done, rounded half away from zero: 1,505 of 2,000 bytes gives 75.25,
				// shown as 75. The bar's maximum is fixed at 100 and the marquee speed at 0.
				SetProgressBar(downProgress, ProgressBarStyle.Continuous, (int)Math.Round(System.Math.Round((double)e.BytesReceived / (double)e.TotalBytesToReceive * 100, 0, MidpointRounding.AwayFromZero)), 100, 0);
				// Bytes are turned into decimal megabytes and 0.01 is added. For example,
				// 2,500,000 bytes becomes 2.5 + 0.01 = 2.51, and 0 bytes shows as 0.01.
				double down = e.BytesReceived / 1000.0 / 1000.0 + 0.01;
				double total = e.TotalBytesToReceive / 1000.0 / 1000.0 + 0.01;
				// ToString uses the current culture, so the decimal separator follows the user's
				// locale.
				string str = System.Math.Round(down, 2).ToString();
				string str2 = System.Math.Round(total, 2).ToString();
				SetLabelText(statusLabel, "Downloading: " + str + " MB / " + str2 + " MB");
				SetLabelVisible(statusLabel, true);
			}
			catch(Exception ex)
			{
				// The exception is only written to debug output, so a failed update is dropped and
				// the event handler returns normally.
				ProjectData.SetProjectError(ex);
				Exception exception = ex;
				Debug.Print(exception.ToString());
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// The calling thread is blocked until both output streams of the tool close. The tool runs
		/// with no window.
		/// </summary>
		public static void ThreadProc(string exepath, string cmds)
		{
			try
			{
				var thr = new ProcessStartInfo(exepath, cmds);
				// UseShellExecute must be false for standard output and error to be redirected.
				thr.UseShellExecute = false;
				thr.CreateNoWindow = true;
				thr.RedirectStandardOutput = true;
				thr.RedirectStandardError = true;
				var prrs = new Process();
				prrs.StartInfo = thr;
				prrs.Start();
				var std = prrs.StandardOutput;
				var err = prrs.StandardError;
				// Stdout is drained while stderr is read to the end, so neither pipe fills up and
				// blocks the tool. The stderr box always appears, even when stderr is empty; the
				// stdout box appears only when stdout is non-empty.
				var outputRead = std.ReadToEndAsync();
				// MsgBox is modal. While it waits for the user, the asynchronous read keeps
				// draining stdout.
				Interaction.MsgBox(err.ReadToEnd());
				// Result waits until stdout reaches its end.
				string output = outputRead.Result;
				if (output != "")
					Interaction.MsgBox(output);
				// Close releases the readers and the process handle. It does not wait for or end
				// the tool.
				std.Close();
				err.Close();
				prrs.Close();
			}
			catch(Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception exception = ex;
				// Any failure, such as a missing executable, is shown with the full exception
				// text.
				Interaction.MsgBox("Error while running patch utility." + "\r\n" + exception.ToString());
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// When called off the UI thread, the method re-enters itself through Invoke with the same
		/// arguments.
		/// </summary>
		public void setProgress(int paramValue, int paramMaximum)
		{
			if (InvokeRequired == true)
			{
				Invoke(new Action(() => setProgress(paramValue, paramMaximum)));

			}
			else
			{
				// Maximum is set before Value, because a Value outside the Minimum–Maximum range
				// throws ArgumentOutOfRangeException.
				downProgress.Maximum = paramMaximum;
				downProgress.Value = paramValue;
				// Update forces an immediate repaint instead of waiting for the message loop.
				downProgress.Update();
			}
		}

		private void SetLabelText(System.Windows.Forms.Label lbl, string text)
		{
			// Control.Invoke is synchronous: the caller waits until the UI thread has applied the
			// text.
			var tempLambda = new UpdateLabelTextDelegate(UpdateLabelTextByDelegate);
			lbl.Invoke(tempLambda, new object[]
			{ lbl, text });
		}

		private void UpdateLabelTextByDelegate(System.Windows.Forms.Label lbl, string text)
		{
			lbl.Text = text;
		}

		private void SetButtonEnable(Button btn, bool enable)
		{
			var tempLambda =  new UpdateButtonEnableDelegate(UpdateButtonEnableByDelegate);
			btn.Invoke(tempLambda, new object[]
			{ btn, enable });
		}

		private void UpdateButtonEnableByDelegate(Button btn, bool enable)
		{
			btn.Enabled = enable;
		}

		private void SetButtonVisible(Button btn, bool visible)
		{
			var tempLambda = new UpdateButtonVisibleDelegate(UpdateButtonVisibleByDelegate);
			btn.Invoke(tempLambda, new object[]
			{ btn, visible });
		}

		private void UpdateButtonVisibleByDelegate(Button btn, bool visible)
		{
			btn.Visible = visible;
		}

		private void SetLabelVisible(System.Windows.Forms.Label lbl, bool visible)
		{
			var tempLambda = new UpdateLabelVisibleDelegate(UpdateLabelVisibleByDelegate);
			lbl.Invoke(tempLambda, new object[]
			{ lbl, visible });
		}

		private void UpdateLabelVisibleByDelegate(System.Windows.Forms.Label lbl, bool visible)
		{
			lbl.Visible = visible;
		}

		private void SetProgressBar(System.Windows.Forms.ProgressBar pgs, System.Windows.Forms.ProgressBarStyle style, double currProgress, double total, double speed)
		{
			// The lambda converts the speed with Convert.ToInt32, which rounds to even, so 2.5
			// becomes 2.
			var tempLambda = new UpdateProgressbarDelegate((p, s, c, t, sp) => UpdateProgressbarByDelegate(p, s, c, t, Convert.ToInt32(sp)));
			pgs.Invoke(tempLambda, new object[]
			{ pgs, style, currProgress, total, speed });
		}

		private void UpdateProgressbarByDelegate(System.Windows.Forms.ProgressBar pgs, System.Windows.Forms.ProgressBarStyle style, double currProgress, double total, int speed)
		{
			// Both values are rounded to integers: a total of 100.0 and a current value of 42.6
			// give a maximum of 100 and a value of 43.
			pgs.Maximum = (int)Math.Round(total);
			pgs.Value = (int)Math.Round(currProgress);
			pgs.Style = style;
			// The speed only affects the Marquee style. The download path always passes 0.
			pgs.MarqueeAnimationSpeed = speed;
		}

		private void toolsButton_Click(object sender, EventArgs e)
		{
			// ShowDialog is modal and blocks the main form until the tools form closes, unlike the
			// modeless Show used for credits.
			SAPatch.My.MyProject.Forms.toolsForm.ShowDialog();
		}

		private void asiLoaderLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Process.Start("http://gtaforums.com/topic/523982-relopensrc-asi-loader/");
		}

		private void silentPatchLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Process.Start("http://gtaforums.com/topic/669045-silentpatch/");
		}

		private void modLoaderLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Process.Start("http://gtaforums.com/topic/669520-mod-loader/");
		}

		private void remasteredLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Process.Start("http://gtaforums.com/topic/743010-relsa-remastered-gui-textures-for-sa-inc-mobile-stuff/");
		}

		private void p2dfxLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Process.Start("https://modder.example/p2dfx");
		}

		private void widescreenLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Two pages open in turn, each handed to the default handler for its URL.
			Process.Start("https://modder.example/wfp");
			Process.Start("http://gtaforums.com/topic/669618-widescreen-hor-support/");
		}

		private void ginputLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Process.Start("http://gtaforums.com/topic/562765-ginput/");
		}

		private void nexusLabel_Click(object sender, EventArgs e)
		{
			Process.Start("http://rockstarnexus.com/");
		}

		private void creditsButton_Click(object sender, EventArgs e)
		{
			SAPatch.My.MyProject.Forms.aboutForm.Show();
		}

		private void modsampLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Process.Start("https://www.sa-mp.com/");
		}

		private void modmtaLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Process.Start("http://www.mtasa.com/");
		}

		private void modskyGFXLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Process.Start("http://gtaforums.com/topic/750681-skygfx-ps2-and-xbox-graphics-for-pc/");
		}

		private void modsampgraphicLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Process.Start("http://gtaforums.com/topic/752667-relsasamp-sampgraphicrestore/");
		}

		private void Button1_Click(object sender, EventArgs e)
		{
		}

		//Form overrides dispose to clean up the component list.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				// disposing is true only when called through Dispose(). components holds the
				// designer-created components.
				if (disposing && components != null)
				{
					components.Dispose();
				}
			}
			finally
			{
				// The finally block makes sure the base form is disposed even if
				// components.Dispose throws.
				base.Dispose(disposing);
			}
		}
	}
}
