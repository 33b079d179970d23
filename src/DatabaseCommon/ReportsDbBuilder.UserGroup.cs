/*
 * Creates the UserGroup lookup table and fills it with ten numbered groups, 0 to 9, by sending a
 * GO-separated script through the shared Db helper on the caller's connection.
 */
namespace DatabaseCommon
{
    public partial class ReportsDbBuilder
    {
        /// <summary>
        /// Static, so every builder shares one Db. Its constructor reads the default configured
        /// connection string when the type is first used, and later Db calls replace it per server.
        /// </summary>
        protected static Db db = new Db();
        protected static DbInfo _dbInfo = null;

        private void CreateTable_UserGroup(System.Data.Common.DbConnection connection)
        {
            // The SET lines become separate batches because CreateTableAndInsertValues splits on
            // GO. The table has no key, and group 9 has an empty name.
            string commandText = string.Format(@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE TABLE [dbo].[UserGroup](
	                [UserGroupNo] [int] NOT NULL,
	                [UserGroup] [nvarchar](50) NULL
                ) ON [PRIMARY]

                GO
                INSERT [dbo].[UserGroup] ([UserGroupNo], [UserGroup]) VALUES (0, N'All Reports / All Disciplines')
                INSERT [dbo].[UserGroup] ([UserGroupNo], [UserGroup]) VALUES (1, N'Process')
                INSERT [dbo].[UserGroup] ([UserGroupNo], [UserGroup]) VALUES (2, N'Equipment / Insul / Paint')
                INSERT [dbo].[UserGroup] ([UserGroupNo], [UserGroup]) VALUES (3, N'Piping / Insul / Paint')
                INSERT [dbo].[UserGroup] ([UserGroupNo], [UserGroup]) VALUES (4, N'Civil / Structural / Arch / Insul / Paint')
                INSERT [dbo].[UserGroup] ([UserGroupNo], [UserGroup]) VALUES (5, N'Management / Project Level')
                INSERT [dbo].[UserGroup] ([UserGroupNo], [UserGroup]) VALUES (6, N'Electrical / Instrumentation / Insul / Paint')
                INSERT [dbo].[UserGroup] ([UserGroupNo], [UserGroup]) VALUES (7, N'Quantity Info Only')
                INSERT [dbo].[UserGroup] ([UserGroupNo], [UserGroup]) VALUES (8, N'Unit Cost Info Only')
                INSERT [dbo].[UserGroup] ([UserGroupNo], [UserGroup]) VALUES (9, N'')");

            db.CreateTableAndInsertValues(commandText, connection);
        }
    }
}
