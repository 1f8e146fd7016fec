using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace cyraVel.Common0708
{
	public class SingleInstanceApplication
	{
		[DllImport("User32.dll")]
		//Restores the window if it is minimized
		static extern bool ShowWindowAsync(IntPtr hWnd, int cmdShow);
		const int WS_SHOWNORMAL = 1; 
		[DllImport("User32.dll")]
		//Brings the window to the top
		static extern bool SetForegroundWindow( IntPtr hWnd );
		/// <summary>
		/// Another copy is matched by the InternalName in the executable's version info, not by
		/// path or process name. Processes whose main module cannot be read throw and are skipped.
		/// </summary>
		public static bool MultiInstance(out Process pFirstProcess)
		{
			//Set as null explicitly so that false returning 
			//doesn't sets that to garbage
			pFirstProcess = null;
			//Indicates if one of the process is having the same location 
			bool bAlreadyExists = false;
			//Get all the processes
			Process[] Procs = Process.GetProcesses();
			//Get the current process
			Process objCurrentProcess = Process.GetCurrentProcess();
			//Internal name of the current executable
			string  sOriginalFx =FileVersionInfo.GetVersionInfo(objCurrentProcess.MainModule.FileName).InternalName;
			foreach(Process objProc in Procs)
			{
				try
				{
					//Skip if the process ids are the same
					string ssOriginalFx =FileVersionInfo.GetVersionInfo(objProc.MainModule.FileName).InternalName;
					// The Id test keeps the current process from matching itself; only the first
					// match is returned.
					if (!objCurrentProcess.Id.Equals(objProc.Id) && sOriginalFx.Equals(ssOriginalFx))
					{
						bAlreadyExists = true;
						//Set the value when created first
						//this out parameter is used to bring the window to top later.
						pFirstProcess = objProc;
						// Return only if we found an instance
						break;
					}
				}
				catch{}
			}
			return bAlreadyExists;
		}
		//This function gets the Proces as a parameter as we are only bringing that to top
		public static void BringWindowToFront(Process op)
		{	
			// Restoring comes before SetForegroundWindow so a minimized window comes up restored;
			// failures of either call are ignored.
			try
			{
				//If Minimized then restore it.
				ShowWindowAsync(op.MainWindowHandle,WS_SHOWNORMAL);
			}
			catch {}
			try
			{
				//Then Call the API to bring it to Front
				SetForegroundWindow(op.MainWindowHandle);
			}
			catch {}
		}
	}
}
