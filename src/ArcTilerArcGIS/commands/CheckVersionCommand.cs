/*
 * ArcMap command that asks a remote version service whether the installed ArcTiler is current and
 * tells the user the result. OnCreate enables the command only when its host is an IMxApplication.
 * OnClick calls CheckForUpdate and, on a false result, offers to open the download page in the
 * default browser.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using ESRI.ArcGIS.ADF.BaseClasses;
using ESRI.ArcGIS.ArcMapUI;
using ArcTilerArcGIS.Lib;

namespace ArcTilerArcGIS.commands
{
	/// <summary>
	/// Summary description for CheckVersionCommand.
	/// </summary>
	[ProgId("CheckVersionCommand")]
	public sealed class CheckVersionCommand : BaseCommand
	{
		public CheckVersionCommand()
		{
			base.m_category = "ArcTiler Help";
			base.m_caption = "Check Version";
			base.m_message = "Check if you are running the latest version of the ArcTiler software";
			base.m_toolTip = base.m_caption;
			base.m_name = "ArcTilerArcGIS_Check_Version";
			base.m_bitmap = Properties.Resources.GetBitmap780();
		}
		#region Overridden Class Methods

		public override void OnCreate(Object hook)
		{
			bool valid;

			if (hook == null)
				return;

			valid = false;

			if (hook is IMxApplication)
				valid = true;

			m_enabled = valid;
		}

		public override void OnClick()
		{
			try
			{
				// False covers both an outdated version and any reply other than exactly "True",
				// including an empty one, so those cases also prompt for an update.
				if (CheckForUpdate() == false)
				{
					if (MessageBox.Show("Do you want to update?", "ArcTiler Version", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
					{

						Process.Start("http://updates.example/projects/App_download.php?software=ArcTiler");
					}
				}
				else
				{
					MessageBox.Show("You are running the newest version", "ArcTiler Version", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Exception:  Outdated Version Check:", "ArcTiler Version", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		private bool CheckForUpdate()
		{
			string url = @"http://updates.example/arctiler/REST/Version?software=ArcTiler";
			// A first request that throws is retried once with the same URL; the reply comparison
			// is exact and case-sensitive, so "true" or "True" with trailing whitespace counts as
			// not current.
			try
			{
				string reply = HttpUtil.SimpleRequest(url);

				if (!string.IsNullOrEmpty(reply))
				{
					if (reply == "True")
						return true;
				}

				return false;
			}
			catch (Exception)
			{
				try
				{
					string reply = HttpUtil.SimpleRequest(url);

					if (!string.IsNullOrEmpty(reply))
					{
						if (reply == "True")
							return true;
					}

					return false;
				}
				catch
				{
					// If the retry also fails, the error reaches OnClick, which shows the version
					// check's exception message.
					throw;
				}
			}
		}

		#endregion
	}
}
