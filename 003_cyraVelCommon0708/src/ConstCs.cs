/*
 * Holds the program's fixed values as public constants, grouped into classes that have no methods
 * or instance state. The groups are product details, button tool tips, two Fa keys, string keys
 * for the schedule 07.1 stages, button image keys with their colours, a remoting name and labels
 * for form value groups. Callers read every member directly by class name. String and number
 * members are const, so their values are copied into each calling assembly at compile time. Color
 * members are static readonly because Color is a struct and cannot be const, so they are read at
 * run time.
 */
#region Using

using System;
using System.Windows.Forms;
using System.Drawing;

#endregion

namespace cyraVel.Common0708
{
   /// <summary>
   /// Product details used for display and the help file name. Every member is const, so an edit
   /// here reaches other assemblies only after they are rebuilt against this one.
   /// </summary>
   public class ConstCs
   {
      #region Declarations
      public const string CsVersion      = "2.0.5.2";
      /// <summary>
      /// These are image keys passed as plain strings. The S and C endings of the first two values
      /// mirror the Srvr and Cly endings of the member names.
      /// </summary>
      public const string CsBakGImgSrvr = "csBgImgS";
      public const string CsBakGImgCly = "csBgImgC";
      public const string CsLogo = "csLogo";
      public const string CsName = "SAMPLE SOFTWARE HOUSE";
      public const string CsMailAcc = "mail@vendor.example";
      public const string CsErrAcc = "error@vendor.example";
      public const string CsLcnsAcc = "license@vendor.example";
      public const string CsWebSite = "www.vendor.example";
      public const string CsTele1 = "(000) 00000000";
      /// <summary>
      /// The embedded \n escapes split this text into three lines wherever it is shown.
      /// </summary>
      public const string CsAddrs = "1, Sample Building,\nSample Road,\nSample City - 000 000.";
      public const Int32 DemoCount = 15;
      /// <summary>
      /// Joining three literals is itself a constant expression, folded at compile time into
      /// csHelp0708.chm, which is why it can still be declared const.
      /// </summary>
      public const string CsHelpFile = "csHelp" + "0708" + ".chm";
      #endregion
   }

   #region Gui Constants

   /// <summary>
   /// Tool tip texts for the standard buttons.
   /// </summary>
   public class ConstGui
   {
      #region Btn Tool Tip Constants
      public const string ToolTip_BtnSave = "Save this Module permanently in Database . . .";
      public const string ToolTip_BtnDel = "Deletes the Selected Item . . .";
      /// <summary>
      /// This is the same text as ToolTip_BtnClear, so the New and Clear buttons show identical
      /// tips. Editing one does not change the other.
      /// </summary>
      public const string ToolTip_BtnNew = "Clears the Screen for Fresh Data Entry . . .";
      public const string ToolTip_BtnClear = "Clears the Screen for Fresh Data Entry . . .";
      #endregion
   }

   #endregion Gui Constants

   #region Fa Constants

   /// <summary>
   /// Two string keys that differ only in their Cur and Prv parts.
   /// </summary>
   public class ConstFa
   {
      #region Dec
      public const string sFa_PLCurProfLoss = "Fa_Cur_ProfLoss";
      public const string sFa_PLPrvProfLoss = "Fa_Prv_ProfLoss";
      #endregion
   }

   #endregion Fa Constants

   #region Schedule 07.1

   /// <summary>
   /// String keys for schedule 07.1, grouped in regions by stage. Any lookup sees only the text
   /// value, not the member name, and several members have names that do not follow their value's
   /// pattern. Searching for the value text is the reliable way to trace a key.
   /// </summary>
   public class ConstSch71
   {
      #region Total Income & Logic

      #region Dec
      public const string s71Org_AllHp = "s71_Org_AllHP";
      public const string s71Org_AllHpLoss = "s71_Org_AllHpLoss";

      public const string s71Org_AllBp = "s71_Org_AllBP";
      public const string s71Org_AllBpLoss = "s71_Org_AllBpLoss";

