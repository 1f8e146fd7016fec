/*
 * Carries a customer's inward and outward document records, plus the notes tied to a customer
 * office. InOutInfo takes a mixed array of Anx_InOut rows and splits it by the I_O direction value
 * into InMn and OutMn. SetCustId_Ctr later stamps one customer id onto every row and resets each
 * row's direction from the array it sits in. Anx_InOut and Mst_Cly_AoN are mapped to MySQL tables
 * through attributes, with Cust_Id referencing Mst_Cly_Off. Mst_Cly_AoN builds a one-row seed set
 * in its static constructor.
 */
using System;
using System.Collections.Generic;
using abstraction.tattva;
using abstraction.tattva.csv;
using abstraction.tattva.sql.mysql5;
using abstraction.tattva.winforms;

namespace cyraVel.Library0708
{
    [Serializable()]
    public class InOutInfo
    {
        public Anx_InOut[] InMn = new Anx_InOut[0];
        public Anx_InOut[] OutMn = new Anx_InOut[0];

        /// <summary>
        /// Rebuilds both arrays from scratch, so earlier InMn and OutMn content is replaced, and
        /// input order is kept within each side.
        /// </summary>
        public void SplitInOut(Anx_InOut[] pModul)
        {
            List<Anx_InOut> lIn = new List<Anx_InOut>();
            List<Anx_InOut> lOut = new List<Anx_InOut>();
            foreach (Anx_InOut lInOut in pModul)
            {
                // A row whose I_O is neither In nor Out matches no case and ends up in neither
                // array.
                switch (lInOut.I_O)
                {
                    case iInOut.In:
                        {
                            lIn.Add(lInOut);
                            break;
                        }
                    case iInOut.Out:
                        {
                            lOut.Add(lInOut);
                            break;
                        }
                }
            }
            this.InMn = lIn.ToArray();
            this.OutMn = lOut.ToArray();
        }

        /// <summary>
        /// Can run after SplitInOut or after the arrays are filled directly. It overwrites Cust_Id
        /// on every row and sets I_O from array membership, so a row placed in OutMn becomes Out
        /// even if its I_O said In.
        /// </summary>
        public void SetCustId_Ctr(long pCustId)
        {
            foreach (Anx_InOut lAnxInOut in this.InMn)
            {
                lAnxInOut.Cust_Id = pCustId;
                lAnxInOut.I_O = iInOut.In;
            }
            foreach (Anx_InOut lAnxInOut in this.OutMn)
            {
                lAnxInOut.Cust_Id = pCustId;
                lAnxInOut.I_O = iInOut.Out;
            }
        }

        /// <summary>
        /// True when either side holds at least one row; a fresh instance starts with two empty
        /// arrays and returns false.
        /// </summary>
        public bool HasData
        {
            get
            {
                return this.InMn.Length > 0 || this.OutMn.Length > 0;
            }
        }
    }
    
    /// <summary>
    /// One inward or outward document row. Cust_Id, I_O and Rsponded_YN are all marked as
    /// primary-key columns, so together they identify a row.
    /// </summary>
    [Serializable(), MysqlTable(typeof(cs0708))]
    public class Anx_InOut
    {
        int mI_O;
        /// <summary>
        /// Starts at -1 until SetCustId_Ctr or a load assigns a customer id.
        /// </summary>
        long mCust_Id = -1;
        [TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never),
        Data(20),
        MysqlReferenceColumn(typeof(Mst_Cly_Off), abstraction.tattva.sql.ReferenceRule.Restrict, abstraction.tattva.sql.ReferenceRule.Restrict, PrimaryKey = true)]
        public long Cust_Id
        {
            get { return this.mCust_Id; }
            set { this.mCust_Id = value; }
        }

        [Data(1), MysqlPrimaryKeyColumn(NotNull = true), TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public int I_O
        {
            get { return this.mI_O; }
            set { this.mI_O = value; }
        }

        string mRef_No = "";
        [TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never),
        Data(15, NullValue = ""), MysqlColumn(NotNull = false)]
        public string Ref_No
        {
            get { return this.mRef_No; }
            set { this.mRef_No = value; }
        }

