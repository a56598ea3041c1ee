/*
 * Keeps a table of application errors in SQL Server through SQLDatabaseWrapper.
 * CheckLicenceController's constructor first calls CheckIfApplicationLogTableExists and, when it
 * returns false, CreateErrorLogTable. After that, InsertErrorLog deletes rows older than 60 days
 * before adding one row per exception. Each method opens a new wrapper from the stored connection
 * string. Failures are shown in a Windows Forms message box, except in the existence probe, which
 * only returns false; no method rethrows.
 */
using DatabaseWrapper;
using System;

namespace RunSnap
{
    public class ErrorLogController
    {
        private string _connectionString;
        public ErrorLogController(string connectionString)
        {
            _connectionString = connectionString;
        }

        /// <summary>
        /// Existence is inferred from the SELECT not throwing. Any exception, whatever its cause,
        /// gives false.
        /// </summary>
        public bool CheckIfApplicationLogTableExists()
        {
            bool result = false;
            try
            {
                var db = new SQLDatabaseWrapper(_connectionString);
                db.ExecuteQuery("SELECT TOP 1 log_id FROM [dbo].[application_error_log]");

                result = true;
            }
            catch (Exception)
            {
                result = false;
            }

            return result;
        }

        public void CreateErrorLogTable()
        {
            try
            {
                var db = new SQLDatabaseWrapper(_connectionString);
                // log_id is an identity column and log_date holds a date with no time, so the
                // purge works in whole days.
                db.ExecuteQuery("CREATE TABLE [dbo].[application_error_log]( " +
                    "[log_id] [int] IDENTITY(1,1) NOT NULL, " +
                    "[log_message] [nvarchar](max) NOT NULL, " +
                    "[inner_exception] [nvarchar](max) NULL, " +
                    "[source] [nvarchar](max) NULL, " +
                    "[stack_trace] [nvarchar](max) NULL, " +
                    "[log_date] [date] NOT NULL, " +
                    "CONSTRAINT [PK_dbo_application_error_log] PRIMARY KEY NONCLUSTERED  " +
                    "( [log_id] ASC )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, " +
                    "ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] " +
                    ") ON [PRIMARY]");
            }
            catch (Exception exception)
            {
                System.Windows.Forms.MessageBox.Show(exception.Message + " Please contact us at info@vendor.example for assistance.", "Error message", System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        public void InsertErrorLog(Exception exception)
        {
            // The purge runs before every insert, so the table is trimmed as a side effect of
            // logging.
            CheckOldErrorLogs();
            InsertError(exception);
        }

        private void CheckOldErrorLogs()
        {
            try
            {
                var db = new SQLDatabaseWrapper(_connectionString);
                // DATEDIFF(day, ...) counts calendar-day boundaries. A row dated 61 days before
                // today gives 61, which is more than 60, and is removed; a row dated 60 days back
                // stays.
                db.ExecuteQuery("DELETE FROM [dbo].[application_error_log] " +
                    "WHERE datediff(day, [log_date], GETDATE())  > 60");
            }
            catch (Exception exception)
            {
                // Calling InsertError directly keeps this from re-entering the purge, because
                // InsertErrorLog would run CheckOldErrorLogs again.
                InsertError(exception);

                System.Windows.Forms.MessageBox.Show(exception.Message + " Please contact us at info@vendor.example for assistance.", "Error message", System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        private void InsertError(Exception exception)
        {
            try
            {
                var db = new SQLDatabaseWrapper(_connectionString);
                // Single quotes are removed from each value because each one is placed between
                // quotes in the SQL text. A null InnerException becomes an empty string, while a
                // null Source or StackTrace makes Replace throw, which the catch reports.
                db.ExecuteQuery($"INSERT INTO [dbo].[application_error_log] " +
                    $"([log_message] " +
                    $",[inner_exception] " +
                    $",[source] " +
                    $",[stack_trace] " +
                    $",[log_date]) " +
                    $"VALUES " +
                    $"('{exception.Message.Replace("'", "")}' " +
                    $",'{(exception.InnerException == null ? string.Empty : exception.InnerException.ToString().Replace("'", ""))}' " +
                    $",'{exception.Source.Replace("'", "")}' " +
                    $",'{exception.StackTrace.Replace("'", "")}' " +
                    $",GETDATE())");
            }
            catch (Exception ex)
            {
                // The failure ends in a message box, so callers of InsertErrorLog cannot tell
                // whether the row was written.
                System.Windows.Forms.MessageBox.Show(ex.Message + " Please contact us at info@vendor.example for assistance.", "Error message", System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
    }
}
