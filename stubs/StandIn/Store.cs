// 替身：总部服务器与本地数据库。二者都由一个 SQLite 文件代替（Mono.Data.Sqlite）。
// 文件路径取自设置 StandInDatabase；文件不存在时由 data/schema.sql 与 data/seed.sql 建立。
using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace StandIn
{
    public static class Store
    {
        private static string path;

        /// <summary>
        /// 数据库文件路径：设置 StandInDatabase，相对路径以程序目录为准。
        /// </summary>
        public static string Path
        {
            get
            {
                if (path == null)
                {
                    string setting = ConfigurationManager.AppSettings["StandInDatabase"];
                    Use(string.IsNullOrEmpty(setting) ? "posdb.sqlite" : setting);
                }
                return path;
            }
        }

        /// <summary>
        /// 改用另一个数据库文件（测试用临时目录）；文件不存在时建立。
        /// </summary>
        public static void Use(string file)
        {
            string full = System.IO.Path.IsPathRooted(file) ? file : System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file);
            path = full;
            if (!File.Exists(full))
            {
                string data = DataFolder;
                using (SqliteConnection cn = Open())
                {
                    foreach (string name in new string[] { "schema.sql", "seed.sql" })
                    {
                        using (SqliteCommand cmd = new SqliteCommand(File.ReadAllText(System.IO.Path.Combine(data, name)), cn))
                        {
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// schema.sql、seed.sql 与 procedures/ 所在目录（随 Stubs.dll 复制到程序目录的 data/）。
        /// </summary>
        public static string DataFolder
        {
            get { return System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data"); }
        }

        /// <summary>
        /// 打印件、挂单文件等放在数据库旁边的目录。
        /// </summary>
        public static string Folder(string name)
        {
            string folder = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Path), name);
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static SqliteConnection Open()
        {
            SqliteConnection cn = new SqliteConnection("Data Source=" + Path + ";Version=3;");
            cn.Open();
            return cn;
        }

        /// <summary>
        /// SQL Server 写法转为 SQLite：with (nolock)、POSDB..、top n、isnull、getdate()。
        /// </summary>
        public static string Dialect(string sql)
        {
            sql = Regex.Replace(sql, @"\s*with\s*\(\s*nolock\s*\)|\s*\(\s*nolock\s*\)", "", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\b\w+\.\.", "");
            sql = Regex.Replace(sql, @"\bisnull\s*\(", "ifnull(", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\bgetdate\s*\(\s*\)", "datetime('now','localtime')", RegexOptions.IgnoreCase);
            Match top = Regex.Match(sql, @"\bselect\s+top\s+(\d+)\s+", RegexOptions.IgnoreCase);
            if (top.Success)
            {
                sql = sql.Remove(top.Index, top.Length).Insert(top.Index, "select ").TrimEnd().TrimEnd(';') + " limit " + top.Groups[1].Value;
            }
            return sql;
        }

        /// <summary>
        /// 带参数的命令：SQL 中以 @p0、@p1… 引用 values。
        /// </summary>
        public static SqliteCommand Command(SqliteConnection cn, string sql, object[] values)
        {
            SqliteCommand cmd = new SqliteCommand(Dialect(sql), cn);
            for (int i = 0; i < values.Length; i++)
            {
                cmd.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
            }
            return cmd;
        }

        public static DataTable Query(string sql, params object[] values)
        {
            using (SqliteConnection cn = Open())
            using (SqliteCommand cmd = Command(cn, sql, values))
            {
                DataTable table = new DataTable();
                // 用 DataAdapter 装载（不推断主键）：DataTable.Load 会把联接查询中各表的主键列当作本表主键，
                // 主键相同的行被合并或报约束错误。
                using (SqliteDataAdapter adapter = new SqliteDataAdapter(cmd))
                {
                    adapter.Fill(table);
                }
                // 读出的表交给界面编辑：去掉 Load 推断的主键与只读限制。
                table.PrimaryKey = new DataColumn[0];
                table.Constraints.Clear();
                foreach (DataColumn column in table.Columns)
                {
                    column.ReadOnly = false;
                    column.AllowDBNull = true;
                    column.AutoIncrement = false;
                }
                return table;
            }
        }

        public static object Scalar(string sql, params object[] values)
        {
            using (SqliteConnection cn = Open())
            using (SqliteCommand cmd = Command(cn, sql, values))
            {
                return cmd.ExecuteScalar();
            }
        }

        public static int Execute(string sql, params object[] values)
        {
            using (SqliteConnection cn = Open())
            using (SqliteCommand cmd = Command(cn, sql, values))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 在一个事务中执行 work；出错时回滚并抛出。
        /// </summary>
        public static void InTransaction(Action<SqliteConnection> work)
        {
            using (SqliteConnection cn = Open())
            using (SqliteTransaction tr = cn.BeginTransaction())
            {
                work(cn);
                tr.Commit();
            }
        }
    }
}
