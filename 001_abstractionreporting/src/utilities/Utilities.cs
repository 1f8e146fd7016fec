using System;
using System.IO;
using System.Text;

namespace abstraction.reporting.utilities {
  public class Utilities {

	/// <summary>
	/// Names are returned as text by Figures2Words2Digits, so renaming a member changes the words
	/// produced.
	/// </summary>
	private enum FiguresInWords:long {Zero=0, One=1, Two=2, Three=3, Four=4, Five=5, Six=6, Seven=7, 
										Eight=8, Nine=9, Ten=10,
										Eleven=11, Twelve=12, Thirteen=13, Fourteen=14, Fifteen=15, 
										Sixteen=16, Seventeen=17, Eighteen=18, Nineteen=19,
										Twenty=20, 
										Thirty=30, Forty=40, Fifty=50, Sixty=60, Seventy=70, 
										Eighty=80, Ninety=90, 
										Hundred=100, Thousand=1000, Lac=100000, Crore=10000000, 
		
								}	

	private static long Figures2WordsIndianLimit=10000000;
	private static long OneLac = 100000;
	private static long OneThousand=1000;
	private static long OneHundred=100;
	private static long Zero=0;

	/// <summary>
	/// Indian grouping: 12345678 gives "One Crore Twenty Three Lac Forty Five Thousand Six Hundred
	/// Seventy Eight". Zero yields an empty string.
	/// </summary>
	public static string Figures2WordsIndian(long value) {
		if(value<0) {throw new ArgumentOutOfRangeException("Zero or Positive Values only");}
		
		StringBuilder ret = new StringBuilder();
		long R=0;
		long Q1 = System.Math.DivRem(value, Figures2WordsIndianLimit, out R);
		if(Q1>0) {
			// Crores may exceed 99, so they are spelled by recursion: 1500000000 gives "One
			// Hundred Fifty Crore".
			ret.Append(Figures2WordsIndian(Convert.ToInt64(value/Figures2WordsIndianLimit)));
			ret.Append(" Crore ");
			}
		// After the crore split R is below 10000000, so each quotient here is at most 99 and fits
		// Figures2Words2Digits.
		if(R>=OneLac) {
			Q1 = System.Math.DivRem(R, OneLac, out R);
			ret.Append(Figures2Words2Digits(Q1));
			ret.Append(" Lac ");
			}
		if(R>=OneThousand) {
			Q1 = System.Math.DivRem(R, OneThousand, out R);
			ret.Append(Figures2Words2Digits(Q1));
			ret.Append(" Thousand ");
			}

		if(R>=OneHundred) {
			Q1 = System.Math.DivRem(R, OneHundred, out R);
			ret.Append(Figures2Words2Digits(Q1));
			ret.Append(" Hundred ");
			}

		if(R>Zero) {
			ret.Append(Figures2Words2Digits(R));
			}

		// Separators such as " Lac " next to " Thousand " can leave double spaces; one pass is
		// enough because groups add at most two adjacent spaces.
		ret.Replace("  ", " ");  // remove extra spaces

		return ret.ToString().Trim();
		
		}

		private static string Figures2Words2Digits(long value) {
			if((value<0) || (value>99)) {
				// Accepted range is 0 to 99, whatever the message says.
				throw new ArgumentOutOfRangeException("Valid Range: 0 <= value <= 999");
			}
			// Values below 20 and round tens have their own member; others are split into tens and
			// units, 47 giving "Forty Seven".
			if(Enum.IsDefined(typeof(Utilities.FiguresInWords), value)) {
				FiguresInWords cn = (FiguresInWords)(value);
				return cn.ToString();
			}
			long r = 0;
			value = System.Math.DivRem(value, 10, out r);
			value *= 10;

			string ret = string.Empty;

			ret += ((Utilities.FiguresInWords)value).ToString();
			ret += " " + ((Utilities.FiguresInWords)r).ToString();

			return ret;
		}

  private static int  streamTransferArraySize = 4096;
  
  /// <summary>
  /// Size of array (buffer) used to transfer the stream. Must be positive.
  /// </summary>
  public static int StreamTransferArraySize{
    set{ 
      if (value <=0){
	throw new ArgumentOutOfRangeException("Value must be positive");
      }
      streamTransferArraySize = value;
    }
    get{ return streamTransferArraySize; }
  }
  /// <summary>
  /// Transfers all the contents of one stream into the another.
  /// </summary>
  /// <param name="src">source to be transfered from</param>
  /// <param name="closesrc">
  /// Specifies wheter the source stream has to be closed.
  /// </param>
  /// <param name="dst">destination to be transfered into</param>
  /// <param name="closedst">
  /// Specifies wheter the dest. stream has to be closed.
  /// </param>
  public static void StreamTransfer(Stream src,
				    bool closesrc,
				    Stream dst,
				    bool closedst){
 
    // The buffer size is read once, so changing StreamTransferArraySize during a transfer does not
    // affect it.
    byte[] buffer = new byte[streamTransferArraySize];
    int len = 0;

    // Read returning zero marks the end of the source; partial reads are written with their actual
    // length.
    while( (len = src.Read(buffer, 0, streamTransferArraySize)) != 0){
      dst.Write(buffer, 0, len);
    }
    // Flush happens before either close, so a flush failure surfaces while both streams are still
    // open.
    dst.Flush();

    // close is moved into here intentionally ! 
    // tried to use stream seek to go to the beginning if the stream is changed.
    // then if there is an exception, flush won't be called. it is preferable 
    // to get the exception in this step, we need conformance with other 
    // IO streams anyway.
    if (closesrc){
      src.Close();
    }
    if (closedst){
      dst.Close();
    }
  }

  public static void StreamTransfer(Stream src, 
				    Stream dst,
				    bool closeStreams){
    // Either both streams are closed or neither.
    StreamTransfer(src, closeStreams, 
		   dst, closeStreams);
  }



  /// <summary>
  /// <para>Returns exception's message and stack trace as string.</para><para>Useful for 
  /// to have a detailed display in the case of an exception.</para>
  /// </summary>
  /// <param name="pExc">exception instance</param>
  /// <returns>message and stack trace of exception in one string</returns>
  public static string ExceptionInfo(Exception pExc){
    StringBuilder info = new StringBuilder();
    ExceptionInfoAppend(pExc, 
			info);
    return info.ToString();
  }
  /// <summary>
  /// <para>Appends exception's message and stack trace to the given string,
  /// passed as argument.</para><para>Useful for to have a detailed display 
  /// in the case of an exception.</para>
  /// </summary>
  /// <param name="pExc">exception instance</param>
  /// <param name="pInfo">StringBuilder instance to be appended acquired info</param>
  public static void ExceptionInfoAppend(Exception pExc,
					 StringBuilder pInfo){
    pInfo.Append(pExc.Message);
    // Message, type, source and stack trace go on separate lines in this order.
    pInfo.Append("\n" + pExc.GetType());
    pInfo.Append("\n" + pExc.Source);
    pInfo.Append("\n" + pExc.StackTrace);
    // Inner exceptions are appended recursively, each under its own heading, until one has no
    // inner exception.
    if (pExc.InnerException != null){
      pInfo.Append("\n\nInner Exception:\n\n");
      ExceptionInfoAppend(pExc.InnerException, pInfo);
    }
  }
  }
}
