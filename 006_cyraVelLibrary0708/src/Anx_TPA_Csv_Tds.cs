using cyraVel.Common0708;
using abstraction.tattva;
using abstraction.tattva.winforms;
using abstraction.tattva.csv;


namespace cyraVel.Library0708
{
    /// <summary>
    /// Row type for tax deducted CSV imports; unlike the collected variant it takes Drawn_On and
    /// has no Tcs_Acc_No column.
    /// </summary>
    public class Anx_TPA_Csv_Tds
    {
        #region static

        /// <summary>
        /// Returns the wrapped records themselves, not copies; an empty input gives an empty array,
        /// and a null input or null element throws.
        /// </summary>
        public static Anx_Tax_Pd_Ast[] AllData(Anx_TPA_Csv_Tds[] pItems)
        {
            Anx_Tax_Pd_Ast[] lData = new Anx_Tax_Pd_Ast[pItems.Length];
            for (int i = 0; i < pItems.Length; i++)
            {
                lData[i] = pItems[i].Data;
            }
            return lData;
        }

        #endregion static

        /// <summary>
        /// One record per wrapper; columns absent from the file leave the record defaults in place.
        /// </summary>
        private Anx_Tax_Pd_Ast mData = new Anx_Tax_Pd_Ast();

        #region Properties

        public Anx_Tax_Pd_Ast Data
        {
            get { return mData; }
        }

        /// <summary>
        /// Bank Challan Identification Number / Chequeno /DD No.
        /// POST FORMAT FIELDS OF TEXT FILE(1 BCIN No/ Cheque No / DD No).
        /// </summary>
        [DataAttribute(50, NullValue = "")]
        [CsvAttribute()]
        public string Drawn_On
        {
            // Fills Drawn_On from the challan, cheque or DD number column, so on imported rows
            // this field holds that number.
            get { return mData.Drawn_On; }
            set { mData.Drawn_On = value; }
        }
        /// <summary>
        /// TDS as per Challan
        /// (Please do not enter the data in comma separated format.)
        /// </summary>
        [CsvAttribute()]
        [DataAttribute(15, Decimals = 2, NullValue = 0.00)]
        public double Rs_Tax
        {
            // Parsed as a double, so a value written with thousands separators will not read as
            // the intended amount.
            get { return mData.Rs_Tax; }
            set { mData.Rs_Tax = value; }
        }
        /// <summary>
        /// (i) Name of Deductor or Collector
        /// </summary>
        [CsvAttribute()]
        [DataAttribute(50, NullValue = "")]
        public string Dedctr_Name
        {
            get { return mData.Dedctr_Name; }
            set { mData.Dedctr_Name = value; }
        }
        /// <summary>
        /// 4. Address of Deductor or Collector
        /// 
        /// (v) Address
        /// </summary>
        [CsvAttribute()]
        [DataAttribute(140, NullValue = "")]
        public string Dedctr_Addrs
        {
            get { return mData.Dedctr_Addrs; }
            set { mData.Dedctr_Addrs = value; }
        }
        /// <summary>
        /// (v) city or town or district
        /// </summary>
        [CsvAttribute()]
        [DataAttribute(25, NullValue = "")]
        public string Dedctr_City
        {
            get { return mData.Dedctr_City; }
            set { mData.Dedctr_City = value; }
        }
        /// <summary>
        /// Optional field.
        /// Stores state code as per Annexure I
        /// </summary>
        [CsvAttribute()]
        [DataAttribute(3, NullValue = 0)]
        public int Dedctr_State
        {
            get { return mData.Dedctr_State; }
            set { mData.Dedctr_State = value; }
        }
        /// <summary>
        /// (v) PIN Code
        /// </summary>
        [CsvAttribute()]
        [DataAttribute(6, NullValue = "")]
        public string Dedctr_Pin
        {
            get { return mData.Dedctr_Pin; }
            set { mData.Dedctr_Pin = value; }
        }
        /// <summary>
        /// (ii) TAN of Deductor. Optional field.
        /// </summary>
        [CsvAttribute()]
        [DataAttribute(10, NullValue = "")]
        public string Tds_Acc_No
        {
            // The CSV length limit here is 10, tighter than the 15 allowed on the record.
            get { return mData.Tds_Acc_No; }
            set { mData.Tds_Acc_No = value; }
        }
        /// <summary>
        /// (x) Payment / Receipt / Demand date:
        /// TDS: Month and Year in which Income paid / credited and Tax deducted at source
        /// TCS: Month and Year in which Amount received and Tax collected at source.
        /// </summary>
        [CsvAttribute()]
        public string Pymnt_Date_Str
        {
            // Same date parsing as the record's own Pymnt_Date_Str, so both must agree on the text
            // format.
            get { return UtilsDate.DateToString(mData.Pymnt_Date); }
            set { mData.Pymnt_Date = UtilsDate.StringToDate(value); }
        }
        /// <summary>
        /// (xi) TDS / TCS Amount Paid / Credited
        /// TDS : Amount paid or credited, as the case may be, without deduction of tax
        /// TCS : Amount received, as the case may be
        /// </summary>
        [CsvAttribute()]
        [DataAttribute(15, Decimals = 2, NullValue = 0.00)]
        public double Amt_Pd_Rcvd
        {
            get { return mData.Amt_Pd_Rcvd; }
            set { mData.Amt_Pd_Rcvd = value; }
        }
        /// <summary>
        /// (xii) Surcharge
        /// For amounts : Excess of Rs. 50,00,000 and upto Rs. 1,00,00,000 = 10% 
        ///               Excess of Rs. 1,00,00,000 = 15% 
        /// </summary>
        [CsvAttribute()]
        [DataAttribute(15, Decimals = 2, NullValue = 0.00)]
        public double Surc_Amt
        {
            get { return mData.Surc_Amt; }
            set { mData.Surc_Amt = value; }
        }
        /// <summary>
        /// (xiii) Education cess for Financial Years Prior to 2007-08 = 2% 
        /// From 2007-08 onwards = 3%
        /// </summary>
        [CsvAttribute()]
        [DataAttribute(15, Decimals = 2, NullValue = 0.00)]
        public double ECss_Amt
        {
            get { return mData.ECss_Amt; }
            set { mData.ECss_Amt = value; }
        }
        /// <summary>
        /// (xiv) Amount Allowed to be Credited (D+E+F)
        /// D: TDS / TCS Amount
        /// F: Education Cess Amount
        /// </summary>
        [CsvAttribute()]
        [DataAttribute(15, Decimals = 2, NullValue = 0.00)]
        public double Amt_Allwd_Cr
        {
            get { return mData.Amt_Allwd_Cr; }
            set { mData.Amt_Allwd_Cr = value; }
        }
        #endregion
    }
}
