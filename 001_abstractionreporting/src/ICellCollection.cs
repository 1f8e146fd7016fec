/*
 * Typed list of one row's cells; RRow creates it with itself and adds one cell per table column
 * through the internal Add.
 */
namespace abstraction.reporting
{
    using System.Collections;
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    public sealed class ICellCollection : CollectionBase
    {
        private iRow Row;

        public ICellCollection(iRow ir)
        {
            this.Row = ir;
        }
        internal void Add(iCell ic)
        {
            this.InnerList.Add(ic);
        }
        public iCell this[int index]
        {
            get
            {
                return (iCell)this.InnerList[index];
            }
            set
            {
                // RRow.ImportCells swaps cells in through this setter.
                this.InnerList[index] = value;
            }
        }
    }
}