      public const string s71Org_AllSt = "s71_Org_AllST";

      public const string s71Org_AllCg = "s71_Org_AllCG";

      public const string s71Org_OsLoss = "s71_Org_OsLoss";
      #endregion

      #endregion Total Income & Logic

      #region Logic Rounding

      #region Dec
      public const string s71CurIncmF_Sal = "s71_CI_Sal";
      public const string s71CurIncmF_Hp = "s71_CI_Hp";
      public const string s71CurIncmF_Bp = "s71_CI_Bp";
      public const string s71CurIncmF_St = "s71_CI_St";
      public const string s71CurIncmF_Lt = "s71_CI_Lt";
      public const string s71CurIncmF_Os = "s71_CI_Os";
      public const string s71CurIncmF_Tot = "s71_CI_Tot_F";
      public const string s71CurIncmI_Sal = "s71_CI_Sal_I";
      public const string s71CurIncmI_Hp = "s71_CI_Hp_I";
      public const string s71CurIncmI_Bp = "s71_CI_Bp_I";
      public const string s71CurIncmI_St = "s71_CI_St_I";
      public const string s71CurIncmI_Lt = "s71_CI_Lt_I";
      public const string s71CurIncmI_Os = "s71_CI_Os_I";
      #endregion
      #endregion Logic Rounding

      #region Logic To Be Done

      #region Dec
      /// <summary>
      /// Each CurLoss group pairs one head with other heads, never with itself: the Hp group has no
      /// Hp entry, the Bp group no Bp entry and the Os group no Os entry. Each group ends in its
      /// own Tot key. The Bp group also has no Sal entry.
      /// </summary>
      public const string s71CurLossHp_Sal = "s71_CL_Hp_Sal";
      public const string s71CurLossHp_Bp = "s71_CL_Hp_Bp";
      public const string s71CurLossHp_St = "s71_CL_Hp_St";
      public const string s71CurLossHp_Lt = "s71_CL_Hp_Lt";
      public const string s71CurLossHp_Os = "s71_CL_Hp_Os";
      public const string s71CurLossHp_Tot = "s71_CL_Hp_Tot"; 
      
      public const string s71CurLossBp_Hp = "s71_CL_Bp_Hp";
      public const string s71CurLossBp_St = "s71_CL_Bp_St";
      public const string s71CurLossBp_Lt = "s71_CL_Bp_Lt";
      public const string s71CurLossBp_Os = "s71_CL_Bp_Os";
      public const string s71CurLossBp_Tot = "s71_CL_Bp_Tot";
      
      public const string s71CurLossOs_Sal = "s71_CL_Os_Sal";
      public const string s71CurLossOs_Hp = "s71_CL_Os_Hp";
      public const string s71CurLossOs_Bp = "s71_CL_Os_Bp";
      public const string s71CurLossOs_St = "s71_CL_Os_St";
      public const string s71CurLossOs_Lt = "s71_CL_Os_Lt";
      public const string s71CurLossOs_Tot = "s71_CL_Os_Tot";

      public const string s71Org_CL_Hp = "s71_Org_CL_Hp";
      public const string s71Org_CL_Bp = "s71_Org_CL_Bp";
      /// <summary>
      /// This is the only Org member whose name says Spc while its value says Spec.
      /// s71TotBfdLoss_Spc below does the same.
      /// </summary>
      public const string s71Org_CL_Spc = "s71_Org_CL_Spec";
      public const string s71Org_CL_St = "s71_Org_CL_St";
      public const string s71Org_CL_Lt = "s71_Org_CL_Lt";
      public const string s71Org_CL_Os = "s71_Org_CL_Os";

      public const string s71CurLoss_Hp = "s71_CurLoss_Hp";
      public const string s71CurLoss_Bp = "s71_CurLoss_Bp";
      public const string s71CurLoss_St = "s71_CurLoss_St";
      public const string s71CurLoss_Lt = "s71_CurLoss_Lt";
      public const string s71CurLoss_Os = "s71_CurLoss_Os";

