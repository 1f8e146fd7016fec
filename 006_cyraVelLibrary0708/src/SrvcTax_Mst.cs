using abstraction.tattva;
using abstraction.tattva.sql;
using abstraction.tattva.sql.mysql5;
using abstraction.tattva.winforms;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace cyraVel.Library0708
{
    /// <summary>
    /// This class represent the Service Tax Details of Customer
    /// </summary>

    [Serializable]
    [MysqlTable(typeof(cs0708))]
    public class SrvcTax_Mst : iCustId
    {

        public SrvcTax_Mst()
        {
        }

        /// <summary>
        /// Copies from the older model by reflection. Only properties that carry DataAttribute on
        /// the old type are copied, matched by name. Unmatched properties keep this class's
        /// defaults.
        /// </summary>
        public SrvcTax_Mst(cyraVel.Library.SrvcTax_Mst pSrvcTax_Mst)
        {
            Type libType = typeof(cyraVel.Library.SrvcTax_Mst);
            Type thisType = typeof(SrvcTax_Mst);

            foreach (System.Reflection.PropertyInfo prop in libType.GetProperties())
            {
                DataAttribute[] attribs = (DataAttribute[])prop.GetCustomAttributes(typeof(DataAttribute), false);
                try
                {
                    // The copy repeats once per DataAttribute found. With one attribute it runs
                    // once.
                    for (int i = 0; i < attribs.Length; i++)
                    {
                        foreach (System.Reflection.PropertyInfo prop1 in thisType.GetProperties())
                        {
                            if (prop.Name.Equals(prop1.Name))
                            {
                                // If a value does not fit or cannot be set, the catch below skips
                                // the rest of this property, and copying goes on with the next
                                // one.
                                prop1.SetValue(this, libType.GetProperty(prop.Name).GetValue(pSrvcTax_Mst, null), null);
                                break;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }

        }

        /// <summary>
        /// -1 until SetNumbering or the caller assigns a customer.
        /// </summary>
        private long mCust_Id = -1;
        private int mPremiseCtr;
        /// <summary>
        /// Together with Premise_Ctr this forms the primary key. Deleting or updating the
        /// referenced Mst_Cly_Off row cascades here.
        /// </summary>
        [MysqlReferenceColumn(typeof(Mst_Cly_Off), ReferenceRule.Cascade, ReferenceRule.Cascade, PrimaryKey = true)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Data(20)]
        public long Cust_Id
        {
            get { return mCust_Id; }
            set { mCust_Id = value; }
        }
        /// <summary>
        /// The second part of the key, so it must differ between premises of one customer.
        /// </summary>
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlPrimaryKeyColumn]
        [Data(2)]
        public int Premise_Ctr
        {
            get { return mPremiseCtr; }
            set { mPremiseCtr = value; }
        }

        private string mAssee_Name = "";
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumn(NotNull = false)]
        [Data(50, NullValue = "")]
        public string Assee_Name
        {
            get { return mAssee_Name; }
            set { mAssee_Name = value; }
        }

        private string mAssee_Addrs = "";
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumn(NotNull = false)]
        [Data(140, NullValue = "")]
        public string Assee_Addrs
        {
            get { return mAssee_Addrs; }
            set { mAssee_Addrs = value; }
        }

        private string mAssee_City = "";
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never, HelpFile = "csHelp0708.chm")]
        [MysqlColumn(NotNull = false)]
        [Data(25, NullValue = "")]
        public string Assee_City
        {
            get { return mAssee_City; }
            set { mAssee_City = value; }
        }

        private int mAssee_State;
        [ComboBox(DataSourceUpdateMode = DataSourceUpdateMode.Never, HelpFile = "csHelp0708.chm")]
        [MysqlColumn(NotNull = false)]
        [Data(3, NullValue = 0)]
        public int Assee_State
        {
            get { return mAssee_State; }
            set { mAssee_State = value; }
        }

        private string mAssee_Pin = "";
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumn(NotNull = false)]
        [Data(7, NullValue = "")]
        public string Assee_Pin
        {
            get { return mAssee_Pin; }
            set { mAssee_Pin = value; }
        }

        private string mAssee_Tel1 = "";
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumn(NotNull = false)]
        [Data(15, NullValue = "")]
        public string Assee_Tel1
        {
            get { return mAssee_Tel1; }
            set { mAssee_Tel1 = value; }
        }

        private string mAssee_CodeNo = "";
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumn(NotNull = false)]
        [Data(30, NullValue = "")]
        public string Assee_CodeNo
        {
            get { return mAssee_CodeNo; }
            set { mAssee_CodeNo = value; }
        }

        private string mLocatn_CodeNo = "";
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumn(NotNull = false)]
        [Data(30, NullValue = "")]
        public string Locatn_CodeNo
        {
            get { return mLocatn_CodeNo; }
            set { mLocatn_CodeNo = value; }
        }

        private string mCmmssnerate = "";
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumn(NotNull = false)]
        [Data(30, NullValue = "")]
        public string Cmmssnerate
        {
            get { return mCmmssnerate; }
            set { mCmmssnerate = value; }
        }

        private string mCmmssnerate_Cd = "";
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumn(NotNull = false)]
        [Data(10, NullValue = "")]
        public string Cmmssnerate_Cd
        {
            get { return mCmmssnerate_Cd; }
            set { mCmmssnerate_Cd = value; }
        }

        private string mRegNo_Premise = "";
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumn(NotNull = false)]
        [Data(30, NullValue = "")]
        public string RegNo_Premise
        {
            get { return mRegNo_Premise; }
            set { mRegNo_Premise = value; }
        }

        private string mAccg_Collctrte = "";
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumn(NotNull = false)]
        [Data(30, NullValue = "")]
        public string Accg_Collctrte
        {
            get { return mAccg_Collctrte; }
            set { mAccg_Collctrte = value; }
        }

        private string mAccg_CodeNo = "";
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumn(NotNull = false)]
        [Data(30, NullValue = "")]
        public string Accg_CodeNo
        {
            get { return mAccg_CodeNo; }
            set { mAccg_CodeNo = value; }
        }

        private string mDivision = "";
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumn(NotNull = false)]
        [Data(30, NullValue = "")]
        public string Division
        {
            get { return mDivision; }
            set { mDivision = value; }
        }

        private string mDvsn_CodeNo = "";
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumn(NotNull = false)]
        [Data(30, NullValue = "")]
        public string Dvsn_CodeNo
        {
            get { return mDvsn_CodeNo; }
            set { mDvsn_CodeNo = value; }
        }

        private string mRange = "";
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumn(NotNull = false)]
        [Data(30, NullValue = "")]
        public string Range
        {
            get { return mRange; }
            set { mRange = value; }
        }

        private string mRange_CodeNo = "";
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumn(NotNull = false)]
        [Data(30, NullValue = "")]
        public string Range_CodeNo
        {
            get { return mRange_CodeNo; }
            set { mRange_CodeNo = value; }
        }

        private string mBank_Name = "";
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumn(NotNull = false)]
        [Data(40, NullValue = "")]
        public string Bank_Name
        {
            get { return mBank_Name; }
            set { mBank_Name = value; }
        }

        private string mBank_Branch = "";
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumn(NotNull = false)]
        [Data(30, NullValue = "")]
        public string Bank_Branch
        {
            get { return mBank_Branch; }
            set { mBank_Branch = value; }
        }

        private string mBank_CodeNo = "";
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumn(NotNull = false)]
        [Data(30, NullValue = "")]
        public string Bank_CodeNo
        {
            get { return mBank_CodeNo; }
            set { mBank_CodeNo = value; }
        }

        private string mFocal_Bnk_Name = "";
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumn(NotNull = false)]
        [Data(40, NullValue = "")]
        public string Focal_Bnk_Name
        {
            get { return mFocal_Bnk_Name; }
            set { mFocal_Bnk_Name = value; }
        }

        private string mFocal_Bnk_Branch = "";
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumn(NotNull = false)]
        [Data(30, NullValue = "")]
        public string Focal_Bnk_Branch
        {
            get { return mFocal_Bnk_Branch; }
            set { mFocal_Bnk_Branch = value; }
        }

        private string mFocal_Bnk_CodeNo = "";
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumn(NotNull = false)]
        [Data(30, NullValue = "")]
        public string Focal_Bnk_CodeNo
        {
            get { return mFocal_Bnk_CodeNo; }
            set { mFocal_Bnk_CodeNo = value; }
        }

        private string mSTC_No = "";
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumn(NotNull = false)]
        [Data(18, NullValue = "")]
        public string STC_No
        {
            get { return mSTC_No; }
            set { mSTC_No = value; }
        }

        /// <summary>
        /// When set, SetNumbering gives it P_Fix_Cd "100" and numbers the premise-level sections
        /// 4A1 to 6B. When null, those sections are not renumbered.
        /// </summary>
        private SrvcTax_Ret_Mn mBlankCategory;
        public SrvcTax_Ret_Mn BlankCategory
        {
            get { return mBlankCategory; }
            set { mBlankCategory = value; }
        }

        private SrvcTax_Ret_Mn[] mSTxRetMn = new SrvcTax_Ret_Mn[0];
        public SrvcTax_Ret_Mn[] STxRetMn
        {
            get { return mSTxRetMn; }
            set { mSTxRetMn = value; }
        }

        private SrvcTax_Ret_Othr[] mOthr_4A1 = new SrvcTax_Ret_Othr[0];
        public SrvcTax_Ret_Othr[] Othr_4A1
        {
            get { return mOthr_4A1; }
            set { mOthr_4A1 = value; }
        }

        private SrvcTax_Ret_Othr[] mOthr_4A2 = new SrvcTax_Ret_Othr[0];
        public SrvcTax_Ret_Othr[] Othr_4A2
        {
            get { return mOthr_4A2; }
            set { mOthr_4A2 = value; }
        }

        private SrvcTax_Ret_Othr[] mOthr_4B = new SrvcTax_Ret_Othr[0];
        public SrvcTax_Ret_Othr[] Othr_4B
        {
            get { return mOthr_4B; }
            set { mOthr_4B = value; }
        }

        private SrvcTax_Ret_Othr[] mOthr_5B1 = new SrvcTax_Ret_Othr[0];
        public SrvcTax_Ret_Othr[] Othr_5B1
        {
            get { return mOthr_5B1; }
            set { mOthr_5B1 = value; }
        }

        private SrvcTax_Ret_Othr[] mOthr_5B2 = new SrvcTax_Ret_Othr[0];
        public SrvcTax_Ret_Othr[] Othr_5B2
        {
            get { return mOthr_5B2; }
            set { mOthr_5B2 = value; }
        }

        private SrvcTax_Ret_Othr[] mOthr_6A = new SrvcTax_Ret_Othr[0];
        public SrvcTax_Ret_Othr[] Othr_6A
        {
            get { return mOthr_6A; }
            set { mOthr_6A = value; }
        }

        private SrvcTax_Ret_Othr[] mOthr_6B = new SrvcTax_Ret_Othr[0];
        public SrvcTax_Ret_Othr[] Othr_6B
        {
            get { return mOthr_6B; }
            set { mOthr_6B = value; }
        }

        /// <summary>
        /// Sorts flat return rows into this premise's section arrays. STxRetMn must be filled
        /// first, because the category keys come from it.
        /// </summary>
        internal void ExtractOtherData(SrvcTax_Ret_Othr[] pRetOthrs)
        {
            SrvcTaxRetOthrColl O4A1_Colleciton = new SrvcTaxRetOthrColl();
            SrvcTaxRetOthrColl O4A2_Colleciton = new SrvcTaxRetOthrColl();
            SrvcTaxRetOthrColl O4B_Colleciton = new SrvcTaxRetOthrColl();
            SrvcTaxRetOthrColl O5B1_Colleciton = new SrvcTaxRetOthrColl();
            SrvcTaxRetOthrColl O5B2_Colleciton = new SrvcTaxRetOthrColl();
            SrvcTaxRetOthrColl O6A_Colleciton = new SrvcTaxRetOthrColl();
            SrvcTaxRetOthrColl O6B_Colleciton = new SrvcTaxRetOthrColl();

            Dictionary<string, SrvcTaxCategoryClause3F> lDict = new Dictionary<string, SrvcTaxCategoryClause3F>();
            foreach (SrvcTax_Ret_Mn mn in STxRetMn)
            {
                // A duplicate P_Fix_Cd replaces the earlier entry, so categories with the same
                // code end up sharing one set of lists and the same rows.
                lDict[mn.P_Fix_Cd] = new SrvcTaxCategoryClause3F();
            }
            foreach (SrvcTax_Ret_Othr othr in pRetOthrs)
            {
                // Rows are matched on Premise_Ctr alone, not on Cust_Id. Rows of other premises
                // are skipped.
                if (othr.Premise_Ctr == Premise_Ctr)
                {
                    switch (othr.R_Module)
                    {
                        // For 3O, F1 and F2 rows, a P_Fix_Cd that matches no category in STxRetMn
                        // throws KeyNotFoundException.
                        case "3O":
                            lDict[othr.P_Fix_Cd].List3Othr.Add(othr);
                            break;
                        case "F1":
                            lDict[othr.P_Fix_Cd].List3F1.Add(othr);
                            break;
                        case "F2":
                            lDict[othr.P_Fix_Cd].List3F2.Add(othr);
                            break;
                        // For premise-level modules, P_Fix_Cd plays no part in the sorting.
                        case "A1":
                            O4A1_Colleciton.Add(othr);
                            break;
                        case "A2":
                            O4A2_Colleciton.Add(othr);
                            break;
                        case "4B":
                            O4B_Colleciton.Add(othr);
                            break;
                        case "B1":
                            O5B1_Colleciton.Add(othr);
                            break;
                        case "B2":
                            O5B2_Colleciton.Add(othr);
                            break;
                        case "6A":
                            O6A_Colleciton.Add(othr);
                            break;
                        case "6B":
                            O6B_Colleciton.Add(othr);
                            break;
                        // Rows with any other module code are dropped.
                        default:
                            break;
                    }
                }
            }
            // All seven arrays are always replaced, and become empty when no row matched, so
            // earlier contents are lost.
            Othr_4A1 = O4A1_Colleciton.ToArray();
            Othr_4A2 = O4A2_Colleciton.ToArray();
            Othr_4B = O4B_Colleciton.ToArray();
            Othr_5B1 = O5B1_Colleciton.ToArray();
            Othr_5B2 = O5B2_Colleciton.ToArray();
            Othr_6A = O6A_Colleciton.ToArray();
            Othr_6B = O6B_Colleciton.ToArray();
            // Each category takes the rows under its own P_Fix_Cd. Categories with no rows get
            // empty arrays.
            foreach (SrvcTax_Ret_Mn mn in STxRetMn)
            {
                mn.Othr_3F1 = lDict[mn.P_Fix_Cd].List3F1.ToArray();
                mn.Othr_3F2 = lDict[mn.P_Fix_Cd].List3F2.ToArray();
                mn.Othr_3Othr = lDict[mn.P_Fix_Cd].List3Othr.ToArray();
            }

        }

        /// <summary>
        /// Stamps customer and premise numbers on all child rows. It also rewrites R_Module and
        /// P_Fix_Cd with the same codes ExtractOtherData switches on, so stored rows are sorted
        /// back into the same arrays. This record's own Cust_Id and Premise_Ctr are left unchanged.
        /// </summary>
        internal void SetNumbering(long pCustId, int pPremiseCtr)
        {
            if (mBlankCategory != null)
            {
                mBlankCategory.Cust_Id = pCustId;
                mBlankCategory.Premise_Ctr = pPremiseCtr;
                mBlankCategory.P_Fix_Cd = "100";
                // Premise-level sections always take P_Fix_Cd "100", the same as BlankCategory.
                SetNumbering(Othr_4A1, pCustId, pPremiseCtr, "A1", "100");
                SetNumbering(Othr_4A2, pCustId, pPremiseCtr, "A2", "100");
                SetNumbering(Othr_4B, pCustId, pPremiseCtr, "4B", "100");
                SetNumbering(Othr_5B1, pCustId, pPremiseCtr, "B1", "100");
                SetNumbering(Othr_5B2, pCustId, pPremiseCtr, "B2", "100");
                SetNumbering(Othr_6A, pCustId, pPremiseCtr, "6A", "100");
                SetNumbering(Othr_6B, pCustId, pPremiseCtr, "6B", "100");
            }

            foreach (SrvcTax_Ret_Mn mn in STxRetMn)
            {
                mn.Cust_Id = pCustId;
                mn.Premise_Ctr = pPremiseCtr;
                // Example: with premise 2 and category "105", its F1 rows get Premise_Ctr 2,
                // R_Module "F1" and P_Fix_Cd "105".
                SetNumbering(mn.Othr_3F1, pCustId, pPremiseCtr, "F1", mn.P_Fix_Cd);
                SetNumbering(mn.Othr_3F2, pCustId, pPremiseCtr, "F2", mn.P_Fix_Cd);
                SetNumbering(mn.Othr_3Othr, pCustId, pPremiseCtr, "3O", mn.P_Fix_Cd);
            }
        }


        /// <summary>
        /// Overwrites all four key fields on every row. lOthrs must not be null, because foreach
        /// over null throws.
        /// </summary>
        internal void SetNumbering(IEnumerable<SrvcTax_Ret_Othr> lOthrs, long pCustId, int pPremiseCtr, string pModule, string pFixCd)
        {
            foreach (SrvcTax_Ret_Othr othr in lOthrs)
            {
                othr.Cust_Id = pCustId;
                othr.Premise_Ctr = pPremiseCtr;
                othr.R_Module = pModule;
                othr.P_Fix_Cd = pFixCd;
            }
        }
    }
}
