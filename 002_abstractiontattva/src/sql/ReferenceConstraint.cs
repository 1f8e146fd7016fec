using System;
using System.Text;
namespace abstraction.tattva.sql
{
	/// <summary>
	/// Representación de una referencia a otro tipo
	/// </summary>
	[Serializable]
	public abstract class ReferenceConstraint : iExpression
	{
		private int mRefId;
		private iTable mParentTable;
		private Columns mColumns = new Columns();
		private iTable mChildTable;

		public ReferenceConstraint( iTable pChildTable, iColumn pColumn, iTable pParentTable)
		{
			mChildTable = pChildTable;
			// The RefId comes from the first column; columns that share it and the parent type are
			// added later.
			mRefId = pColumn.ColumnAttr.RefId;
			mParentTable = pParentTable;
			mColumns.Add(pColumn);
		}

		/// <summary>
		/// Regresa el id de la referencia
		/// </summary>
		public int RefId
		{
			get { return mRefId; }
		}

		public iTable ParentTable
		{
			get { return mParentTable;}
		}
		
		public Columns ChildColumns
		{
			get { return mColumns; }
		}

		public iTable ChildTable
		{
			get { return mChildTable;}
		}
		
		/// <summary>
		/// Built as prefix + child + "_" + parent + "_" + RefId, which keeps several references
		/// between the same two tables distinct.
		/// </summary>
		public virtual String ConstraintName
		{
			get
			{
				StringBuilder sb = new StringBuilder();
				Constants c = Constants.Value;
				sb.Append(c.RefPrefix);
				sb.Append(this.ChildTable.Name);
				sb.Append(c.Underscore);
				sb.Append(this.ParentTable.Name);
				sb.Append(c.Underscore);
				sb.Append(this.RefId);
				return sb.ToString();
			}
		}
		
		public virtual String ColumnNames()
		{
			StringBuilder sb = new StringBuilder();
			Constants c = Constants.Value;
			// Assumes at least one column, which the constructor always adds.
			sb.Append(this.ChildColumns[0].Name);
			for (int ndx = 1; ndx < this.ChildColumns.Count; ndx++)
			{
				sb.Append(c.Comma);
				sb.Append(this.ChildColumns[ndx].Name);
			}
			return sb.ToString();
		}

		/// <summary>
		/// Para crear en forma del estilo de cada DBMS
		/// </summary>
		/// <param name="pQuery">querybuilder que recibira el SQL</param>
		public abstract void Expression(QueryBuilder pQuery);
	}
}
