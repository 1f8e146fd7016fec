/*
 * Models a SELECT statement with a column list, FROM tables, WHERE conditions, ORDER BY
 * expressions and a DISTINCT flag, all as mutable collections the caller fills. Expression renders
 * the clauses into a QueryBuilder in SQL order. ConstructDataTable builds an empty DataTable whose
 * columns match the selected expressions. The generic parameters fix the column, table and schema
 * attribute types of the optional FillTable, whose TableType is reported as FillType.
 */
using System;
using System.Data;
using System.Text;

namespace abstraction.tattva.sql
{
    [Serializable]
    public class TableSelect<TCA, TTA, TSA> : iSelect
        where TCA : ColumnAttribute
        where TTA : TableAttribute
        where TSA : SchemaAttribute
    {
        protected TypeExpressions mColumns = new TypeExpressions();
        protected Tables mTables = new Tables();
        protected Conditions mConditions = new Conditions();
        protected Expressions mSort = new Expressions();

        #region Attributes
        public TypeExpressions Columns
        {
            get
            {
                return mColumns;
            }
        }

        public Tables Tables
        {
            get
            {
                return mTables;
            }
        }

        public Conditions Conditions
        {
            get
            {
                return mConditions;
            }
        }

        public Expressions Sort
        {
            get
            {
                return mSort;
            }
        }
        #endregion Attributes

        #region iSelect Members
        protected bool mDistinct = false;

        public bool Distinct
        {
            get
            {
                return mDistinct;
            }
            set
            {
                mDistinct = value;
            }
        }

        protected iDbTable<TCA, TTA, TSA> mFillTable = null;
        public iDbTable<TCA,TTA,TSA> FillTable
        {
            get
            {
                return mFillTable;
            }
            set
            {
                mFillTable = value;
            }
        } 
		
		
        /// <summary>
        /// Null until FillTable is set; derived classes may override it.
        /// </summary>
        public virtual Type FillType
        {
			get
			{
				if (FillTable == null) {
					return null; 
				}
				
                return FillTable.TableType;
			}
        }
        #endregion  iSelect Members
        #region iExpression Members

        /// <summary>
        /// Clause order is fixed: SELECT, optional DISTINCT, columns, FROM, tables, then optional
        /// WHERE and ORDER BY. With no columns a star is written, as in SELECT * FROM t. WHERE and
        /// ORDER BY are left out when their lists are empty, while the tables are written even when
        /// the list is empty.
        /// </summary>
        public virtual void Expression(QueryBuilder pQuery)
        {
            Constants lCo = Constants.Value;
            pQuery.Builder.Append(lCo.Select);
            pQuery.Builder.Append(lCo.Space);

            if (mDistinct)
            {
                pQuery.Builder.Append(lCo.Distinct);
                pQuery.Builder.Append(lCo.Space);
            }

            if (mColumns.Count > 0)
            {
                mColumns.Expression(pQuery);
            }
            else
            {
                pQuery.Builder.Append(lCo.Star);
            }
            pQuery.Builder.Append(lCo.Space);
            pQuery.Builder.Append(lCo.From);
            pQuery.Builder.Append(lCo.Space);

            mTables.Expression(pQuery);

            if (mConditions.Count > 0)
            {
                pQuery.Builder.Append(lCo.Space);
                pQuery.Builder.Append(lCo.Where);
                pQuery.Builder.Append(lCo.Space);

                mConditions.Expression(pQuery);
            }

            if (mSort.Count > 0)
            {
                pQuery.Builder.Append(lCo.Space);
                pQuery.Builder.Append(lCo.OrderBy);
                pQuery.Builder.Append(lCo.Space);

                mSort.Expression(pQuery);
            }
        }

        #endregion iExpression Members

        /// <summary>
        /// Names the table after its source tables joined by underscores, so orders and items give
        /// orders_items; with no tables it is named SELECT. Each column expression supplies a
        /// column name and type. An empty column list, the SELECT * case, yields a table with no
        /// columns. Two expressions with the same ExprName make Columns.Add throw.
        /// </summary>
        public DataTable ConstructDataTable()
        {
            string lTableName = Constants.Value.Select;
            if (mTables.Count > 0)
            {
                StringBuilder lSb = new StringBuilder();
                lSb.Append(mTables[0].Name);
                for (int i = 1; i < mTables.Count; i++)
                {
                    lSb.Append(Constants.Value.Underscore);
                    lSb.Append(mTables[i].Name);
                }
                lTableName = lSb.ToString();
            }

            DataTable resultTable = new DataTable(lTableName);
            foreach (iTypeExpression lExp in mColumns)
            {
                DataColumn lCol = new DataColumn(lExp.ExprName, lExp.ExpressionType);
                resultTable.Columns.Add(lCol);
            }
            return resultTable;
        }
    }
}
