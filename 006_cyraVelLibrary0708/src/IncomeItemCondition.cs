/*
 * Holds an FnlValsDesc, a ConditionalOperator and a comparison value, set once in the constructor
 * and read-only after that.
 */
using System;
using cyraVel.Common0708;
using abstraction.tattva.sql;

namespace cyraVel.Library0708
{
	[Serializable()]
	public class IncomeItemCondition
	{
		private FnlValsDesc mIncomeItem;
		private ConditionalOperator mCondition;
		private string mValueStr;

		public IncomeItemCondition(FnlValsDesc lDesc,ConditionalOperator lCondition, string lValueStr)
		{
			mIncomeItem = lDesc;
			mCondition = lCondition;
			mValueStr = lValueStr;
		}
		public FnlValsDesc IncomeItem
		{
			get { return mIncomeItem; }
		}
		public ConditionalOperator Condition
		{
			get { return mCondition; }
		}
		/// <summary>
		/// The value is kept as the text given; nothing here parses or checks it.
		/// </summary>
		public string ValueStr
		{
			get { return mValueStr; }
		}
	}
}
