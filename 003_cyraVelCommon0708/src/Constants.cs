/*
 * Holds fixed values plus fields computed once from the working year. A static constructor sets
 * SYr and derives from it the neighbouring years, the year labels, the remoting port, the database
 * name and the help file name. It then builds every folder path under the executable's folder.
 * Only the static readonly fields are computed; the constants are fixed text and numbers used
 * elsewhere.
 */
using System.Security.Permissions;
using System.Drawing;
using System.Windows.Forms;

namespace cyraVel.Common0708 
{
    [FileIOPermissionAttribute(SecurityAction.Assert, Unrestricted=true)]
    public class Constants
    {
        /// <summary>
        /// Set in the static constructor as "cs" followed by YearShort, for example "cs0708".
        /// </summary>
        public static readonly string DbITax;

        public const string ZeroVal = "0";
        public const string CustId = "Cust_Id";

        public const int CtrStartValue = 1;
        public const int DefoltBylgCoCtr = 1;
        public const char NewLineChar = '\n';
        
        public const string DbConfigFilename = "DBConfig.ctx";
        public const string DbBill = "FendaVia";

        public const string LocalHostAddr = "127.0.0.1";
        public const string Module = "Module";

        #region year related
        /// <summary>
        /// All four years are set in the static constructor and must keep four digits, because the
        /// year strings take Substring(2,2) of them.
        /// </summary>
        public static readonly int SYr ;
        public static readonly int EYr ;
        public static readonly int NYr ;
        public static readonly int PYr ;

        public const string DefoltAssYr = "DEFOLT_ASS_YR";
        public const string DefoltFinYr = "DEFOLT_FIN_YR";
        
        public const string TodaysDt = "TODAYS_DATE";
        public const string DefoltPlace = "DEFOLT_PLACE";
        public const string DefoltPrvYr = "DEFOLT_PRV_YR";
        public const string DefoltPrvYrSDt = "DEFOLT_PRV_YR_START";
        public const string DefoltPrvYrEDt = "DEFOLT_PRV_YR_END";
        public const string Defolt_YrS = "DEFOLT_YR_S";

        public const string DefoltFirm_Name = "DEFOLT_FIRM_NAME";
        public const string DefoltFirm_Adrs = "DEFOLT_FIRM_ADRS";
        public const string DefoltSigngBy = "DEFOLT_SIGNG_BY";
        public const string DefoltPtnr_Prop = "DEFOLT_PTNR_PROP";
        public const string DefoltMmbrShpNo = "DEFOLT_MMBRSHP_NO";
        public const string DefoltProfsnNm = "DEFOLT_PROFSSN_NM";

        /// <summary>
        /// Each label joins two of the years. YearFinNext is built the same way as YearAss, so the
        /// two hold equal text.
        /// </summary>
        public static readonly string YearShort;
        public static readonly string YearAss;
        public static readonly string YearAssNext;
        public static readonly string YearFin;
        public static readonly string YearFinNext;
        #endregion

        public const string Status_Cd_Txt = "Status_CdTxt";
        public const string Status_Txt = "Status_Txt";
        public const string Status_NewCd = "Status_NewCd";
        public const string Sex_Txt = "Sex_Txt";
        public const string ResStatus_Txt = "RStatus_Txt";
        public const string ResStatus_Cd = "RStatus_Cd";

        public const string Addrs2Print = "ADDRS_TO_PRINT";
        public const string Addrs2Print1 = "ADDRS_TO_PRINT1";

        public const string AddrsChngd = "ADDRS_CHNGD";
        public const string AddrsChngd_Yn = "ADDRS_CHNGD_YN";
        public const string Pin2Print = "PIN_TO_PRINT";

        public const string Addrs_O_R = "ADDRS_OFF_RES";
        public const string Tel1_2Print = "TELE1_TO_PRINT";
        public const string Area_2Print = "AREA_TO_PRINT";
        public const string City_2Print = "CITY_TO_PRINT";
        public const string State_2Print = "STATE_TO_PRINT";
        public const string StateCd_2Print = "STATE_CD_TO_PRINT";
        public const string StdCd_2Print = "STD_CD_TO_PRINT";
        public const string AddrsWthPin = "ADDRS_WTH_PIN";
        public const string NameWthTitle = "NAME_WTH_TITLE";

        public const string Ret_OrgRvsdCd = "RET_ORGNL_RVSD_Cd";
        public const string Ret_OrgRvsdXml = "RET_ORGNL_RVSD_Xml";
        public const string FRet_OrgRvsdCd = "FRET_OrgnlRvsdCd";

        public const string Ret_IName = "RET_I_NAME";
        public const string Ret_FthrName = "RET_FATHR_NAME";
        public const string Ret_Capacity = "RET_CAPACITY";
        #region consts
        
