/*
 * Groups a set of record objects in one class that carries the MysqlSchema attribute, and exposes
 * each object through a get-only property that returns its private backing field directly. The
 * class has no constructor and none of its code writes to a field. Within this code, every
 * property therefore returns its field's default value until something outside the class fills it
 * in. No property reads another field or computes anything, so they share no state and can be read
 * in any order.
 */
using abstraction.tattva;
using abstraction.tattva.sql.mysql5;
namespace cyraVel.Library0708
{
	/// <summary>
	/// The attribute is applied with an empty argument list, so none of its named properties are
	/// set here.
	/// </summary>
	[MysqlSchema()]
	public class cs0708
	{
		/// <summary>
		/// Each field below is private and has no setter. Its matching public property is the only
		/// way to read it from outside, and that property returns the field unchanged.
		/// </summary>
		private DbLicense mDbLicense;
		private Parameter mParam;
		private Mst_Anx_Notes mMstAnxNotes;
		private Mst_Partic mMstPartic;
		private Mst_Staff mMstStaff;
		private Mst_Misc mMstMisc;
		private Mst_Cly_Group mMstClyGroup;
		private Mst_Cly_Off mMstClyOff;
		private Mst_Cly_Prsnl mMstClyPrsnl;
		private Mst_Cly_Ret mMstClyRet;
		private Mst_Cly_Misc mMstClyMisc;
		private Mst_Cly_AO mMstClyAO;
		private Mst_Cly_AoN mMstClyAON;
		private Mst_Cly_Category mMstClyCategory;
		private Mst_Cly_Gi mMstClyGI;
		private Anx_Sal_Mn mSalMain;
		private Anx_Sal_Othr mSal_Othr;
		private Anx_Hp_Mn mHp_Main;
		private Anx_Hp_Othr mHp_Othr;
		private Anx_BP_Mn mBp_Main;
		private Anx_BP_Othr mBp_Othr;
		private Anx_Bp_Dpr_Mn mBpDpr_Main;
		private Anx_Bp_Dpr_Othr mBpDpr_Othr;
		private Anx_Bp_Pi_Mn mBpPi_Main;
		private Anx_Bp_Pi_Othr mBpPi_Othr;
		private Anx_Spf_Urf_Mn mSpfUrf_Main;
		private Anx_Spf_Urf_Othr mSpfUrf_Othr;
		private Anx_Ptnr_Benf_Mn mPtnrBenf;
		private Anx_CG_Deem mCg_DeemdI;
		private Anx_Cg_Mn mCg_Main;
		private Anx_Cg_Othr mCg_Othr;
		private Anx_Ifos_Mn mIfos_Mn;
		private Anx_D6a_Mn mD6a_Mn;
		private Anx_Tax_Pd_Ast mTaxPd_Ast;
		private Anx_Doc_Nos mDocNos;
		private Anx_Fnl_Vals mAnxFnlVals;
		private Anx_Misc_Prm mAnx_Misc;
		private Anx_Notes mAnxNotes;
		private Anx_AdvTax_Cal mAdvTax_Cal;
		private Anx_UAL_Mn mUnAbLoss;
		private Misc_Appntmnt mAppntmnt;
		private Misc_Library mLibrary;
		private Anx_InOut mInwdOutwd;
		private Anx_ItFa mAnx_ItFa;
		private Anx_ItFaQd mAnx_ItFaQd;
		private Session mSession;
		private UserParam mUserParam;
		private Fbt_Anex mAnx_Fbt;
		private Fbt_Return_Filed mFbt_Return_Dtls;
		private SrvcTax_Mst mSrvcTaxMst;
		private SrvcTax_Chlln mSrvcTaxChlln;
		private SrvcTax_Ret_Mn mSrvcTax_Ret_Mn;
 		private SrvcTax_Ret_Othr mSrvcTax_Ret_Othr;
		private Tds_MstDdctr mTds_MstDdctr;
		private Tds_MstParty mTds_MstParty;
 			
		/// <summary>
		/// The property has the same name as its type, which C# permits. Inside the class, a bare
		/// DbLicense means the property, and member access on that name can still reach the type's
		/// static members.
		/// </summary>
		public DbLicense DbLicense
                	{
 				get { return mDbLicense; }
        	}
		/// <summary>
		/// The property is named Param while its type is Parameter, so the property name follows
		/// the field rather than the type.
		/// </summary>
		public Parameter Param
		{
			get { return mParam; }
		}

		public Mst_Anx_Notes MstAnxNotes
		{
			get { return mMstAnxNotes; }
		}

		public Mst_Partic MstPartic
		{
			get { return mMstPartic; }
		}
		public Mst_Staff MstStaff
		{
			get { return mMstStaff; }
		}
		 		
		public Mst_Misc MstMisc
 		{
 			get { return mMstMisc; }
        }

        public Mst_Cly_Group MstClyGroup
        {
 			get { return mMstClyGroup; }
        }

        public Mst_Cly_Off MstClyOff
        {
 			get { return mMstClyOff; }
        }

        public Mst_Cly_Prsnl MstClyPrsnl
        {
 			get { return mMstClyPrsnl; }
        }

        public Mst_Cly_Ret MstClyRet
        {
 			get { return mMstClyRet; }
        }

        public Mst_Cly_Misc MstClyMisc
        {
 			get { return mMstClyMisc; }
        }

        public Mst_Cly_AO MstClyAO
        {
 			get { return mMstClyAO; }
        }

        public Mst_Cly_AoN MstClyAON
        {
 			get { return mMstClyAON; }
        }

        public Mst_Cly_Category MstClyCategory
        {
 			get { return mMstClyCategory; }
        }

        public Mst_Cly_Gi MstClyGI
        {
 			get { return mMstClyGI; }
        }

