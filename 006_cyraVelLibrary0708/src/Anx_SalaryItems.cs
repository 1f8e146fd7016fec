/*
 * Wraps one row of type Anx_Sal_Othr in typed views, one per salary item, and each view decides
 * whether its row is complete. A row has numbered slots Amt1 to Amt4 and Int_1 to Int_3, and each
 * view gives those slots names for its own item. The base class keeps the row and looks up the
 * master Parameter from the row's P_Fix_Cd. It then builds one SubParamDetails per sub-parameter,
 * and its string indexer finds one of them by field name; the CityDesc properties use it to turn a
 * stored city code into display text. Setters write straight into the wrapped row, and the same
 * slot means different things in different views.
 */
using System;

namespace cyraVel.Library0708
{
    /// <summary>
    /// Base for the typed views over a row of type T. The two arrays start empty rather than null,
    /// so a row whose parameter lookup fails still gives a view whose indexer loop runs and returns
    /// null.
    /// </summary>
    public abstract class SubParamItem<T> where T : iParameterObject
    {
        Parameter mParameter = null;
        T mData = default(T);
        Parameter[] mSubParams = new Parameter[] { };
        SubParamDetails[] mSubParamData = new SubParamDetails[] { };

        /// <summary>
        /// mData is assigned first because the lookup reads RowData.P_Fix_Cd. When no Parameter is
        /// found, mParameter stays null and both arrays stay empty. Otherwise each sub-parameter's
        /// P_Option_Desc, together with typeof(T), becomes a SubParamDetails at the same index, so
        /// mSubParamData lines up one-to-one with mSubParams.
        /// </summary>
        protected SubParamItem(T pItem)
        {
            mData = pItem;
            mParameter = MasterParams.Instance.GetByPFixCd(RowData.P_Fix_Cd);
            if (mParameter != null)
            {
                mSubParams = mParameter.SubParams;
                mSubParamData = new SubParamDetails[mSubParams.Length];
                Type _lType = typeof(T);
                for (int _lI = 0; _lI < mSubParams.Length; _lI++)
                {
                    mSubParamData[_lI] =
                            new SubParamDetails(mSubParams[_lI].P_Option_Desc, _lType);
                }
            }
        }

        public T RowData
        {
            get { return mData; }
        }

        public Parameter Parameter
        {
            get { return mParameter; }
        }

        /// <summary>
        /// Searches the details built in the constructor one by one and returns the first whose
        /// FieldName equals pPropertyName. string.Equals compares ordinally and is case-sensitive,
        /// so "int_2" will not find "Int_2". Returns null when nothing matches, which includes the
        /// case where the constructor found no Parameter.
        /// </summary>
        public SubParamDetails this[string pPropertyName]
        {
            get
            {
                SubParamDetails _lParam = null;
                foreach (SubParamDetails lDetails in mSubParamData)
                {
                    if (lDetails.FieldName.Equals(pPropertyName))
                    {
                        _lParam = lDetails;
                        break;
                    }
                }
                return _lParam;
            }
        }
    }

    public class SalaryHra : SubParamItem<Anx_Sal_Othr>
    {
        //3.11.1.HRA/ 01Al0102 
        public const int UnknownCity = 0;
        public const int MetroCity = 1;
        public const int OtherCities = 2;

        /// <summary>
        /// Joins the three codes into "0|1|2". CityDescValues also splits on "|" into three entries
        /// in the same order, the first of them empty.
        /// </summary>
        public static readonly string CityFixedValues =
                                    UnknownCity + "|" + MetroCity + "|" + OtherCities;
        public static readonly string CityDescValues =
                                    "|Metro City|Other Cities";

        /// <summary>
        /// Concatenates to the option string "1;Int_2;F;0|1|2;|Metro City|Other Cities". Int_2 is
        /// the slot that City reads and the key that CityDesc passes to the indexer.
        /// </summary>
        public static readonly Parameter PrmHraCity =
                new Parameter("01Al0102", "Residence in which City ?", null, null, null, null, null, null, "1;Int_2;F;" + CityFixedValues + ";" + CityDescValues, null);

        public SalaryHra(Anx_Sal_Othr pItem)
            : base(pItem)
        {
        }

