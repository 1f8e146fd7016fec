/*
 * Wraps one Anx_ItFaQd row and exposes its item name, unit, stock, consumption and shortage
 * figures with Csv and Data attributes, leaving the yield fields and key columns out. Every
 * property reads and writes the wrapped row directly, so edits made through the wrapper show up in
 * Data at once. AllData turns a set of wrappers back into their rows for code that takes
 * Anx_ItFaQd.
 */
namespace cyraVel.Library0708
{
    using abstraction.tattva.csv;
    using abstraction.tattva;
    using abstraction.tattva.winforms;
    using System.Windows.Forms;

    public class Anx_ItFaQd_Fg
    {
        /// <summary>
        /// Each wrapper owns its own row from construction, and Data has no setter, so the instance
        /// never changes. Key columns such as Cust_Id and Module must be set through Data.
        /// </summary>
        private Anx_ItFaQd mData = new Anx_ItFaQd();

        /// <summary>
        /// Returns the wrapped instances themselves, not copies, in the same order. An empty array
        /// gives an empty array, and a null array or a null element throws NullReferenceException.
        /// </summary>
        public static Anx_ItFaQd[] AllData(Anx_ItFaQd_Fg[] pItems)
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

        [Csv, Data(50, NullValue="")]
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

        [Csv, Data(15, Decimals=2, NullValue=0.0)]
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

        [Data(15, Decimals=2, NullValue=0.0), Csv]
        public double Prvs_Cnsmptn
        {
            get
            {
                return this.mData.Prvs_Cnsmptn;
            }
            set
            {
                this.mData.Prvs_Cnsmptn = value;
            }
        }

        [Csv, Data(15, Decimals=2, NullValue=0.0)]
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
