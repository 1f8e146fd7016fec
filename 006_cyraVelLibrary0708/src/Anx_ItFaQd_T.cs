/*
 * Wraps one Anx_ItFaQd row and exposes its item name, unit, four stock figures and shortage with
 * Csv and Data attributes, omitting consumption and the yields. Properties pass straight through
 * to the wrapped row, and AllData hands back those rows for code that works with Anx_ItFaQd.
 */
namespace cyraVel.Library0708
{
    using abstraction.tattva.csv;
    using abstraction.tattva;
    using abstraction.tattva.winforms;
    using System.Windows.Forms;

    public class Anx_ItFaQd_T
    {
        /// <summary>
        /// There is one row per wrapper, fixed for its lifetime. Key columns and the fields not
        /// exposed here keep their defaults unless set through Data.
        /// </summary>
        private Anx_ItFaQd mData = new Anx_ItFaQd();

        /// <summary>
        /// The result holds the same instances as the wrappers, in order; a null array or a null
        /// element throws NullReferenceException.
        /// </summary>
        public static Anx_ItFaQd[] AllData(Anx_ItFaQd_T[] pItems)
        {
            Anx_ItFaQd[] lData = new Anx_ItFaQd[pItems.Length];
            for (int i = 0; i < pItems.Length; i++)
            {
                lData[i] = pItems[i].Data;
            }
            return lData;
        }

        public Anx_ItFaQd Data
        {
            get
            {
                return this.mData;
            }
        }

        [Data(50, NullValue=""), Csv]
        public string Itm_Name
        {
            get
            {
                return this.mData.Itm_Name;
            }
            set
            {
                this.mData.Itm_Name = value;
            }
        }

        [Data(4), Csv]
        public int Itm_Unit
        {
            get
            {
                return this.mData.Itm_Unit;
            }
            set
            {
                this.mData.Itm_Unit = value;
            }
        }

        [Data(15, Decimals=2, NullValue=0.0), Csv]
        public double Opng_Stk
        {
            get
            {
                return this.mData.Opng_Stk;
            }
            set
            {
                this.mData.Opng_Stk = value;
            }
        }

        [Data(15, Decimals=2, NullValue=0.0), Csv]
        public double Prchs_Prv
        {
            get
            {
                return this.mData.Prchs_Prv;
            }
            set
            {
                this.mData.Prchs_Prv = value;
            }
        }

        [Data(15, Decimals=2, NullValue=0.0), Csv]
        public double Sales
        {
            get
            {
                return this.mData.Sales;
            }
            set
            {
                this.mData.Sales = value;
            }
        }

        [Data(15, Decimals=2, NullValue=0.0), Csv]
        public double Clsg_Stk
        {
            get
            {
                return this.mData.Clsg_Stk;
            }
            set
            {
                this.mData.Clsg_Stk = value;
            }
        }

        /// <summary>
        /// Shortg_Xcs is shown but is not part of the RowHasValue sum, which looks only at the four
        /// stock figures above it.
        /// </summary>
        [Data(15, Decimals=2, NullValue=0.0), Csv]
        public double Shortg_Xcs
        {
            get
            {
                return this.mData.Shortg_Xcs;
            }
            set
            {
                this.mData.Shortg_Xcs = value;
            }
        }
    }
}
