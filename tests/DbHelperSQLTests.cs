/*
 * Runs DbHelperSQL against a live SQL Server database, seeding MT_barcode rows through TestData
 * with unique codes so tests do not collide with each other or with earlier runs. It covers plain
 * and parameterized queries, affected-row counts from ExecuteSql and the all-or-nothing behaviour
 * of ExecuteSqlTran. It also checks that a failing statement surfaces as SqlException without
 * spoiling later calls.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using SUPPER_PRINT;
using Xunit;

namespace 包装打标系统.Tests
{
    public class DbHelperSQLTests
    {
        [Fact]
        public void QueriesReturnInsertedRowsWithAndWithoutParameters()
        {
            string code = TestData.Unique("Q");
            TestData.Unit(code, "C" + code);
            Assert.Equal("C" + code, DbHelperSQL.Query("select mbarcode from MT_barcode where barcode='" + code + "'").Tables[0].Rows[0][0]);
            // On the parameterized path, the seeded row carries the product name and an empty
            // dbarcode, as seen from TestData.Unit.
            var rows = TestData.Rows("select barcode, pname, dbarcode from MT_barcode where mbarcode=@m", new SqlParameter("@m", "C" + code));
            Assert.Single(rows);
            Assert.Equal("声波电动牙刷", rows[0]["pname"]);
            Assert.Equal("", rows[0]["dbarcode"].ToString());
        }

        [Fact]
        public void ExecuteSqlReturnsTheRowsAffected()
        {
            string carton = TestData.Unique("C");
            TestData.Unit(carton + "1", carton);
            TestData.Unit(carton + "2", carton);
            // Both units share the carton code, so exactly 2 rows change. An update matching
            // nothing returns 0 rather than failing.
            Assert.Equal(2, DbHelperSQL.ExecuteSql("update MT_barcode set GW='7.0' where mbarcode=@m", new SqlParameter("@m", carton)));
            Assert.Equal(0, DbHelperSQL.ExecuteSql("update MT_barcode set GW='7.0' where mbarcode='none'"));
        }

        [Fact]
        public void TransactionCommitsAllOrRollsBackAll()
        {
            string a = TestData.Unique("T"), b = TestData.Unique("T");
            TestData.Unit(a);
            // This first batch commits both the update of a and the insert of b.
            DbHelperSQL.ExecuteSqlTran(new List<CommandInfo> {
                new CommandInfo("update MT_barcode set out_by='x' where barcode=@b", new[] { new SqlParameter("@b", a) }),
                new CommandInfo("insert into MT_barcode (barcode) values (@b)", new[] { new SqlParameter("@b", b) }) });
            Assert.Equal("x", TestData.Row(a)["out_by"]);
            Assert.NotNull(TestData.Row(b));

            // The second insert repeats the key, so the first update must be undone.
            Assert.ThrowsAny<SqlException>(() => DbHelperSQL.ExecuteSqlTran(new List<CommandInfo> {
                new CommandInfo("update MT_barcode set out_by='y' where barcode=@b", new[] { new SqlParameter("@b", a) }),
                new CommandInfo("insert into MT_barcode (barcode) values (@b)", new[] { new SqlParameter("@b", b) }) }));
            // out_by is still x, showing the y update was rolled back together with the failed
            // insert.
            Assert.Equal("x", TestData.Row(a)["out_by"]);
        }

        [Fact]
        public void ABadStatementThrowsSqlExceptionAndTheNextCallWorks()
        {
            // An unknown table or column throws SqlException; the MT_color query afterwards shows
            // the helper still works.
            Assert.Throws<SqlException>(() => DbHelperSQL.Query("select * from MT_nothing"));
            Assert.Throws<SqlException>(() => DbHelperSQL.ExecuteSql("update MT_barcode set nocolumn=1"));
            Assert.NotEmpty(TestData.Rows("select * from MT_color"));
        }
    }
}
