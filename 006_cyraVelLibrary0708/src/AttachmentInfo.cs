using System;
using System.Collections.Generic;
using cyraVel.Library;
using abstraction.tattva;
using abstraction.tattva.sql;
using abstraction.tattva.winforms;
using System.Windows.Forms;
using abstraction.tattva.sql.mysql5;

namespace cyraVel.Library0708
{
    /// <summary>
    /// The class is serializable and carries table-mapping attributes for MySQL with the InnoDB
    /// engine. Cust_Id references Mst_Cly_Off with cascade rules. Cust_Id, Hp_SO and Hp_Ctr are the
    /// key columns, and SetKeys assigns all three together.
    /// </summary>
    [Serializable()]
    [MysqlTable(typeof(cs0708), DatabaseEngine.InnoDB)]
    public class Anx_Hp_Mn : iCustId
    {
        /// <summary>
        /// The constant holds the same text as the Hp_SO property name, so code can name that
        /// column without a bare literal.
        /// </summary>
        public const string col_Hp_SO = "Hp_SO";

        private long mCust_Id;
        [Data(20, NullValue = -1L), TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never), MysqlReferenceColumn(typeof(Mst_Cly_Off), ReferenceRule.Cascade, ReferenceRule.Cascade, PrimaryKey = true)]
        public long Cust_Id
        {
            get { return mCust_Id; }
            set { mCust_Id = value; }
        }

