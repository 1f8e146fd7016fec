using System;
using System.Data;

namespace abstraction.tattva.sql
{
    /// <summary>
    /// An SQL SELECT statement.
    /// </summary>
    public interface iSelect : iSql
    {
        #region public methods

        /// <summary>
        /// Returns the columns (what to select)
        /// </summary>
        TypeExpressions      Columns { get; }

        /// <summary>
        /// Returns the tables (where to get the data from)
        /// </summary>
        Tables      Tables { get ; }

        /// <summary>
        /// Returns the sql conditions (in the where clause)
        /// </summary>
        Conditions  Conditions { get; }

        /// <summary>
        /// Returns the sorting sql expressions (in the order by clause)
        /// </summary>
        Expressions Sort { get; }

        /// <summary>
        /// Returns or set true if the statement is a distinct query.
        /// </summary>
        bool        Distinct { get; set; }

        /// <summary>
        /// The object used to fill the data table.
        /// </summary>
        System.Type FillType { get; }
        
        /// <summary>
        /// Gets a filled data table.
        /// </summary>
        /// <returns></returns>
        DataTable ConstructDataTable();
        #endregion public methods

    }
}
