/*
 * Checks the helpers in Util and DBCompareHelper that turn compare results into status values and
 * filter the typed DBDSInitAllObjects sets by them. Rows and Names read the table rows in
 * insertion order, so expected arrays compare position by position. The filter test builds one set
 * covering several statuses and checks which names survive each checkbox mask from
 * GetCompareStatus. The result test runs CompareTableResult on a hand-made DBDSCompareTable and
 * reads back each table's status and flags.
 */
using System.Linq;
using PelriLix;
using PelriLix.Storage;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>The rules the enums and typed sets carry that the compare and the tree filter rest on.</summary>
    public class RulesTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so the fixture is started before every one.
        /// </summary>
        public RulesTests()
        {
            ProgramFixture.Start();
        }

        private static DBDSInitAllObjects.ITablesRow[] Rows(DBDSInitAllObjects set)
        {
            // Cast yields the typed rows, so columns such as TableName, isCompared and
            // isDataArchive can be read directly.
            return set.ITables.Rows.Cast<DBDSInitAllObjects.ITablesRow>().ToArray();
        }

        private static string[] Names(DBDSInitAllObjects set)
        {
            return Rows(set).Select(r => r.TableName).ToArray();
        }

        [Fact]
        public void SettingsReadYesNoAsTheOptionsWriteThem()
        {
            // Compare options are read with ConvertToBoolean, registry flags with registryToBool.
            Assert.True(Util.ConvertToBoolean(" YES "));
            Assert.True(Util.ConvertToBoolean("1"));
            Assert.False(Util.ConvertToBoolean("no"));
            // boolToRegistry and registryToBool have to round-trip both values.
            Assert.True(Util.registryToBool(Util.boolToRegistry(true)));
            Assert.False(Util.registryToBool(Util.boolToRegistry(false)));
        }

        [Fact]
        public void TreeFilterKeepsTheCompareStatusesTheBoxesSelect()
        {
            DBDSInitAllObjects all = new DBDSInitAllObjects();
            all.ITables.AddITablesRow("same", (int)CompareStatus.None, true, false, "", false, false, false);
            all.ITables.AddITablesRow("base", (int)CompareStatus.Base, true, false, "", false, false, false);
            all.ITables.AddITablesRow("both", (int)CompareStatus.BaseORCompare, true, false, "", false, false, false);
            // Differs from base only in its third argument, and no filter below returns it, so
            // that flag marks whether the object took part in the compare.
            all.ITables.AddITablesRow("skipped", (int)CompareStatus.Base, false, false, "", false, false, false);
            all.IProcedure.AddIProcedureRow("proc", (int)CompareStatus.Different, true, false, "");

            // "Base changed" alone: a table flagged Base and Compare counts as Different, not Base.
            DBDSInitAllObjects baseOnly = Util.FilterAllDBObjectByComparedStatus(all, false, Util.GetCompareStatus(false, true, false, false, false));
            // same (None), both (BaseORCompare) and skipped all fall out, leaving a single name.
            Assert.Equal(new[] { "base" }, Names(baseOnly));
            // The Different procedure is not matched by the base box.
            Assert.Empty(baseOnly.IProcedure);

            // "Child changed" keeps the Different table; "Column changed" lets a changed procedure through.
            DBDSInitAllObjects child = Util.FilterAllDBObjectByComparedStatus(all, false, Util.GetCompareStatus(false, false, false, true, false));
            Assert.Equal(new[] { "both" }, Names(child));
            // The fifth box is the one that passes the Different procedure.
            Assert.Single(Util.FilterAllDBObjectByComparedStatus(all, false, Util.GetCompareStatus(false, false, false, false, true)).IProcedure);

            // Show-all keeps every compared object; objects left out of the compare never show.
            Assert.Equal(new[] { "same", "base", "both" }, Names(Util.FilterAllDBObjectByComparedStatus(all, true, CompareStatus.None)));
            // The filter builds a new set and leaves the rows of the source in place.
            Assert.Equal(4, all.ITables.Count);
        }

        [Fact]
        public void TableCompareResultSetsTheStatusOfEachTable()
        {
            DBDSInitAllObjects all = new DBDSInitAllObjects();
            foreach (string name in new[] { "a", "b", "c" })
                all.ITables.AddITablesRow(name, (int)ObjectCompareResultStatus.OBJECT_IS_PRESENT_IN_BOTH_DB, false, false, "", false, false, false);
            DBDSCompareTable compare = new DBDSCompareTable();
            compare.BaseTable.AddBaseTableRow("a");
            // d exists only on the compare side and has no row in all yet.
            compare.CompareTable.AddCompareTableRow("d");
            compare.NewColumn.AddNewColumnRow("srv", "db", "b", "x", 0);
            compare.DifferentColumn.AddDifferentColumnRow("srv", "db", "b", "y", 0);
            compare.ArchivedDataTable.AddArchivedDataTableRow("b");

            DBCompareHelper helper = new DBCompareHelper();
            // CompareTableResult writes into InitAllObjects, so that has to be set before the
            // call.
            helper.InitAllObjects = all;
            helper.CompareTableResult(compare);

            // Base-only, column-changed (no longer "present in both"), untouched, compare-only added.
            Assert.Equal((int)ObjectCompareResultStatus.ONLY_BASE_OBJECT, all.ITables.FindByTableName("a").Status);
            Assert.Equal((int)ObjectCompareResultStatus.COLUMN_COMPARE_OBJECT, all.ITables.FindByTableName("b").Status);
            Assert.Equal((int)ObjectCompareResultStatus.OBJECT_IS_PRESENT_IN_BOTH_DB, all.ITables.FindByTableName("c").Status);
            // d got a new row, appended after c as the order checked below shows.
            Assert.Equal((int)ObjectCompareResultStatus.ONLY_COMPARE_OBJECT, all.ITables.FindByTableName("d").Status);
            // Only c, which no compare table names, stays not compared.
            Assert.Equal(new[] { true, true, false, true }, Rows(all).Select(r => r.isCompared));
            // The ArchivedDataTable row sets isDataArchive on b alone.
            Assert.Equal(new[] { false, true, false, false }, Rows(all).Select(r => r.isDataArchive));
            // The table filter reads the column change as such.
            Assert.Equal(CompareStatus.DifferentColumn, Util.GetCompareStatus((CompareStatus)all.ITables.FindByTableName("b").Status));
        }
    }
}
