/*
 * Supplies the MySQL-specific parts of ReferenceConstraints: a parent table is built as a
 * MysqlTable from a type, and each constraint is a MysqlReferenceConstraint on the child table.
 */
using System;

namespace abstraction.tattva.sql.mysql5
{
  [Serializable]
  public class MysqlReferenceConstraints : ReferenceConstraints
  {
    public MysqlReferenceConstraints(MysqlTable pTable) : base(pTable)
    {
    }

    public override iTable GetParentTable(Type pType)
    {
      return new MysqlTable(pType);
    }

    public override ReferenceConstraint CreateReferenceConstraint(iColumn pColumn, iTable pParentTable)
    {
      return new MysqlReferenceConstraint(ChildTable, pColumn, pParentTable);
    }
  }

}
