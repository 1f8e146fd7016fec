/*
 * Holds one annexure-note record per customer and module: a customer id, a short module code and a
 * Text note body. Attributes on each property declare how it maps to a MySQL column and a bound
 * text box. Anx_Note_Str exposes the note as a plain string for callers that need one.
 */
#region

using System;
using System.Windows.Forms;

using abstraction.tattva;
using abstraction.tattva.sql;
using abstraction.tattva.sql.mysql5;
using abstraction.tattva.winforms;

#endregion

namespace cyraVel.Library0708
{
    [MysqlTable(typeof(cs0708), DatabaseEngine.InnoDB)]
    [Serializable]
    public class Anx_Notes : iCustId
    {
        private long mCust_Id = -1;
        private string mModule = "";
        private Text mAnx_Note = new Text();

        public Anx_Notes()
        {
        }


        public Anx_Notes(long pCust_Id, string pModule, Text pAnx_Note)
        {
            mCust_Id = pCust_Id;
            mModule = pModule;
            mAnx_Note = pAnx_Note;
        }


        /// <summary>
        /// Cust_Id and Module both carry PrimaryKey markings, so a record is keyed by the pair.
        /// Cust_Id also references Mst_Cly_Off, with Cascade for both reference rules.
        /// </summary>
        [Data(20, NullValue = 0L)]
        [MysqlReferenceColumn(typeof (Mst_Cly_Off), ReferenceRule.Cascade, ReferenceRule.Cascade, PrimaryKey = true)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public long Cust_Id
        {
            get { return mCust_Id; }
            set { mCust_Id = value; }
        }


        [Data(5, NullValue = "")]
        [MysqlPrimaryKeyColumn(NotNull = true)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public string Module
        {
            get { return mModule; }
            set { mModule = value; }
        }


        [Data(65535, NullValue = "")]
        [MysqlColumn(NotNull = false)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public Text Anx_Note
        {
            get { return mAnx_Note; }
            set { mAnx_Note = value; }
        }

        public string Anx_Note_Str
        {
            get
            {
                // The property setter and the three-argument constructor both accept a null note,
                // and a null note yields null here rather than an empty string.
                if (mAnx_Note != null)
                {
                    return mAnx_Note.TextValue;
                }
                else
                {
                    return null;
                }
            }
        }
    }
}
