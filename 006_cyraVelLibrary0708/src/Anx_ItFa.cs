/*
 * Holds one amount row keyed by customer, year and parameter code, and builds the list of rows a
 * grid shows for one parameter prefix. ConstructGridDisplayData walks the parameters that
 * MasterParams.Instance returns for the prefix. It pairs each with a matching stored row or a
 * fresh blank row, and drops codes the caller lists for exclusion. Rows it reuses come back as the
 * same objects the caller passed in, with Fa_Desc overwritten from the parameter master.
 */
namespace cyraVel.Library0708
{
    using abstraction.tattva.csv;
    using abstraction.tattva;
    using abstraction.tattva.sql;
    using abstraction.tattva.sql.mysql5;
    using abstraction.tattva.winforms;
    using System;
    using System.Windows.Forms;

    [Serializable, MysqlTable(typeof(cs0708), DatabaseEngine.MyISAM)]
    public class Anx_ItFa
    {
        private double mFa_Amt;
        private int mFa_Ctr;

        /// <summary>
        /// Output order follows the parameter list, not pItems, and a stored row whose code matches
        /// no kept parameter is left out. Example: parameters A, B and C, with pItems holding B and
        /// pPFxCds holding C, give a new blank A followed by the stored B.
        /// </summary>
        public static Anx_ItFa[] ConstructGridDisplayData(Anx_ItFa[] pItems, string pPreFix, string[] pPFxCds)
        {
            System.Collections.Generic.List<Anx_ItFa> lReturn = new System.Collections.Generic.List<Anx_ItFa>();
            foreach (Parameter p in MasterParams.Instance[pPreFix])
            {
                // Only codes whose first four characters equal the whole prefix pass. A prefix of
                // any other length therefore yields an empty result, and a code shorter than four
                // characters makes Substring throw.
                if (p.P_Code.Substring(0, 4) == pPreFix)
                {
                    Anx_ItFa aFa = null;
                    // The first stored row with the same code wins; later duplicates in pItems are
                    // ignored.
                    foreach (Anx_ItFa fa in pItems)
                    {
                        if (fa.P_Fix_Cd.Equals(p.P_Fix_Cd))
                        {
                            aFa = fa;
                            Parameter pmtr = MasterParams.Instance.GetByPFixCd(fa.P_Fix_Cd);
                            aFa.Fa_Desc = pmtr.P_Items;
                            break;
                        }
                    }
                    // With no stored row, a blank one stands in, with Cust_Id -1, Year_CN 1 and
                    // Fa_Amt 0, so every kept parameter still gets a grid line.
                    if (aFa == null)
                    {
                        aFa = new Anx_ItFa();
                        aFa.P_Fix_Cd = p.P_Fix_Cd;
                        aFa.Fa_Desc = p.P_Items;
                    }
                    bool mIsGrdRow = true;
                    // Exclusion is checked after matching, so an excluded code is dropped even
                    // when a stored row exists for it.
                    foreach (string pfxcd in pPFxCds)
                    {
                        if (pfxcd == aFa.P_Fix_Cd)
                        {
                            mIsGrdRow = false;
                            break;
                        }
                    }
                    if (mIsGrdRow)
                    {
                        lReturn.Add(aFa);
                    }
                }
            }
            return lReturn.ToArray();
        }

        private long mCustId = -1L;
        private int mYear_CN = 1;
        private string mP_Fix_Cd = "";
        private string mFa_Desc = "";

        public Anx_ItFa()
        {
        }

        /// <summary>
        /// Cust_Id, Year_CN and P_Fix_Cd together form the primary key; -1 is both the null marker
        /// and the field default.
        /// </summary>
        [Data(20, NullValue=-1L), MysqlReferenceColumn(typeof(Mst_Cly_Off), ReferenceRule.Restrict, ReferenceRule.Restrict, PrimaryKey=true), TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never)]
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

        [Data(1), MysqlPrimaryKeyColumn, TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never)]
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

        [TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never), MysqlReferenceColumn(typeof(Parameter), ReferenceRule.Restrict, ReferenceRule.Restrict, PrimaryKey=true), Data(20, NullValue="")]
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

        [Csv]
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

        [Data(150, NullValue=""), Csv]
        public string Fa_Desc
        {
            get
            {
                return this.mFa_Desc;
            }
            set
            {
                this.mFa_Desc = value;
            }
        }

        [MysqlColumn(NotNull=false), Data(15, Decimals=2, NullValue=0.0), TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never), Csv]
        public double Fa_Amt
        {
            get
            {
                return this.mFa_Amt;
            }
            set
            {
                this.mFa_Amt = value;
            }
        }

        /// <summary>
        /// Any nonzero amount counts as a value, negative amounts included.
        /// </summary>
        public bool RowHasValue
        {
            get
            {
                if (this.Fa_Amt != 0.0)
                {
                    return true;
                }
                return false;
            }
        }
    }
}
