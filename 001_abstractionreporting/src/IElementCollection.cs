using System;
using System.Runtime.InteropServices;
using System.Collections;
using iw = abstraction.reporting;

namespace abstraction.reporting
{
    /// <summary>
    /// A Typed CollectionBase only of iw.iElements and derived ICollections
    /// (due to constructor argument and run time type checking).
    /// </summary>
    [ComVisible(true)]
    public class IElementCollection : CollectionBase
    {
        iw.iPage report;

        public IElementCollection(iw.iPage report)
        {
            this.report = report;
        }

        /// <summary>
        /// Get the Page instance this is associated wiht
        /// </summary>
        public iw.iPage Report { get { return report; } }

        /// <summary>
        /// Debug Listing Output
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return "IElementCollection: Count - " + Count;
        }

        /// <summary>
        /// Does collection contain iElement?
        /// </summary>
        /// <param name="ie"></param>
        /// <returns></returns>
        public bool Contains(iw.iElement ie)
        {
            return InnerList.Contains(ie);
        }

        /// <summary>
        /// Remove the iElement specified
        /// </summary>
        /// <param name="ie"></param>
        public void Remove(iw.iElement ie)
        {
            InnerList.Remove(ie);
        }

        /// <summary>
        /// Add elements provided:
        ///     iTable
        ///     iPageBreak
        ///     iSectionBreak
        ///     iFile
        ///     iText
        ///     iPara
        ///     iReplacement
        ///     iDocField
        ///     iLineSeparator
        /// </summary>
        /// <param name="ie"></param>
        public void Add(iw.iElement ie)
        {
            // Only the listed element kinds are accepted. A page or any other element throws
            // ArgumentException. ie must not be null, because GetType is called on it.
            if (!((ie is iw.iTable) || (ie is iw.iPageBreak) || (ie is iw.iSectionBreak) || (ie is iw.iFile) || (ie is iw.iText) || (ie is iw.iPara) || (ie is iw.iReplacement) || (ie is iw.iDocField) || (ie is iw.iLineSeparator)))
            {
                throw new ArgumentException(ie.GetType() + " can not be added to this collection");
            }
            InnerList.Add(ie);
        }

        /// <summary>
        /// Allow one Element collection to transfer all its contents to this one.
        /// </summary>
        /// <param name="iec"></param>
        public void AddRange(IElementCollection iec)
        {
            // Items are copied as they are, without re-running the type check in Add.
            InnerList.AddRange(iec);
        }

        /// <summary>
        /// Retrieve an item from the list.
        /// </summary>
        public iw.iElement this[int index]
        {
            get
            {
                // Indexing out of range throws ArgumentOutOfRangeException from the inner list.
                return (iw.iElement)InnerList[index];
            }
        }
    }
}