        public const string EmptyStr = "";
        public const string EmptyDate = "";
        public const int EmptyInt = 0;
        public const long EmptyLong = 0;
        /// <summary>
        /// EmptyId is -1 while EmptyLong is 0, so the two cannot stand in for each other as "no
        /// value" markers.
        /// </summary>
        public const long EmptyId = -1;
        public const double EmptyDbl = 0;
        
        public const int PFixCdSz = 20;
        public const int ModuleLen = 5;
        public const int SeniorCtznAge = 65;

        public static readonly Color KlrForm = Color.Beige;
        public static readonly Color KlrScrn_DE = Color.PaleTurquoise;

        public const int PORTNO_MYSQL_BASE = 30030;
        /// <summary>
        /// Readonly rather than const, and one above PORTNO_MYSQL_BASE; PORTNO_REMOTING is computed
        /// from the same base.
        /// </summary>
        public static readonly int PORTNO_MYSQL = 30031;
        public static readonly int PORTNO_REMOTING ;
        
        public static readonly string PathAppHome;
        public static readonly string PathBase;
        public static readonly string PathBackup;
        public static readonly string PathRepoTemp;
        public static readonly string PathRepoCommon;
        public static readonly string PathRepoTmplte;
        public static readonly string PathRepoXml;
        public static readonly string PathHelp;
        #endregion
        #region for data grid color combinations

        /// <summary>
        /// These come from SystemColors, so they follow the user's Windows colour scheme as it is
        /// when the class is first used.
        /// </summary>
        public static readonly Color Klr_DeDgBackGrnd = SystemColors.AppWorkspace ;
        public static readonly Color Klr_DeDgCptnBack = SystemColors.ActiveCaption;
        public static readonly Color Klr_DeDgCptnFore = SystemColors.ActiveCaptionText ;
        public static readonly Color Klr_DeDgHdrBack  = SystemColors.Control ;
        public static readonly Color Klr_DeDgHdrFore  = SystemColors.ControlText;

        #endregion
        #region modules
        /// <summary>
        /// Starts as 125 null entries. Because it is public and not readonly, other code fills it
        /// and can even replace the array.
        /// </summary>
        public static string[] ModulesDesc = new string[125];
        #endregion
        static Constants()
        {
            // SYr must be assigned first, because every later field reads SYr or a value computed
            // from it. Placed later, those fields would be built from 0.
            SYr = 2007;
            EYr = SYr + 1;
            NYr = SYr + 2;
            PYr = SYr - 1;

            // Takes the last two digits of SYr and of EYr. With SYr as set here this gives "0708",
            // which also names the database and the help file.
            YearShort = SYr.ToString().Substring(2, 2) + EYr.ToString().Substring(2, 2);
            // Each label is a year in full, a dash, then the next year's last two digits. YearFin
            // shifts this one year back and YearAssNext one year forward.
            YearAss = SYr.ToString() + "-" + EYr.ToString().Substring(2,2);
            YearFin = PYr.ToString() + "-" + SYr.ToString().Substring(2,2);
            YearAssNext = EYr.ToString() + "-" + NYr.ToString().Substring(2,2);
            YearFinNext = SYr.ToString() + "-" + EYr.ToString().Substring(2,2);

            // SYr-2000 is 7 here, so the remoting port is 30030 + 7 = 30037. Changing SYr moves
            // the port with it.
            PORTNO_REMOTING = PORTNO_MYSQL_BASE + (SYr-2000);

            DbITax = "cs" + YearShort;

            // Every path below depends on the executable's folder, so moving the executable moves
            // the data and report folders with it.
            // The AppDomain's base folder, not Application.StartupPath: under mono-service that is Mono's own folder.
            PathAppHome = System.AppDomain.CurrentDomain.BaseDirectory.TrimEnd(System.IO.Path.DirectorySeparatorChar);
            // The TrimEnd above matters here: BaseDirectory ends in a separator, and GetParent of
            // such a path returns the folder itself instead of its parent.
            PathBase = System.IO.Directory.GetParent(PathAppHome).FullName;
            // These are only path strings; nothing here creates the folders.
            PathBackup = PathAppHome + System.IO.Path.DirectorySeparatorChar + "Backup";
            PathRepoTemp = PathAppHome + System.IO.Path.DirectorySeparatorChar + "ReportsTemp";
            PathRepoCommon = PathAppHome + System.IO.Path.DirectorySeparatorChar + "ReportsCommon";
            PathRepoTmplte = PathAppHome + System.IO.Path.DirectorySeparatorChar + "Templates";
            // The help file name carries the year, for example csHelp0708.chm, so each year
            // expects its own help file.
            PathHelp = PathAppHome + System.IO.Path.DirectorySeparatorChar + "csHelp" + YearShort + ".chm";
            PathRepoXml = PathAppHome + System.IO.Path.DirectorySeparatorChar + "Xml";
        }
    }
}