      /// <summary>
      /// The names say Cur_I_L, but the values use the s71_CFnl_ pattern.
      /// </summary>
      public const string s71Cur_I_L_Hp = "s71_CFnl_Hp";
      public const string s71Cur_I_L_Bp = "s71_CFnl_Bp";
      public const string s71Cur_I_L_St = "s71_CFnl_St";
      public const string s71Cur_I_L_Lt = "s71_CFnl_Lt";
      public const string s71Cur_I_L_Os = "s71_CFnl_Os";
      #endregion

      #region C/F Loss

      #region Tot Value
      /// <summary>
      /// From here on, claimed-loss values drop the s71 prefix and start with Clmd_.
      /// </summary>
      public const string s71CurClmdLossFrom_Sal = "Clmd_CurLoss_FromSal";
      public const string s71CurClmdLossFrom_Hp = "Clmd_CurLoss_FromHp";
      public const string s71CurClmdLossFrom_Bp = "Clmd_CurLoss_FromBp";
      public const string s71CurClmdLossFrom_St = "Clmd_CurLoss_FromSt";
      public const string s71CurClmdLossFrom_Lt = "Clmd_CurLoss_FromLt";
      public const string s71CurClmdLossFrom_Os = "Clmd_CurLoss_FromOs";
      #endregion

      #region Inter Loss
      
      #region From Sal

        #region Dec
        /// <summary>
        /// Each From group names a source and the heads paired with it, and the groups differ in
        /// size. For example, From Sal, From St and From Lt list Hp, Bp and Os, while From Hp lists
        /// only Bp and Os.
        /// </summary>
        public const string s71From_Sal_CurrLoss_Hp = "Clmd_FromSal_CurLoss_Hp";
        public const string s71From_Sal_CurrLoss_Bp = "Clmd_FromSal_CurLoss_Bp";
        public const string s71From_Sal_CurrLoss_Os = "Clmd_FromSal_CurLoss_Os";
        #endregion
      #endregion From Sal
      
      #region From Hp
        #region Dec
        public const string s71From_Hp_CurrLoss_Bp = "Clmd_FromHp_CurLoss_Bp";
        public const string s71From_Hp_CurrLoss_Os = "Clmd_FromHp_CurLoss_Os";
        #endregion
      #endregion From Hp

      #region From Bp
        #region Dec
        public const string s71From_Bp_CurrLoss_Hp = "Clmd_FromBp_CurLoss_Hp";
        public const string s71From_Bp_CurrLoss_Os = "Clmd_FromBp_CurLoss_Os";
        #endregion
      #endregion From Bp
      
      #region From St
        #region Dec
        public const string s71From_St_CurrLoss_Hp = "Clmd_FromSt_CurLoss_Hp";
        public const string s71From_St_CurrLoss_Bp = "Clmd_FromSt_CurLoss_Bp";
        public const string s71From_St_CurrLoss_Os = "Clmd_FromSt_CurLoss_Os";
        #endregion
      #endregion From St
      #region From Lt
        #region Dec
        public const string s71From_Lt_CurrLoss_Hp = "Clmd_FromLt_CurLoss_Hp";
        public const string s71From_Lt_CurrLoss_Bp = "Clmd_FromLt_CurLoss_Bp";
        public const string s71From_Lt_CurrLoss_Os = "Clmd_FromLt_CurLoss_Os";
        #endregion
      #endregion From Lt

      #region From Os
        #region Dec
        public const string s71From_Os_CurrLoss_Hp = "Clmd_FromOs_CurLoss_Hp";
        public const string s71From_Os_CurrLoss_Bp = "Clmd_FromOs_CurLoss_Bp";
        #endregion
      #endregion From Os

      #endregion Inter Loss

      #endregion C/F Loss


      #region Fnl Rslt Display

