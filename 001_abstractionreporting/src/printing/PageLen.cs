using System;
using System.Runtime.InteropServices;

namespace abstraction.reporting.printing
{
	class PageLen
	{
		// Method to send Page Length Print Commands directly to Port
		[DllImport("winspool.Drv", EntryPoint="WritePrinter", CharSet=CharSet.Ansi, ExactSpelling=true, CallingConvention=CallingConvention.StdCall)]
		private static extern Int32 WritePrinter(IntPtr hPrinter, IntPtr pData, Int32 buf, ref Int32 pcWritten );

		// When the function is given an open printer handle and an array
		// of bytes, the function sends those bytes to the print queue.
		// Returns the result of WritePrinter
		public static Int64 WriteBytePrinter( IntPtr hPrinter, Byte[] pByteData)
		{
			Int32  dwWritten=0;
			// Unmanaged copy of the bytes so zero bytes reach the printer unchanged; it is freed
			// straight after the write, so the pointer must not be kept.
			IntPtr pBytes= Marshal.AllocHGlobal(pByteData.Length);
			Marshal.Copy(pByteData, 0, pBytes, pByteData.Length);
			// A zero result means the write failed; callers get the value and decide.
			Int64 dwError=  WritePrinter(hPrinter, pBytes, pByteData.Length, ref dwWritten);
			Marshal.FreeHGlobal(pBytes);
			return dwError;
		}


	}
}
