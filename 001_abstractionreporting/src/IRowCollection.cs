/*
 * Typed list of a table's rows; each RRow adds itself here when it is constructed, and
 * RTable.ImportRows moves rows in from another table.
 */
namespace abstraction.reporting
{
    using System.Collections;
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    public sealed class IRowCollection : CollectionBase
    {
        private iTable table;

        public IRowCollection(iTable it)
        {
            this.table = it;
        }
        internal void Add(iRow ic)
        {
            this.InnerList.Add(ic);
        }

        public iRow this[int index]
        {
            get
            {
                return (iRow)this.InnerList[index];
            }
        }
    }
}