        string mDoc_Type = "";
        [TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never),
        Data(15, NullValue = ""), MysqlColumn(NotNull = false)]
        public string Doc_Type
        {
            get { return this.mDoc_Type; }
            set { this.mDoc_Type = value; }
        }

        /// <summary>
        /// Dates start at UtilsDate.DateBad, and each date has a matching _Str property that
        /// converts through UtilsDate both ways.
        /// </summary>
        DateTime mDoc_Dt = Common0708.UtilsDate.DateBad;
        [MysqlColumn(NotNull = false), Data(-1)]
        public DateTime Doc_Dt
        {
            get { return this.mDoc_Dt; }
            set { this.mDoc_Dt = value; }
        }

        /// <summary>
        /// Text view of Doc_Dt for binding: reading formats with DateToString and writing parses
        /// with StringToDate, so the DateTime field stays the one stored value.
        /// </summary>
        [TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never), Data(10, NullValue = "")]
        public string Doc_Dt_Str
        {
            get { return cyraVel.Common0708.UtilsDate.DateToString(this.Doc_Dt); }
            set { this.Doc_Dt = cyraVel.Common0708.UtilsDate.StringToDate(value); }
        }

        string mDoc_Source = "";
        [TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never),
        Data(15, NullValue = ""), MysqlColumn(NotNull = false)]
        public string Doc_Source
        {
            get { return this.mDoc_Source; }
            set { this.mDoc_Source = value; }
        }

        DateTime mDue_Dt = Common0708.UtilsDate.DateBad;
        [MysqlColumn(NotNull = false), Data(-1, NullValue = "")]
        public DateTime Due_Dt
        {
            get { return this.mDue_Dt; }
            set { this.mDue_Dt = value; }
        }

        [TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never), Data(10, NullValue = "")]
        public string Due_Dt_Str
        {
            get { return cyraVel.Common0708.UtilsDate.DateToString(this.Due_Dt); }
            set { this.Due_Dt = cyraVel.Common0708.UtilsDate.StringToDate(value); }
        }

        /// <summary>
        /// Defaults to 1. Being part of the primary key and marked NotNull, it must always hold a
        /// value.
        /// </summary>
        int mRsponded_YN = 1;
        [ComboBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
        [Data(1), MysqlPrimaryKeyColumn(NotNull = true)]
        public int Rsponded_YN
        {
            get { return this.mRsponded_YN; }
            set { this.mRsponded_YN = value; }
        }

        DateTime mRsponded_Dt = Common0708.UtilsDate.DateBad;
        [MysqlColumn(NotNull = false), Data(-1)]
        public DateTime Rsponded_Dt
        {
            get { return this.mRsponded_Dt; }
            set { this.mRsponded_Dt = value; }
        }

        [TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never), Data(10, NullValue = "")]
        public string Rsponded_Dt_Str
        {
            get { return cyraVel.Common0708.UtilsDate.DateToString(this.Rsponded_Dt); }
            set { this.Rsponded_Dt = cyraVel.Common0708.UtilsDate.StringToDate(value); }
        }
        string mRcv_Dspch_By = "";
        [MysqlColumn(NotNull = false), TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never),
        Data(15,NullValue="")]
        public string Rcv_Dspch_By
        {
            get { return this.mRcv_Dspch_By; }
            set { this.mRcv_Dspch_By = value; }
        }

        string mRemark = "";
        [MysqlColumn(NotNull = false), TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never),
        Data(200,NullValue="")]
        public string Remark
        {
            get { return this.mRemark; }
            set { this.mRemark = value; }
        }
    }

    /// <summary>
    /// Free-text notes stored against one customer office, keyed by Cust_Id, which references
    /// Mst_Cly_Off.
    /// </summary>
    [Serializable(),MysqlTable(typeof(cs0708))]
    public class Mst_Cly_AoN
    {
        private long mCust_Id = -1;
        private string mCustCd = string.Empty;

        public Mst_Cly_AoN() : base() { }
        /// <summary>
        /// Sets id and notes directly; a null pAo_Notes is accepted and reads back through
        /// Ao_Notes_Str as an empty string.
        /// </summary>
        public Mst_Cly_AoN(long pCust_Id, abstraction.tattva.sql.Text pAo_Notes)
            : base()
        {
            this.mCust_Id = pCust_Id;
            this.mAo_Notes = pAo_Notes;
        }

        [MysqlReferenceColumn(typeof(Mst_Cly_Off), abstraction.tattva.sql.ReferenceRule.Restrict, abstraction.tattva.sql.ReferenceRule.Restrict, PrimaryKey = true)]
        [Data(20,NullValue=-1L)]
        [TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public long Cust_Id
        {
            get { return this.mCust_Id; }
            set { this.mCust_Id = value; }
        }

        /// <summary>
        /// Carries only a Csv attribute, so it takes part in CSV exchange alongside Ao_Notes_Str.
        /// </summary>
        [Csv()]
        public string CustCd
        {
            get { return this.mCustCd; }
            set { this.mCustCd = value; }
        }

        abstraction.tattva.sql.Text mAo_Notes;
        [MysqlColumn(NotNull = false), Data(65535,NullValue="")]
        public abstraction.tattva.sql.Text Ao_Notes
        {
            get { return this.mAo_Notes; }
            set { this.mAo_Notes = value; }
        }

        /// <summary>
        /// String face of Ao_Notes for TextBox and CSV use. The getter maps a null Text to "", and
        /// the setter wraps even a null string in a new Text, so after any set Ao_Notes is not
        /// null.
        /// </summary>
        [TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
        [Data(65535,NullValue="")]
        [Csv()]
        public string Ao_Notes_Str
        {
            get { return this.Ao_Notes == null ? "" : this.Ao_Notes.TextValue; }
            set { this.Ao_Notes = value != null ? new abstraction.tattva.sql.Text(value) : new abstraction.tattva.sql.Text(); }
        }

        static Mst_Cly_AoN[] sMstInitialData = new Mst_Cly_AoN[0];

        /// <summary>
        /// Returns the array built once by the static constructor, the same instance on every read,
        /// so changes to its elements are seen by later readers.
        /// </summary>
        [InitialData()]
        public static Mst_Cly_AoN[] InitialMstData
        {
            get { return sMstInitialData; }
        }

        /// <summary>
        /// Seeds a single row with Cust_Id 1 and null notes, which Ao_Notes_Str reads as an empty
        /// string.
        /// </summary>
        static Mst_Cly_AoN()
        {
            List<Mst_Cly_AoN> lMstData = new List<Mst_Cly_AoN>();
            Mst_Cly_AoN lMst0708 = null;
            lMst0708 = new Mst_Cly_AoN(1, null);
            lMstData.Add(lMst0708);
            sMstInitialData = lMstData.ToArray();
        }
    }
}
