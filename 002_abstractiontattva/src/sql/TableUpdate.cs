/*
 * Builds an UPDATE statement for one row from a table description and an object of the table's
 * type. With no old object every non-key column is set from the new object; with one, only columns
 * whose values changed are set. Key values become equality conditions for the WHERE part. The
 * three-argument constructor fills the SET and condition lists once, before Expression reads them.
 */
using System;
namespace abstraction.tattva.sql
{
	/// <summary>
	/// Clase para manejar los UPDATEs en las DMLs
	/// </summary>
	[Serializable]
	public class TableUpdate<TSA, TTA, TCA> : iUpdater
		where TSA : SchemaAttribute
		where TTA : TableAttribute
		where TCA : ColumnAttribute
	{
		private iDbTable<TCA, TTA, TSA> mTable;
		protected Object mOldObject;
		protected Object mNewObject;

		#region Constructors
		public TableUpdate(iDbTable<TCA, TTA, TSA> pTable, Object pOldObject, object pNewObject) : this(pTable)
		{
			Utilities.CheckNullArgument(pNewObject, "pNewObject");
			// mTable is already set here because the chained constructor runs first; the new
			// object must be exactly the table's type, not a subtype.
			if (!pNewObject.GetType().Equals(mTable.TableType))
			{
				throw new SqlException(ErrorCode.DiffTypes);
			}

			if ( pOldObject != null && !pOldObject.GetType().Equals(pNewObject.GetType()))
			{
				throw new SqlException(ErrorCode.DiffTypes);
			}

			this.mOldObject = pOldObject;
			this.mNewObject = pNewObject;
			this.CollectModifiedColumns();
		}
		#endregion

		protected Conditions mConditions = new Conditions();
		protected SetValues<TSA, TTA, TCA> mSetValues = new SetValues<TSA,TTA,TCA>();

		#region Constructors
		public TableUpdate( iDbTable<TCA, TTA, TSA> pTable)
		{
			Utilities.CheckNullArgument(pTable, "pTable");
			mTable = pTable;
		}
		#endregion

		#region Methods
		/// <summary>
		/// Genera el SQL correspondiente y lo guarda en pQuery
		/// </summary>
		/// <param name="pQuery">Objeto donde se guardará el SQL generado</param>
		public void Expression(QueryBuilder pQuery)
		{
			Constants c = Constants.Value;

			pQuery.Builder.Append(c.Update);
			pQuery.Builder.Append(c.Space);
			mTable.Expression(pQuery);
			pQuery.Builder.Append(c.Space);
			pQuery.Builder.Append(c.Set);
			pQuery.Builder.Append(c.Space);
			mSetValues.Expression(pQuery);
			// A table with no key columns yields no conditions, so no WHERE clause is written.
			if (mConditions.Count > 0)
			{
				pQuery.Builder.Append(c.Space);
				pQuery.Builder.Append(c.Where);
				pQuery.Builder.Append(c.Space);
				mConditions.Expression(pQuery);
			}
		}
		protected void CollectModifiedColumns()
		{
			if (mOldObject == null)
			{
				//Crear columnas seteadas
				iColumn[] cols = mTable.TableColumns.NonKeyColumns;
				
				foreach (iColumn col in cols)
				{
					mSetValues.Add(new SetValue<TSA,TTA,TCA>(col, col.GetColumnValue(mNewObject)));
				}

				//Obtener condiciones
				cols = mTable.TableColumns.KeyColumns;
				foreach (iColumn col in cols)
				{
					this.mConditions.Add(new Condition( col, ConditionalOperator.EQ, col.GetColumnValue(mNewObject)));
				}
			}
			else
			{
				Object oOld = null, oNew = null;
				iColumn[] cols = mTable.TableColumns.AllColumns;
				
				foreach (iColumn col in cols)
				{
					oOld = col.GetColumnValue(mOldObject);
					oNew = col.GetColumnValue(mNewObject);
					
					// Key columns are compared too, so a changed key also goes into the SET list.
					if (col.Changed(oOld, oNew))
					{
						mSetValues.Add(new SetValue<TSA,TTA,TCA>(col, oNew));
					}
				}

				// Nothing changed: set the current values so the SET list is never empty.
				if (mSetValues.Count == 0)
				{
					// Falls back to every column when the table has only key columns, so SET is
					// never empty.
					iColumn[] setCols = mTable.TableColumns.NonKeyColumns.Length > 0 ? mTable.TableColumns.NonKeyColumns : cols;
					foreach (iColumn col in setCols)
					{
						mSetValues.Add(new SetValue<TSA,TTA,TCA>(col, col.GetColumnValue(mNewObject)));
					}
				}

				cols = mTable.TableColumns.KeyColumns;
				foreach (iColumn col in cols)
				{
					// Conditions use the old object's key values, so a row whose key changed is
					// still found: old Id 1 and new Id 2 give a SET with the new Id and a
					// condition on Id 1.
					this.mConditions.Add(new Condition( col, ConditionalOperator.EQ, col.GetColumnValue(mOldObject)));
				}
			}
		}

		#endregion

		#region Miembros

		public iTable Table
		{
			get { return mTable; }
		}
		public Conditions Conditions
		{
			get { return mConditions;}
		}
		public iSetValues SetValues
		{
			get { return mSetValues;}
		}
		#endregion
	}
}
