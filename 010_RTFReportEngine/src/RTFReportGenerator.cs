using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using System.IO;

namespace RTFReportEngine
{
    public class RTFReportGenerator : IRTFReportGenerator
    {
        #region members definition

        private string mDelimiterStart = "<<";
        private string mDelimiterEnd = ">>";
        private string mAbsurdDelimiterStart = "<\\";
        private string mAbsurdDelimiterEnd = ">\\";
        private string mPropDelimiterStart = "<";
        private string mPropDelimiterEnd = ">";
        private string mRTFDelimiter = "\\";

        private string junk = "{} ";
        private string mRTFText = String.Empty;
        
        /// <summary>
        /// All the report key values are stored in mReportValues hash table.
        /// </summary>
        private Hashtable mReportValues = new Hashtable();

        #endregion

        #region Public methods

        /// <summary>
        /// RTF Report Generator's master function in the class that is used 
        /// to create report using information in the RTF
        /// document.
        /// </summary>
        /// <param name="pRTFText">RTF document text</param>
        /// <param name="pReportValues">Report key-value pairs</param>
        /// <returns>a formatted RTF string (document)</returns>
        public String generateReport(String pRTFText, Hashtable pReportValues)
        {
            /* Store actual values passed as trivial params in the class scoped variable.*/
            mRTFText = pRTFText;
            // The table is kept by reference and read later by replaceKeyVals for lookups.
            mReportValues = pReportValues;


            /* Use the RTF doc stored in mRTFText in further operation.
                Keep the original intact so that a copy of operations would
                exist in case required.
             */
            String workRTF = mRTFText;

            /* First: translate any absurd delimiters found in the rtf text. */
            workRTF = filterDelimiter(workRTF, mAbsurdDelimiterStart, mPropDelimiterStart);
            // Start and end sequences are filtered in separate passes, with "<\" before ">\".
            workRTF = filterDelimiter(workRTF, mAbsurdDelimiterEnd, mPropDelimiterEnd);


            /* Replace keys (<<..>>) in the RTF document with relevant values */
            workRTF = replaceKeyVals(mRTFText, extractKeys(workRTF));


            // The returned text comes from pRTFText as passed in; the filtered copy is used only
            // to find the keys.
            return workRTF;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Translate an absurdly delimited text in the RTF document.
        /// filterDelimiter will change any text in RTF document that has been
        /// delimited with an absurd combination 
        /// for ex. `<\ >\' to property delimiter `<>'
        /// </summary>
        /// <param name="pRTFText">original RTF string/document</param>
        /// <param name="pAbsurdDelimiter">the absurd delimiter start or end sequence</param>
        /// <param name="pPropDelimiter">the property delimiter start or end character</param>
        /// <returns>text string that has any found instances of pAbsurdDelimiter subbed with pPropDelimiter</returns>
        private String filterDelimiter(String pRTFText, String pAbsurdDelimiter, String pPropDelimiter)
        {
            String localRTF = pRTFText;
            int i = 0;
            int keyStartIndex = -1;
            int keyEndWithoutPropStartIndex = -1;


            /* Find the absurd delimiters in the RTF document and translate them 
                to pPropDelimiter.

             */
            while (i < localRTF.Length)
            {
                keyStartIndex = localRTF.IndexOf(pAbsurdDelimiter, i);
                if (keyStartIndex < 0)
                    break;

                // A match already preceded by the property delimiter is left alone, since a
                // complete "<<" is already in place.
                if (localRTF.IndexOf(pPropDelimiter, keyStartIndex - 1, 1) == -1)
                {
                    /* Remove the text between `<\' and the next `<' */
                    keyEndWithoutPropStartIndex = localRTF.IndexOf(pPropDelimiter, keyStartIndex + pPropDelimiter.Length);
                    // Both delimiters are kept and the formatting between them is removed, e.g.
                    // "x<\b <y" has "\b " removed and becomes "x<<y". A sign with no later partner,
                    // or with text before it, is plain text and stays as it is.
                    if (keyEndWithoutPropStartIndex > 0 && filterKey(localRTF.Substring(keyStartIndex + 1, keyEndWithoutPropStartIndex - keyStartIndex - 1)).Length == 0)
                        localRTF = localRTF.Remove(keyStartIndex + 1, keyEndWithoutPropStartIndex - keyStartIndex - 1);
                }

                // Resumes one character past the match, the length of the property delimiter.
                i = keyStartIndex + pPropDelimiter.Length;
            }

            return localRTF;
        }


        /// <summary>
        /// Out of the RTF String, extracts all the keys and returns a list
        /// of the extracted values.
        /// </summary>
        /// <param name="pFilteredRTFText">the RTF source expected to have the delimited keys</param>
        /// <returns>list of distinct keys</returns>
        private ArrayList extractKeys(String pFilteredRTFText)
        {
            ArrayList extractedKeys = new ArrayList();
            String localFilteredRTF = pFilteredRTFText;
            int i = 0;
            int keyStartIndex = -1;
            int keyEndIndex = -1;
            StringBuilder tempBuilder = new StringBuilder();

            String tempKey;
            /* Locate key string */
            while (i < localFilteredRTF.Length)
            {
                // Find the next starting delimiter.
                keyStartIndex = localFilteredRTF.IndexOf(mDelimiterStart, i);
                tempKey = String.Empty;

                if (keyStartIndex < 0)
                    break;  // No more keys

                // Find the end delimiter.
                keyEndIndex = localFilteredRTF.IndexOf(mDelimiterEnd, keyStartIndex + 2);
                if (keyEndIndex < 0)
                    break;  // An opening "<<" with no ">>" after it holds no key
                // The 2s are the lengths of "<<" and ">>"; e.g. "<<{\b Name}>>" gives the raw key
                // "{\b Name}", filtered to "Name".
                tempKey = filterKey(localFilteredRTF.Substring(keyStartIndex + 2, keyEndIndex - keyStartIndex - 2));

                // add to the list
                if (!extractedKeys.Contains(tempKey))
                {
                    // Only the first occurrence of each key is listed, compared by exact string
                    // equality, so order follows first appearance.
                    tempBuilder.Append(tempKey + "\n");
                    extractedKeys.Add(tempKey);
                }

                i = keyEndIndex + 2;
            }

            // The key list is overwritten on every call and holds one key per line.
            System.IO.StreamWriter tw = new System.IO.StreamWriter(Path.Combine(Path.GetTempPath(), "keys.rtf"));
            tw.Write(tempBuilder.ToString());
            tw.Close();

            return extractedKeys;
        }

        /// <summary>
        /// Out of the RTF key string, filters all RTF tags and property declaration characters.
        /// </summary>
        private String filterKey(string pKeyString)
        {
            String localKeyString = pKeyString;
            int i = 0;
            int keyStartIndex = -1, keyEndIndex = -1;

            /* Find all the RTF delimiters and remove them from the key string */
            while (i < localKeyString.Length)
            {
                keyStartIndex = localKeyString.IndexOf("\\", i);
                if (keyStartIndex < 0)
                    break;
                // The search starts two past the backslash, so a control word keeps at least one
                // character, and the space that ends it is removed along with it. With no space
                // after it, as in "\b0}", it runs to the end of the key.
                keyEndIndex = localKeyString.IndexOf(" ",  keyStartIndex + 2);
                if (keyEndIndex < 0)
                    keyEndIndex = localKeyString.Length - 1;

                // Remove 
                localKeyString = localKeyString.Remove(keyStartIndex, keyEndIndex - keyStartIndex + 1);
                // Resumes where the removed text began, where the next control word may start.
                i = keyStartIndex;
            }

            // Trims the leading and ending braces and spaces.
            return localKeyString.Trim(junk.ToCharArray());
        }

        /// <summary>
        /// Replaces key values information in the RTF document. Any empty key with
        /// no key value will be replaced with an empty string.
        /// </summary>
        /// <param name="pFilteredRTF">RTF document string</param>
        /// <param name="pKeys">Extracted keys that should be located in the RTF document</param>
        /// <returns>the filtered RTF document</returns>
        private String replaceKeyVals(String pFilteredRTF, ArrayList pKeys)
        {
            String uncommitedRTF = pFilteredRTF;
            // Every "<" and ">" in the whole document is dropped, so "<<Name>>" is left as bare
            // "Name" for the replacements below.
            uncommitedRTF = uncommitedRTF.Replace(mPropDelimiterStart, String.Empty);
            uncommitedRTF = uncommitedRTF.Replace(mPropDelimiterEnd, String.Empty);

            StringBuilder builder = new StringBuilder();

            // Each key is replaced wherever its text occurs in the document, not only inside
            // placeholders, in the order the keys were found.
            foreach (String key in pKeys)
            {
                // Logs "key-value" for a supplied key and "key-" for one without a value.
                builder.Append("\n" + key + "-");
                // Keys with no entry in the table are replaced with an empty string.
                if (mReportValues.Contains(key))
                {
                    builder.Append(mReportValues[key].ToString());
                    if (uncommitedRTF.Contains(key))
                        uncommitedRTF = uncommitedRTF.Replace(key, mReportValues[key].ToString());
                }
                else
                    uncommitedRTF = uncommitedRTF.Replace(key, String.Empty);
            }

            // The value log is overwritten on every call.
            System.IO.StreamWriter tw = new System.IO.StreamWriter(Path.Combine(Path.GetTempPath(), "values.rtf"));
            tw.Write(builder.ToString());
            tw.Close();

            return uncommitedRTF;
        }

        #endregion
    }
}
