/*
 * Sends a text stream straight to a Windows printer through the spooler, using the RAW data type
 * so the bytes reach the printer as written. Print runs OpenPrinter, StartDocPrinter and
 * StartPagePrinter, then the writes, then EndPagePrinter, EndDocPrinter and ClosePrinter. It
 * throws RawPrintingException if any of the first three calls returns zero.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace abstraction.reporting.printing
{
	internal class RawPrinting
	{
		// Structure and API declarions:
		[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
		public struct DOCINFO
		{
			/// <summary>
			/// Level 1 document info: with pOutputFile left null, output goes to the printer, and
			/// the data type "RAW" has the spooler pass the bytes on unchanged.
			/// </summary>
			[MarshalAs(UnmanagedType.LPWStr)] public string pDocName;
			[MarshalAs(UnmanagedType.LPWStr)] public string pOutputFile;
			[MarshalAs(UnmanagedType.LPWStr)] public string pDataType;
		}

		/// <summary>
		/// These winspool calls return nonzero on success and zero on failure.
		/// </summary>
		[DllImport("winspool.Drv", EntryPoint="OpenPrinter", CharSet=CharSet.Unicode, CallingConvention=	CallingConvention.StdCall)]
		private static extern Int32 OpenPrinter(string pPrinterName, ref IntPtr phPrinter, Int32 pDefault);

		[DllImport("winspool.Drv", EntryPoint="StartDocPrinter", CharSet=CharSet.Unicode, CallingConvention=CallingConvention.StdCall)]
		private static extern Int32 StartDocPrinter(IntPtr hPrinter, Int32 Level, ref DOCINFO pDocInfo);

		[DllImport("winspool.Drv", EntryPoint="StartPagePrinter", CharSet=CharSet.Unicode, ExactSpelling=true, CallingConvention=CallingConvention.StdCall)]
		private static extern Int32 StartPagePrinter(IntPtr hPrinter);

		[DllImport("winspool.Drv", EntryPoint="WritePrinter", CharSet=CharSet.Ansi, ExactSpelling=true, CallingConvention=CallingConvention.StdCall)]
		private static extern Int32 WritePrinter(IntPtr hPrinter, string data, Int32 buf, ref Int32 pcWritten);

		[DllImport("winspool.Drv", EntryPoint="EndPagePrinter", CharSet=CharSet.Unicode, ExactSpelling=true, CallingConvention=CallingConvention.StdCall)]
		private static extern Int32 EndPagePrinter(IntPtr hPrinter);

		[DllImport("winspool.Drv", EntryPoint="EndDocPrinter", CharSet=CharSet.Unicode, ExactSpelling=true, CallingConvention=CallingConvention.StdCall)]
		private static extern Int32 EndDocPrinter(IntPtr hPrinter);

		[DllImport("winspool.Drv", EntryPoint="ClosePrinter", CharSet=CharSet.Unicode, ExactSpelling=true, CallingConvention=CallingConvention.StdCall)]
		private static extern Int32 ClosePrinter(IntPtr hPrinter);

		//Private Constructor to avoid instantiation
		private RawPrinting(){}

		public static void Print(Stream ios, string printerName)
		{
			// Open the Printer
			IntPtr lhPrinter = new IntPtr(0);
			DOCINFO diDocInfo = new DOCINFO();
			diDocInfo.pDocName = "DOS PRINTING";
			diDocInfo.pDataType = "RAW";
			Int32 pcWritten = 0;
			string ss;
			Int64 dwError=0;

			// A pDefault of 0 passes no defaults structure.
			dwError = OpenPrinter(printerName, ref lhPrinter, 0);
			if (dwError != 0)
			{
				//Start page
				dwError = StartDocPrinter(lhPrinter, 1, ref diDocInfo);
				
				if (dwError != 0)
				{
					dwError = StartPagePrinter(lhPrinter);
					
					if (dwError != 0)
					{
						// Any failure while writing is wrapped in RawPrintingException with the
						// original as inner exception, and the finally block still ends the page
						// and document and closes the handle.
						try
						{
							// This fixed byte sequence goes out ahead of the report text.
							byte[] cSetPrinterLen = new byte[]{27, Convert.ToByte('C'), 0, 12 };
							PageLen.WriteBytePrinter(lhPrinter, cSetPrinterLen);
							StreamReader sr = new StreamReader(ios);
							ss = sr.ReadToEnd();
							// The string is marshalled as ANSI, and ss.Length is given as the byte
							// count.
							WritePrinter(lhPrinter, ss, ss.Length, ref pcWritten);
							// Closing the reader also closes the stream passed in.
							sr.Close();

							ss = "\f";		// Send Form Feed . . . 
							WritePrinter(lhPrinter, ss, ss.Length, ref pcWritten);
						}
						catch(Exception e){throw new RawPrintingException("Unknown Exception has occured", e);}
						finally
						{
						EndPagePrinter(lhPrinter);
						EndDocPrinter(lhPrinter);		// Conclude Doc . . .
						ClosePrinter(lhPrinter);
						}
					}
					else
						throw new RawPrintingException("Could Not Start New Page in Print Document");
				}
				else
					throw new RawPrintingException("Could Not Start New Print Document");
			}
			else
				throw new RawPrintingException("Could Not Open Printer");
		}

		private static void SetPrinterLen(IntPtr lhPrinter, ref int pcWritten)
		{
			byte[] pByteArray = new byte[]{27,67,0,12};
			StringBuilder sb = new StringBuilder(); 
			foreach (byte pB in pByteArray)
				sb.Append(pB); 
			WritePrinter(lhPrinter, sb.ToString(), sb.Length, ref pcWritten);
		}
	}
}
