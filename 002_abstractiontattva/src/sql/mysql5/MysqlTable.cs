/*
 * Maps a class to a MySQL table, taking the schema from the table attribute's SchemaType and
 * rendering the name as schema.table. Its column and foreign key collections are built on first
 * access and reused afterwards. MysqlPrimaryKeyColumn is a column attribute that marks a property
 * as a primary key.
 */
using System;
using System.Data;

namespace abstraction.tattva.sql.mysql5
{
  [Serializable]
  public class MysqlTable : aDbTable<MysqlColumnAttribute, MysqlTableAttribute, MysqlSchemaAttribute>
  {
    MysqlSchema mSchema = null;
    MysqlTableColumns mColumns = null;

    ReferenceConstraints mForeignKeys = null;

    public MysqlTable(Type pTableType) : base(pTableType) 
    {
      // Runs after the base constructor, which has already read TableAttr and thrown NotATable if
      // the type lacks the attribute.
      mSchema = new MysqlSchema(TableAttr.SchemaType);
    }

    #region iDbTable<MysqlColumnAttribute,iyableAttribute,SchemaAttribute> Members

    public override iDbSchema<MysqlSchemaAttribute, MysqlTableAttribute, MysqlColumnAttribute> DbSchema
    {
      get { return mSchema; }
    }

    #endregion

    #region iExpression Members

    public override void Expression(QueryBuilder pQuery)
    {
      // Writes the schema name, a dot, then the table Name with no quoting, so a class Order in
      // schema shop renders as shop.Order.
      pQuery.Builder.Append(DbSchema.Name);
      pQuery.Builder.Append(Constants.Value.Dot);
      pQuery.Builder.Append(Name);
    }

    #endregion

    #region iDbTable<MysqlColumnAttribute> Members

    public override iDbTableColumns<MysqlColumnAttribute, MysqlTableAttribute, MysqlSchemaAttribute> DbTableColumns
    {
      get
      {
        if (mColumns == null)
        {
          mColumns = new MysqlTableColumns(this);
        }

        return mColumns;
      }
    }

    #endregion

    #region iTable Members

    public override iTableColumns TableColumns
    {
      // TableColumns and DbTableColumns return the same lazily built MysqlTableColumns instance.
      get { return DbTableColumns; }
    }

    public override ReferenceConstraints ForeignKeys
    {
      get 
      {
        if (mForeignKeys == null)
        {
          mForeignKeys = new MysqlReferenceConstraints(this);
        }

        return mForeignKeys;
      }
    }

    #endregion
  }

	[Serializable]
	[AttributeUsage( AttributeTargets.Property )]
	public class MysqlPrimaryKeyColumn : MysqlColumnAttribute
	{
		/// <summary>Constructor</summary>
		public MysqlPrimaryKeyColumn()
		{
      // Each property carrying this attribute is treated as a primary key column without setting
      // the flag by hand.
      PrimaryKey = true;
		}
	}
}
