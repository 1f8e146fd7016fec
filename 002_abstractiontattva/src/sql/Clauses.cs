/*
 * Maps CLR property types to SQL column type names and writes the size suffix of a column
 * definition. It works through one shared instance; the protected constructor and virtual mapping
 * let a subclass supply another dialect.
 */
using System;
using System.Text;

namespace abstraction.tattva.sql
{
    public class Clauses
    {
	private static Clauses sValue = new Clauses();
	public static Clauses Value
	{
	    get { return Clauses.sValue; }
	}

	protected Clauses() {}

	/// <summary>
	/// Compares the type against each configured type in turn; a type that matches none of them
	/// yields null.
	/// </summary>
	public virtual string GetSqlTypes(Type pPropType)
	{
	    string lCol = null;
	    if (pPropType.Equals(Constants.Value.TypeInteger))
	    {
		lCol = Constants.Value.SqlInteger;
	    }
	    else if (pPropType.Equals(Constants.Value.TypeLong))
	    {
		lCol = Constants.Value.SqlLong;
	    }
	    else if (pPropType.Equals(Constants.Value.TypeDouble))
	    {
		lCol = Constants.Value.SqlNumeric;
	    }
	    else if (pPropType.Equals(Constants.Value.TypeDateTime))
	    {
		lCol = Constants.Value.SqlDateTime;
	    }
	    else if (pPropType.Equals(Constants.Value.TypeCharacter))
	    {
		lCol = Constants.Value.SqlCharacter;
	    }
	    else if (pPropType.Equals(Constants.Value.TypeString))
	    {
		lCol = Constants.Value.SqlVarchar;
	    }
	    else if (pPropType.Equals(Constants.Value.TypeText))
	    {
		lCol = Constants.Value.SqlText;
	    }

	    return lCol;
	}
	/// <summary>
	/// For length 10 and decimals 2 this appends BracketOpen, 10, Comma, 2, BracketClose. With
	/// decimals 0 the comma part is left out, and DateTime and text columns get no suffix at all.
	/// </summary>
	public void WriteSqlType(int pLength, int pDecimals, Type pColumnType, StringBuilder lBuilder)
	{
	    Constants lC = Constants.Value;
	    if (!pColumnType.Equals(lC.TypeDateTime) &&
		!pColumnType.Equals(lC.TypeText))
	    {
		lBuilder.Append(lC.BracketOpen);
		lBuilder.Append(pLength);

		if (pDecimals > 0)
		{
		    lBuilder.Append(lC.Comma).
			    Append(pDecimals);
		}
		lBuilder.Append(lC.BracketClose);
	    }
	}
    }
}
