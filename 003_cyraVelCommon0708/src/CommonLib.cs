using System;
using System.IO;
using System.Windows.Forms;
using RenveRel.Samples.ShellLink;
namespace cyraVel.Common0708
{
	public static class CommonLib
	{
		/// <summary>
		/// Meant for a Control.Validating event; cancelling keeps focus in the control until its
		/// text passes the alpha-numeric check.
		/// </summary>
		public static void ValidatingAlphaNum(object sender,System.ComponentModel.CancelEventArgs e)
		{
			Control ccc = (Control)sender;
			if (!FormatHelper.isValidString(ccc.Text, FormatHelper.alphaNumeric))
			{
				MessageBox.Show(Messages.Gen_InvalidChars,Messages.Gui_HdgValidationError,MessageBoxButtons.OK,MessageBoxIcon.Stop);
				e.Cancel = true;
			}
		}
		/// <summary>
		/// A decimal limit of -1, or 0, switches off the decimals check.
		/// </summary>
		public static bool ValidatingNumeric(string sValue)
		{
			return ValidatingNumeric(sValue, -1);
		}
		/// <summary>
		/// Text that fails the character check is tested again by parsing, so anything Double.Parse
		/// accepts still passes; any message comes from that test.
		/// </summary>
		public static void ValidatingNumeric(object sender,System.ComponentModel.CancelEventArgs e)
		{
			Control ccc = (Control)sender;
			if (!FormatHelper.isValidString(ccc.Text, FormatHelper.numeric))
			{
				e.Cancel = !ValidatingNumeric(ccc.Text);
			}
		}
		/// <summary>
		/// Blank or whitespace-only text is valid and shows no message. With 2 decimals allowed,
		/// "12.345" has three digits after the point and is rejected.
		/// </summary>
		public static bool ValidatingNumeric(string sValue, int iDecimals)
		{
			bool bResult = true;
			if (!sValue.Trim().Equals(""))
			{
				try
				{
					Double.Parse(sValue);
				}
				catch (FormatException)
				{
					MessageBox.Show(Messages.Gen_InvalidNumber,Messages.Gui_HdgValidationError,MessageBoxButtons.OK,MessageBoxIcon.Stop);
					bResult = false;
				}
				if (bResult && iDecimals > 0 && sValue.IndexOf('.') != -1 && sValue.Substring(sValue.IndexOf('.') + 1).Length > iDecimals)
				{
					MessageBox.Show("Maximum only " + iDecimals.ToString() + " Decimals Allowed !!\n", Messages.Gui_HdgValidationError,MessageBoxButtons.OK,MessageBoxIcon.Stop);
					bResult = false;
				}
			}
			return bResult;
		}
		/// <summary>
		/// The temp folder is deleted before the loop so each call leaves it empty; delete and
		/// create failures are ignored and the caller is not told.
		/// </summary>
		public static void CreatePaths()
		{
			string[] paths = {Constants.PathRepoCommon,
								 Constants.PathRepoTemp,
								 Constants.PathBackup,
								 Constants.PathRepoXml};
			if (Directory.Exists(Constants.PathRepoTemp))
			{
				try
				{
					Directory.Delete(Constants.PathRepoTemp,true);
				}
				catch{}
			}
			foreach (string path in paths)
			{	
				DirectoryInfo dirInfo = new DirectoryInfo(path);
				if (!dirInfo.Exists)
				{
					try
					{
						Directory.CreateDirectory(dirInfo.FullName);
					}
					catch {}
				}
			}
		}
		/// <summary>
		/// Any failure, such as a bad source path, ends in one generic message box; no exception
		/// reaches the caller.
		/// </summary>
		public static void CreateDesktopLink(string sourcefile,string linkname)
		{
			try
			{
				string shortcutpath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory)
										+Path.DirectorySeparatorChar+linkname+".lnk";
				ShellShortcut shortcut = new ShellShortcut(shortcutpath);

				FileInfo fi = new FileInfo(sourcefile);
				shortcut.WorkingDirectory = fi.DirectoryName;
				shortcut.Path =sourcefile;
				shortcut.Description = linkname;
				shortcut.IconPath=sourcefile;
				shortcut.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
				shortcut.Save();

				MessageBox.Show("Desktop Icon Created Successfully . . .","Created Icon . . .",MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
			catch 
			{
				MessageBox.Show("Desktop Icon could not be Created . . .","Create Icon Error . . .",MessageBoxButtons.OK,MessageBoxIcon.Stop);
			}
		}
	}

	[Serializable]
	public class ServerFileInfo
	{
		#region declarations
		private string mFullName = string.Empty;
		private string mName = string.Empty;
		private DateTime mCreateTime = new DateTime();
		private DateTime mLastWriteTime = new DateTime();
		#endregion
		#region Constructor
		/// <summary>
		/// Values are copied once, so later changes to the file on disk do not show here.
		/// </summary>
		public ServerFileInfo(FileInfo pFi)
		{
			mFullName = pFi.FullName;
			mName = pFi.Name;
			mCreateTime = pFi.CreationTime;
			mLastWriteTime = pFi.LastWriteTime;
		}
		#endregion
		#region properties
		public string FullName
		{
			get{return mFullName;}
			set{mFullName = value;}
		}
		public string Name
		{
			get{return mName;}
			set{mName = value;}
		}
		public DateTime CreateTime
		{
			get{return mCreateTime;}
			set{mCreateTime = value;}
		}
		public DateTime LastWriteTime
		{
			get{return mLastWriteTime;}
			set{mLastWriteTime = value;}
		}
		#endregion
	}

}
