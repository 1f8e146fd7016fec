/*
 * Groups the capital-gains entries of one customer for saving and numbers them before they are
 * stored. CgDiInfo holds an array of Anx_CG_Deem rows, an Anx_Notes record and master note arrays.
 * SetDi replaces the row array. SetCustId_Ctr then stamps the customer id on each row and on the
 * notes, and gives the rows counters in array order. Each Anx_CG_Deem is one row of a MySQL table
 * keyed on Cust_Id plus Di_Ctr.
 */
using System;
using abstraction.tattva;
using abstraction.tattva.sql;
using abstraction.tattva.sql.mysql5;
using cyraVel.Common0708;

namespace cyraVel.Library0708
{
    #region CgDiInfo

    /// <summary>
    /// All arrays start empty rather than null, so HasData and SetCustId_Ctr work on a fresh
    /// instance before SetDi is ever called.
    /// </summary>
    [Serializable]
    public class CgDiInfo
    {
        public Anx_CG_Deem[] DiMn = new Anx_CG_Deem[0];
        public Anx_Notes AnxNotes = new Anx_Notes();
        public Mst_Anx_Notes[] MasterAnxNotes = new Mst_Anx_Notes[0];
        public Mst_Partic[] MasterParticNotes = new Mst_Partic[0];

        public void SetDi(Anx_CG_Deem[] pModul)
        {
            this.DiMn = pModul;
        }

        /// <summary>
        /// Call after SetDi, since only the current DiMn rows are numbered. For example, three rows
        /// receive Di_Ctr 1, 2 and 3 in array order, which keeps the Cust_Id plus Di_Ctr key
        /// unique. The notes get Module set to the name of the eModules.CgDI member.
        /// </summary>
        public void SetCustId_Ctr(Int64 pCustId)
        {
            int count = 1;
            foreach (Anx_CG_Deem tTmp in this.DiMn)
            {
                tTmp.Cust_Id = pCustId;
                tTmp.Di_Ctr = count++;
            }
            this.AnxNotes.Cust_Id = pCustId;
            this.AnxNotes.Module = eModules.CgDI.ToString();
        }

        public bool HasData
        {
            get
            {
                return (this.DiMn.Length > 0);
            }
        }
    }

    #endregion

    #region Anx_CG_Deem

    /// <summary>
    /// The composite primary key is Cust_Id, which references Mst_Cly_Off with cascade on both
    /// rules, together with Di_Ctr.
    /// </summary>
    [Serializable, MysqlTable(typeof(cs0708))]
    public class Anx_CG_Deem
    {
        #region Field Declaration

        private Int64 mCust_Id = -1;
        private int mDi_Ctr = 0;
        private String mDi_Desc = "";
        private double mDi_SV_Amt = 0;
        private double mDi_WDV_Amt = 0;
        private String mP_Fix_Cd = "";

        #endregion

        #region Constructors

        public Anx_CG_Deem()
        {
        }

        #endregion

        #region Properties

        [MysqlReferenceColumn(typeof(Mst_Cly_Off), ReferenceRule.Cascade, ReferenceRule.Cascade, PrimaryKey = true), Data(20)]
        [abstraction.tattva.winforms.TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public Int64 Cust_Id { get { return this.mCust_Id; } set { this.mCust_Id = value; } }

        [MysqlPrimaryKeyColumn(NotNull = true), Data(3)]
        [abstraction.tattva.winforms.TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public int Di_Ctr { get { return this.mDi_Ctr; } set { this.mDi_Ctr = value; } }

        [MysqlColumn(NotNull = false), Data(50, NullValue = "")]
        [abstraction.tattva.winforms.TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public String Di_Desc { get { return this.mDi_Desc; } set { this.mDi_Desc = value; } }

        [MysqlColumn(NotNull = false), Data(15, Decimals = 2, NullValue = 0d)]
        [abstraction.tattva.winforms.TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public double Di_SV_Amt { get { return this.mDi_SV_Amt; } set { this.mDi_SV_Amt = value; } }

        [MysqlColumn(NotNull = false), Data(15, Decimals = 2, NullValue = 0d)]
        [abstraction.tattva.winforms.TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public double Di_WDV_Amt { get { return this.mDi_WDV_Amt; } set { this.mDi_WDV_Amt = value; } }

        [MysqlColumn(NotNull = false), Data(20, NullValue = "")]
        [abstraction.tattva.winforms.TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public String P_Fix_Cd { get { return this.mP_Fix_Cd; } set { mP_Fix_Cd = value; } }


        /// <summary>
        /// True when the SV amount is positive or the WDV amount is nonzero, in either direction.
        /// For example, SV 0 with WDV -50 is valid, while SV -10 with WDV 0 is not.
        /// </summary>
        public bool IsValidEntry
        {
            get
            {
                return (this.Di_SV_Amt > 0 || this.Di_WDV_Amt != 0);
            }
        }
        #endregion

    }

    #endregion
}
