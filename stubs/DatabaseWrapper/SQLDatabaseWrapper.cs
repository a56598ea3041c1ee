// Stand-in for the DatabaseWrapper library and the SQL Server behind it, which can't be had on
// these machines. It runs RunSnap's T-SQL, as written, on MariaDB through MySqlConnector: the
// session runs in sql_mode MSSQL ([bracket] names, 'quoted' aliases), and Adapt rewrites what
// MariaDB still lacks. Exceptions go to the caller, as the real library's do.
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace DatabaseWrapper
{
    public class SQLDatabaseWrapper
    {
        private readonly string _connectionString;

        public SQLDatabaseWrapper(string connectionString)
        {
            _connectionString = connectionString;
        }

        public DataSet ExecuteQuery(string query)
        {
            return Fill(Adapt(query), CommandType.Text, null);
        }

        public void ExecuteStoredProcedure(string name, Dictionary<string, object> parameters)
        {
            Fill(ProcedureName(name), CommandType.StoredProcedure, parameters);
        }

        public DataSet ExecuteFunction(string name, Dictionary<string, object> parameters)
        {
            return Fill(ProcedureName(name), CommandType.StoredProcedure, parameters);
        }

        private DataSet Fill(string commandText, CommandType commandType, Dictionary<string, object> parameters)
        {
            var dataSet = new DataSet();
            using (var connection = new MySqlConnection(_connectionString))
            {
                connection.Open();
                using (var mode = new MySqlCommand("SET SESSION sql_mode = 'MSSQL'", connection))
                {
                    mode.ExecuteNonQuery();
                }
                using (var command = new MySqlCommand(commandText, connection) { CommandType = commandType })
                {
                    if (parameters != null)
                    {
                        foreach (var parameter in parameters)
                        {
                            command.Parameters.AddWithValue(parameter.Key, parameter.Value);
                        }
                    }
                    new MySqlDataAdapter(command).Fill(dataSet);
                }
            }
            return dataSet;
        }

        // "[dbo].[Save Job]" names the procedure `Save Job` of the connection's database.
        private static string ProcedureName(string name)
        {
            return "`" + Regex.Replace(name, @"^(\[\w+\]\.)*\[([^\]]+)\]$", "$2") + "`";
        }

        // Rewrites the T-SQL that MariaDB does not take into its own form.
        private static string Adapt(string sql)
        {
            // T-SQL takes a backslash (C:\tools) as itself; MariaDB's literals take it doubled.
            sql = sql.Replace("\\", "\\\\");
            sql = Regex.Replace(sql, @"(\[\w+\]\.)?\[dbo\]\.", string.Empty, RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"GETDATE\(\)", "NOW()", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\bDATEDIFF\s*\(\s*(\w+)\s*,", "TIMESTAMPDIFF($1,", RegexOptions.IgnoreCase);
            var top = Regex.Match(sql, @"\bSELECT\s+TOP\s*\(?\s*(\d+)(\s*\))?", RegexOptions.IgnoreCase);
            if (top.Success)
            {
                sql = sql.Remove(top.Index, top.Length).Insert(top.Index, "SELECT").TrimEnd() + " LIMIT " + top.Groups[1].Value;
            }
            if (Regex.IsMatch(sql, @"^\s*CREATE\s+TABLE", RegexOptions.IgnoreCase))
            {
                sql = Regex.Replace(sql, @"\[\w+\]\s*\(max\)", "LONGTEXT", RegexOptions.IgnoreCase);
                sql = Regex.Replace(sql, @"(\]\s+)\[(\w+)\]", "$1$2");
                sql = Regex.Replace(sql, @"IDENTITY\s*\(\s*\d+\s*,\s*\d+\s*\)", "AUTO_INCREMENT", RegexOptions.IgnoreCase);
                sql = Regex.Replace(sql, @"\bNONCLUSTERED\b|\bWITH\s*\([^)]*\)|\bON\s+\[PRIMARY\]", string.Empty, RegexOptions.IgnoreCase);
            }
            return sql;
        }
    }
}
