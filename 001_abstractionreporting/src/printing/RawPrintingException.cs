/*
 * Raised by RawPrinting.Print when a spooler step fails, optionally wrapping the causing
 * exception.
 */
using System;

namespace abstraction.reporting.printing
{
	public class RawPrintingException : Exception
	{
		public RawPrintingException(String message) : base(message){}
		public RawPrintingException(String message, Exception inner) : base(message, inner){}
	}
}
