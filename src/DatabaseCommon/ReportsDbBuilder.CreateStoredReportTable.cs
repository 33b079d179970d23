/*
 * Passes the given connection straight through to CreateTable_StoredReport, adding no logic of its
 * own.
 */
using System.Data.Common;

namespace DatabaseCommon
{
    public partial class ReportsDbBuilder
    {
        private void CreateStoredReportTable(DbConnection connection)
        {
            CreateTable_StoredReport(connection);
        }
    }
}
