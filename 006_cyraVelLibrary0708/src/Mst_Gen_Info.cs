/*
 * Defines the general-information categories as rows: string code constants plus a fixed master
 * list that the static constructor builds once and the MasterData property exposes under
 * [MasterData]. Each row pairs a code with a description, a Form_Used text and a MaxRowCount. The
 * class is marked serializable and as a MyISAM MySQL table. It keeps a parameterless constructor
 * alongside the four-argument one the master list uses.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;

using abstraction.tattva;
using abstraction.tattva.winforms;
using abstraction.tattva.sql;
using abstraction.tattva.sql.mysql5;

namespace cyraVel.Library0708
{
    [MysqlTable(typeof(cs0708), DatabaseEngine.MyISAM)]
    [Serializable]
    public class Mst_Gen_Info
    {
        #region Master & Initial Data

		/// <summary>
		/// Short codes stored in Gi_Code. InvMvblAsst and Acc_MntnAudit have no row in the master
		/// list below.
		/// </summary>
		public const string BankNm = "BK";
        public const string ChangeNm = "ON";
        public const string NewAddrs = "NA";

        public const string InvMvblAsst = "MA";
        public const string Acc_MntnAudit = "ACC";

        public const string PE_IndiaOut = "PE";
        public const string Audit44AB = "44AB";
        public const string ReturnByTRP = "TRP";

        public const string AIR_Info = "AIR";
        public const string ReturnByRepAssee = "RRA";

        public const string More_BP = "MBP";
        public const string TrustX10 = "TX10";

        public const string HoldingStat = "HS";
        public const string BsnsReorgnstn = "BRO";

        public const string Partic_MD_DSP = "PMD";
        public const string Partic_BenfclOwnr = "PBO";
        public const string NatureCo = "NCO";

        /// <summary>
        /// The static constructor replaces this empty array before MasterData can be read.
        /// </summary>
        private static Mst_Gen_Info[] sMasterData = new Mst_Gen_Info[] { };

        static Mst_Gen_Info()
        {
            #region Category Master Data

            // Rows are appended in this order, which becomes the order of MasterData and differs
            // from the constant declarations. There are 15 rows in all.
            List<Mst_Gen_Info> lList = new List<Mst_Gen_Info>();
            Mst_Gen_Info lMstGenInfo = null;

            // Form_Used is a comma-separated list here, but other rows pass an empty string or
            // null, so code reading it sees all three forms.
            lMstGenInfo = new Mst_Gen_Info(BankNm, "Particulars of Bank Account (Mandatory in Refund cases)", "1.03, 2.03, 3.03", 5);
            lList.Add(lMstGenInfo);

            lMstGenInfo = new Mst_Gen_Info(ChangeNm, "If change in Name, Old Name", "", 1);
            lList.Add(lMstGenInfo);

            lMstGenInfo = new Mst_Gen_Info(NewAddrs, "If change in Address, New Address", "1.02, 2.02, 3.02", 1);
            lList.Add(lMstGenInfo);

            lMstGenInfo = new Mst_Gen_Info(Audit44AB, "Details for Audit u/s 44AB", "1", 1);
            lList.Add(lMstGenInfo);

            lMstGenInfo = new Mst_Gen_Info(PE_IndiaOut, "Permanent Establishments (PE) in India / Abroad", "1", 1);
            lList.Add(lMstGenInfo);

            // MaxRowCount in this list ranges from 0 (the two rows passing 0 below) to 8 (this
            // row).
            lMstGenInfo = new Mst_Gen_Info(AIR_Info, "Information relating to AIR", null, 8);
            lList.Add(lMstGenInfo);

            lMstGenInfo = new Mst_Gen_Info(TrustX10, "Trust : If claiming exemption U/s 10", null, 1);
            lList.Add(lMstGenInfo);

            lMstGenInfo = new Mst_Gen_Info(ReturnByRepAssee, "Return by Representative", "", 1);
            lList.Add(lMstGenInfo);

            lMstGenInfo = new Mst_Gen_Info(ReturnByTRP, "Return Prepared by TRP", null, 1);
            lList.Add(lMstGenInfo);

            lMstGenInfo = new Mst_Gen_Info(More_BP, "3 Main Business OR Profession, if more than 1", "1.14", 3);
            lList.Add(lMstGenInfo);

            lMstGenInfo = new Mst_Gen_Info(HoldingStat, "Holding Status  [Co.]", "", 1);
            lList.Add(lMstGenInfo);

            lMstGenInfo = new Mst_Gen_Info(BsnsReorgnstn, "Business Reorganisation  [Co.]", "", 1);
            lList.Add(lMstGenInfo);

            lMstGenInfo = new Mst_Gen_Info(Partic_MD_DSP, "MD / D / Secretary / PO  [Co.]", "", 0);
            lList.Add(lMstGenInfo);

            lMstGenInfo = new Mst_Gen_Info(Partic_BenfclOwnr, "Beneficial Owners  [Co.]", "", 0);
            lList.Add(lMstGenInfo);

            lMstGenInfo = new Mst_Gen_Info(NatureCo, "Nature of Company  [Co.]", "", 1);
            lList.Add(lMstGenInfo);

            sMasterData = lList.ToArray();

            #endregion	Category Master Data
        }

        /// <summary>
        /// Returns the same array instance on every call, so changes a caller makes to its elements
        /// are seen by all later readers.
        /// </summary>
        [MasterData]
        public static Mst_Gen_Info[] MasterData { get { return sMasterData; } }

        #endregion

        /// <summary>
        /// Leaves code, description and Form_Used as empty strings and MaxRowCount at 0 until the
        /// setters run.
        /// </summary>
        public Mst_Gen_Info()
        {
        }

        /// <summary>
        /// Stores the arguments as given, null included; the code and count are not checked.
        /// </summary>
        public Mst_Gen_Info(string pGi_Code, string pGi_Desc, string pForm_Used, int pMaxRowCount)
        {
            mGi_Code = pGi_Code;
            mGi_Desc = pGi_Desc;
            mForm_Used = pForm_Used;
            mMaxRowCount = pMaxRowCount;
        }

        // Member Veriables
        string mGi_Code = "";
        string mGi_Desc = "";
        string mForm_Used = "";
        string mGui_Setup = "";

        #region Properties

        public string Gi_Code
        {
            get
            {
                return mGi_Code;
            }
            set
            {
                mGi_Code = value;
            }
        }

        public string Gi_Desc
        {
            get
            {
                return mGi_Desc;
            }
            set
            {
                mGi_Desc = value;
            }
        }

        public string Form_Used
        {
            get
            {
                return mForm_Used;
            }
            set
            {
                mForm_Used = value;
            }
        }

        /// <summary>
        /// Declared apart from the other fields and has no initializer, so it starts at 0.
        /// </summary>
        private int mMaxRowCount;

        public int MaxRowCount
        {
            get
            {
                return mMaxRowCount;
            }
            set
            {
                mMaxRowCount = value;
            }
        }


        #endregion
    }
}
