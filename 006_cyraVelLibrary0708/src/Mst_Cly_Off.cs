namespace cyraVel.Library0708
{
    using abstraction;
    using abstraction.reporting;
    using abstraction.tattva;
    using abstraction.tattva.csv;
    using abstraction.tattva.sql;
    using abstraction.tattva.sql.mysql5;
    using abstraction.tattva.winforms;
    using cyraVel.Common0708;
    using log4net;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    [MysqlTable(typeof(cs0708), DatabaseEngine.InnoDB, Alias="Office"), Serializable]
    public class Mst_Cly_Off
    {
        private static ILog sLogger = LogManager.GetLogger(typeof(Mst_Cly_Off));
        /// <summary>
        /// Starts empty so InitialMstData is never null, even before the static constructor fills
        /// it.
        /// </summary>
        private static Mst_Cly_Off[] sMstInitialData = new Mst_Cly_Off[0];
        private int mOff_State;
        private int mAge_65YN;
        /// <summary>
        /// -1 matches the column's NullValue and marks a record not yet saved.
        /// </summary>
        private long mCust_Id = -1L;
        private string mCust_Cd = "";
        private string mRespact = "";
        private string mCust_Nm = "";
        /// <summary>
        /// -1 means no group. Lvi and Lvi_MlLbl skip the group lookup for it.
        /// </summary>
        private long mGrp_Id = -1L;
        /// <summary>
        /// New records default to status "I", which is the only status the senior and minor checks
        /// accept.
        /// </summary>
        private string mStatus = "I";
        private string mOff_Addrs = "";
        private string mOff_Pin = "";
        private string mOff_Area = "";
        private string mOff_City = "";
        private string mOff_Tel1 = "";
        private string mOff_Tel2 = "";
        private string mOff_Tel3 = "";
        private string mOff_Fax = "";
        private string mBill_Addrs = "";
        private string mBill_Pin = "";
        private int mRes_Status = 1;
        /// <summary>
        /// DateBad marks an unknown date. Both age checks test for it explicitly.
        /// </summary>
        private DateTime mDt_Brth_Inco = UtilsDate.DateBad;
        private string mPan_No = "";
        private string mWard_No = "";
        private string mWard_No_Old = "";
        private string mGir_No = "";
        private string mEmail1 = "";
        private string mEmail2 = "";
        private string mAo_Code = "";
        private string mTds_No = "";
        /// <summary>
        /// 1 means not finalised. Only 2 makes ReturnIsFinalised true.
        /// </summary>
        private int mRet_Fynlsd_YN = 1;
        private string mRVak = "";
        private string mArea_Cd = "";
        private string mAO_Type = "";
        private string mRange_Cd = "";
        private string mAo_No = "";
        private string mArea_Cd_O = "";
        private string mAO_Type_O = "";
        private string mRange_Cd_O = "";
        private string mAo_No_O = "";
        private string mDesgntn_AO = "";
        private string mCust_Nm1st = "";
        private string mCust_NmMddl = "";
        private string mGrpCd = string.Empty;
        private string mOff_StdCd = "";
        private Mst_Cly_Ret mClyReturn = new Mst_Cly_Ret();
        private Mst_Cly_Prsnl mClyPersonal = new Mst_Cly_Prsnl();
        private Mst_Cly_Misc mClyMisc = new Mst_Cly_Misc();
        private Mst_Cly_AO mClyAo = new Mst_Cly_AO();
        private Mst_Cly_AoN mClyAoN = new Mst_Cly_AoN();
        private Mst_Cly_Category[] mClyCatgry = new Mst_Cly_Category[0];
        private Anx_Notes mAnxNotes = new Anx_Notes();

        /// <summary>
        /// Builds the single seed row served through InitialMstData.
        /// </summary>
        static Mst_Cly_Off()
        {
            List<Mst_Cly_Off> list = new List<Mst_Cly_Off>();
            // Several strings are passed as null instead of "". Fields the positional constructor
            // does not take, such as Off_Area, Off_StdCd, the AO codes and the first and middle
            // names, keep their field defaults.
            Mst_Cly_Off mst_Cly_Off = new Mst_Cly_Off(1L, "TST", "Mr.", "SAMPLE PERSON (TEST-INDIVIDUAL)", 1L, "I", "1, Sample House, Example Road", "Mumbai", 19, "400 000", "20000000", null, null, null, null, null, 1, UtilsDate.DateBad, 0, "TST-PAN-123", "Wd-10(1)", null, null, "client1@mail.example", "client2@mail.example", null, "Tst-Tds-123", 0, null);
            list.Add(mst_Cly_Off);
            sMstInitialData = list.ToArray();
        }

        /// <summary>
        /// Fills name and code on each item from the dictionary keyed by Cust_Id. The name is
        /// FullName (first + middle + last), not Cust_Nm alone. Items whose id is missing are
        /// logged and left as they were.
        /// </summary>
        public static void AssignCustDetails<T>(Dictionary<long, Mst_Cly_Off> dic, T[] pCusts) where T: iCustDetails
        {
            foreach (T local in pCusts)
            {
                // T is converted to the interface here. For the writes below to reach the array
                // element, T must be a reference type, since a struct would be boxed and only the
                // boxed copy would change.
                iCustDetails custDetails = local;
                Mst_Cly_Off mst_Cly_Off = null;
                if (dic.TryGetValue(custDetails.Cust_Id, out mst_Cly_Off))
                {
                    custDetails.Cust_Nm = mst_Cly_Off.FullName;
                    custDetails.Cust_Cd = mst_Cly_Off.Cust_Cd;
                }
                else
                {
                    sLogger.Error("Cust-ID not found : " + custDetails.Cust_Id + " . . .");
                }
            }
        }

        /// <summary>
        /// Same as the generic overload, for any sequence of iCustDetails. Neither overload accepts
        /// a null dictionary or sequence.
        /// </summary>
        public static void AssignCustDetails(Dictionary<long, Mst_Cly_Off> dic, IEnumerable<iCustDetails> pCusts)
        {
            foreach (iCustDetails custDetails in pCusts)
            {
                Mst_Cly_Off mst_Cly_Off = null;
                if (dic.TryGetValue(custDetails.Cust_Id, out mst_Cly_Off))
                {
                    custDetails.Cust_Nm = mst_Cly_Off.FullName;
                    custDetails.Cust_Cd = mst_Cly_Off.Cust_Cd;
                }
                else
                {
                    sLogger.Error("Cust-ID not found : " + custDetails.Cust_Id + " . . .");
                }
            }
        }

        public Mst_Cly_Off()
        {
        }

        /// <summary>
        /// Copies values from the cyraVel.Library type by reflection. Only source properties
        /// carrying DataAttribute are considered, and each one is matched to a property here by
        /// exact name. A name with no match here is skipped.
        /// </summary>
        public Mst_Cly_Off(cyraVel.Library.Mst_Cly_Off pMst_Cly_Off)
        {
            Type type = typeof(cyraVel.Library.Mst_Cly_Off);
            Type type2 = typeof(Mst_Cly_Off);
            foreach (PropertyInfo info in type.GetProperties())
            {
                // The inner loop below runs once per DataAttribute on the source property. With
                // none found, the property is skipped entirely.
                Attribute[] customAttributes = (Attribute[]) info.GetCustomAttributes(typeof(abstraction.tattva.DataAttribute), false);
                // A failure on one property leaves that property at its field default and moves on
                // to the next. This includes read-only targets such as FullName, StatusText and
                // StatusCdText, which carry Data but have no setter.
                try
                {
                    for (int i = 0; i < customAttributes.Length; i++)
                    {
                        foreach (PropertyInfo info2 in type2.GetProperties())
                        {
                            if (info.Name.Equals(info2.Name))
                            {
                                // This goes through the public setter, so copying Cust_Id also
                                // pushes the id into the child records held at that moment.
                                info2.SetValue(this, type.GetProperty(info.Name).GetValue(pMst_Cly_Off, null), null);
                                break;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Sets only the listed fields. Every other field keeps its initializer, and the child
        /// records stay at their fresh defaults without this Cust_Id pushed into them.
        /// </summary>
        public Mst_Cly_Off(long pCust_Id, string pCust_Cd, string pRespact, string pCust_Nm, long pGroupId, string pStatus, string pOff_Addrs, string pOff_City, int pOff_State, string pOff_Pin, string pOff_Tel1, string pOff_Tel2, string pOff_Tel3, string pOff_Fax, string pBill_Addrs, string pBill_Pin, int pRes_Status, DateTime pDt_Brth_Inco, int pAge_65YN, string pPan_No, string pWard_No, string pWard_No_Old, string pGir_No, string pEmail1, string pEmail2, string pAo_Code, string pTds_No, int pRet_Fynlsd_YN, string pRVak)
        {
            // The field is assigned directly, so unlike the Cust_Id setter, this does not
            // propagate to the child records.
            this.mCust_Id = pCust_Id;
            this.mCust_Cd = pCust_Cd;
            this.mRespact = pRespact;
            this.mCust_Nm = pCust_Nm;
            this.mGrp_Id = pGroupId;
            this.mStatus = pStatus;
            this.mOff_Addrs = pOff_Addrs;
            this.mOff_City = pOff_City;
            this.mOff_State = pOff_State;
            this.mOff_Pin = pOff_Pin;
            this.mOff_Tel1 = pOff_Tel1;
            this.mOff_Tel2 = pOff_Tel2;
            this.mOff_Tel3 = pOff_Tel3;
            this.mOff_Fax = pOff_Fax;
            this.mBill_Addrs = pBill_Addrs;
            this.mBill_Pin = pBill_Pin;
            this.mRes_Status = pRes_Status;
            this.mDt_Brth_Inco = pDt_Brth_Inco;
            this.mAge_65YN = pAge_65YN;
            this.mPan_No = pPan_No;
            this.mWard_No = pWard_No;
            this.mWard_No_Old = pWard_No_Old;
            this.mGir_No = pGir_No;
            this.mEmail1 = pEmail1;
            this.mEmail2 = pEmail2;
            this.mAo_Code = pAo_Code;
            this.mTds_No = pTds_No;
            this.mRet_Fynlsd_YN = pRet_Fynlsd_YN;
            this.mRVak = pRVak;
        }

        [TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never), MysqlPrimaryKeyColumn(NotNull=true, AutoGenerate=true), Data(20, NullValue=-1L)]
        public long Cust_Id
        {
            get
            {
                return this.mCust_Id;
            }
            set
            {
                // Keeps every child record keyed to this customer. Any child assigned after this
                // point keeps whatever Cust_Id it already had.
                this.mCust_Id = value;
                if (this.ClyReturn != null)
                {
                    this.ClyReturn.Cust_Id = value;
                }
                if (this.ClyPersonal != null)
                {
                    this.ClyPersonal.Cust_Id = value;
                }
                if (this.ClyMisc != null)
                {
                    this.ClyMisc.Cust_Id = value;
                }
                if (this.ClyAo != null)
                {
                    this.ClyAo.Cust_Id = value;
                }
                if (this.ClyAoN != null)
                {
                    this.ClyAoN.Cust_Id = value;
                }
                if (this.AnxNotes != null)
                {
                    this.AnxNotes.Cust_Id = value;
                }
                // ClyCatgry must not be null here. The other children are null-checked; the array
                // is not.
                foreach (Mst_Cly_Category catgry in this.ClyCatgry)
                {
                    catgry.Cust_Id = value;
                }
            }
        }

        /// <summary>
        /// Unique and limited to 7 characters. CodeName pads to the same width.
        /// </summary>
        [Csv, MysqlColumn(NotNull=true, Unique=true, Alias="File #"), TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never, AddControlChangedEventHandler=false, HelpFile="csHelp0708.chm"), Data(7, NullValue="")]
        public string Cust_Cd
        {
            get
            {
                return this.mCust_Cd;
            }
            set
            {
                this.mCust_Cd = value;
            }
        }

        [MysqlColumn(NotNull=false, IncludeInQueryBuilding=false), ComboBox(DataSourceUpdateMode=DataSourceUpdateMode.Never, HelpFile="csHelp0708.chm", HelpKeyword="nohelp"), Csv, Data(6, NullValue="")]
        public string Respact
        {
            get
            {
                return this.mRespact;
            }
            set
            {
                this.mRespact = value;
            }
        }

        [MysqlColumn(NotNull=true, Alias="Client Name"), Data(50, NullValue=""), Csv, TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never, HelpFile="csHelp0708.chm")]
        public string Cust_Nm
        {
            get
            {
                return this.mCust_Nm;
            }
            set
            {
                this.mCust_Nm = value;
            }
        }

        [Data(50, NullValue=""), MysqlColumn(NotNull=false, Alias="First Name"), TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never, HelpFile="csHelp0708.chm")]
        public string Cust_Nm1st
        {
            get
            {
                return this.mCust_Nm1st;
            }
            set
            {
                this.mCust_Nm1st = value;
            }
        }

        [Data(50, NullValue=""), TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never, HelpFile="csHelp0708.chm"), MysqlColumn(NotNull=false, Alias="Middle Name")]
        public string Cust_NmMddl
        {
            get
            {
                return this.mCust_NmMddl;
            }
            set
            {
                this.mCust_NmMddl = value;
            }
        }

        [MysqlReferenceColumn(typeof(Mst_Cly_Group), ReferenceRule.Restrict, ReferenceRule.Cascade), Data(20, NullValue=-1L), ComboBox(DataSourceUpdateMode=DataSourceUpdateMode.Never, HelpFile="csHelp0708.chm")]
        public long Grp_Id
        {
            get
            {
                return this.mGrp_Id;
            }
            set
            {
                this.mGrp_Id = value;
            }
        }

        [Csv]
        public string GrpCd
        {
            get
            {
                return this.mGrpCd;
            }
            set
            {
                this.mGrpCd = value;
            }
        }

        [Data(2, NullValue=""), ComboBox(DataSourceUpdateMode=DataSourceUpdateMode.Never, HelpFile="csHelp0708.chm"), Csv, MysqlColumn(NotNull=true)]
        public string Status
        {
            get
            {
                return this.mStatus;
            }
            set
            {
                this.mStatus = value;
            }
        }

        [Data(50)]
        public string StatusCdText
        {
            get
            {
                return cyraVel.Library0708.Status.GetStatusCdTxt(this.Status);
            }
        }

        [Data(50)]
        public string StatusText
        {
            get
            {
                return cyraVel.Library0708.Status.GetStatusTxt(this.Status);
            }
        }

        [Csv, Data(140, NullValue=""), MysqlColumn(NotNull=false, Alias="Office Address"), TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never, HelpFile="csHelp0708.chm")]
        public string Off_Addrs
        {
            get
            {
                return this.mOff_Addrs;
            }
            set
            {
                this.mOff_Addrs = value;
            }
        }

        [Data(0x23, NullValue=""), TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never, HelpFile="csHelp0708.chm"), MysqlColumn(NotNull=false, Alias="Off-Area")]
        public string Off_Area
        {
            get
            {
                return this.mOff_Area;
            }
            set
            {
                this.mOff_Area = value;
            }
        }

        [MysqlColumn(NotNull=false, Alias="Off-City"), Data(0x19, NullValue=""), TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never, HelpFile="csHelp0708.chm")]
        public string Off_City
        {
            get
            {
                return this.mOff_City;
            }
            set
            {
                this.mOff_City = value;
            }
        }

        [ComboBox(DataSourceUpdateMode=DataSourceUpdateMode.Never, HelpFile="csHelp0708.chm"), MysqlColumn(NotNull=false, Alias="Off-State"), Data(3, NullValue=0)]
        public int Off_State
        {
            get
            {
                return this.mOff_State;
            }
            set
            {
                this.mOff_State = value;
            }
        }

        [Csv, Data(7, NullValue=""), TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never), MysqlColumn(NotNull=false, Alias="Off-Pin")]
        public string Off_Pin
        {
            get
            {
                return this.mOff_Pin;
            }
            set
            {
                this.mOff_Pin = value;
            }
        }

        [MysqlColumn(NotNull=false, Alias="Off-Std.Cd"), TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never), Data(9, NullValue="")]
        public string Off_StdCd
        {
            get
            {
                return this.mOff_StdCd;
            }
            set
            {
                this.mOff_StdCd = value;
            }
        }

        [MysqlColumn(NotNull=false, Alias="Off-Tel1"), Csv, TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never), Data(15, NullValue="")]
        public string Off_Tel1
        {
            get
            {
                return this.mOff_Tel1;
            }
            set
            {
                this.mOff_Tel1 = value;
            }
        }

        [TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never), Data(15, NullValue=""), MysqlColumn(NotNull=false, Alias="Off-Tel2"), Csv]
        public string Off_Tel2
        {
            get
            {
                return this.mOff_Tel2;
            }
            set
            {
                this.mOff_Tel2 = value;
            }
        }

        [Data(15, NullValue=""), Csv, TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never), MysqlColumn(NotNull=false, Alias="Off-Tel3")]
        public string Off_Tel3
        {
            get
            {
                return this.mOff_Tel3;
            }
            set
            {
                this.mOff_Tel3 = value;
            }
        }

        [Csv, MysqlColumn(NotNull=false), Data(15, NullValue=""), TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never)]
        public string Off_Fax
        {
            get
            {
                return this.mOff_Fax;
            }
            set
            {
                this.mOff_Fax = value;
            }
        }

        [Data(140, NullValue=""), Csv, MysqlColumn(NotNull=false, Alias="Billing Address"), TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never, HelpFile="csHelp0708.chm")]
        public string Bill_Addrs
        {
            get
            {
                return this.mBill_Addrs;
            }
            set
            {
                this.mBill_Addrs = value;
            }
        }

        [MysqlColumn(NotNull=false, Alias="Bill-Pin"), Csv, TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never, HelpFile="csHelp0708.chm"), Data(7, NullValue="")]
        public string Bill_Pin
        {
            get
            {
                return this.mBill_Pin;
            }
            set
            {
                this.mBill_Pin = value;
            }
        }

        [Csv, ComboBox(DataSourceUpdateMode=DataSourceUpdateMode.Never, HelpFile="csHelp0708.chm"), Data(2, NullValue=0), MysqlColumn(NotNull=true, Alias="R-Status")]
        public int Res_Status
        {
            get
            {
                return this.mRes_Status;
            }
            set
            {
                this.mRes_Status = value;
            }
        }

        [Data(-1), MysqlColumn(NotNull=false, Alias="Brth/Inco-Dt")]
        public DateTime Dt_Brth_Inco
        {
            get
            {
                return this.mDt_Brth_Inco;
            }
            set
            {
                this.mDt_Brth_Inco = value;
            }
        }

        [Data(10, NullValue=""), Csv, TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never, HelpFile="csHelp0708.chm")]
        public string Dt_Brth_Inco_Str
        {
            get
            {
                return UtilsDate.DateToString(this.Dt_Brth_Inco);
            }
            set
            {
                // The text form writes through Dt_Brth_Inco. Whatever StringToDate returns for
                // unparsable text is what the age checks will see.
                this.Dt_Brth_Inco = UtilsDate.StringToDate(value);
            }
        }

        [Csv, MysqlColumn(NotNull=false, Alias="Age>65"), Data(1, NullValue=0), ComboBox(DataSourceUpdateMode=DataSourceUpdateMode.Never, HelpFile="csHelp0708.chm")]
        public int Age_65YN
        {
            get
            {
                return this.mAge_65YN;
            }
            set
            {
                this.mAge_65YN = value;
            }
        }

        [Data(15, NullValue=""), Csv, TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never, HelpFile="csHelp0708.chm"), MysqlColumn(NotNull=false, Alias="PAN #")]
        public string Pan_No
        {
            get
            {
                return this.mPan_No;
            }
            set
            {
                this.mPan_No = value;
            }
        }

        [Data(20, NullValue=""), Csv, TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never, HelpFile="csHelp0708.chm"), MysqlColumn(NotNull=false, Alias="Ward #")]
        public string Ward_No
        {
            get
            {
                return this.mWard_No;
            }
            set
            {
                this.mWard_No = value;
            }
        }

        [Csv, Data(20, NullValue=""), MysqlColumn(NotNull=false, Alias="Old Ward #"), TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never)]
        public string Ward_No_Old
        {
            get
            {
                return this.mWard_No_Old;
            }
            set
            {
                this.mWard_No_Old = value;
            }
        }

        [Csv, Data(20, NullValue=""), TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never), MysqlColumn(NotNull=false, Alias="GIR #")]
        public string Gir_No
        {
            get
            {
                return this.mGir_No;
            }
            set
            {
                this.mGir_No = value;
            }
        }

        [Csv, Data(50, NullValue=""), MysqlColumn(NotNull=false, Alias="eMail-1"), TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never)]
        public string Email1
        {
            get
            {
                return this.mEmail1;
            }
            set
            {
                this.mEmail1 = value;
            }
        }

        [Data(50, NullValue=""), MysqlColumn(NotNull=false, Alias="eMail-2"), Csv, TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never)]
        public string Email2
        {
            get
            {
                return this.mEmail2;
            }
            set
            {
                this.mEmail2 = value;
            }
        }

        [Data(15, NullValue=""), Csv, TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never), MysqlColumn(NotNull=false, Alias="AO Code")]
        public string Ao_Code
        {
            get
            {
                return this.mAo_Code;
            }
            set
            {
                this.mAo_Code = value;
            }
        }

        [Data(20, NullValue=""), Csv, TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never), MysqlColumn(NotNull=false, Alias="Tds #")]
        public string Tds_No
        {
            get
            {
                return this.mTds_No;
            }
            set
            {
                this.mTds_No = value;
            }
        }

        [Csv, TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never), Data(1, NullValue=0), MysqlColumn(NotNull=false, Alias="Return Finlsd")]
        public int Ret_Fynlsd_YN
        {
            get
            {
                return this.mRet_Fynlsd_YN;
            }
            set
            {
                this.mRet_Fynlsd_YN = value;
            }
        }

        public bool ReturnIsFinalised
        {
            get
            {
                // 2 means yes for these _YN ints, the same convention as Age_65YN in IsSeniorCtzn.
                return (this.Ret_Fynlsd_YN == 2);
            }
        }

        [TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never), Data(20, NullValue=""), MysqlColumn(NotNull=false, IncludeInQueryBuilding=false)]
        public string RVak
        {
            get
            {
                return this.mRVak;
            }
            set
            {
                this.mRVak = value;
            }
        }

        [Data(3, NullValue=""), MysqlColumn(NotNull=false), TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never)]
        public string Area_Cd
        {
            get
            {
                return this.mArea_Cd;
            }
            set
            {
                this.mArea_Cd = value;
            }
        }

        [MysqlColumn(NotNull=false), TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never), Data(2, NullValue="")]
        public string AO_Type
        {
            get
            {
                return this.mAO_Type;
            }
            set
            {
                this.mAO_Type = value;
            }
        }

        [Data(3, NullValue=""), TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never), MysqlColumn(NotNull=false)]
        public string Range_Cd
        {
            get
            {
                return this.mRange_Cd;
            }
            set
            {
                this.mRange_Cd = value;
            }
        }

        [Data(2, NullValue=""), TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never), MysqlColumn(NotNull=false)]
        public string Ao_No
        {
            get
            {
                return this.mAo_No;
            }
            set
            {
                this.mAo_No = value;
            }
        }

        [MysqlColumn(NotNull=false), TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never), Data(3, NullValue="")]
        public string Area_Cd_O
        {
            get
            {
                return this.mArea_Cd_O;
            }
            set
            {
                this.mArea_Cd_O = value;
            }
        }

        [TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never), Data(2, NullValue=""), MysqlColumn(NotNull=false)]
        public string AO_Type_O
        {
            get
            {
                return this.mAO_Type_O;
            }
            set
            {
                this.mAO_Type_O = value;
            }
        }

        [TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never), Data(3, NullValue=""), MysqlColumn(NotNull=false)]
        public string Range_Cd_O
        {
            get
            {
                return this.mRange_Cd_O;
            }
            set
            {
                this.mRange_Cd_O = value;
            }
        }

        [TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never), Data(2, NullValue=""), MysqlColumn(NotNull=false)]
        public string Ao_No_O
        {
            get
            {
                return this.mAo_No_O;
            }
            set
            {
                this.mAo_No_O = value;
            }
        }

        [Data(15, NullValue=""), MysqlColumn(NotNull=false, Alias="AO Designation"), TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never, HelpFile="csHelp0708.chm")]
        public string Desgntn_AO
        {
            get
            {
                return this.mDesgntn_AO;
            }
            set
            {
                this.mDesgntn_AO = value;
            }
        }

        [Contains]
        public Mst_Cly_Ret ClyReturn
        {
            get
            {
                return this.mClyReturn;
            }
            set
            {
                this.mClyReturn = value;
            }
        }

        [Contains]
        public Mst_Cly_Prsnl ClyPersonal
        {
            get
            {
                return this.mClyPersonal;
            }
            set
            {
                this.mClyPersonal = value;
            }
        }

        [Contains]
        public Mst_Cly_Misc ClyMisc
        {
            get
            {
                return this.mClyMisc;
            }
            set
            {
                this.mClyMisc = value;
            }
        }

        [Contains]
        public Mst_Cly_AO ClyAo
        {
            get
            {
                return this.mClyAo;
            }
            set
            {
                this.mClyAo = value;
            }
        }

        [Contains]
        public Mst_Cly_AoN ClyAoN
        {
            get
            {
                return this.mClyAoN;
            }
            set
            {
                this.mClyAoN = value;
            }
        }

        [Contains]
        public Mst_Cly_Category[] ClyCatgry
        {
            get
            {
                return this.mClyCatgry;
            }
            set
            {
                this.mClyCatgry = value;
            }
        }

        public Anx_Notes AnxNotes
        {
            get
            {
                return this.mAnxNotes;
            }
            set
            {
                this.mAnxNotes = value;
            }
        }

        public string CodeName
        {
            get
            {
                // Pads to 7, the width of Cust_Cd, so names line up in lists. "TST" gives "TST
                // - SAMPLE…". Longer codes are not cut.
                string str = this.Cust_Cd.PadRight(7);
                return (str + " - " + this.Cust_Nm);
            }
        }

        [Data(60)]
        public string FullName
        {
            get
            {
                // Trim removes only the outer spaces. With an empty middle name, "A" and "B" give
                // "A  B" with two spaces between them, and null parts concatenate as empty.
                return (this.Cust_Nm1st + " " + this.Cust_NmMddl + " " + this.Cust_Nm).Trim();
            }
        }

        public System.Windows.Forms.ListViewItem Lvi(Dictionary<long, Mst_Cly_Group> pGroups)
        {
            string grp_Code = string.Empty;
            string grp_Name = string.Empty;
            // Any Grp_Id other than -1 must be a key in pGroups, or the indexer throws
            // KeyNotFoundException.
            if (this.Grp_Id != -1L)
            {
                Mst_Cly_Group group = pGroups[this.Grp_Id];
                grp_Code = group.Grp_Code;
                grp_Name = group.Grp_Name;
            }
            // Column order: code, full name, status code text, group code, group name. The row's
            // Tag holds this record.
            return new System.Windows.Forms.ListViewItem(new string[] { this.Cust_Cd, this.FullName, this.StatusCdText, grp_Code, grp_Name }) { Tag = this };
        }

        public System.Windows.Forms.ListViewItem Lvi_MlLbl(Dictionary<long, Mst_Cly_Group> pGroups, Dictionary<long, Mst_Cly_Prsnl> pdicPersonals)
        {
            string grp_Code = string.Empty;
            string grp_Name = string.Empty;
            if (this.Grp_Id != -1L)
            {
                Mst_Cly_Group group = pGroups[this.Grp_Id];
                grp_Code = group.Grp_Code;
                grp_Name = group.Grp_Name;
            }
            // Side effect: this replaces ClyPersonal on the record itself. Cust_Id must be a key
            // in pdicPersonals, or the indexer throws.
            this.ClyPersonal = pdicPersonals[this.Cust_Id];
            // Same first five columns as Lvi, followed by the email, office, billing and personal
            // address columns.
            return new System.Windows.Forms.ListViewItem(new string[] { this.Cust_Cd, this.FullName, this.StatusCdText, grp_Code, grp_Name, this.Email1, this.Email2, this.Off_Addrs, this.Off_Pin, this.Bill_Addrs, this.Bill_Pin, this.ClyPersonal.Res_Addrs, this.ClyPersonal.Res_Pin, this.ClyPersonal.Corr_Addrs.ToString() }) { Tag = this };
        }

        public bool IsSeniorCtzn
        {
            get
            {
                // The cutoff is 1 April of (SYr - 65), and only a birth date strictly before it
                // counts. With SYr = N, someone born 31 March of N-65 qualifies and someone born on
                // 1 April of N-65 does not.
                int lAge = 65;
                DateTime lCutoff = new DateTime(Common0708.Constants.SYr - lAge, 4, 1);
                // An unknown birth date (DateBad) never satisfies the date test on its own, so the
                // unknown case must go through the Age_65YN fallback below.
                bool lBornBefore = !this.Dt_Brth_Inco.Equals(UtilsDate.DateBad) && (this.Dt_Brth_Inco < lCutoff);
                // The Age_65YN flag is used only when no birth date is recorded. Once a real date
                // is set, the flag is ignored even if it says 2 (yes).
                bool lFlaggedSenior = this.Dt_Brth_Inco.Equals(UtilsDate.DateBad) && (this.mAge_65YN == 2);
                // Only status "I" with Res_Status other than 2 can be senior. Any other status or
                // residence returns false whatever the date or flag says.
                if ((this.mStatus == "I") && (this.mRes_Status != 2))
                {
                    return lBornBefore || lFlaggedSenior;
                }
                return false;
            }
        }

        public bool IsMinorAssee
        {
            get
            {
                // A minor is born strictly after 1 April of (SYr - 18). With SYr = N, a birth on
                // 2 April of N-18 is a minor and a birth on 1 April of N-18 is not.
                int lAge = 18;
                DateTime lCutoff = new DateTime(Common0708.Constants.SYr - lAge, 4, 1);
                // An unknown birth date always gives false here. Unlike IsSeniorCtzn, there is no
                // flag fallback and no residence check.
                bool lBornAfter = !this.Dt_Brth_Inco.Equals(UtilsDate.DateBad) && (lCutoff < this.Dt_Brth_Inco);
                // Only status "I" can be a minor.
                if (this.mStatus == "I")
                {
                    return lBornAfter;
                }
                return false;
            }
        }

        [InitialData]
        public static Mst_Cly_Off[] InitialMstData
        {
            get
            {
                return sMstInitialData;
            }
        }
    }
}
