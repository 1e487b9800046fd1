using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace SUPPER_PRINT
{
    /// <summary>
    /// Data access over System.Data.SqlClient with the WMS connection string from ClassTools.
    /// Each call opens its own connection and closes it before it returns.
    /// </summary>
    public abstract class DbHelperSQL
    {
        public static DataSet Query(string SQLString)
        {
            return Query(SQLString, new SqlParameter[0]);
        }

        public static DataSet Query(string SQLString, params SqlParameter[] cmdParms)
        {
            using (SqlConnection connection = new SqlConnection(ClassTools.get_ConnStr()))
            {
                SqlCommand cmd = new SqlCommand();
                PrepareCommand(cmd, connection, null, SQLString, cmdParms);
                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                {
                    DataSet ds = new DataSet();
                    // The result table is named "ds". Callers read it as Tables[0].
                    da.Fill(ds, "ds");
                    // A SqlParameter can belong to only one parameter collection at a time.
                    // Clearing it here lets the caller pass the same objects to another command.
                    cmd.Parameters.Clear();
                    return ds;
                }
            }
        }

        public static int ExecuteSql(string SQLString)
        {
            return ExecuteSql(SQLString, new SqlParameter[0]);
        }

        public static int ExecuteSql(string SQLString, params SqlParameter[] cmdParms)
        {
            using (SqlConnection connection = new SqlConnection(ClassTools.get_ConnStr()))
            {
                using (SqlCommand cmd = new SqlCommand())
                {
                    PrepareCommand(cmd, connection, null, SQLString, cmdParms);
                    int rows = cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();
                    return rows;
                }
            }
        }

        /// <summary>
        /// Runs every command of the list in one transaction. On any error the transaction is
        /// rolled back and the error is rethrown, so either all commands take effect or none.
        /// </summary>
        public static int ExecuteSqlTran(List<CommandInfo> cmdList)
        {
            using (SqlConnection conn = new SqlConnection(ClassTools.get_ConnStr()))
            {
                // BeginTransaction needs an open connection, so PrepareCommand finds it open and
                // does not reopen it.
                conn.Open();
                using (SqlTransaction trans = conn.BeginTransaction())
                {
                    // One command object serves every entry. PrepareCommand clears its parameters
                    // and sets the transaction before each one runs.
                    SqlCommand cmd = new SqlCommand();
                    try
                    {
                        int count = 0;
                        foreach (CommandInfo myDE in cmdList)
                        {
                            PrepareCommand(cmd, conn, trans, myDE.CommandText, myDE.Parameters);
                            count += cmd.ExecuteNonQuery();
                            cmd.Parameters.Clear();
                        }
                        // Commit is reached only after every command ran. An empty list commits
                        // nothing and returns 0.
                        trans.Commit();
                        return count;
                    }
                    catch
                    {
                        trans.Rollback();
                        throw;
                    }
                }
            }
        }

        private static void PrepareCommand(SqlCommand cmd, SqlConnection conn, SqlTransaction trans, string cmdText, SqlParameter[] cmdParms)
        {
            if (conn.State != ConnectionState.Open)
            {
                conn.Open();
            }
            cmd.Connection = conn;
            cmd.CommandText = cmdText;
            cmd.Transaction = trans;
            cmd.CommandType = CommandType.Text;
            cmd.Parameters.Clear();
            if (cmdParms != null)
            {
                foreach (SqlParameter parameter in cmdParms)
                {
                    // A null value is sent as SQL NULL.
                    if (parameter.Value == null)
                    {
                        // This writes to the caller's parameter object, so its Value stays DBNull
                        // after the call.
                        parameter.Value = DBNull.Value;
                    }
                    cmd.Parameters.Add(parameter);
                }
            }
        }
    }
}
