/*
 * Holds one row of amounts for a customer, mapped by its attributes to an InnoDB MySQL table whose
 * key is Cust_Id, Co_Ctr, P_Fix_Cd and Sub_Ctr. The first two key columns refer to Anx_Sal_Mn and
 * P_Fix_Cd refers to Parameter. Only O_Desc and Amt1 carry grid column attributes for the "dt2"
 * grid. The iParameterObject members map P_Amount to Amt1 and P_Ctr to Sub_Ctr, so generic
 * parameter code reads and writes these fields directly. SalOthrColl is a list of these rows with
 * a string indexer that returns the rows sharing a fix code.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;

using abstraction.tattva;
using abstraction.tattva.sql;
using abstraction.tattva.sql.mysql5;
using abstraction.tattva.winforms;

namespace cyraVel.Library0708
{
    // PayHd
    [Serializable()]
    [MysqlTable(typeof(cs0708), DatabaseEngine.InnoDB)]
    public class Anx_Sal_Othr : iParameterObject, ICloneable
    {
        // Custpmer id
        private long mCust_Id = 0;

        /// <summary>
        /// First of the four composite primary key columns; it also refers to Anx_Sal_Mn, with both
        /// reference rules set to Cascade, and its NullValue is 0L.
        /// </summary>
        [MysqlReferenceColumn(typeof(Anx_Sal_Mn), ReferenceRule.Cascade, ReferenceRule.Cascade, PrimaryKey = true)]
        [DataAttribute(20, NullValue=0L)]
        [TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never)]
        public long Cust_Id
        {
            get { return mCust_Id; }
            set
            {
                mCust_Id = value;
            }
        }        

        // Counter //Dept Ctr/AO no
        int mCo_Ctr = 0;
        /// <summary>
        /// Second key column; like Cust_Id it refers to Anx_Sal_Mn with Cascade rules.
        /// </summary>
        [DataAttribute(2, NullValue = 0)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlReferenceColumn(typeof(Anx_Sal_Mn), ReferenceRule.Cascade, ReferenceRule.Cascade, PrimaryKey = true)]
        public int Co_Ctr
        {
            get
            {
                return mCo_Ctr;
            }
            set
            {
                mCo_Ctr = value;
            }
        }
         
        //Schedule and Sub Schedule
        string mP_Fix_Cd = string.Empty; 
        /// <summary>
        /// Key column that refers to Parameter rather than the parent table; SalOthrColl's indexer
        /// groups rows by this value with an exact, case-sensitive string comparison.
        /// </summary>
        [DataAttribute(20, NullValue="")]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlReferenceColumn(typeof(Parameter), ReferenceRule.Cascade, ReferenceRule.Cascade, PrimaryKey = true)]
        public string P_Fix_Cd
        {
            get
            {
                return mP_Fix_Cd;
            }
            set
            {
                mP_Fix_Cd = value;
            }
        }

        // Counter //serial number
        int mSub_Ctr = 0;
        /// <summary>
        /// The only key column here that refers to no other table, so it is what tells apart rows
        /// sharing the same customer, counter and fix code; P_Ctr reads and writes it.
        /// </summary>
        [DataAttribute(2, NullValue = 0)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlPrimaryKeyColumn]
        public int Sub_Ctr
        {
            get
            {
                return mSub_Ctr;
            }
            set
            {
                mSub_Ctr = value;
            }
        }

        // Description //
        string mO_Desc = ""; //50
        [ParamDataColumn(new string[] { "dt2" }, Header = "D e s c r i p t i o n", Width = 290), NpcCol("dt2", Header = "D e s c r i p t i o n", ShowParticList = false, Width = 290)]
        [DataAttribute(50, NullValue = "")]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumn(NotNull = false)]
        public string O_Desc
        {
            get
            {
                return mO_Desc;
            }
            set
            {
                mO_Desc = value;
            }
        }        

        // Amount-first column 
        double mAmt1 = 0;
        /// <summary>
        /// The only amount shown in the "dt2" grid, formatted N2 and right aligned; the two grid
        /// attributes set different widths (110 and 100). P_Amount is an alias for this value.
        /// </summary>
        [DataAttribute(15, Decimals = 2, NullValue = 0d)]
        [ParamDataColumn(new string[] { "dt2" }, Header = "A m o u n t", Width = 110, Format = "N2", Alignment = "MiddleRight")]
        [NpcCol("dt2", Format = "N2", Header = "A m o u n t", Width = 100, Alignment = DataGridViewContentAlignment.MiddleRight)]
        [MysqlColumn]
        public double Amt1
        {
            get
            {
                return mAmt1;
            }
            set
            {
                mAmt1 = value;
            }
        }
        // Amount - second column
        double mAmt2 = 0;
        /// <summary>
        /// Amt2 to Amt4 are stored with two decimals but have no grid attributes, so they appear in
        /// no grid column.
        /// </summary>
        [DataAttribute(15, Decimals = 2, NullValue = 0d)]
        [MysqlColumn]
        public double Amt2
        {
            get
            {
                return mAmt2;
            }
            set
            {
                mAmt2 = value;
            }
        }
        // Amount - One Uncovered Card Number 
        double mAmt3 = 0;
        [DataAttribute(15, Decimals = 2, NullValue = 0d)]
        [MysqlColumn]
        public double Amt3
        {
            get
            {
                return mAmt3;
            }
            set
            {
                mAmt3 = value;
            }
        }
        // Amount - One Uncovered Card Amount
        double mAmt4 = 0;
        [DataAttribute(15, Decimals = 2, NullValue = 0d)]
        [MysqlColumn]
        public double Amt4
        {
            get
            {
                return mAmt4;
            }
            set
            {
                mAmt4 = value;
            }
        }
        // INT - 1
        int mInt1 = 0;
        /// <summary>
        /// Int_1 to Int_3 are plain stored integers with no UI attributes.
        /// </summary>
        [DataAttribute(10, NullValue = 0)]
        [MysqlColumn]
        public int Int_1
        {
            get
            {
                return mInt1;
            }
            set
            {
                mInt1 = value;
            }
        }
        // Int2
        int mInt2 = 0;
        [DataAttribute(10, NullValue = 0)]
        [MysqlColumn]
        public int Int_2
        {
            get
            {
                return mInt2;
            }
            set
            {
                mInt2 = value;
            }
        }
        // Int3
        int mInt3 = 0;
        [DataAttribute(10, NullValue = 0)]
        [MysqlColumn]
        public int Int_3
        {
            get
            {
                return mInt3;
            }
            set
            {
                mInt3 = value;
            }
        }             

        #region iParameterObject Members
       /// <summary>
       /// Always reads as an empty string and ignores writes, so these rows carry no section value.
       /// </summary>
       public string P_Sections
        {
            get { return String.Empty;  }
            set {/* donothing */ }
        }

       /// <summary>
       /// Alias of Amt1: a write through P_Amount changes the stored first amount.
       /// </summary>
       public double P_Amount
        {
            get { return this.Amt1; }
            set { this.Amt1 = value; }
        }

        public int P_Ctr
        {
            get { return this.Sub_Ctr; }
            set { this.Sub_Ctr = value; }
        }

        #endregion
        #region ICloneable Members

        /// <summary>
        /// MemberwiseClone makes a shallow copy; every field is a value type or an immutable
        /// string, so changing the clone's properties leaves the original unchanged.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        #endregion
    }
    //THIS IS A UTILITY CLASS.
    public class SalOthrColl : System.Collections.Generic.List<Anx_Sal_Othr>
    {
        public SalOthrColl() { }
        /// <summary>
        /// Copies the given items' references into the new list; the rows themselves are shared,
        /// not cloned.
        /// </summary>
        public SalOthrColl(System.Collections.Generic.IEnumerable<Anx_Sal_Othr> pItems) : base(pItems) { }
        public SalOthrColl this[string pFixCd]
        {
            get
            {
                // Returns a new collection holding, in list order, each row whose P_Fix_Cd equals
                // pFixCd; with no match, or when pFixCd is null, the result is empty. The rows are
                // the same objects as in this list, so editing them edits both.
                SalOthrColl coll = new SalOthrColl();
                foreach (Anx_Sal_Othr item in this)
                {
                    if (item.P_Fix_Cd.Equals(pFixCd)) coll.Add(item);
                }
                return coll;
            }
        }
    }
}
