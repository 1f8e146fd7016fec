/*
 * Static helpers shared by the library. A resource manager is created once. Other helpers copy
 * streams and hashtables and build ListControlItem lists for list controls. In those lists,
 * optional blank entries come first and the text and value arrays are paired by index.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Resources;
using System.IO;
using System.Reflection;

using System.Windows.Forms;

using cyraVel.Common0708;
using abstraction;

namespace cyraVel.Library0708
{
	public class UtilsMain
	{
		public static ResourceManager rm;
		#region Constructors

		/// <summary>
		/// Runs once before UtilsMain is first used. If construction throws, it shows a message box
		/// and leaves rm null.
		/// </summary>
		static UtilsMain()
		{
			try
			{
				rm = new ResourceManager("CyraVel", Assembly.GetExecutingAssembly());
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Getting Resources !!\n" + ex.Message);
			}
		}


		#endregion

		/// <summary>
		/// Copies from src's current position in 1000-byte chunks until Read returns 0. dst is
		/// flushed even when closeStreams is false.
		/// </summary>
		public static void StreamTransfer(Stream src, Stream dst, bool closeStreams)
		{
			byte[] buff = new byte[1000];
			int intCount;
			while((intCount=src.Read(buff, 0, 1000))!=0)
			{
				dst.Write(buff, 0, intCount);
			}
			dst.Flush();
			if(closeStreams)
			{
				src.Close();
				dst.Close();
			}
		}

		/// <summary>
		/// Adds or overwrites entries in dst by key. Keys that exist only in dst are kept.
		/// </summary>
		public static void CopyHashtable(Hashtable src, Hashtable dst)
		{
			IDictionaryEnumerator e = src.GetEnumerator();
			while(e.MoveNext())
			{
				dst[e.Key] = e.Value;
			}
		}

      public static ArrayList YesNoList()
      {
         return YesNoList(false);
      }
      /// <summary>
      /// Yes is 2 and No is 1, which leaves 0 for the optional blank "-" entry, meaning no choice.
      /// </summary>
      public static ArrayList YesNoList(bool bBlank)
      {
         ArrayList arr = new ArrayList();
         if(bBlank)
         {
            arr.Add(new ListControlItem("-",0));
         }
         arr.Add(new ListControlItem("Yes",2));
         arr.Add(new ListControlItem("No",1));
         return arr;
      }

		/// <summary>
		/// value must be at least as long as text, or indexing throws. Extra values are ignored.
		/// </summary>
		public static ArrayList StringPairs(string[] text, string[] value, bool bBlank)
		{
			ArrayList arr = new ArrayList();
			if(bBlank){arr.Add(new ListControlItem("-", ""));}
			for(int i=0;i<text.Length;i++)
			{
				arr.Add(new ListControlItem(text[i], value[i]));
			}
			return arr;
		}

      public static ArrayList StringPairs(string[] text, object[] value, bool bBlank, object pBlankValue)
      {
         ArrayList arr = new ArrayList();
         StringPairs(text, value, bBlank, pBlankValue, arr);
         return arr;
      }
      public static void StringPairs(string[] text, Array value, bool bBlank, object pBlankValue, IList arr)
      {
         if(bBlank)
         {
            arr.Add(new ListControlItem("-", pBlankValue));
         }
         for(int i=0;i<text.Length;i++)
         {
            arr.Add(new ListControlItem(text[i], value.GetValue(i)));
         }
      }

      /// <summary>
      /// The blank entry here has empty text and the value 0, unlike the "-" text used by the other
      /// overloads.
      /// </summary>
      public static ArrayList StringPairs(string[] text, int[] iVal, bool bBlank)
      {
         ArrayList arr = new ArrayList();
         if(bBlank){arr.Add(new ListControlItem("",0));}
         for(int i=0;i<text.Length;i++)
         {
            arr.Add(new ListControlItem(text[i], iVal[i]));

         }
         return arr;
      }

	}
}
