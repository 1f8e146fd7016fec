/*
 * Exercises typed row work through the ORM on a one-table schema. It covers inserts,
 * auto-increment inserts, SmartInsert, updates, deletes, filtered and sorted selects, and commit
 * and rollback. Rows makes sure the schema exists and empties person on an executor it disposes,
 * then returns a fresh executor, so each test starts from an empty table. Select builds a selector
 * from one condition and one sort column. Names turns a result into a comma list, so expected
 * order and content can be compared as one string.
 */
using System;
using System.Linq;
using abstraction.tattva;
using abstraction.tattva.sql;
using abstraction.tattva.sql.mysql5;
using Xunit;

namespace Enterprise.Tests.P002
{
    [MysqlSchema]
    public class P002Rows
    {
        public Person Person { get; set; }
    }

    [MysqlTable(typeof(P002Rows))]
    public class Person
    {
        [MysqlPrimaryKeyColumn(AutoGenerate = true), Data(10, NullValue = 0L)] public long Id { get; set; }
        [MysqlColumn, Data(30, NullValue = "")] public string Name { get; set; }
        /// <summary>
        /// A NULL City reads back as this NullValue: Ravi, inserted without a City, reads back as
        /// "" and still matches IsNull.
        /// </summary>
        [MysqlColumn, Data(20, NullValue = "")] public string City { get; set; }
        [MysqlColumn, Data(3)] public int Age { get; set; }
    }

    public class RowsTests
    {
        static iExecutor Rows()
        {
            using (iExecutor lExe = OrmTests.Exe())
            {
                lExe.IntegrityCheck(typeof(P002Rows));
                // Emptying the table keeps row counts and orders independent of earlier runs.
                lExe.ExecuteDefine("DELETE FROM p002rows.person");
            }
            return OrmTests.Exe();
        }

        /// <summary>
        /// Keeps the order of the rows as returned, so the sort chosen in Select decides the order
        /// of the string.
        /// </summary>
        static string Names(object pRows) { return string.Join(",", ((Person[])pRows).Select(p => p.Name)); }

        static iSelect Select(iExecutor pExe, iWhereCondition pCond, string pSort)
        {
            iSelect lSel = pExe.GetSelector(typeof(Person));
            lSel.Conditions.Add(pCond);
            // The sort column is looked up by property name in the table's column map. Sorting on
            // Age puts Bela (21) before Asha (30).
            lSel.Sort.Add(pExe.GetTable(typeof(Person)).TableColumns[pSort]);
            return lSel;
        }

        [Fact]
        public void TypedRowsAreInsertedUpdatedDeletedAndSelected()
        {
            using (iExecutor lExe = Rows())
            {
                iTableColumns lCols = lExe.GetTable(typeof(Person)).TableColumns;
                // Ravi has no City, so it is stored as NULL, as the IsNull select below shows.
                lExe.Insert(new[] { new Person { Name = "Asha", City = "Pune", Age = 30 }, new Person { Name = "Ravi", Age = 40 } });
                // Returns the Id the server gave to Bina's row.
                long lId = lExe.InsertAutoIncrement(new Person { Name = "Bina", City = "Goa", Age = 20 });
                // Bela carries Bina's Id, so she replaces Bina instead of adding a row, while
                // Kiran, with no Id, is added. That keeps the count at four.
                lExe.SmartInsert(new[] { new Person { Id = lId, Name = "Bela", City = "Goa", Age = 21 }, new Person { Name = "Kiran", City = "Agra", Age = 50 } });
                Person[] lAll = (Person[])lExe.ExecuteSelect(typeof(Person));
                Assert.Equal(4, lAll.Length);
                Person lRavi = lAll.Single(p => p.Name == "Ravi");
                Assert.Equal("", lRavi.City);
                lRavi.Age = 41;
                lExe.Update(new[] { lRavi });
                Assert.Equal(1, lExe.Update(typeof(Person), lRavi, lRavi));   // nothing changed
                // Kiran is deleted, leaving Asha (30, Pune), Ravi (41, no city) and Bela (21,
                // Goa).
                lExe.Delete(new[] { lAll.Single(p => p.Name == "Kiran") });

                // Age below 35, sorted by age: Bela 21, then Asha 30.
                Assert.Equal("Bela,Asha", Names(lExe.ExecuteSelect(Select(lExe, new Condition(lCols["Age"], ConditionalOperator.LessThan, 35), "Age"))));
                Assert.Equal("Asha,Bela", Names(lExe.ExecuteSelect(Select(lExe, new InCondition(lCols["City"], new[] { "Pune", "Goa" }), "Name"))));
                Assert.Equal("Ravi", Names(lExe.ExecuteSelect(Select(lExe, new IsNull(lCols["City"]), "Name"))));
                // The pattern R% matches only Ravi, and his age reads back as 41, so the Update
                // above was saved.
                Assert.Equal(41, ((Person[])lExe.ExecuteSelect(Select(lExe, new Condition(lCols["Name"], ConditionalOperator.Like, "R%"), "Name")))[0].Age);
                // The two conditions are joined with OR: Asha by name, Ravi by age 41. Sorted by
                // City, Ravi's NULL comes before Pune.
                Conditions lOr = new Conditions(LogicalOperator.OR);
                lOr.Add(new Condition(lCols["Name"], ConditionalOperator.Equal, "Asha"));
                lOr.Add(new Condition(lCols["Age"], ConditionalOperator.GreaterThanEqualTo, 41));
                Assert.Equal("Ravi,Asha", Names(lExe.ExecuteSelect(Select(lExe, lOr, "City"))));
            }
        }

        [Fact]
        public void RollbackUndoesOnlyWhatCameAfterTheLastCommit()
        {
            using (iExecutor lExe = Rows())
            {
                lExe.Insert(new[] { new Person { Name = "Kept", Age = 1 } });
                // Commit makes Kept permanent, so the Rollback below can only undo Lost.
                lExe.Commit();
                lExe.Insert(new[] { new Person { Name = "Lost", Age = 2 } });
                lExe.Rollback();
            }
            // A new executor sees only Kept, which proves the rollback removed Lost and kept the
            // committed row.
            using (iExecutor lExe = OrmTests.Exe())
                Assert.Equal("Kept", Names(lExe.ExecuteSelect(typeof(Person))));
        }
    }
}
