/*
 * Writes one foreign key constraint in the MySQL form: the inherited constraint name, the child
 * column list, the referenced table written by the parent table itself, and the update and delete
 * rules.
 */
using System;
using System.Text;

namespace abstraction.tattva.sql.mysql5
{
	/// <summary>
	/// Table Constraint en SQL standard
	/// </summary>
	[Serializable]
	public class MysqlReferenceConstraint : ReferenceConstraint
	{
		public MysqlReferenceConstraint( iTable pChildTable, iColumn pColumn, iTable pParentTable) : base(pChildTable, pColumn, pParentTable)
		{
		}
		
		public override void Expression(QueryBuilder pQuery )
		{
			StringBuilder sb = pQuery.Builder;
			Constants c = Constants.Value;
			sb.Append(c.Constraint);
			sb.Append(c.Space);
			// ConstraintName joins the prefix, child table name, parent table name and reference
			// id with underscores.
			sb.Append(this.ConstraintName);
			sb.Append(c.Space);
			sb.Append(c.ForeignKey);
			sb.Append(c.Space);
			sb.Append(c.BracketOpen);
			sb.Append(this.ColumnNames());
			sb.Append(c.BracketClose);
			sb.Append(c.Space);
			sb.Append(c.References);
			sb.Append(c.Space);
			this.ParentTable.Expression(pQuery);
			sb.Append(c.Space);
			sb.Append(c.BracketOpen);
			sb.Append(this.ColumnNames());
			sb.Append(c.BracketClose);
			sb.Append(c.Space);
			sb.Append(c.On);
			sb.Append(c.Space);
			sb.Append(c.Update);
			sb.Append(c.Space);
			// Both rules come from the first child column's attribute only; the other columns of
			// the constraint do not affect them.
			sb.Append(c.ReferenceRules[(int)this.ChildColumns[0].ColumnAttr.RefRuleUpdate]);
			sb.Append(c.Space);
			sb.Append(c.On);
			sb.Append(c.Space);
			sb.Append(c.Delete);
			sb.Append(c.Space);
			sb.Append(c.ReferenceRules[(int)this.ChildColumns[0].ColumnAttr.RefRuleDelete]);
		}
	}
}
