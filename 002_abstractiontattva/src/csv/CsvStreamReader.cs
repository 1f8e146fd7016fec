/*
 * Splits character data from a seekable, readable stream into fields and records, using the
 * separators and optional field encloser of a CsvConfig. Characters are pulled from a StreamReader
 * into a StringBuilder look-ahead buffer, which is topped up to 10000 characters before each match
 * attempt. Characters are consumed from the front of that buffer as separators are matched or as
 * they are moved into the current field. ReadField sets a shared flag when it consumes a record
 * separator. ReadRecord gathers fields until that flag is set or input runs out, then clears it
 * for the next record.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace abstraction.tattva.csv
{
  public class CsvStreamReader : iCsvStreamReader
  {
    #region Fields
    private CsvConfig mConfig = null;
    private Stream mCsvStream = null;
    private StreamReader mCharReader = null;
    private StringBuilder mCharBuffer = new StringBuilder();
    /// <summary>
    /// Set by ReadField when the field it returned ended a record; ReadRecord uses it as its stop
    /// condition and clears it afterwards.
    /// </summary>
    private Boolean mRecordSeparatorParsed = false;
    /// <summary>
    /// Target fill level of mCharBuffer in characters; separators and enclosers are matched only
    /// against what is currently buffered.
    /// </summary>
    private int mBufferSize = 10000;
    #endregion

    #region	Construction
    public CsvStreamReader(Stream pStream, CsvConfig pConfig)
    {
      Utilities.CheckNullArgument(pStream, "pStream");
      Utilities.CheckNullArgument(pConfig, "pConfig");

      // Both capabilities are required up front, so a stream lacking either is rejected with
      // BadStream instead of failing on the first read.
      if (!pStream.CanSeek || !pStream.CanRead)
      {
        throw new CsvException(CsvErrorCode.BadStream);
      }

      mConfig = pConfig;
      mCsvStream = pStream;
      mCharReader = new StreamReader(new BufferedStream(mCsvStream));
    }
    #endregion

    #region private methods
    private void PopulateBufferFromStream()
    {
      // Reads only the shortfall, so a buffer holding 9990 characters reads at most 10 more;
      // nothing is read once the reader reports end of stream.
      if ((mCharBuffer.Length < mBufferSize) && !mCharReader.EndOfStream)
      {
        PopulateBufferFromStream(mBufferSize - mCharBuffer.Length);
      }
    }

    private void PopulateBufferFromStream(int pCharCount)
    {
      if (pCharCount > 0)
      {
        Char[] Chars = new Char[pCharCount];
        // Read may return fewer characters than asked for near the end of input, so only CharsRead
        // characters are appended.
        int CharsRead = mCharReader.Read(Chars, 0, pCharCount);
        mCharBuffer.Append(Chars, 0, CharsRead);
      }
    }

    private Boolean BufferStartsWith(String pStr, Boolean pRemoveIfFound)
    {
      bool result = true;

      // A buffer shorter than pStr cannot match, so the result is false and the buffer is left
      // untouched; an empty pStr matches any buffer and removes nothing.
      if (mCharBuffer.Length >= pStr.Length)
      {
        Char[] chars = pStr.ToCharArray();
        int count = chars.Length;
        for (int i = 0; i < count; i++)
        {
          if (chars[i] != mCharBuffer[i])
          {
            result = false;
            break;
          }
        }

        if (result)
        {
          if (pRemoveIfFound)
          {
            mCharBuffer.Remove(0, count);
          }
        }
      }
      else result = false;

      return result;
    }

    /// <summary>
    /// Takes the first pCharCount characters off the front of src and appends them to dst;
    /// ReadField calls it with a count of 1 to move one field character at a time.
    /// </summary>
    private void MoveChars(StringBuilder src, StringBuilder dst, int pCharCount)
    {
      Char[] Chars = new Char[pCharCount];
      src.CopyTo(0, Chars, 0, pCharCount);
      src.Remove(0, pCharCount);
      dst.Append(Chars);
    }
    #endregion

    #region Properties
    protected CsvConfig Config
    {
      get { return mConfig; }
    }

    protected Stream CsvStream
    {
      get { return mCsvStream; }
    }

    protected StreamReader CharReader
    {
      get { return mCharReader; }
    }

    protected StringBuilder CharBuffer
    {
      get { return mCharBuffer; }
    }

    protected Boolean RecordSeparatorParsed
    {
      get { return mRecordSeparatorParsed; }
      set { mRecordSeparatorParsed = value; }
    }
    #endregion

    public String ReadField()
    {
      StringBuilder field = null;

      /*
       * The Reader does not provide a method to determine whether there are more records to read.
       * However, if a field is requested when no more records exist, then
       * a null is returned.
       */
      if (MoreRecords)
      {
        PopulateBufferFromStream();

        field = new StringBuilder();
        // The Length check matters because BufferStartsWith reports a match for an empty encloser,
        // which would otherwise send every field down the quoted path; the opening encloser is
        // consumed here and not copied into the field.
        if ((mConfig.FieldEncloser.Length > 0) && BufferStartsWith(mConfig.FieldEncloser, true))
        {
          Boolean compResult = false;
          while (!compResult)
          {
            PopulateBufferFromStream();
            // A doubled encloser is tested before a single one, so the pair yields one literal
            // encloser: with encloser " the input "a""b",x gives the field a"b and leaves x
            // buffered.
            if (BufferStartsWith(Config.FieldEncloser + Config.FieldEncloser, true))
            {
              field.Append(Config.FieldEncloser);
            }
            else if (BufferStartsWith(Config.FieldEncloser, true))
            {
              compResult = true;

              // After the closing encloser, a following record separator sets the record flag and
              // a following field separator is simply consumed; any other character stays buffered
              // for the next call.
              if (mCharBuffer.Length > 0)
              {
                if (BufferStartsWith(mConfig.RecordSeparator, true))
                {
                  mRecordSeparatorParsed = true;
                }
                else if (BufferStartsWith(mConfig.Separator, true))
                {
                }
              }
            }
            else
            {
              MoveChars(mCharBuffer, field, 1);
            }
          }
        }
        else
        {
          Boolean compResult = false;
          while (!compResult)
          {
            PopulateBufferFromStream();

            if (mCharBuffer.Length > 0)
            {
              // The record separator is tested before the field separator, so when both could
              // match here the record separator is consumed and the record is marked as ended.
              if (BufferStartsWith(mConfig.RecordSeparator, true))
              {
                mRecordSeparatorParsed = true;
                compResult = true;
              }
              else if (BufferStartsWith(mConfig.Separator, true))
              {
                compResult = true;
              }
              else
              {
                MoveChars(mCharBuffer, field, 1);
              }
            }
            else
            {
              // An empty buffer at this point means the input is used up, so the last field ends
              // without a separator and the record flag stays unset.
              compResult = true;
            }
          }
        }
      }

      // Null comes back only when MoreRecords was false on entry; an empty string is a real, empty
      // field.
      if (field != null) { return field.ToString(); }
      else { return null; }    
    }

    /// <summary>
    /// Method which determines whether there are more records to
    /// read from the file.
    /// </summary>
    /// <returns>true if more records exist, false otherwise.</returns>
    public Boolean MoreRecords
    {
      get
      {
        // Characters already buffered count as remaining input even after the reader has reached
        // end of stream.
        return (mCharBuffer.Length > 0 || !mCharReader.EndOfStream);
      }
    }

    public String[] ReadRecord()
    {
      List<String> fields = new List<string>();
      // With separator , and record separator \n on input a,b\nc, the first call returns [a, b]
      // and the second returns [c] once ReadField gives null; any later call returns an empty
      // array.
      while ( !mRecordSeparatorParsed)
      {
        String field = ReadField();

        if (field == null)
          break;

        fields.Add(field);
      }
      // Cleared so that the next ReadRecord call reads a new record instead of returning at once.
      mRecordSeparatorParsed = false;

      return fields.ToArray();
    }
  }
}
