using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using SUPPER_PRINT;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace 包装打标系统.Tests
{
    /// <summary>
    /// Rows for the tests, put in through the program's DbHelperSQL on the SQL Server stand-in
    /// that scripts/test.sh starts. The README's sample rows give the lookup tables.
    /// </summary>
    static class TestData
    {
        static TestData()
        {
            DbHelperSQL.ExecuteSql(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "db", "sample.sql")));
            SysComm.sys_uid = "tester";
            SysComm.sys_Name = "tester";
        }

        /// <summary>
        /// Adds a unit of product 20000A00084, in a carton and on a pallet when those are given.
        /// </summary>
        public static void Unit(string barcode, string carton = null, string pallet = null, string outBy = null)
        {
            DbHelperSQL.ExecuteSql("INSERT INTO MT_barcode (barcode, Pcode, ptype, pname, pcolor, mbarcode, Mcreate_by, zxgg, NW, GW, dbarcode, dcreate_by, out_by) " +
                "VALUES (@barcode, '20000A00084', 'X3U', '声波电动牙刷', '红色', @carton, @by, '218*272*330', '5.2', '6.0', @pallet, @pby, @out)",
                new SqlParameter("@barcode", barcode), new SqlParameter("@carton", carton), new SqlParameter("@by", carton == null ? null : "packer"),
                new SqlParameter("@pallet", pallet), new SqlParameter("@pby", pallet == null ? null : "packer"), new SqlParameter("@out", outBy));
        }

        public static DataRowCollection Rows(string sql, params SqlParameter[] parameters)
        {
            return DbHelperSQL.Query(sql, parameters).Tables[0].Rows;
        }

        /// <summary>
        /// The row of one unit, or null when it is gone.
        /// </summary>
        public static DataRow Row(string barcode)
        {
            DataRowCollection rows = Rows("select * from MT_barcode where barcode=@b", new SqlParameter("@b", barcode));
            return rows.Count == 0 ? null : rows[0];
        }

        public static string Unique(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
        }
    }
}