        private int mHp_SO = 0;
        [Data(1), MysqlPrimaryKeyColumn(NotNull = true), TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public int Hp_SO
        {
            get { return mHp_SO; }
            set { mHp_SO = value; }
        }

        private int mHp_Ctr;
        [Data(2), MysqlPrimaryKeyColumn(NotNull = true), TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public int Hp_Ctr
        {
            get { return mHp_Ctr; }
            set { mHp_Ctr = value; }
        }

        private string mHp_Name = "";
        [Data(50, NullValue = ""), MysqlColumn(NotNull = false), TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public String Hp_Name
        {
            get { return mHp_Name; }
            set { mHp_Name = value; }
        }

        private string mHp_Addrs = "";
        [Data(140, NullValue = ""), MysqlColumn(NotNull = false), TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public String Hp_Addrs
        {
            get { return mHp_Addrs; }
            set { mHp_Addrs = value; }
        }

        private string mHp_City = "";
        [Data(25, NullValue = ""), MysqlColumn(NotNull = false), TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public String Hp_City
        {
            get { return mHp_City; }
            set { mHp_City = value; }
        }

        private int mHp_State;
        [Data(3, NullValue = 0), MysqlColumn(NotNull = false), ComboBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public int Hp_State
        {
            get { return mHp_State; }
            set { mHp_State = value; }
        }

        private string mHp_Pin = "";
        [Data(7, NullValue = ""), MysqlColumn(NotNull = false), TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public String Hp_Pin
        {
            get { return mHp_Pin; }
            set { mHp_Pin = value; }
        }

        private string mTenant_Nm = "";
        [Data(50, NullValue = ""), MysqlColumn(NotNull = false), TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public String Tenant_Nm
        {
            get { return mTenant_Nm; }
            set { mTenant_Nm = value; }
        }

        private string mTenant_PAN = "";
        [Data(12, NullValue = ""), MysqlColumn(NotNull = false), TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public String Tenant_PAN
        {
            get { return mTenant_PAN; }
            set { mTenant_PAN = value; }
        }

        private double mHp_NRV;
        [Data(15, NullValue = 0.0, Decimals = 2), MysqlColumn(NotNull = false), TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public Double Hp_NRV
        {
            get { return mHp_NRV; }
            set { mHp_NRV = value; }
        }

        private double mHp_MuncplTax;
        [Data(15, NullValue = 0.0, Decimals = 2), MysqlColumn(NotNull = false), TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public Double Hp_MuncplTax
        {
            get { return mHp_MuncplTax; }
            set { mHp_MuncplTax = value; }
        }

        private double mRent_UnRealised;
        [Data(15, NullValue = 0.0, Decimals = 2), MysqlColumn(NotNull = false), TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public Double Rent_UnRealised
        {
            get { return mRent_UnRealised; }
            set { mRent_UnRealised = value; }
        }

        private double mTds = 0;
        [Data(15, NullValue = 0.0, Decimals = 2), MysqlColumn(NotNull = false), TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public Double Tds
        {
            get { return mTds; }
            set { mTds = value; }
        }

        /// <summary>
        /// Hp_Repairs starts at 2, and its null value is also 2, so a new or null-loaded row reads
        /// as checked through Hp_Repairs_Chk.
        /// </summary>
        private int mHp_Repairs = 2;
        [Data(1, NullValue = 2), MysqlColumn(NotNull = false)]
        public int Hp_Repairs
        {
            get { return mHp_Repairs; }
            set { mHp_Repairs = value; }
        }

        [CheckBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public Boolean Hp_Repairs_Chk
        {
            // The checkbox treats only the value 2 as checked, and writing it stores only 1 or 2.
            // For example, a stored 0 reads as false, and setting false then stores 1, not 0.
            get { return Hp_Repairs == 2; }
            set { Hp_Repairs = value ? 2 : 1; }
        }

        /// <summary>
        /// Sop_Choys starts at 1 and its null value is also 1, so Sop_Choys_Chk starts unchecked,
        /// the opposite of Hp_Repairs_Chk.
        /// </summary>
        private int mSop_Choys = 1;
        [Data(1, NullValue = 1), MysqlColumn(NotNull = false)]
        public int Sop_Choys
        {
            get { return mSop_Choys; }
            set { mSop_Choys = value; }
        }

        /// <summary>
        /// This checkbox omits DataSourceUpdateMode.Never, unlike the Hp_Repairs_Chk checkbox;
        /// setting it maps true to 2 and false to 1.
        /// </summary>
        [CheckBox]
        public Boolean Sop_Choys_Chk
        {
            get { return Sop_Choys == 2; }
            set { Sop_Choys = value ? 2 : 1; }
        }

        private double mHp_Arr_25A;
        [Data(15, NullValue = 0.0, Decimals = 2), MysqlColumn(NotNull = false), TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public Double Hp_Arr_25A
        {
            get { return mHp_Arr_25A; }
            set { mHp_Arr_25A = value; }
        }

        private double mHp_Arr_25B;
        [Data(15, NullValue = 0.0, Decimals = 2), MysqlColumn(NotNull = false), TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public Double Hp_Arr_25B
        {
            get { return mHp_Arr_25B; }
            set { mHp_Arr_25B = value; }
        }

        /// <summary>
        /// This is derived on each read and has no data attribute. For example, Hp_Arr_25B = 1000
        /// gives 300 here and 700 from Hp_Arr_25B_Aftr30pc.
        /// </summary>
        public double Hp_Arr_25B_30pc
        {
            get { return Hp_Arr_25B * 30 / 100; }
        }

        public double Hp_Arr_25B_Aftr30pc
        {
            get { return Hp_Arr_25B - Hp_Arr_25B_30pc; }
        }

        /// <summary>
        /// The value is "2" only when Hp_SO is 1; any other value, including the default 0, gives
        /// "1".
        /// </summary>
        public String ItCd_SO
        {
            get { return mHp_SO == 1 ? "2" : "1"; }
        }

        /// <summary>
        /// Annual_Val is computed on each read from three stored values and can go negative. For
        /// example, 100000 - 5000 - 10000 = 85000, and Annual_Val_30 is then 25500.
        /// </summary>
        public Double Annual_Val
        {
            get { return Hp_NRV - Hp_MuncplTax - Rent_UnRealised; }
        }

        public Double Annual_Val_30
        {
            get { return Annual_Val * 30 / 100; }
        }

        /// <summary>
        /// The array starts empty rather than null. The setter accepts null, and
        /// SetDefaultsInOtherArray guards against it.
        /// </summary>
        private Anx_Hp_Othr[] mOthersDedn = new Anx_Hp_Othr[0];
        public Anx_Hp_Othr[] OthersDedn
        {
            get { return mOthersDedn; }
            set { mOthersDedn = value; }
        }

        /// <summary>
        /// SetKeys copies the three key values onto this row and onto each current OthersDedn
        /// entry, so the child rows share the parent's key. Assign OthersDedn before calling this,
        /// because entries added later keep their old keys. pModule is stored in Hp_SO.
        /// </summary>
        public void SetKeys(long pCustId, int pHpCtr, int pModule)
        {
            Cust_Id = pCustId;
            Hp_Ctr = pHpCtr;
            Hp_SO = pModule;

            SetDefaultsInOtherArray(mOthersDedn, pCustId, pHpCtr, pModule);
        }

        private void SetDefaultsInOtherArray(Anx_Hp_Othr[] pOthers, long pCustId, int pHpCtr, int pModule)
        {
            // A null or empty array is skipped without error.
            if (pOthers != null && pOthers.Length > 0)
            {
                foreach (Anx_Hp_Othr oth in pOthers)
                {
                    oth.Cust_Id = pCustId;
                    oth.Hp_Ctr = pHpCtr;
                    oth.Hp_SO = pModule;
                }
            }
        }
    }

    /// <summary>
    /// FbtInfo gathers arrays for one Year_CN. Year_CN is read-only and set by the constructor,
    /// which replaces the initializer value of 1. SplitFbtModules fills FbtMn and FbtMisc, and
    /// SetDefaults then stamps the customer id and year onto them.
    /// </summary>
    [Serializable()]
    public class FbtInfo
    {
        private int mYear_CN = 1;
        public int Year_CN
        {
            get { return mYear_CN; }
        }

        public FbtInfo(int pYear_CN)
        {
            mYear_CN = pYear_CN;
        }

        /// <summary>
        /// These public fields start as empty arrays or a new object, but callers may replace them,
        /// including with null.
        /// </summary>
        public Fbt_Anex[] FbtMn = new Fbt_Anex[0];
        public Fbt_Anex[] FbtMisc = new Fbt_Anex[0];
        public Anx_Tax_Pd_Ast[] FbtChln_AdvCur = new Anx_Tax_Pd_Ast[0], FbtChln_Sa = new Anx_Tax_Pd_Ast[0];
        public Fbt_Return_Filed FbtReturnDtls = new Fbt_Return_Filed();

        /// <summary>
        /// Each P_Fix_Cd must be at least four characters long, since Substring(0, 4) throws
        /// ArgumentOutOfRangeException on a shorter string. Codes starting with "FbtM" go to
        /// FbtMisc in input order. All other codes are filtered and reordered to follow the "FbtI"
        /// parameter list.
        /// </summary>
        public void SplitFbtModules(Fbt_Anex[] pModul)
        {
            System.Collections.Generic.List<Fbt_Anex> lst1 = new System.Collections.Generic.List<Fbt_Anex>();
            System.Collections.Generic.List<Fbt_Anex> lst2 = new System.Collections.Generic.List<Fbt_Anex>();
            foreach (Fbt_Anex itm in pModul)
            {
                if (itm.P_Fix_Cd.Substring(0, 4) != "FbtM")
                    lst1.Add(itm);
                else if (itm.P_Fix_Cd.Substring(0, 4) == "FbtM")
                    lst2.Add(itm);
            }
            System.Collections.Generic.List<Fbt_Anex> lst3 = new System.Collections.Generic.List<Fbt_Anex>();
            // The outer loop runs over the parameter order, so the output follows it. For example,
            // parameters [A, B, C] and items [C, X, A] give FbtMn = [A, C]; X is dropped because
            // no parameter has its code.
            if (lst1.Count > 0)
            {
                foreach (Parameter par in MasterParams.Instance["FbtI"])
                {
                    foreach (Fbt_Anex itm in lst1)
                    {
                        if (itm.P_Fix_Cd == par.P_Fix_Cd)
                        {
                            lst3.Add(itm);
                            // The break stops at the first item with that code, so items with
                            // duplicate codes add only one entry per matching parameter.
                            break;
                        }
                    }
                }
            }
            // Both arrays are replaced outright, and any earlier contents are discarded.
            FbtMn = lst3.ToArray();
            FbtMisc = lst2.ToArray();
        }

        /// <summary>
        /// SetDefaults writes pCustId and this instance's Year_CN onto every FbtMn and FbtMisc item
        /// and onto FbtReturnDtls, and also shortens long FbtMn descriptions.
        /// </summary>
        public void SetDefaults(Int64 pCustId)
        {
            foreach (Fbt_Anex itm in FbtMn)
            {
                itm.Cust_Id = pCustId;
                itm.Year_CN = Year_CN;
                // A description longer than 150 characters keeps only its first 149. For example,
                // a 200-character text becomes 149 characters.
                if (itm.F_Desc.Length > 150)
                    itm.F_Desc = itm.F_Desc.Substring(0, 149);
            }

            if (FbtMisc != null)
            {
                foreach (Fbt_Anex itm in FbtMisc)
                {
                    itm.Cust_Id = pCustId;
                    itm.Year_CN = Year_CN;
                }
            }
            else
            {
                // A null FbtMisc is replaced by an empty array, so later reads of FbtMisc get an
                // array rather than null.
                FbtMisc = new Fbt_Anex[] { };
            }

            if (FbtReturnDtls != null)
            {
                FbtReturnDtls.Cust_Id = pCustId;
                FbtReturnDtls.Year_CN = Year_CN;
            }
        }

        /// <summary>
        /// Only FbtMn counts here, so an instance with FbtMisc entries alone reports no data.
        /// </summary>
        public Boolean HasData
        {
            get { return FbtMn.Length > 0; }
        }
    }
}
