using System;
using System.Data;
using System.Reflection;

namespace abstraction.tattva.sql
{
  /// <summary>
  /// Base for attribute-mapped tables; reads the table attribute and optional static data
  /// properties of the mapped class once, at construction.
  /// </summary>
  [Serializable]
  public abstract class aDbTable<TCA, TTA, TSA> : iDbTable<TCA, TTA, TSA>
    where TCA : ColumnAttribute
    where TTA : TableAttribute
    where TSA : SchemaAttribute
  {
    private Type mTableType = null;

    private Array mInitialData = null;
    private Array mMasterData = null;
    private Array mMasterByKey = null;

    public abstract iDbSchema<TSA, TTA, TCA> DbSchema { get; }
    public abstract iTableColumns TableColumns { get; }
    public abstract iDbTableColumns<TCA, TTA, TSA> DbTableColumns { get; }
    public abstract ReferenceConstraints ForeignKeys { get; }

    public abstract void Expression(QueryBuilder pQuery);

    private TTA mTableAttr = default(TTA);

    /// <summary> Constructor </summary>
    protected aDbTable(Type pTableType)
    {
      // Must run first: a class without the table attribute is rejected with NotATable before any
      // other reflection.
      GetTableAttribute(pTableType);
       // Static properties are included because the data properties below are read by invoking
       // their getters with no instance.
       PropertyInfo[] lProps = pTableType.GetProperties(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public);

      GetInitialData(lProps); 
      GetMasterData(lProps); 
      GetMasterByKey(lProps);

      mTableType = pTableType;
    }

    /// <remarks>
    ///  Get the TattvaTable attribute.
    ///  </remarks>
    protected virtual void GetTableAttribute(Type pTableType)
    {
      // Returns null when the attribute is missing, which the check below turns into an exception.
      mTableAttr = (TTA)Attribute.GetCustomAttribute(pTableType, typeof(TTA));

      if (mTableAttr == null)
      {
        throw new SqlException(ErrorCode.NotATable, pTableType.Name);
      }
    }

    /// <summary>
    /// Get the property used for Initial Data
    /// </summary>
    /// <param name="pProps">The Properties to check</param>
    protected void GetInitialData(PropertyInfo[] pProps)
    {
      InitialDataAttribute lInitialData = null;
      foreach (PropertyInfo lProp in pProps)
      {
        lInitialData = (InitialDataAttribute)Attribute.GetCustomAttribute(lProp, InitialDataAttribute.Type);
        if (lInitialData != null)
        {
          mInitialData = (Array)lProp.GetGetMethod().Invoke(null, new Object[] { });
          return;
        }
      }
      return;
    }

    /// <summary>
    /// Get the property used for Master Data
    /// </summary>
    /// <param name="pProps">The Properties to check</param>
    protected void GetMasterData(PropertyInfo[] pProps)
    {
      MasterDataAttribute lMasterData = null;
      foreach (PropertyInfo lProp in pProps)
      {
        lMasterData = (MasterDataAttribute)Attribute.GetCustomAttribute(lProp, MasterDataAttribute.Type);
        if (lMasterData != null)
        {
          mMasterData = (Array)lProp.GetGetMethod().Invoke(null, new Object[] { });
          return;
        }
      }
      return;
    }

    /// <summary>
    /// Get the property used for Master Data (mapped by Key)
    /// </summary>
    /// <param name="pProps">The Properties to check</param>
    protected void GetMasterByKey(PropertyInfo[] pProps)
    {
      MasterByKeyAttribute lMasterByKey = null;
      foreach (PropertyInfo lProp in pProps)
      {
        lMasterByKey = (MasterByKeyAttribute)Attribute.GetCustomAttribute(lProp, MasterByKeyAttribute.Type);
        if (lMasterByKey != null)
        {
          mMasterByKey = (Array)lProp.GetGetMethod().Invoke(null, new Object[] { });
          return;
        }
      }
      return;
    }

    /// <remarks> Return the Type of Class that defines this table.</remarks>
    public virtual Type TableType { get { return this.mTableType; } }

    /// <remarks> Return the table attribute of this table.</remarks>
    public virtual TTA TableAttr { get { return mTableAttr; } }

    /// <remarks> Return the initial data (for table maintenance.) </remarks>
    public virtual Array InitialData { get { return mInitialData; } }

    /// <remarks> Return the master data.</remarks>
    public virtual Array MasterData { get { return mMasterData; } }

    /// <remarks> Return the master data mapped by key. </remarks>
    public virtual Array MasterByKey { get { return mMasterByKey; } }

    /// <remarks> Get the SQL name for this class</remarks>
    public virtual String Name { get { return mTableType.Name; } }

    /// <remarks> Check whether all key columns of the object have a value</remarks>
    public virtual bool KeyColumnsHaveValue(object pObj)
    {
      bool lCheck = true;

      iColumn[] lKeyColumns = TableColumns.KeyColumns;

      foreach ( iColumn lKeyColumn in lKeyColumns)
      {
        lCheck = lCheck && !lKeyColumn.IsNullValue( lKeyColumn.GetColumnValue(pObj));
      }

      return lCheck;
    }

    /// <remarks> Get the SQL alias for this class</remarks>
    public virtual String Alias 
    {
      get
      {
        String lAlias = null;

        TTA lTableAttr = TableAttr;
        lAlias = lTableAttr.Alias;

        if (lAlias == null || String.Empty.Equals(lAlias))
        {
          lAlias = Name;
        }

        return lAlias;
      }
    }


    /// <remarks> Construct a DataTable using the table column information.</remarks>
    public DataTable ConstructDataTable()
    {
      DataTable lDataTable = new DataTable(this.TableType.Name);

      iColumn[] lColumns = TableColumns.AllColumns;
      DataColumn lDataColumn;

      foreach (iColumn lColumn in lColumns)
      {
        lDataColumn = new DataColumn(lColumn.Name, lColumn.PropertyInfo.PropertyType);
        lDataTable.Columns.Add(lDataColumn);
      }

      return lDataTable;
    }

    /// <remarks> Get table's primary key for given Object.</remarks>
    public Array GetPrimaryKeyArray(Object pObject)
    {
      Utilities.CheckNullArgument(pObject, "pObject");
      iColumn[] lKeyColumns = TableColumns.KeyColumns;
      Array lKeyValues = Array.CreateInstance(typeof(Object), lKeyColumns.Length);

      for (int i = 0; i < lKeyValues.Length; i++)
      {
        lKeyValues.SetValue(lKeyColumns[i].GetColumnValue(pObject), i);
      }
 
      return lKeyValues;
    }

    /// <summary>
    /// Compare two objects (of same table type) to see if all values are the same.
    /// Usful to determine if the object has changed and hence needs to be updated in the database.
    /// </summary>
    /// <param name="pNewObject">The new object</param>
    /// <param name="pOldObject">The old object</param>
    /// <returns>True if both objects have same value for all properties</returns>
    public Boolean AreEqual(Object pOldObject, Object pNewObject)
    {
      Utilities.CheckNullArgument(pOldObject, "pOldObject");
      Utilities.CheckNullArgument(pNewObject, "pNewObject");

      if (!pOldObject.GetType().Equals(TableType) || (!pNewObject.GetType().Equals(TableType)))
      {
        throw new SqlException(ErrorCode.DiffTypes); 
      }

      bool lEqual = true;

      iColumn[] lAllColumns = TableColumns.AllColumns;
      
      Object lOldValue;
      Object lNewValue;

      foreach (iColumn lColumn in lAllColumns)
      {
        lOldValue = lColumn.GetColumnValue(pOldObject);
        lNewValue = lColumn.GetColumnValue(pNewObject);

        if (lColumn.Changed(lOldValue, lNewValue))
        { 
          lEqual = false;
          break; 
        }
      }

      return lEqual;
    }

    /// <summary>
    /// Selects all columns of this table, with this table set as the one to fill.
    /// </summary>
    public TableSelect<TCA, TTA, TSA> Selector()
    {
      TableSelect<TCA, TTA, TSA> lSelector = new TableSelect<TCA, TTA, TSA>();

      lSelector.Tables.Add(this);
      lSelector.Columns.AddRange(this.TableColumns.AllColumns);
      lSelector.FillTable = this;

      return lSelector;
    }
  }
}
