/*
 * Holds one item row with stock, consumption and yield quantities, keyed by customer, year, module
 * and counter, with a reference to a parameter code that is not part of the key. RowHasValue
 * decides whether a row counts as filled in, using the item name and four of the stock figures.
 * The row class is shared: Anx_ItFaQd_Fg, Anx_ItFaQd_Rm and Anx_ItFaQd_T each wrap one instance
 * and expose part of its properties, while key columns are set on the row itself.
 */
namespace cyraVel.Library0708
{
    using abstraction.tattva.csv;
    using abstraction.tattva;
    using abstraction.tattva.sql;
    using abstraction.tattva.sql.mysql5;
    using abstraction.tattva.winforms;
    using cyraVel.Common0708;
    using System;
    using System.Reflection;
    using System.Windows.Forms;

    [Serializable, MysqlTable(typeof(cs0708), DatabaseEngine.MyISAM)]
    public class Anx_ItFaQd
    {
        private int mModule;
        private int mFa_Ctr;
        private double mOpng_Stk;
        private double mPrchs_Prv;
        private double mSales;
        private double mClsg_Stk;
        private double mPrvs_Cnsmptn;
        private double mYld_Fp;
        private double mYld_Pc;
        private double mShortg_Xcs;
        /// <summary>
        /// Cust_Id starts at -1, the same value its Data attribute treats as null. Year_CN starts
        /// at 1 and Itm_Unit at 999, and these defaults stay in place on any row whose wrapper
        /// never sets them.
        /// </summary>
        private long mCustId = -1L;
        private int mYear_CN = 1;
        private string mP_Fix_Cd = "";
        private string mItm_Name = "";
        private int mItm_Unit = 999;

        public Anx_ItFaQd()
        {
        }

        [MysqlReferenceColumn(typeof(Mst_Cly_Off), ReferenceRule.Restrict, ReferenceRule.Restrict, PrimaryKey=true), Data(20, NullValue=-1L), TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never)]
        public long Cust_Id
        {
            get
            {
                return this.mCustId;
            }
            set
            {
                this.mCustId = value;
            }
        }

        [Data(1), TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never), MysqlPrimaryKeyColumn]
        public int Year_CN
        {
            get
            {
                return this.mYear_CN;
            }
            set
            {
                this.mYear_CN = value;
            }
        }

        /// <summary>
        /// Module is part of the primary key, so rows with the same customer, year and counter but
        /// different modules are distinct rows; 0 is both the default and the null marker.
        /// </summary>
        [Data(1, NullValue=0), TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never), MysqlPrimaryKeyColumn(NotNull=true)]
        public int Module
        {
            get
            {
                return this.mModule;
            }
            set
            {
                this.mModule = value;
            }
        }

        /// <summary>
        /// Fa_Ctr completes the four-column key; unlike Module, its key attribute allows null.
        /// </summary>
        [TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never), Data(2), MysqlPrimaryKeyColumn(NotNull=false)]
        public int Fa_Ctr
        {
            get
            {
                return this.mFa_Ctr;
            }
            set
            {
                this.mFa_Ctr = value;
            }
        }

        /// <summary>
        /// P_Fix_Cd references the parameter table but, unlike in Anx_ItFa, is not a key column, so
        /// several rows may point to the same code.
        /// </summary>
        [Data(20, NullValue=""), MysqlReferenceColumn(typeof(Parameter), ReferenceRule.Restrict, ReferenceRule.Restrict, PrimaryKey=false), TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never)]
        public string P_Fix_Cd
        {
            get
            {
                return this.mP_Fix_Cd;
            }
            set
            {
                this.mP_Fix_Cd = value;
            }
        }

        [Data(50, NullValue=""), MysqlColumn(NotNull=false), TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never)]
        public string Itm_Name
        {
            get
            {
                return this.mItm_Name;
            }
            set
            {
                this.mItm_Name = value;
            }
        }

        [MysqlColumn(NotNull=false), TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never), Data(4)]
        public int Itm_Unit
        {
            get
            {
                return this.mItm_Unit;
            }
            set
            {
                this.mItm_Unit = value;
            }
        }

        [Data(15, Decimals=2, NullValue=0.0), MysqlColumn(NotNull=false), TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never)]
        public double Opng_Stk
        {
            get
            {
                return this.mOpng_Stk;
            }
            set
            {
                this.mOpng_Stk = value;
            }
        }

        [Data(15, Decimals=2, NullValue=0.0), TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never), MysqlColumn(NotNull=false)]
        public double Prchs_Prv
        {
            get
            {
                return this.mPrchs_Prv;
            }
            set
            {
                this.mPrchs_Prv = value;
            }
        }

        [MysqlColumn(NotNull=false), TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never), Data(15, Decimals=2, NullValue=0.0)]
        public double Sales
        {
            get
            {
                return this.mSales;
            }
            set
            {
                this.mSales = value;
            }
        }

        [TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never), Data(15, Decimals=2, NullValue=0.0), MysqlColumn(NotNull=false)]
        public double Clsg_Stk
        {
            get
            {
                return this.mClsg_Stk;
            }
            set
            {
                this.mClsg_Stk = value;
            }
        }

        [Data(15, Decimals=2, NullValue=0.0), TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never), MysqlColumn(NotNull=false)]
        public double Prvs_Cnsmptn
        {
            get
            {
                return this.mPrvs_Cnsmptn;
            }
            set
            {
                this.mPrvs_Cnsmptn = value;
            }
        }

        [Data(15, Decimals=2, NullValue=0.0), TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never), MysqlColumn(NotNull=false)]
        public double Yld_Fp
        {
            get
            {
                return this.mYld_Fp;
            }
            set
            {
                this.mYld_Fp = value;
            }
        }

        [MysqlColumn(NotNull=false), Data(15, Decimals=2, NullValue=0.0), TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never)]
        public double Yld_Pc
        {
            get
            {
                return this.mYld_Pc;
            }
            set
            {
                this.mYld_Pc = value;
            }
        }

        [Data(15, Decimals=2, NullValue=0.0), TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never), MysqlColumn(NotNull=false)]
        public double Shortg_Xcs
        {
            get
            {
                return this.mShortg_Xcs;
            }
            set
            {
                this.mShortg_Xcs = value;
            }
        }

        /// <summary>
        /// Serves as a filled-row test: true only when the item name has content and the four
        /// summed stock figures are not exactly zero.
        /// </summary>
        public bool RowHasValue
        {
            get
            {
                // A row with no item name never counts, whatever its figures are.
                if (!UtilsString.HasContent(this.Itm_Name))
                {
                    return false;
                }
                // Only Opng_Stk, Prchs_Prv, Sales and Clsg_Stk are summed, so consumption, yields
                // and shortage play no part. Signed values can cancel: Opng_Stk 5 with Sales -5
                // sums to 0.0 and reports no value. The comparison is exact, so any nonzero
                // residue from double arithmetic counts as a value.
                if ((((this.Opng_Stk + this.Prchs_Prv) + this.Sales) + this.Clsg_Stk) == 0.0)
                {
                    return false;
                }
                return true;
            }
        }
    }
}
