// Stand-in for SQL Server Compact's INFORMATION_SCHEMA views (part of System.Data.SqlServerCe): TABLES,
// COLUMNS, TABLE_CONSTRAINTS, KEY_COLUMN_USAGE and REFERENTIAL_CONSTRAINTS, as temporary views over SQLite's
// own catalogue (sqlite_master, pragma_table_info, pragma_foreign_key_list). Names compare without case.
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    internal static class SqlCeSchemaViews
    {
        private const string Tables = "FROM main.sqlite_master m WHERE m.type IN ('table','view') AND substr(m.name,1,7) <> 'sqlite_'";

        /// <summary>
        /// Constraint names are built from the table name (PK_ plus table; FK_ plus table and
        /// SQLite's foreign-key id), whereas SQL Server Compact reports the names the constraints
        /// were created with.
        /// </summary>
        private static readonly string[] Views =
        {
            "CREATE TEMP VIEW IF NOT EXISTS information_schema_tables AS SELECT m.name COLLATE NOCASE AS TABLE_NAME,"
                + " CASE m.type WHEN 'view' THEN 'VIEW' ELSE 'TABLE' END AS TABLE_TYPE " + Tables,

            "CREATE TEMP VIEW IF NOT EXISTS information_schema_columns AS SELECT m.name COLLATE NOCASE AS TABLE_NAME,"
                + " p.name COLLATE NOCASE AS COLUMN_NAME, p.cid + 1 AS ORDINAL_POSITION,"
                + " CASE WHEN p.dflt_value IS NULL THEN 0 ELSE 1 END AS COLUMN_HASDEFAULT, p.dflt_value AS COLUMN_DEFAULT,"
                + " CASE WHEN p.\"notnull\" <> 0 OR p.pk > 0 THEN 'NO' ELSE 'YES' END AS IS_NULLABLE,"
                + " CASE WHEN upper(p.type) = 'INTEGER' THEN 'int' ELSE lower(trim(CASE WHEN instr(p.type,'(') > 0"
                + " THEN substr(p.type, 1, instr(p.type,'(') - 1) ELSE p.type END)) END AS DATA_TYPE,"
                + " CASE WHEN instr(p.type,'(') > 0 THEN CAST(substr(p.type, instr(p.type,'(') + 1) AS INTEGER) END AS CHARACTER_MAXIMUM_LENGTH,"
                + " CASE WHEN upper(p.type) = 'INTEGER' AND p.pk = 1 THEN 1 END AS AUTOINC_SEED,"
                + " CASE WHEN upper(p.type) = 'INTEGER' AND p.pk = 1 THEN 1 END AS AUTOINC_INCREMENT,"
                + " NULL AS DESCRIPTION " + Tables.Replace("FROM main.sqlite_master m", "FROM main.sqlite_master m JOIN pragma_table_info(m.name) p"),

            "CREATE TEMP VIEW IF NOT EXISTS information_schema_table_constraints AS"
                + " SELECT ('PK_' || m.name) COLLATE NOCASE AS CONSTRAINT_NAME, m.name COLLATE NOCASE AS TABLE_NAME, 'PRIMARY KEY' AS CONSTRAINT_TYPE"
                + " FROM main.sqlite_master m WHERE m.type = 'table' AND EXISTS (SELECT 1 FROM pragma_table_info(m.name) p WHERE p.pk > 0)"
                + " UNION ALL SELECT DISTINCT 'FK_' || m.name || '_' || f.id, m.name, 'FOREIGN KEY'"
                + " FROM main.sqlite_master m JOIN pragma_foreign_key_list(m.name) f WHERE m.type = 'table'",

            "CREATE TEMP VIEW IF NOT EXISTS information_schema_key_column_usage AS"
                + " SELECT ('PK_' || m.name) COLLATE NOCASE AS CONSTRAINT_NAME, m.name COLLATE NOCASE AS TABLE_NAME,"
                + " p.name COLLATE NOCASE AS COLUMN_NAME, p.pk AS ORDINAL_POSITION"
                + " FROM main.sqlite_master m JOIN pragma_table_info(m.name) p WHERE m.type = 'table' AND p.pk > 0"
                + " UNION ALL SELECT 'FK_' || m.name || '_' || f.id, m.name, f.\"from\", f.seq + 1"
                + " FROM main.sqlite_master m JOIN pragma_foreign_key_list(m.name) f WHERE m.type = 'table'",

            "CREATE TEMP VIEW IF NOT EXISTS information_schema_referential_constraints AS"
                + " SELECT DISTINCT ('FK_' || m.name || '_' || f.id) COLLATE NOCASE AS CONSTRAINT_NAME, m.name COLLATE NOCASE AS CONSTRAINT_TABLE_NAME,"
                + " ('PK_' || f.\"table\") COLLATE NOCASE AS UNIQUE_CONSTRAINT_NAME, f.\"table\" COLLATE NOCASE AS UNIQUE_CONSTRAINT_TABLE_NAME,"
                + " f.on_update AS UPDATE_RULE, f.on_delete AS DELETE_RULE"
                + " FROM main.sqlite_master m JOIN pragma_foreign_key_list(m.name) f WHERE m.type = 'table'"
        };

        /// <summary>
        /// The views exist only after this runs, and as TEMP views only on that connection; SQL
        /// Server Compact's INFORMATION_SCHEMA views are built in and need no setup.
        /// </summary>
        public static void Ensure(SharedDb db)
        {
            if (db.SchemaViews) return;
            foreach (string view in Views)
            {
                db.Execute(view);
            }
            db.SchemaViews = true;
        }
    }
}