        //salaries income head
        public Anx_Sal_Mn SalMain
        {
 			// The property names in this block follow their fields minus the m prefix, not their
 			// types. For example, SalMain is backed by mSalMain, whose type is Anx_Sal_Mn.
 			get { return mSalMain; }
        }

        public Anx_Sal_Othr Sal_Othr
        {
 			get { return mSal_Othr; }
        }

        //House Property income head
        public Anx_Hp_Mn Hp_Main
        {
 			get { return mHp_Main; }
        }

        public Anx_Hp_Othr Hp_Othr
        {
 			get { return mHp_Othr; }
        }

        //Business And Profession Income head
        public Anx_BP_Mn Bp_Main
        {
 			get { return mBp_Main; }
        }

        public Anx_BP_Othr Bp_Othr
        {
 			get { return mBp_Othr; }
        }

        public Anx_Bp_Dpr_Mn BpDpr_Main
        {
 			get { return mBpDpr_Main; }
        }

        public Anx_Bp_Dpr_Othr BpDpr_Othr
        {
 			get { return mBpDpr_Othr; }
        }

        public Anx_Bp_Pi_Mn BpPi_Main
        {
 			get { return mBpPi_Main; }
        }

        public Anx_Bp_Pi_Othr BpPi_Othr
        {
 			get { return mBpPi_Othr; }
        }

        public Anx_Spf_Urf_Mn SpfUrf_Main
        {
 			get { return mSpfUrf_Main; }
        }

        public Anx_Spf_Urf_Othr SpfUrf_Othr
        {
 			get { return mSpfUrf_Othr; }
        }

        //Partnerschips Firms Benificiary
        public Anx_Ptnr_Benf_Mn PtnrBenf
        {
 			get { return mPtnrBenf; }
        }

         //Capital Gain deemed income head
        public Anx_CG_Deem Cg_DeemdI
        {
 			// The type Anx_CG_Deem and the later Anx_Cg_Mn differ in letter case. C# names are
 			// case-sensitive, so spelling alone does not link the two types.
 			get { return mCg_DeemdI; }
        }

        //Capital Gain
        public Anx_Cg_Mn Cg_Main
        {
 			get { return mCg_Main; }
        }

        public Anx_Cg_Othr Cg_Othr
        {
 			get { return mCg_Othr; }
        }

        public Anx_Ifos_Mn Ifos_Mn
        {
 			get { return mIfos_Mn; }
        }

        public Anx_D6a_Mn D6a_Mn
        {
 			get { return mD6a_Mn; }
        }

        public Anx_Tax_Pd_Ast TaxPd_Ast
        {
 			get { return mTaxPd_Ast; }
        }

        public Anx_Doc_Nos DocNos
        {
 			get { return mDocNos; }
        }

        public Anx_Fnl_Vals AnxFnlVals
        {
 			get { return mAnxFnlVals; }
        }

        public Anx_Misc_Prm Anx_Misc
        {
 			get { return mAnx_Misc; }
        }

        public Anx_Notes AnxNotes
        {
 			get { return mAnxNotes; }
        }

        public Anx_AdvTax_Cal AdvTaxCal
        {
 			// AdvTaxCal drops the underscore found in its field mAdvTax_Cal, one of several places
 			// where property and field names do not match exactly.
 			get { return mAdvTax_Cal; }
        }

        public Anx_UAL_Mn UnAbLoss
        {
 			// UnAbLoss is typed Anx_UAL_Mn, and InwdOutwd below is typed Anx_InOut. Searching by
 			// type name will not find these properties by name.
 			get { return mUnAbLoss; }
        }

        public Misc_Appntmnt Appntmnt
        {
 			get { return mAppntmnt; }
        }

        public Misc_Library Library
        {
 			get { return mLibrary; }
        }
        
        public Anx_InOut InwdOutwd
        {
 			get { return mInwdOutwd; }
        }

        public Anx_ItFa Anx_ItFa
        {
 			// This property and the next one share their names with their types. The same
 			// member-or-type rule applies as for DbLicense.
 			get { return mAnx_ItFa; }
        }
        
        public Anx_ItFaQd Anx_ItFaQd
        {
 			get { return mAnx_ItFaQd; }
        }

        public Session Session
        {
 			// Session and UserParam also reuse their type names as property names.
 			get { return mSession; }
        }

        public UserParam UserParam
        {
 			get { return mUserParam; }
        }

		public Fbt_Anex Anx_Fbt
		{
			// Anx_Fbt and Anx_Fbt_Ret_Dtls share a prefix. Their fields, mAnx_Fbt and
			// mFbt_Return_Dtls, and their types, Fbt_Anex and Fbt_Return_Filed, do not.
			get { return mAnx_Fbt; }
		}

        public Fbt_Return_Filed Anx_Fbt_Ret_Dtls
        {
			get { return mFbt_Return_Dtls; }
        }

        public SrvcTax_Mst SrvcTaxMst
        {
			get { return mSrvcTaxMst; }
        }

        public SrvcTax_Chlln SrvcTaxChlln
        {
			get { return mSrvcTaxChlln; }
        }

        public SrvcTax_Ret_Mn SrvcTax_Ret_Mn
        {
 			// SrvcTax_Ret_Mn, SrvcTax_Ret_Othr and the two Tds properties below each share their
 			// type's name.
 			get { return mSrvcTax_Ret_Mn; }
        }

        public SrvcTax_Ret_Othr SrvcTax_Ret_Othr
        {
 			get { return mSrvcTax_Ret_Othr; }
        }

        public Tds_MstDdctr Tds_MstDdctr
        {
			get { return mTds_MstDdctr; }
        }

        public Tds_MstParty Tds_MstParty
        {
			get { return mTds_MstParty; }
        }
	}
}