      #region Dec
      public const string s71FnlOrgGTI = "FnlOrg_GTI";
      public const string s71FnlOrgGTI_woXmpt11 = "FnlOrg_GTI_woX11";
      /// <summary>
      /// This member's name starts with s7a rather than s71 like its neighbours, so it must be
      /// referenced by that exact spelling.
      /// </summary>
      public const string s7aFnlCalGTI = "FnlCal_GTI";
      public const string s71FnlCal_GTI_GTL = "FnlCal_GTI_GTL";

      /// <summary>
      /// The Prv_I_L names map to FnlRslt_ values. The last two are the only pair here that share a
      /// head (Gti).
      /// </summary>
      public const string s71Prv_I_L_Hp = "FnlRslt_Hp";
      public const string s71Prv_I_L_Bp = "FnlRslt_Bp";
      public const string s71Prv_I_L_St = "FnlRslt_St";
      public const string s71Prv_I_L_Lt = "FnlRslt_Lt";
      public const string s71Prv_I_L_Os = "FnlRslt_Os";
      public const string s71Prv_I_L_Cg = "FnlRslt_Cg";
      public const string s71Prv_I_L_Gti = "FnlRslt_Gti";
      public const string s71Prv_I_L_GtiWoSal = "FnlRslt_GtiWoSal";

      /// <summary>
      /// The values mix letter case: Sal and Tot are written that way, while HP, BP, ST, LT and OS
      /// are upper case. The Cg value drops the 71 (FnlCal_CG). Any exact text match must use them
      /// as written.
      /// </summary>
      public const string s71IncAftCPLoss_Sal = "FnlCal71_Sal";
      public const string s71IncAftCPLoss_Hp = "FnlCal71_HP";
      public const string s71IncAftCPLoss_Bp = "FnlCal71_BP";
      public const string s71IncAftCPLoss_St = "FnlCal71_ST";
      public const string s71IncAftCPLoss_Lt = "FnlCal71_LT";
      public const string s71IncAftCPLoss_Os = "FnlCal71_OS";
      public const string s71IncAftCPLoss_Tot = "FnlCal71_Tot";
      public const string s71IncAftCPLoss_Cg = "FnlCal_CG";

      /// <summary>
      /// These share the s71_CI_ base with the rounding keys above and are told apart only by the
      /// ACL part.
      /// </summary>
      public const string s71IncAftCurLoss_Sal = "s71_CI_ACL_Sal";
      public const string s71IncAftCurLoss_Hp = "s71_CI_ACL_Hp";
      public const string s71IncAftCurLoss_Bp = "s71_CI_ACL_Bp";
      public const string s71IncAftCurLoss_St = "s71_CI_ACL_St";
      public const string s71IncAftCurLoss_Lt = "s71_CI_ACL_Lt";
      public const string s71IncAftCurLoss_Os = "s71_CI_ACL_Os";
      #endregion

      #endregion Fnl Rslt Display

      #region Dec

      #region Tot Bfd Loss

      #region Dec
      /// <summary>
      /// Rh and Spc appear only in this set. The Dpr and 35 sets below cover just Hp, Bp, St, Lt
      /// and Os.
      /// </summary>
      public const string s71TotBfdLoss_Hp = "s71_TL_Bfd_Hp";
      public const string s71TotBfdLoss_Bp = "s71_TL_Bfd_Bp";
      public const string s71TotBfdLoss_St = "s71_TL_Bfd_St";
      public const string s71TotBfdLoss_Lt = "s71_TL_Bfd_Lt";
      public const string s71TotBfdLoss_Os = "s71_TL_Bfd_Os";
      public const string s71TotBfdLoss_Rh = "s71_TL_Bfd_Rh";
      public const string s71TotBfdLoss_Spc = "s71_TL_Bfd_Spec";
      #endregion

      #endregion Tot Bfd Loss

      #region Tot Dpr Bfd Loss

      #region Dec

