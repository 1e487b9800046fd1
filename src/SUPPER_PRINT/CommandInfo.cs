using System.Data.SqlClient;

namespace SUPPER_PRINT
{
    /// <summary>
    /// One command of a transaction list: the SQL text and its parameters, run in order by
    /// DbHelperSQL.ExecuteSqlTran.
    /// </summary>
    public class CommandInfo
    {
        public string CommandText;
        public SqlParameter[] Parameters;

        public CommandInfo(string sqlText, SqlParameter[] para)
        {
            this.CommandText = sqlText;
            this.Parameters = para;
        }
    }
}
