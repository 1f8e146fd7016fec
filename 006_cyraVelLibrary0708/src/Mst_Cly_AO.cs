/*
 * Holds one record per customer under the table alias "AssOrder": a completed-section code plus a
 * set of dates and two-decimal amounts. Each DateTime property is paired with a _Str property that
 * converts through UtilsDate.DateToString and UtilsDate.StringToDate. The DateTime forms carry the
 * Data, MysqlColumn and Csv attributes, and the string forms carry the TextBox attribute. A static
 * constructor seeds a single blank row for customer 1, which InitialMstData returns. CustCd sits
 * outside that scheme: it is CSV-only and not set by either constructor.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows.Forms;

using abstraction.tattva;
using abstraction.tattva.csv;
using abstraction.tattva.sql;
using abstraction.tattva.sql.mysql5;
using abstraction.tattva.winforms;

using cyraVel.Common0708;

#endregion

namespace cyraVel.Library0708
{
    [MysqlTable(typeof(cs0708), DatabaseEngine.InnoDB, Alias = "AssOrder")]
    [Serializable]
    public class Mst_Cly_AO
    {
        /// <summary>
        /// Only the static constructor sets this field, and InitialMstData returns this same array
        /// every time.
        /// </summary>
        private static Mst_Cly_AO[] sMstInitialData;
        /// <summary>
        /// -1 until a customer id is assigned; Cust_Id's NullValue is also -1.
        /// </summary>
        private long mCust_Id = -1;
        /// <summary>
        /// Every date field starts at UtilsDate.DateBad, the same value the seed row passes, so an
        /// untouched record and the seed row hold identical dates.
        /// </summary>
        private DateTime mAo_Dt = UtilsDate.DateBad;
        private string mA_Cmpltd_Sec = "";
        /// <summary>
        /// Amount fields start at 0, matching the 0.00 NullValue on their Data attributes.
        /// </summary>
        private double mAssd_Incm = 0;
        private double mTax_Ai = 0;
        private double mInt_Ai = 0;
        private double mTx_Pd_Rglr_A = 0;
        private DateTime mRect_App_Dt = UtilsDate.DateBad;
        private DateTime mRect_OE_Dt = UtilsDate.DateBad;
        private double mAi_A_Rect = 0;
        private double mAi_Tx_Rect = 0;
        private double mTx_Pd_Rect = 0;
        private DateTime mApplt_O_Dt = UtilsDate.DateBad;
        private DateTime mA_B4_Dcit_Dt = UtilsDate.DateBad;
        private double mAi_Aoe = 0;
        private double mTx_Aoe = 0;
        private DateTime mItat_Ordr_Dt = UtilsDate.DateBad;
        private DateTime mAppl_B4_Itat_Dt = UtilsDate.DateBad;


        public Mst_Cly_AO()
        {
        }


        /// <summary>
        /// Copies all eighteen values in parameter order with no checks, and CustCd stays
        /// String.Empty. Many parameters share a type, so swapping two adjacent doubles or dates
        /// would still compile; keep the argument order matched to this list.
        /// </summary>
        public Mst_Cly_AO(
            long pCust_Id, DateTime pAo_Dt,
            string pA_Cmpltd_Sec,
            double pAssd_Incm, double pTax_Ai, double pInt_Ai,
            double pTx_Pd_Rglr_A, DateTime pRect_App_Dt,
            DateTime pRect_OE_Dt, double pAi_A_Rect, double pAi_Tx_Rect,
            double pTx_Pd_Rect, DateTime pApplt_O_Dt,
            DateTime pA_B4_Dcit_Dt, double pAi_Aoe,
            double pTx_Aoe, DateTime pItat_Ordr_Dt,
            DateTime pAppl_B4_Itat_Dt
            )
        {
            this.mCust_Id = pCust_Id;
            this.mAo_Dt = pAo_Dt;
            this.mA_Cmpltd_Sec = pA_Cmpltd_Sec;
            this.mAssd_Incm = pAssd_Incm;
            this.mTax_Ai = pTax_Ai;
            this.mInt_Ai = pInt_Ai;
            this.mTx_Pd_Rglr_A = pTx_Pd_Rglr_A;
            this.mRect_App_Dt = pRect_App_Dt;
            this.mRect_OE_Dt = pRect_OE_Dt;
            this.mAi_A_Rect = pAi_A_Rect;
            this.mAi_Tx_Rect = pAi_Tx_Rect;
            this.mTx_Pd_Rect = pTx_Pd_Rect;
            this.mApplt_O_Dt = pApplt_O_Dt;
            this.mA_B4_Dcit_Dt = pA_B4_Dcit_Dt;
            this.mAi_Aoe = pAi_Aoe;
            this.mTx_Aoe = pTx_Aoe;
            this.mItat_Ordr_Dt = pItat_Ordr_Dt;
            this.mAppl_B4_Itat_Dt = pAppl_B4_Itat_Dt;
        }


        [InitialData]
        public static Mst_Cly_AO[] InitialMstData
        {
            // This property is read-only and tagged with InitialData. Callers get the one-element
            // array, whose element is shared, so editing it changes what later reads see.
            get { return sMstInitialData; }
        }

        static Mst_Cly_AO()
        {
            // Starts with an empty array, which is replaced by the one-row list at the end of this
            // constructor.
            sMstInitialData = new Mst_Cly_AO[0];

            List<Mst_Cly_AO> lst = new List<Mst_Cly_AO>();
            Mst_Cly_AO objMst_Cly_AO = null;

            // The single seed row has Cust_Id 1, DateBad for all seven dates, zero for all nine
            // amounts and a null A_Cmpltd_Sec, so that property reads null rather than the default
            // "". The (int) 0 arguments widen implicitly to the double parameters.
            objMst_Cly_AO = new Mst_Cly_AO(                
                (long) 1, (DateTime) UtilsDate.DateBad,
                (string) null, (int) 0, (int) 0, (int) 0,
                (int) 0, (DateTime) UtilsDate.DateBad,
                (DateTime) UtilsDate.DateBad, (int) 0, (int) 0,
                (int) 0, (DateTime) UtilsDate.DateBad,
                (DateTime) UtilsDate.DateBad, (int) 0,
                (int) 0, (DateTime) UtilsDate.DateBad,
                (DateTime) UtilsDate.DateBad
                );
            lst.Add(objMst_Cly_AO);
            sMstInitialData = lst.ToArray();
        }


        /// <summary>
        /// This is the only property marked PrimaryKey here, and it references Mst_Cly_Off with
        /// Cascade for both rules, so each record is keyed by customer id alone.
        /// </summary>
        [Data(20, NullValue = -1L)]
        [MysqlReferenceColumn(typeof (Mst_Cly_Off), ReferenceRule.Cascade, ReferenceRule.Cascade, PrimaryKey = true)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public long Cust_Id
        {
            get { return mCust_Id; }
            set { mCust_Id = value; }
        }


        /// <summary>
        /// It is marked only for CSV, with no Data or MysqlColumn attribute, and neither
        /// constructor sets it.
        /// </summary>
        [Csv]
        public string CustCd
        {
            get { return mCustCd; }
            set { mCustCd = value; }
        }

        private string mCustCd = String.Empty;


        /// <summary>
        /// The DateTime forms carry no TextBox attribute; text binding goes through Ao_Dt_Str
        /// below.
        /// </summary>
        [Data(-1, NullValue = "")]
        [MysqlColumn(NotNull = false, Alias = "AO Date")]
        [Csv]
        public DateTime Ao_Dt
        {
            get { return mAo_Dt; }
            set { mAo_Dt = value; }
        }


        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public String Ao_Dt_Str
        {
            // The getter formats the stored date with UtilsDate.DateToString. The setter parses
            // through UtilsDate.StringToDate and stores the result via Ao_Dt, so the string form
            // has no storage of its own. The other _Str properties follow the same pattern.
            get { return UtilsDate.DateToString(Ao_Dt); }
            set { Ao_Dt = UtilsDate.StringToDate(value); }
        }


        /// <summary>
        /// Data width is 8 and NotNull is false, as on every column of this type except the key.
        /// </summary>
        [Data(8, NullValue = "")]
        [MysqlColumn(NotNull = false, Alias = "AO Cmpltd.Sectn")]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Csv]
        public string A_Cmpltd_Sec
        {
            get { return mA_Cmpltd_Sec; }
            set { mA_Cmpltd_Sec = value; }
        }


        /// <summary>
        /// Each amount is declared with width 15 and Decimals = 2. The value itself is a double, so
        /// the two decimals are a declared format, not rounding done here.
        /// </summary>
        [Data(15, NullValue = 0.00, Decimals = 2)]
        [MysqlColumn(NotNull = false, Alias = "Assd.Income")]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Csv]
        public double Assd_Incm
        {
            get { return mAssd_Incm; }
            set { mAssd_Incm = value; }
        }


        [Data(15, NullValue = 0.00, Decimals = 2)]
        [MysqlColumn(NotNull = false, Alias = "Tax On Assd.Incm")]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Csv]
        public double Tax_Ai
        {
            get { return mTax_Ai; }
            set { mTax_Ai = value; }
        }


        [Data(15, NullValue = 0.00, Decimals = 2)]
        [MysqlColumn(NotNull = false, Alias = "Int.On.Assd.Incm")]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Csv]
        public double Int_Ai
        {
            get { return mInt_Ai; }
            set { mInt_Ai = value; }
        }


        [Data(15, NullValue = 0.00, Decimals = 2)]
        [MysqlColumn(NotNull = false, Alias = "Tx.Pd.On Rglr.Ass")]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Csv]
        public double Tx_Pd_Rglr_A
        {
            get { return mTx_Pd_Rglr_A; }
            set { mTx_Pd_Rglr_A = value; }
        }


        [Data(-1, NullValue = "")]
        [MysqlColumn(NotNull = false, Alias = "Rctfctn.Applctn.Dt")]
        [Csv]
        public DateTime Rect_App_Dt
        {
            get { return mRect_App_Dt; }
            set { mRect_App_Dt = value; }
        }


        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public String Rect_App_Dt_Str
        {
            get { return UtilsDate.DateToString(Rect_App_Dt); }
            // Assigns through Rect_App_Dt, so setting the text replaces the stored DateTime
            // directly.
            set { Rect_App_Dt = UtilsDate.StringToDate(value); }
        }


        [Data(-1, NullValue = "")]
        [MysqlColumn(NotNull = false, Alias = "Rctfctn.Ordr.Effct.Dt")]
        [Csv]
        public DateTime Rect_OE_Dt
        {
            get { return mRect_OE_Dt; }
            set { mRect_OE_Dt = value; }
        }


        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public String Rect_OE_Dt_Str
        {
            get { return UtilsDate.DateToString(Rect_OE_Dt); }
            set { Rect_OE_Dt = UtilsDate.StringToDate(value); }
        }


        [Data(15, NullValue = 0.00, Decimals = 2)]
        [MysqlColumn(NotNull = false, Alias = "Assd.Incm.Aftr.Rct")]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Csv]
        public double Ai_A_Rect
        {
            get { return mAi_A_Rect; }
            set { mAi_A_Rect = value; }
        }


        [Data(15, NullValue = 0.00, Decimals = 2)]
        [MysqlColumn(NotNull = false, Alias = "Tax On Rcftfcn")]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Csv]
        public double Ai_Tx_Rect
        {
            get { return mAi_Tx_Rect; }
            set { mAi_Tx_Rect = value; }
        }


        [Data(15, NullValue = 0.00, Decimals = 2)]
        [MysqlColumn(NotNull = false, Alias = "Tx.Pd.On.Rctfctn")]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Csv]
        public double Tx_Pd_Rect
        {
            get { return mTx_Pd_Rect; }
            set { mTx_Pd_Rect = value; }
        }


        [Data(-1, NullValue = "")]
        [MysqlColumn(NotNull = false, Alias = "Applt.Ordr.Dt")]
        [Csv]
        public DateTime Applt_O_Dt
        {
            get { return mApplt_O_Dt; }
            set { mApplt_O_Dt = value; }
        }


        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public String Applt_O_Dt_Str
        {
            get { return UtilsDate.DateToString(Applt_O_Dt); }
            set { Applt_O_Dt = UtilsDate.StringToDate(value); }
        }


        /// <summary>
        /// Unlike most columns, A_B4_Dcit_Dt, Ai_Aoe and Tx_Aoe give no Alias, so their MysqlColumn
        /// attributes carry only NotNull = false.
        /// </summary>
        [Data(-1, NullValue = "")]
        [MysqlColumn(NotNull = false)]
        [Csv]
        public DateTime A_B4_Dcit_Dt
        {
            get { return mA_B4_Dcit_Dt; }
            set { mA_B4_Dcit_Dt = value; }
        }


        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public String A_B4_Dcit_Dt_Str
        {
            get { return UtilsDate.DateToString(A_B4_Dcit_Dt); }
            // Setting the text re-parses it through StringToDate; what comes back for unparsable
            // text depends on UtilsDate.
            set { A_B4_Dcit_Dt = UtilsDate.StringToDate(value); }
        }


        [Data(15, NullValue = 0.00, Decimals = 2)]
        [MysqlColumn(NotNull = false)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Csv]
        public double Ai_Aoe
        {
            get { return mAi_Aoe; }
            set { mAi_Aoe = value; }
        }


        [Data(15, NullValue = 0.00, Decimals = 2)]
        [MysqlColumn(NotNull = false)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Csv]
        public double Tx_Aoe
        {
            get { return mTx_Aoe; }
            set { mTx_Aoe = value; }
        }


        [Data(-1, NullValue = "")]
        [MysqlColumn(NotNull = false, Alias = "ITAT Ordr.Dt")]
        [Csv]
        public DateTime Itat_Ordr_Dt
        {
            get { return mItat_Ordr_Dt; }
            set { mItat_Ordr_Dt = value; }
        }


        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public String Itat_Ordr_Dt_Str
        {
            get { return UtilsDate.DateToString(Itat_Ordr_Dt); }
            set { Itat_Ordr_Dt = UtilsDate.StringToDate(value); }
        }


        [Data(-1, NullValue = "")]
        [MysqlColumn(NotNull = false, Alias = "Appl.b4.ITAT Dt")]
        [Csv]
        public DateTime Appl_B4_Itat_Dt
        {
            get { return mAppl_B4_Itat_Dt; }
            set { mAppl_B4_Itat_Dt = value; }
        }

        /// <summary>
        /// This is the last of the seven string wrappers. Each one maps to exactly one DateTime
        /// property and adds no validation of its own.
        /// </summary>
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public String Appl_B4_Itat_Dt_Str
        {
            get { return UtilsDate.DateToString(Appl_B4_Itat_Dt); }
            set { Appl_B4_Itat_Dt = UtilsDate.StringToDate(value); }
        }
    }
}