      public const string s71DprBfdLoss_Hp = "s71_Dpr_Bfd_Hp";
      public const string s71DprBfdLoss_Bp = "s71_Dpr_Bfd_Bp";
      public const string s71DprBfdLoss_St = "s71_Dpr_Bfd_St";
      public const string s71DprBfdLoss_Lt = "s71_Dpr_Bfd_Lt";
      public const string s71DprBfdLoss_Os = "s71_Dpr_Bfd_Os";
      #endregion

      #endregion Tot Dpr Bfd Loss

      #region 35 Bfd Loss

      #region Dec
      public const string s71_35BfdLoss_Hp = "s71_A35_Bfd_Hp";
      public const string s71_35BfdLoss_Bp = "s71_A35_Bfd_Bp";
      public const string s71_35BfdLoss_St = "s71_A35_Bfd_St";
      public const string s71_35BfdLoss_Lt = "s71_A35_Bfd_Lt";
      public const string s71_35BfdLoss_Os = "s71_A35_Bfd_Os";

      #endregion

      #endregion 35 Bfd Loss

      #region CO10F Previous Year Loss

      #region F Set
      /// <summary>
      /// One total per source head plus one overall total. Here Tot comes last in each value,
      /// unlike the Clmd_CurLoss_From keys above.
      /// </summary>
      public const string s71From_Hp_ClmdPrvLoss_Tot = "Clmd_FromHp_PrvLoss_Tot";
      public const string s71From_Bp_ClmdPrvLoss_Tot = "Clmd_FromBp_PrvLoss_Tot";
      public const string s71From_St_ClmdPrvLoss_Tot = "Clmd_FromSt_PrvLoss_Tot";
      public const string s71From_Lt_ClmdPrvLoss_Tot = "Clmd_FromLt_PrvLoss_Tot";
      public const string s71From_Os_ClmdPrvLoss_Tot = "Clmd_FromOs_PrvLoss_Tot";
      public const string s71TotClmdPrvLoss = "Clmd_TotPrvLoss";
      #endregion

      #region Individual Fields

      #region From Hp

      #region Dec
      public const string s71From_Hp_PrvLoss_Hp = "Clmd_FromHp_PrvLoss_Hp";
      public const string s71From_Hp_PrvLoss_Dpr = "Clmd_FromHp_PrvLoss_Dpr";
      #endregion

      #endregion From Hp

      #region From Bp

      #region Dec
      public const string s71From_Bp_PrvLoss_Bp = "Clmd_FromBp_PrvLoss_Bp";
      public const string s71From_Bp_PrvLoss_Dpr = "Clmd_FromBp_PrvLoss_Dpr";
      /// <summary>
      /// Only the Bp source has a 35_4 entry in addition to its own head and Dpr.
      /// </summary>
      public const string s71From_Bp_PrvLoss_35_4 = "Clmd_FromBp_PrvLoss_35_4";
      #endregion

      #endregion From Bp

      #region From St

      #region Dec
      public const string s71From_St_PrvLoss_St = "Clmd_FromSt_PrvLoss_St";
      public const string s71From_St_PrvLoss_Dpr = "Clmd_FromSt_PrvLoss_Dpr";
      #endregion

      #endregion From St

      #region From Lt

      #region Dec
      public const string s71From_Lt_PrvLoss_Lt = "Clmd_FromLt_PrvLoss_Lt";
      public const string s71From_Lt_PrvLoss_St = "Clmd_FromLt_PrvLoss_St";
      public const string s71From_Lt_PrvLoss_Dpr = "Clmd_FromLt_PrvLoss_Dpr";
      /// <summary>
      /// This member is named for Cg yet sits in the From Lt region. The F set above has no Cg
      /// total to go with it.
      /// </summary>
      public const string s71From_Cg_PrvLoss_StLt = "Clmd_FromCg_PrvLoss_StLt";
      #endregion

      #endregion From Lt

      #region From Os

      #region Dec
      public const string s71From_Os_PrvLoss_Os = "Clmd_FromOs_PrvLoss_Os";
      public const string s71From_Os_PrvLoss_Dpr = "Clmd_FromOs_PrvLoss_Dpr";
      #endregion

      #endregion From Os