        /// <summary>
        /// The properties below map onto fixed slots of the row: Amt1 to Amt3 hold the amounts, and
        /// Int_1 and Int_2 hold coded answers.
        /// </summary>
        public double HraReceived
        {
            get { return this.RowData.Amt1; }
            set { this.RowData.Amt1 = value; }
        }

        public double AnnualSalary
        {
            get { return this.RowData.Amt2; }
            set { this.RowData.Amt2 = value; }
        }

        public double ActualRentPaid
        {
            get { return this.RowData.Amt3; }
            set { this.RowData.Amt3 = value; }
        }

        public int AnyOtherResidence
        {
            get { return this.RowData.Int_1; }
            set { this.RowData.Int_1 = value; }
        }

        public int City
        {
            get { return this.RowData.Int_2; }
            set { this.RowData.Int_2 = value; }
        }

        /// <summary>
        /// Looks up the details registered under field "Int_2" and asks them for the display text
        /// of the current City code. This works only when the row's master Parameter lists a
        /// sub-parameter whose details carry that field name.
        /// </summary>
        public string CityDesc
        {
            get { return this["Int_2"].DisplayValueFor(City); }
        }

        /// <summary>
        /// Only HraReceived is tested. A row with salary, rent and city filled in but HraReceived
        /// at 0 still counts as empty.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                return HraReceived == 0d;
            }
        }


        /// <summary>
        /// Needs a positive salary and positive codes for AnyOtherResidence and City; HraReceived
        /// and ActualRentPaid are not checked. With City set to UnknownCity (0), the row is invalid
        /// whatever else is set.
        /// </summary>
        public bool IsValid
        {
            get
            {
                return AnnualSalary > 0d && AnyOtherResidence > 0
                    && City > 0;
            }
        }
    }

    /// <summary>
    /// Uses the same slots as SalaryHra with other meanings: Amt2 here holds PrvYrGrat, where
    /// SalaryHra keeps AnnualSalary.
    /// </summary>
    public class SalaryGratuity : SubParamItem<Anx_Sal_Othr>
    {
        public SalaryGratuity(Anx_Sal_Othr pItem)
            : base(pItem)
        {
        }

        public double GratReceived
        {
            get { return this.RowData.Amt1; }
            set { this.RowData.Amt1 = value; }
        }

        public double PrvYrGrat
        {
            get { return this.RowData.Amt2; }
            set { this.RowData.Amt2 = value; }
        }

        public double AvgMthlySal
        {
            get { return this.RowData.Amt3; }
            set { this.RowData.Amt3 = value; }
        }

        public int GratAct
        {
            get { return this.RowData.Int_1; }
            set { this.RowData.Int_1 = value; }
        }

        public int Retired_1997
        {
            get { return this.RowData.Int_2; }
            set { this.RowData.Int_2 = value; }
        }

        public int NoCmpltdYrs
        {
            get { return this.RowData.Int_3; }
            set { this.RowData.Int_3 = value; }
        }

        /// <summary>
        /// The two received amounts are not tested. A zero in AvgMthlySal or in any of the three
        /// Int slots makes the row invalid; for example, NoCmpltdYrs = 0 fails even when every
        /// other field is set.
        /// </summary>
        public bool IsValid
        {
            get
            {
                return AvgMthlySal > 0d && GratAct > 0 &&
                    Retired_1997 > 0 && NoCmpltdYrs > 0;
            }
        }
    }

    public class SalaryVolRtrmnt : SubParamItem<Anx_Sal_Othr>
    {
        public SalaryVolRtrmnt(Anx_Sal_Othr pItem)
            : base(pItem)
        {
        }

        public double VR_Rcvd
        {
            get { return this.RowData.Amt1; }
            set { this.RowData.Amt1 = value; }
        }

        public double PrvYrVR
        {
            get { return this.RowData.Amt2; }
            set { this.RowData.Amt2 = value; }
        }

        public int CmmsnrApproved
        {
            get { return this.RowData.Int_1; }
            set { this.RowData.Int_1 = value; }
        }

        /// <summary>
        /// Only the Int_1 code decides the result, so VR_Rcvd and PrvYrVR may both be 0 and the row
        /// still passes.
        /// </summary>
        public bool IsValid
        {
            get
            {
                return CmmsnrApproved > 0;
            }
        }
    }

    public class SalaryLvEncshmnt : SubParamItem<Anx_Sal_Othr>
    {
        public SalaryLvEncshmnt(Anx_Sal_Othr pItem)
            : base(pItem)
        {
        }

        public double LvE_Rcvd
        {
            get { return this.RowData.Amt1; }
            set { this.RowData.Amt1 = value; }
        }

        public double AvgMthlySal
        {
            get { return this.RowData.Amt2; }
            set { this.RowData.Amt2 = value; }
        }

        public int AftrBfrRtrmnt
        {
            get { return this.RowData.Int_1; }
            set { this.RowData.Int_1 = value; }
        }

        public int NoCmpltdYrs
        {
            get { return this.RowData.Int_2; }
            set { this.RowData.Int_2 = value; }
        }

        /// <summary>
        /// LvE_Rcvd is not part of the check, while both Int slots and the average salary must be
        /// positive.
        /// </summary>
        public bool IsValid
        {
            get
            {
                return AvgMthlySal > 0d && AftrBfrRtrmnt > 0 && NoCmpltdYrs > 0;
            }
        }
    }

    public class SalaryConvync : SubParamItem<Anx_Sal_Othr>
    {
        public SalaryConvync(Anx_Sal_Othr pItem)
            : base(pItem)
        {
        }

        public double Convyc_Rcvd
        {
            get { return this.RowData.Amt1; }
            set { this.RowData.Amt1 = value; }
        }

        public double Excess
        {
            get { return this.RowData.Amt2; }
            set { this.RowData.Amt2 = value; }
        }

        public int NoMnths
        {
            get { return this.RowData.Int_1; }
            set { this.RowData.Int_1 = value; }
        }

        /// <summary>
        /// The row is valid as soon as NoMnths is positive, even when both amounts are 0.
        /// </summary>
        public bool IsValid
        {
            get
            {
                return NoMnths > 0;
            }
        }
    }

    public class SalaryCmmtdPnsn : SubParamItem<Anx_Sal_Othr>
    {
        public SalaryCmmtdPnsn(Anx_Sal_Othr pItem)
            : base(pItem)
        {
        }

        public double CP_Rcvd
        {
            get { return this.RowData.Amt1; }
            set { this.RowData.Amt1 = value; }
        }

        public double Deduction
        {
            get { return this.RowData.Amt2; }
            set { this.RowData.Amt2 = value; }
        }

        /// <summary>
        /// Checks Deduction alone, so a row with CP_Rcvd 0 and Deduction 1 passes.
        /// </summary>
        public bool IsValid
        {
            get
            {
                return Deduction > 0d;
            }
        }
    }

    public class SalaryRtrnchmnt : SubParamItem<Anx_Sal_Othr>
    {
        public SalaryRtrnchmnt(Anx_Sal_Othr pItem)
            : base(pItem)
        {
        }

        public double RtrncmntRcvd
        {
            get { return this.RowData.Amt1; }
            set { this.RowData.Amt1 = value; }
        }

        public int CGovtApproved
        {
            get { return this.RowData.Int_1; }
            set { this.RowData.Int_1 = value; }
        }

        public bool IsValid
        {
            get
            {
                // Only the approval code in Int_1 decides validity; the amount received is
                // ignored.
                return CGovtApproved > 0;
            }
        }
    }

    public class SalaryRfq : SubParamItem<Anx_Sal_Othr>
    {
        public SalaryRfq(Anx_Sal_Othr pItem)
            : base(pItem)
        {
        }

        public double RentalValue
        {
            get { return this.RowData.Amt1; }
            set { this.RowData.Amt1 = value; }
        }

        public double AnnualSalary
        {
            get { return this.RowData.Amt2; }
            set { this.RowData.Amt2 = value; }
        }

        public double Furniture
        {
            get { return this.RowData.Amt3; }
            set { this.RowData.Amt3 = value; }
        }

        public double RentPd_Emplyee
        {
            get { return this.RowData.Amt4; }
            set { this.RowData.Amt4 = value; }
        }

        /// <summary>
        /// City sits in Int_1 here, not in Int_2 as in SalaryHra, and CityDesc below looks it up
        /// under that key.
        /// </summary>
        public int City
        {
            get { return this.RowData.Int_1; }
            set { this.RowData.Int_1 = value; }
        }

        public string CityDesc
        {
            get { return this["Int_1"].DisplayValueFor(City); }
        }

        public bool IsValid
        {
            get
            {
                return AnnualSalary > 0d && RentalValue > 0d && City > 0;
            }
        }

        /// <summary>
        /// IsValid and IsEmpty are not opposites. AnnualSalary 500000 with RentalValue 0 and City 0
        /// is neither valid nor empty.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                return AnnualSalary == 0d && RentalValue == 0d && Furniture == 0d &&
                        RentPd_Emplyee == 0d && City == 0;
            }
        }
    }

    public class SalaryCra : SubParamItem<Anx_Sal_Othr>
    {
        public SalaryCra(Anx_Sal_Othr pItem)
            : base(pItem)
        {
        }

        public double RentalValue
        {
            get { return this.RowData.Amt1; }
            set { this.RowData.Amt1 = value; }
        }

        public double AnnualSalary
        {
            get { return this.RowData.Amt2; }
            set { this.RowData.Amt2 = value; }
        }

        public double RentRcvrd
        {
            get { return this.RowData.Amt3; }
            set { this.RowData.Amt3 = value; }
        }

        public int City
        {
            get { return this.RowData.Int_1; }
            set { this.RowData.Int_1 = value; }
        }

        public string CityDesc
        {
            get { return this["Int_1"].DisplayValueFor(City); }
        }

        public bool IsValid
        {
            get
            {
                return RentalValue > 0d && AnnualSalary > 0d && City > 0;
            }
        }

        /// <summary>
        /// Every stored field must be zero. RentRcvrd is part of this test even though IsValid
        /// ignores it.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                return RentalValue == 0d && AnnualSalary == 0d && RentRcvrd == 0d && City == 0;
            }
        }
    }

    public class SalaryEduFacility : SubParamItem<Anx_Sal_Othr>
    {
        public SalaryEduFacility(Anx_Sal_Othr pItem)
            : base(pItem)
        {
        }

        public double NetAmt
        {
            get { return this.RowData.Amt1; }
            set { this.RowData.Amt1 = value; }
        }

        public int NoOfChildrn
        {
            get { return this.RowData.Int_1; }
            set { this.RowData.Int_1 = value; }
        }

        public int ByEmployer
        {
            get { return this.RowData.Int_2; }
            set { this.RowData.Int_2 = value; }
        }

        public bool IsValid
        {
            get
            {
                return NetAmt > 0d && NoOfChildrn > 0 && ByEmployer > 0;
            }
        }

        /// <summary>
        /// Valid needs all three fields positive and empty needs all three zero, so NetAmt 1000
        /// with NoOfChildrn 0 is neither.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                return NetAmt == 0d && NoOfChildrn == 0 && ByEmployer == 0;
            }
        }
    }

    public class SalaryMCar : SubParamItem<Anx_Sal_Othr>
    {
        public SalaryMCar(Anx_Sal_Othr pItem)
            : base(pItem)
        {
        }

        public int ByEmployer
        {
            get { return this.RowData.Int_1; }
            set { this.RowData.Int_1 = value; }
        }

        public int Hp_16
        {
            get { return this.RowData.Int_2; }
            set { this.RowData.Int_2 = value; }
        }

        public int ByChauffr
        {
            get { return this.RowData.Int_3; }
            set { this.RowData.Int_3 = value; }
        }

        /// <summary>
        /// The class holds no amounts, only the codes in Int_1 to Int_3, and all three must be
        /// positive.
        /// </summary>
        public bool IsValid
        {
            get
            {
                return ByEmployer > 0 && Hp_16 > 0 && ByChauffr > 0;
            }
        }

        public bool IsEmpty
        {
            get
            {
                return ByEmployer == 0 && Hp_16 == 0 && ByChauffr == 0;
            }
        }
    }

}
