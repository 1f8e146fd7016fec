/*
 * Defines the master list of annexure-note texts and the fixed rows it starts with. Each row has
 * an id whose key attribute is marked AutoGenerate, an integer module code and the note text. A
 * static constructor builds the 22 seed rows once, before the type is first used. InitialMstData,
 * tagged with InitialData, hands out that array.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows.Forms;

using abstraction.tattva;
using abstraction.tattva.sql.mysql5;
using abstraction.tattva.winforms;

using cyraVel.Common0708;

#endregion

namespace cyraVel.Library0708
{
    [Serializable]
    [MysqlTable(typeof(cs0708), DatabaseEngine.InnoDB)]
    public class Mst_Anx_Notes
    {
        /// <summary>
        /// Only the static constructor sets this field. Every read of InitialMstData returns this
        /// same array instance, so changes to its elements are seen by all later readers.
        /// </summary>
        private static Mst_Anx_Notes[] sMstInitialData;
        /// <summary>
        /// Its value matches the name of the Anx_Module property, giving callers a constant for
        /// that name.
        /// </summary>
        public const string col_Anx_Module = "Anx_Module";
        /// <summary>
        /// -1 marks a row whose id has not been assigned; Row_Id's NullValue is also -1.
        /// </summary>
        private long mRow_Id = -1;
            /// <summary>
            /// New instances default to module 1, while every seeded row below uses 8.
            /// </summary>
            private int mAnx_Module = 1;
        private string mAnx_Note = "";

        public Mst_Anx_Notes()
        {
        }


        /// <summary>
        /// Stores the three values as given, with no checks; a null note is kept as null.
        /// </summary>
        public Mst_Anx_Notes(
            long pRow_Id, int pAnx_Module,  string pAnx_Note)
        {
            this.mRow_Id = pRow_Id;
            this.mAnx_Module = pAnx_Module;
            this.mAnx_Note = pAnx_Note;
        }


        [InitialData]
        public static Mst_Anx_Notes[] InitialMstData
        {
            get { return sMstInitialData; }
        }


        static Mst_Anx_Notes()
        {
            // Starts from an empty array, which is replaced by the filled list at the end of this
            // constructor.
            sMstInitialData = new Mst_Anx_Notes[0];

            List<Mst_Anx_Notes> lst = new List<Mst_Anx_Notes>();
            Mst_Anx_Notes objMst_Anx_Notes = null;

            // Each seed row pairs a Row_Id with module 8 and one note text, and the Row_Ids run 1
            // to 22 in order. The list keeps insertion order, so a row's array index is its Row_Id
            // minus one; for example, Row_Id 22 sits at index 21.
            objMst_Anx_Notes = new Mst_Anx_Notes(
                (long) 1, (int) 8, 
                "() Xerox of Advance Tax Challan"
                );
            lst.Add(objMst_Anx_Notes);
            objMst_Anx_Notes = new Mst_Anx_Notes(
                (long) 2, (int) 8, 
                "() Xerox of LIP Receipts"
                );
            lst.Add(objMst_Anx_Notes);
            objMst_Anx_Notes = new Mst_Anx_Notes(
                (long) 3, (int) 8, 
                "() Xerox of NSC Certificates"
                );
            lst.Add(objMst_Anx_Notes);
            objMst_Anx_Notes = new Mst_Anx_Notes(
                (long) 4, (int) 8, 
                "() Xerox of PPF Receipts"
                );
            lst.Add(objMst_Anx_Notes);
            objMst_Anx_Notes = new Mst_Anx_Notes(
                (long) 5, (int) 8, 
                "() Xerox of SA Tax Challan"
                );
            lst.Add(objMst_Anx_Notes);
            objMst_Anx_Notes = new Mst_Anx_Notes(
                (long) 6, (int) 8, 
                "() Xerox of TDS Certificates"
                );
            lst.Add(objMst_Anx_Notes);
            objMst_Anx_Notes = new Mst_Anx_Notes(
                (long) 7, (int) 8, 
                "Advance Tax Challans"
                );
            lst.Add(objMst_Anx_Notes);
            objMst_Anx_Notes = new Mst_Anx_Notes(
                (long) 8, (int) 8, 
                "Balance Sheet and P & L A/c"
                );
            lst.Add(objMst_Anx_Notes);
            objMst_Anx_Notes = new Mst_Anx_Notes(
                (long) 9, (int) 8, 
                "Capital A/c. and Balance Sheet"
                );
            lst.Add(objMst_Anx_Notes);
            objMst_Anx_Notes = new Mst_Anx_Notes(
                (long) 10, (int) 8, 
                "Donation Receipt"
                );
            lst.Add(objMst_Anx_Notes);
            objMst_Anx_Notes = new Mst_Anx_Notes(
                (long) 11, (int) 8, 
                "Housing loan certificate"
                );
            lst.Add(objMst_Anx_Notes);
            objMst_Anx_Notes = new Mst_Anx_Notes(
                (long) 12, (int) 8, 
                "Income & Expenditure a/c and Balance Sheet"
                );
            lst.Add(objMst_Anx_Notes);
            objMst_Anx_Notes = new Mst_Anx_Notes(
                (long) 13, (int) 8, 
                "LIC Receipts, PPF Receipt"
                );
            lst.Add(objMst_Anx_Notes);
            objMst_Anx_Notes = new Mst_Anx_Notes(
                (long) 14, (int) 8, 
                "LIC Receipts, PPF Receipt, Mediclaim Receipt"
                );
            lst.Add(objMst_Anx_Notes);
            objMst_Anx_Notes = new Mst_Anx_Notes(
                (long) 15, (int) 8, 
                "Mediclaim Receipt, PPF Receipt, LIC Receipt"
                );
            lst.Add(objMst_Anx_Notes);
            objMst_Anx_Notes = new Mst_Anx_Notes(
                (long) 16, (int) 8, 
                "NSC certificates"
                );
            lst.Add(objMst_Anx_Notes);
            objMst_Anx_Notes = new Mst_Anx_Notes(
                (long) 17, (int) 8, 
                "PPF Receipts"
                );
            lst.Add(objMst_Anx_Notes);
            objMst_Anx_Notes = new Mst_Anx_Notes(
                (long) 18, (int) 8, 
                "Proof of investment in IDBI bonds"
                );
            lst.Add(objMst_Anx_Notes);
            objMst_Anx_Notes = new Mst_Anx_Notes(
                (long) 19, (int) 8, 
                "Receipt of investment u/s 80CCC"
                );
            lst.Add(objMst_Anx_Notes);
            objMst_Anx_Notes = new Mst_Anx_Notes(
                (long) 20, (int) 8, 
                "Salary Certificate in Form 16"
                );
            lst.Add(objMst_Anx_Notes);
            objMst_Anx_Notes = new Mst_Anx_Notes(
                (long) 21, (int) 8, 
                "Statement of Total Income along with Annexures"
                );
            lst.Add(objMst_Anx_Notes);
            objMst_Anx_Notes = new Mst_Anx_Notes(
                (long) 22, (int) 8, 
                "Tax Audit report U/s 44AB"
                );
            lst.Add(objMst_Anx_Notes);
            // Copies the list into a fixed-size array of 22 entries, which InitialMstData returns
            // from now on.
            sMstInitialData = lst.ToArray();
        }


        /// <summary>
        /// AutoGenerate = true is set on this key, while the seed rows supply explicit ids 1 to 22.
        /// </summary>
        [MysqlPrimaryKeyColumn(AutoGenerate = true, NotNull = true)]
        [Data(20, NullValue = -1L)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public long Row_Id
        {
            get { return mRow_Id; }
            set { mRow_Id = value; }
        }


        /// <summary>
        /// Unlike the other two properties, this one carries a ComboBox attribute rather than a
        /// TextBox; its Data width is 2.
        /// </summary>
        [Data(2, NullValue = 0)]
        [MysqlColumn(NotNull = true)]
        [ComboBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public int Anx_Module
        {
            get { return mAnx_Module; }
            set { mAnx_Module = value; }
        }


        /// <summary>
        /// Data width is 225; the longest seeded text, "Income &amp; Expenditure a/c and Balance
        /// Sheet", is well under it.
        /// </summary>
        [Data(225, NullValue = "")]
        [MysqlColumn(NotNull = true)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public string Anx_Note
        {
            get { return mAnx_Note; }
            set { mAnx_Note = value; }
        }
    }
}
