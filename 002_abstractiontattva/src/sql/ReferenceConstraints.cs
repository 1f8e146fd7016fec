/*
 * Builds a table's foreign key constraints from its column attributes and writes them as a
 * comma-led list. The constructor walks every column and groups those whose attributes share a
 * reference id and referenced type into one constraint. Subclasses decide how a constraint is
 * created and how a referenced type maps to its parent table.
 */
using System;
using System.Collections.Generic;
namespace abstraction.tattva.sql
{
	/// <summary>
	/// Colección de las restricciones de referencia
	/// </summary>
	[Serializable]
	public abstract class ReferenceConstraints : List<ReferenceConstraint>, iExpression
	{
		#region Variables privadas
		private iTable mChildTable;
		#endregion
		
		#region Constructors
		public ReferenceConstraints (iTable pChildTable)
		{
			mChildTable = pChildTable;
			
			iColumn[] cols = pChildTable.TableColumns.AllColumns;
			ReferenceConstraint refr;
			iTable parentTable;
			foreach (iColumn col in cols)
			{
				if (col.ColumnAttr.Reference != null)
				{
					// Example: columns A and B with RefId 1 referencing the same type, and C with
					// RefId 2 referencing it too, give two constraints, the first holding A then
					// B.
					refr = this[col.ColumnAttr.RefId, col.ColumnAttr.Reference];
					if (refr == null)
					{
						parentTable = this.GetParentTable(col.ColumnAttr.Reference);
						refr = this.CreateReferenceConstraint(col, parentTable);
						this.Add(refr);
					}
					else
					{
						refr.ChildColumns.Add(col);
					}
				}
			}
		}		
		#endregion

		#region Miembros
		public iTable ChildTable
		{
			get { return mChildTable; }
		}

		public ReferenceConstraint this[int pRefId, Type pType]
		{
			get
			{
				ReferenceConstraint refs = null;
				foreach( ReferenceConstraint constraint in this )
				{
					if (constraint.RefId == pRefId && constraint.ParentTable.TableType.Equals(pType))
					{
						refs = constraint;
						break;
					}
				}
				return refs;
			}
		}

		public virtual void Expression(QueryBuilder pQuery)
		{
			// Nothing is written for an empty list; otherwise each constraint, the first included,
			// is preceded by a comma and a space, so the output appends after earlier definitions.
			if (this.Count > 0)
			{
				pQuery.Builder.Append(Constants.Value.Comma);
				pQuery.Builder.Append(Constants.Value.Space);
				this[0].Expression(pQuery);
				for (int ndx = 1; ndx < this.Count; ndx++)
				{
					pQuery.Builder.Append(Constants.Value.Comma);
					pQuery.Builder.Append(Constants.Value.Space);
					this[ndx].Expression(pQuery);
				}
			}
		}
		#endregion
		
		#region Abastractos
		/// <summary>
		/// Called from this base constructor, so an override runs before its own class's
		/// constructor body.
		/// </summary>
		public abstract ReferenceConstraint CreateReferenceConstraint( iColumn pColumn, iTable pParentTable);
		
		public abstract iTable GetParentTable( Type pType);
		#endregion
	}
}
