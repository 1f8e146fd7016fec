/*
 * Typed list of a table's columns that refuses any column that would take the table past its
 * width.
 */
namespace abstraction.reporting
{
    using System.Collections;
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    public sealed class IColumnCollection : CollectionBase
    {
        private iTable table;

        public IColumnCollection(iTable it)
        {
            this.table = it;
        }

        internal void Add(iColumn ic)
        {
            // Each column counts its width plus one for a separator. With a table width of 80 and
            // columns summing 70, a width of 10 gives 81 and is rejected.
            if ((ic.Width + 1) + this.table.CalculatedWidth > this.table.Width)
            {
                throw new System.ArgumentOutOfRangeException("Column Width exceeds limit");
            }
            this.InnerList.Add(ic);
        }
        internal iColumn[] ToArray()
        {
            return (iColumn[])this.InnerList.ToArray(typeof(RColumn));
        }
    }
}
