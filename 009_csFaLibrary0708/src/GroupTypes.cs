/*
 * Defines numeric codes for group categories and account types, each with description and value
 * arrays read at index code minus one. AccountTypeClfn sorts a list of accounts by type and
 * reports whether the list has at least one bank account and one account for each required type.
 */
using System.Collections.Generic;

namespace cs_Fa.Library0708 
{
	public class GroupTypes
	{
        /// <summary>
        /// Codes run from 1 to 8, one more than their position in the arrays below, which is why
        /// Fa_Mst_Group reads GrpTypeDesc at Grp_Catgory - 1.
        /// </summary>
        public const int BL = 1;
        public const int BA = 2;
        public const int TE = 3;
        public const int TI = 4;
        public const int PE = 5;
        public const int PI = 6;
        public const int AE = 7;
        public const int AI = 8;


		/// <summary>
		/// For example PE (5) reads GrpTypeDesc[4], "Profit &amp; Loss A/c - Expenses". The spaces
		/// pad each prefix so the dashes fall in the same column.
		/// </summary>
		public static string[] GrpTypeDesc =
			new string[] { "Balance Sheet     - Liabilities",
						   "Balance Sheet     - Assets",
						   "Trading A/c       - Expenses",
						   "Trading A/c       - Incomes",
						   "Profit & Loss A/c - Expenses",
						   "Profit & Loss A/c - Incomes",
						   "Appropriation A/c - Expenses",
						   "Appropriation A/c - Incomes"
						 };

		/// <summary>
		/// Its length, eight, sets how many lists Fa_Mst_Group.Classify returns.
		/// </summary>
		public static int[] GrpTypeVal =
			new int[] { BL, BA, TE, TI, PE, PI, AE, AI };

		
		public static string[] GrpTypeDescShort =
			new string[] { "BL", "BA", "TE", "TI", "PE", "PI", "AE", "AI" };
		
	}

	public class AccountTypes
	{
		/// <summary>
		/// Capital Account
		/// </summary>
		public const int CAP = 1;
		/// <summary>
		/// Cash
		/// </summary>
		public const int CSH = 2;
		/// <summary>
		/// Bank Account
		/// </summary>
		public const int BNK = 3;
		/// <summary>
		/// Education Cess
		/// </summary>
		public const int ECS = 4;
		/// <summary>
		/// Service Tax
		/// </summary>
		public const int STX = 5;
		/// <summary>
		/// Sundry Debtors
		/// </summary>
		public const int SDR = 6;
		/// <summary>
		/// TDS Deducted
		/// </summary>
		public const int TDS = 7;
		/// <summary>
		/// Discounts
		/// </summary>
		public const int DIS = 8;
		/// <summary>
		/// Professional Fees
		/// </summary>
		public const int PRF = 9;
		/// <summary>
		/// Other Account
		/// </summary>
		public const int OTH = 10;
		/// <summary>
		/// Surplus A/c
		/// </summary>
		public const int SRP = 11;

		/// <summary>
		/// Read at code minus one; for example SDR (6) gives AccTypeDesc[5], "Sundry Debtors".
		/// </summary>
		public static string[] AccTypeDesc =
			new string[] { "Capital Account",
						   "Cash-in-Hand",
						   "Bank Account",
						   "Education Cess Payable",
						   "Service Tax Payable",
						   "Sundry Debtors",
						   "TDS Deducted",
						   "Discounts",
						   "Professional Fees",
						   "Other Accounts",
						   "Surplus as per P&L"
						 };

		
		/// <summary>
		/// AccountsAreValid walks this array, so a type added here becomes required unless that
		/// check's switch skips it.
		/// </summary>
		public static int[] AccTypeVal =
			new int[] { CAP, CSH, BNK, ECS, STX, SDR, TDS, DIS, PRF, OTH, SRP };
	
		
	}

    /// <summary>
    /// Splits accounts by Acc_Type. Bank accounts are keyed by Acc_Code, OTH accounts are dropped,
    /// and every other type, SRP included, keeps one account keyed by its type code.
    /// </summary>
    public class AccountTypeClfn
    {
        public Dictionary<int, Fa_Cly_Acc> mAccounts = new Dictionary<int, Fa_Cly_Acc>();
        public Dictionary<long, Fa_Cly_Acc> mBankAccounts = new Dictionary<long, Fa_Cly_Acc>();
        
        public AccountTypeClfn( IEnumerable<Fa_Cly_Acc> pAccountsList )
        {
            foreach( Fa_Cly_Acc each in pAccountsList )
            {
                switch( each.Acc_Type )
                {
                    case AccountTypes.BNK :
                        // A later bank account with the same Acc_Code replaces the earlier one.
                        mBankAccounts[ each.Acc_Code ] = each;
                        break;
                    case AccountTypes.OTH :
                        break;
                    default :
                        Fa_Cly_Acc dummy = null;
                        // Only the first account of each type is kept; later accounts of the same
                        // type are ignored.
                        if( !mAccounts.TryGetValue( each.Acc_Type, out dummy ) )
                        {
                            mAccounts[ each.Acc_Type ] = each;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// True only if there is at least one bank account and every type except BNK, OTH and SRP
        /// has an account, which means CAP, CSH, ECS, STX, SDR, TDS, DIS and PRF. For example, with
        /// no TDS account the result is false. The loop stops at the first missing type.
        /// </summary>
        public bool AccountsAreValid
        {
            get
            {
                bool result = ( mBankAccounts.Count > 0 );
                if( result )
                {
                    foreach( int eachtypecode in AccountTypes.AccTypeVal )
                    {

                        switch( eachtypecode )
                        {
                            case AccountTypes.BNK :
                                continue;
                            case AccountTypes.OTH :
                                continue;
                            case AccountTypes.SRP:
                                continue;
                        }
                        
                        Fa_Cly_Acc dummy = null;
                        
                        if( ! mAccounts.TryGetValue( eachtypecode, out dummy ) )
                        {
                            result = false;
                            break;
                        }
                    }
                }
                return result;
            }
        }
    }
}
