/*
 * Discovers a table's columns by reflection and answers lookups and filtered views over them. The
 * constructor keeps each public instance property of the table type that carries the column
 * attribute type TCA, turning it into a column through the subclass factory. The key, non-key and
 * simple views then filter that fixed array by the column attributes.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
namespace abstraction.tattva.sql
{

	/// <summary>
	/// Colección de las columnas de la tabla. Carecen de esquema
	/// </summary>
	[Serializable]
	public abstract class aDbTableColumns<TCA, TTA, TSA> : iDbTableColumns<TCA, TTA, TSA>
		where TCA : ColumnAttribute
		where TTA : TableAttribute
		where TSA : SchemaAttribute
	{
		//Que tabla es la que lo implementa
		private iDbTable<TCA, TTA, TSA> mDbTable;
		//Que columnas contiene.
		protected iDbColumn<TCA, TTA, TSA>[] mDbColumns;

		/// <summary>
		/// Called from the base constructor, so an override runs before its own class's constructor
		/// body.
		/// </summary>
		protected abstract iDbColumn<TCA, TTA, TSA> CreateDbColumn(PropertyInfo pProp);
		
		#region Constructors
		///<summary>
		///Constructor necesario para adquirir todas las columnas de la clase
		///que implementa iDbTable. Obtiene todas las iDbColumn creándolas si fuera necesario
		///</summary>
		/// <param name="pDbTable">Tabla al que pertenece las columnas</param>
		protected aDbTableColumns(iDbTable<TCA, TTA, TSA> pDbTable)
		{
			Utilities.CheckNullArgument(pDbTable, "pDbTable");

			this.mDbTable = pDbTable;
			PropertyInfo[] inst_pub_props = pDbTable.TableType.GetProperties(BindingFlags.Instance | BindingFlags.Public);
			List<iDbColumn<TCA, TTA, TSA>> lDbCols = new List<iDbColumn<TCA, TTA, TSA>>();
			
			TCA colAttr;
			foreach( PropertyInfo pi in inst_pub_props)
			{
				// GetCustomAttribute also matches attributes derived from TCA; properties without
				// one are not columns.
				colAttr = (TCA)System.Attribute.GetCustomAttribute(pi, typeof(TCA));
				//Debe de ser una variable pública de sql
				if (colAttr != null)
				{	
					lDbCols.Add(CreateDbColumn(pi));
				}
			}
			this.mDbColumns = lDbCols.ToArray();
		}
		#endregion

		#region Miembros

		public iDbTable<TCA, TTA, TSA> DbTable
		{
			get { return mDbTable;}
		}
		public int Count
		{
			get 
			{ 
				if (mDbColumns == null)
					return 0;
				return mDbColumns.Length;
			}
		}
		
		public iColumn this[int pIndex]
		{
			get
			{
				iColumn ret = null;
				// Out-of-range indexes return null rather than throwing.
				if (pIndex >= 0 && pIndex < mDbColumns.Length)
				{
					ret = mDbColumns[pIndex];
				}
				return ret;
			}
		}

		public iColumn this[string pName]
		{
			get
			{
				iColumn ret = null;
				foreach( iColumn col in mDbColumns)
				{
					// Exact, case-sensitive name match; the first match wins and no match gives
					// null.
					if ( col.Name.Equals(pName))
					{
						ret = col;
						break;
					}
				}
				return ret;
			}
		}
	
		/// <summary>
		/// KeyColumns and NonKeyColumns split the columns by the PrimaryKey flag, keeping their
		/// discovery order.
		/// </summary>
		public iColumn[] KeyColumns
		{
			get
			{
				List<iColumn> lst = new List<iColumn>();
				foreach (iColumn col in this.mDbColumns)
				{
					if (col.ColumnAttr.PrimaryKey)
					{
						lst.Add(col);
					}
				}
				return lst.ToArray();
			}
		}
		public iColumn[] NonKeyColumns
		{ 
			get
			{
				List<iColumn> lst = new List<iColumn>();
				foreach (iColumn col in this.mDbColumns)
				{
					if (!col.ColumnAttr.PrimaryKey)
					{
						lst.Add(col);
					}
				}
				return lst.ToArray();
			}
		}
		public iColumn[] SimpleColumns
		{
			get
			{
				List<iColumn> lst = new List<iColumn>();
				foreach (iColumn col in this.mDbColumns)
				{
					// A simple column is neither a key, a reference nor unique.
					if (!col.ColumnAttr.PrimaryKey && col.ColumnAttr.Reference == null && !col.ColumnAttr.Unique)
					{
						lst.Add(col);
					}
				}
				return lst.ToArray();
			}
	
		}
		public iTable Table
		{
			get{ return mDbTable;}
		}
		public iColumn[] AllColumns
		{
			get 
			{ 
				// Copies into a new array so callers cannot replace entries in the internal one.
				iColumn[] cols = new iColumn[this.mDbColumns.Length];
				for (int ndx = 0; ndx < cols.Length; ndx++)
				{
					cols[ndx] = this.mDbColumns[ndx];
				}
				return cols;
			}
		}
		#endregion
	}
}