      #region From Dpr

      #region Dec
      /// <summary>
      /// Unlike the other previous-loss values, this one has no From part.
      /// </summary>
      public const string s71From_Dpr_PrvLoss_Dpr = "Clmd_PrvLoss_Dpr";
      #endregion

      #endregion From Dpr

      #endregion

      #endregion CO10F Previous Year Loss
      #endregion
      #endregion
   }

   #endregion Schedule 07.1

   #region Button Constants

   /// <summary>
   /// Pairs image keys with background colours. Each colour is static readonly, so it is read at
   /// run time rather than copied into callers.
   /// </summary>
   public class ConstBttn
   {
      #region Declarations
      public const string sImgClear = "btnClear";
      /// <summary>
      /// KlrOk and KlrSave hold the same colour, LightSkyBlue.
      /// </summary>
      public static readonly Color KlrOk = Color.LightSkyBlue;
      public static readonly Color KlrClear = Color.LightPink;
      public static readonly Color KlrCancel = Color.Tomato;

      public const string sImgSave = "btnSave";
      public const string sImgSaveCtr = "btnSaveCtr";
      public static readonly Color KlrSave = Color.LightSkyBlue;
      public static readonly Color KlrSaveCtr = Color.LightSteelBlue;

      public const string sImgDelete = "btnDelete";
      public static readonly Color KlrDelete = Color.Turquoise;
      
      public const string sImgReport = "btnReport";
      /// <summary>
      /// SystemColors.Info follows the Windows tool-tip background setting, so this colour, and
      /// KlrAnxNList below, can differ between machines.
      /// </summary>
      public static readonly Color KlrReport = SystemColors.Info;

      public const string sImgFind = "btnFind";
      public static readonly Color KlrFind = Color.Pink;

      public const string sImgPrint = "btnPrint";
      public static readonly Color KlrPrint = Color.Gold;

      public const string sImgAnxNList = "btnAxNotes";
      public static readonly Color KlrAnxNList = SystemColors.Info;

      /// <summary>
      /// sImgLoad, sImgLoadFa and sImgOk all hold btnLoad, so those three buttons look up the same
      /// image.
      /// </summary>
      public const string sImgLoad = "btnLoad";
      public static readonly Color KlrLoad = Color.MediumSpringGreen;

      public const string sImgLoadFa = "btnLoad";
      public static readonly Color KlrLoadFa = Color.MediumSpringGreen;

      public const string sImgEmail = "btnEmail";
      public static readonly Color KlrEmail;
      /// <summary>
      /// KlrCancel, declared near the top of this class, is the colour that goes with this key.
      /// </summary>
      public const string sImgCancel = "btnCancel";

      public const string sImgOk = "btnLoad";

      public const string sImgUp = "btnUp";
      public const string sImgDown = "btnDown";

      public const string sImg1st = "btn1st";
      public const string sImgLast = "btnLast";
      
      public const string sImgAdd = "btnAdd";

      #endregion
   }

   #endregion

   public class ConstGen
   {
      #region Declarations
      public const string EnterpriseService_RemotingName = "CYRAVEL_ENTERPRISE_SERVICE";

      /// <summary>
      /// The L suffix is needed because the value exceeds Int32.MaxValue (2,147,483,647). Being
      /// static readonly rather than const, it is read from this assembly at run time.
      /// </summary>
      public static readonly long AdminAxesArea = 8526765967L;
      #endregion
   }

   #region Forms Values Constant

   /// <summary>
   /// Unlike the keys above, these values are display text with spaces and punctuation, and Hp is
   /// the only one whose value matches its member name.
   /// </summary>
   public class ConstFvnlValGroup
   {
      #region Dec
      public const string Sal = "Salary";
      public const string Hp = "Hp";
      public const string Bp = "B & Prof";
      public const string Cg = "C Gain";
      public const string Os = "Ifos";
      public const string D6a = "Ded-6A";
      public const string Misc = "Misc.";
      #endregion
   }
   #endregion
}
