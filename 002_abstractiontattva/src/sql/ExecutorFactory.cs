/*
 * Builds an iExecutor for the database system named in a DbConfig; only MySQL5 is mapped, to a
 * MysqlExecutor.
 */
using System;
using System.Data.Common;

using abstraction.tattva.sql;
using abstraction.tattva.sql.mysql5;

namespace abstraction.tattva.sql
{
  [Serializable]
  public class ExecutorFactory
  {
    DbConfig mConfig = null;

    public ExecutorFactory(DbConfig pConfig)
    {
      Utilities.CheckNullArgument(pConfig, "pConfig");
      mConfig = pConfig;
    }

    public DbConfig Config
    {
      get { return mConfig; }
    }

    public iExecutor GetExecutor()
    {
      iExecutor exec = null;

      try
      {
        RDBMS rdbms = mConfig.DatabaseSystem;
        if (rdbms == RDBMS.MySQL5)
        {
          exec = new MysqlExecutor(mConfig);
        }
        else
        {
          throw new SqlException(ErrorCode.NoDatabaseDefined);
        }
      }
      catch (SqlException)
      {
        // SqlExceptions, including the NoDatabaseDefined one raised above, pass through unchanged,
        // while any other failure while building the executor is wrapped as DatabaseDown.
        throw;
      }
      catch (Exception e)
      {
        throw new SqlException(ErrorCode.DatabaseDown, e);
      }

      return exec;
    }

  }
}
