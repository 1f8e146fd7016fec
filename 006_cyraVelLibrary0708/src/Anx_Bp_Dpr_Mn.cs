/*
 * Holds one Anx_Bp_Dpr_Mn row as a serializable, cloneable record whose properties carry
 * attributes that map them to a MySQL InnoDB table and to WinForms text and combo boxes. The row
 * is keyed by Cust_Id, Co_Ctr and Dpr_Ctr, and DprKey joins these three values into one string.
 * Each record also owns an array of Anx_Bp_Dpr_Othr items, and Clone puts them in a fresh array so
 * that a copy can be changed without touching the source's array.
 */
namespace cyraVel.Library0708
{
    using abstraction.tattva;
    using abstraction.tattva.sql;
    using abstraction.tattva.sql.mysql5;
    using abstraction.tattva.winforms;
    using cyraVel.Common0708;
    using cyraVel.Library;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    [Serializable, MysqlTable(typeof(cs0708), DatabaseEngine.InnoDB)]
    public class Anx_Bp_Dpr_Mn : ICloneable, iCustId
    {
        /// <summary>
        /// Starts at -1, the same value the Cust_Id attribute declares as its null value, so a new
        /// record holds that null value until a customer id is assigned.
        /// </summary>
        private long mCustId = -1L;
        private int mCo_Ctr;
        private int mDpr_Ctr;
        private string mDpr_Name = "";
        private int mBlock_No;
        private double mDpr_Rate;
        private double mDpr_Rate2;
        private double mDpr_Opng;
        private double mDpr_Dedctn;
        private double mDpr_Dedctn2;
        private double mDpr_DisAllwd;
        /// <summary>
        /// Defaults to 2, while the More_Block_YN attribute declares 0 as its null value, so a new
        /// instance starts at 2 and not at the null value.
        /// </summary>
        private int mMore_Block_YN = 2;
        /// <summary>
        /// Starts as an empty array rather than null, so a new instance can be iterated and cloned
        /// without a null check; the setter stores whatever array it is given.
        /// </summary>
        private Anx_Bp_Dpr_Othr[] mIndvdlDprAddtns = new Anx_Bp_Dpr_Othr[0];

        public Anx_Bp_Dpr_Mn()
        {
        }

        public object Clone()
        {
            // MemberwiseClone copies every field, including the reference to mIndvdlDprAddtns, so
            // at this point the copy still shares the source's array.
            Anx_Bp_Dpr_Mn mn = (Anx_Bp_Dpr_Mn) this.MemberwiseClone();
            // Fills a separate list from the current items through
            // UtilsGeneral.CopyArrayItemClonesToList and stores it as a new array, which replaces
            // the shared reference so that adding or removing items in the copy leaves the
            // source's array unchanged.
            List<Anx_Bp_Dpr_Othr> pLstClone = new List<Anx_Bp_Dpr_Othr>();
            UtilsGeneral.CopyArrayItemClonesToList(pLstClone, this.IndvdlDprAddtns);
            mn.IndvdlDprAddtns = pLstClone.ToArray();
            return mn;
        }

        /// <summary>
        /// Cust_Id and Co_Ctr are both marked as primary-key reference columns to Anx_BP_Mn with
        /// Cascade rules, and together with Dpr_Ctr they form the key that DprKey also joins.
        /// </summary>
        [MysqlReferenceColumn(typeof(Anx_BP_Mn), ReferenceRule.Cascade, ReferenceRule.Cascade, PrimaryKey=true), TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never), Data(20, NullValue=-1L)]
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

        [Data(2, NullValue=0), MysqlReferenceColumn(typeof(Anx_BP_Mn), ReferenceRule.Cascade, ReferenceRule.Cascade, PrimaryKey=true), TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never)]
        public int Co_Ctr
        {
            get
            {
                return this.mCo_Ctr;
            }
            set
            {
                this.mCo_Ctr = value;
            }
        }

        [TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never), Data(2, NullValue=0), MysqlPrimaryKeyColumn(NotNull=true)]
        public int Dpr_Ctr
        {
            get
            {
                return this.mDpr_Ctr;
            }
            set
            {
                this.mDpr_Ctr = value;
            }
        }

        [TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never), Data(50, NullValue=""), MysqlColumn(NotNull=false)]
        public string Dpr_Name
        {
            get
            {
                return this.mDpr_Name;
            }
            set
            {
                this.mDpr_Name = value;
            }
        }

        [ComboBox(DataSourceUpdateMode=DataSourceUpdateMode.Never), Data(3, NullValue=0), MysqlColumn(NotNull=false)]
        public int Block_No
        {
            get
            {
                return this.mBlock_No;
            }
            set
            {
                this.mBlock_No = value;
            }
        }

        [TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never), Data(5, NullValue=0.0, Decimals=2), MysqlColumn(NotNull=false)]
        public double Dpr_Rate
        {
            get
            {
                return this.mDpr_Rate;
            }
            set
            {
                this.mDpr_Rate = value;
            }
        }

        [TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never), Data(5, NullValue=0.0, Decimals=2), MysqlColumn(NotNull=false)]
        public double Dpr_Rate2
        {
            get
            {
                return this.mDpr_Rate2;
            }
            set
            {
                this.mDpr_Rate2 = value;
            }
        }

        [TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never), Data(15, NullValue=0.0, Decimals=2), MysqlColumn(NotNull=false)]
        public double Dpr_Opng
        {
            get
            {
                return this.mDpr_Opng;
            }
            set
            {
                this.mDpr_Opng = value;
            }
        }

        [TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never), Data(15, NullValue=0.0, Decimals=2), MysqlColumn(NotNull=false)]
        public double Dpr_Dedctn
        {
            get
            {
                return this.mDpr_Dedctn;
            }
            set
            {
                this.mDpr_Dedctn = value;
            }
        }

        [Data(15, NullValue=0.0, Decimals=2), MysqlColumn(NotNull=false), TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never)]
        public double Dpr_Dedctn2
        {
            get
            {
                return this.mDpr_Dedctn2;
            }
            set
            {
                this.mDpr_Dedctn2 = value;
            }
        }

        [MysqlColumn(NotNull=false), Data(15, NullValue=0.0, Decimals=2), TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never)]
        public double Dpr_DisAllwd
        {
            get
            {
                return this.mDpr_DisAllwd;
            }
            set
            {
                this.mDpr_DisAllwd = value;
            }
        }

        [ComboBox(DataSourceUpdateMode=DataSourceUpdateMode.Never), Data(1, NullValue=0), MysqlColumn(NotNull=false)]
        public int More_Block_YN
        {
            get
            {
                return this.mMore_Block_YN;
            }
            set
            {
                this.mMore_Block_YN = value;
            }
        }

        /// <summary>
        /// Carries no Mysql or control attributes, unlike the scalar properties above, and Clone
        /// gives each copy its own array for it.
        /// </summary>
        public Anx_Bp_Dpr_Othr[] IndvdlDprAddtns
        {
            get
            {
                return this.mIndvdlDprAddtns;
            }
            set
            {
                this.mIndvdlDprAddtns = value;
            }
        }

        public string DprKey
        {
            get
            {
                // Joins the three key values with commas: Cust_Id 1001, Co_Ctr 2 and Dpr_Ctr 5
                // give "1001,2,5", and a new instance gives "-1,0,0".
                return (this.Cust_Id + "," + this.Co_Ctr + "," + this.Dpr_Ctr);
            }
        }
    }
}
