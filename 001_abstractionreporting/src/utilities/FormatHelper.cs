/*
 * Helpers that break report text into lines no wider than a given column count, plus byte and char
 * conversion. Both TextSplitter overloads first split on line breaks with ArrayOfLines, then trim
 * each line and cut it into pieces.
 */
using System;
using System.Collections;
using System.Text;

namespace abstraction.reporting.utilities {
  public class FormatHelper {
    //splits the text into lines
    public static string[] ArrayOfLines(string value) {
      // Turning \r into \n and collapsing repeated \n makes \r\n one break, but also drops blank
      // lines.
      value = value.Replace('\r', '\n');
      while(value.IndexOf("\n\n") != -1) {
	value = value.Replace("\n\n", "\n");
      }
      return value.Split("\n".ToCharArray());
    }
	     
    //splits the text into the available width, breaking avery properly
    public static ArrayList TextSplitter(string value, int width, char[] separators) {
	  string buffer = "";
      ArrayList arr = new ArrayList();
      foreach (string line in ArrayOfLines(value)) {
        string lx = line.Trim();
        while (lx.Length > width) {
          // Searches backward from index width-1, so with width 10 "hello world again" yields
          // "hello ", "world ", "again", the separator staying on the earlier piece.
          int used = lx.LastIndexOfAny(separators, width - 1);
          if (used != -1) {
            buffer = lx.Substring(0, used + 1);
            lx = lx.Substring(used + 1);
          }
          else if (width != 1) {
            // With no separator, width-1 characters plus a hyphen fill exactly width columns.
            buffer = lx.Substring(0, width - 1) + "-";
            lx = lx.Substring(width - 1);
          }
          else {
            buffer = lx.Substring(0, width);
            lx = lx.Substring(width);
          }
          arr.Add(buffer);
        }
        arr.Add(lx);
      }
      return arr;
    }


	//splits the text into the available width
	public static ArrayList TextSplitter(string value, int width) {
	  ArrayList arr = new ArrayList();
	  foreach (string line in ArrayOfLines(value)) {
	    string lx = line.Trim();
	    while (lx.Length > width) {
	      arr.Add(lx.Substring(0, width));
	      lx = lx.Substring(width);
	      }
	    arr.Add(lx);
	    }
	  return arr;
	}


	//converts a byte array to a string

	public static string Bytes2String(byte[] byts) {
	  StringBuilder buffer = new StringBuilder();
	  foreach(byte b in byts) {
	    // Each byte becomes the char with the same code, 0 to 255.
	    buffer.Append(Convert.ToChar(b));
	    }
	  return buffer.ToString();
	}

	//convert a string to a byte array
	private byte[] getBytes(string str) {
	  byte[] bytes = new Byte[str.Length];	
	  char[] chrs = str.ToCharArray();
	  for (int i=0; i < str.Length; i++) {
	    bytes[i] = Convert.ToByte(chrs[i]);
	    }
	  return bytes;
	}
  }
}
