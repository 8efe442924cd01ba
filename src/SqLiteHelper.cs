/*
 * Wraps a single SQLite database file behind static methods that create the file and tables, then
 * insert, delete, query and update rows. Every call opens its own connection from _dbPath and
 * disposes it, so only the path is shared between calls. Writes go through UpdateSQL and return a
 * status text, and the single-value read goes through ExeSQL. Table and column names are formatted
 * into the SQL text, while values travel as parameters. Most failures come back as text or null;
 * CreatNewFile throws instead.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SQLite;

namespace zlib
{
    public class SqLiteHelper
    {
        /// <summary>
        /// Holds the whole connection string rather than a bare path; the DbPath property converts
        /// between the two, and every method builds its connection from this field.
        /// </summary>
        private static string _dbPath = @"Data Source=.\data.db;";
        /// <summary>
        /// 数据库文件路径，默认./data.db，可自己设置
        /// </summary>
        public static string DbPath
        {
            // Strips the semicolon and the 12-character "Data Source=" prefix, so the default
            // "Data Source=.\data.db;" yields ".\data.db"; the setter adds no semicolon, so after
            // a set the Replace finds nothing to remove.
            get { return _dbPath.Replace(";", "").Remove(0, 12); }
            set { _dbPath = string.Format("Data Source={0}", value); }
        }

        #region 公共方法

        /// <summary>
        /// Runs one non-query with the given parameters and reports the fixed success text whatever
        /// the affected row count; any exception, including one from opening the file, becomes the
        /// 操作失败 text instead of propagating.
        /// </summary>
        private static string UpdateSQL(string SQLstring, params SQLiteParameter[] parameters)//操作
        {
            using (SQLiteConnection conn = new SQLiteConnection(_dbPath))
            {
                try
                {
                    conn.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand(SQLstring, conn))
                    {
                        cmd.Parameters.AddRange(parameters);
                        cmd.ExecuteNonQuery();
                    }
                    conn.Close();
                    return "操作成功！";
                }
                catch (Exception err)
                {
                    return string.Format("操作失败：{0}", err.Message);
                }
            }
        }

        /// <summary>
        /// Returns the first column of the first row as text, or null if no row matches; errors
        /// come back as the "错误：" string.
        /// </summary>
        private static string ExeSQL(string sql, params SQLiteParameter[] parameters)//执行
        {
            using (SQLiteConnection conn = new SQLiteConnection(_dbPath))
            {
                try
                {
                    conn.Open();
                    SQLiteCommand cmd = new SQLiteCommand(sql, conn);
                    cmd.Parameters.AddRange(parameters);
                    // ExecuteScalar yields null when no row comes back, and a NULL column value
                    // arrives as DBNull, whose ToString gives an empty string.
                    return cmd.ExecuteScalar()?.ToString();
                }
                catch (Exception err)
                {
                    return string.Format("错误：{0}", err.Message);
                }
            }
        }

        private static string CreatNewFile()//创建新库
        {
            string fullPath;
            // A path beginning with "." is taken as relative to the executable's folder:
            // ".\data.db" becomes Application.StartupPath + "\data.db".
            if (DbPath.Substring(0, 1) == ".")
            {
                fullPath = Application.StartupPath + DbPath.Remove(0, 1);
                // Later connections open the file made here, not one beside the working folder.
                DbPath = fullPath;
            }
            else { fullPath = DbPath; }

            try
            {
                // Unlike the other methods, a failure here is rethrown as a new Exception carrying
                // the full path rather than returned as text.
                SQLiteConnection.CreateFile(fullPath);
                return (string.Format("新建数据库{0}成功", fullPath));
            }
            catch (Exception ex)
            {
                throw new Exception("新建数据库文件" + fullPath + "失败：" + ex.Message);
            }
        }
        #endregion

        #region 创建数据库
        /// <summary>新建SQLite数据库文件</summary>
        public static string NewDbFile()
        {
            return CreatNewFile();
        }
        /// <summary>新建SQLite数据库文件</summary>
        /// <param name="dbPath">数据库文件全路径名</param>
        public static string NewDbFile(string dbPath)
        {
            // DbPath is static, so this changes the file used by every later call in the process,
            // not just the file created here.
            DbPath = dbPath;
            return CreatNewFile();
        }
        #endregion

        #region 新建表

        /// <summary>
        /// Joins the column definitions with commas, so each entry may carry its type: {"a int","b
        /// text"} gives "CREATE TABLE t(a int,b text)". An empty array makes the Remove below get
        /// -1 and throw before the try, so that exception reaches the caller.
        /// </summary>
        public static string NewTable(string tableName, string[] Column)//参数：表名，表面所包含的字段名
        {
            string columnStreing = string.Empty;
            foreach (string para in Column)
            {
                columnStreing = columnStreing + para + ",";
            }
            columnStreing = columnStreing.Remove(columnStreing.Length - 1);

            String sql = string.Format("CREATE TABLE {0}({1})", tableName, columnStreing);
            using (SQLiteConnection sqliteConn = new SQLiteConnection(_dbPath))
            {
                try
                {
                    // A freshly constructed connection is never open, so this branch always runs.
                    if (sqliteConn.State != ConnectionState.Open)
                    {
                        sqliteConn.Open();
                        SQLiteCommand sqliteCmd = new SQLiteCommand();
                        sqliteCmd.Connection = sqliteConn;
                        sqliteCmd.CommandText = sql;
                        sqliteCmd.ExecuteNonQuery();
                    }

                    sqliteConn.Close();
                    return string.Format("新建表{0} 成功！", tableName);
                }
                catch (Exception ex)
                {
                    // SQLite's duplicate-table error message contains "exists" and is turned into
                    // the 已存在 text; any other error returns the raw message.
                    return ex.Message.Contains("exists") ? string.Format("数据表{0} 已存在！", tableName) : ex.Message;
                }
            }
        }

        /// <summary>
        /// Puts mainKey first with "primary key" appended; with an empty Column array the final
        /// Remove only drops the comma after it, giving a one-column table "id primary key".
        /// </summary>
        public static string NewTable(string tableName,string mainKey,string[] Column)//参数：表名，主键，表内所包含的字段名
        {
            string columnStreing = mainKey+" primary key,";
            foreach (string para in Column)
            {
                columnStreing = columnStreing + para + ",";
            }
            columnStreing = columnStreing.Remove(columnStreing.Length - 1);

            String sql = string.Format("CREATE TABLE {0}({1})", tableName, columnStreing);
            using (SQLiteConnection sqliteConn = new SQLiteConnection(_dbPath))
            {
                try
                {
                    if (sqliteConn.State != ConnectionState.Open)
                    {
                        sqliteConn.Open();
                        SQLiteCommand sqliteCmd = new SQLiteCommand();
                        sqliteCmd.Connection = sqliteConn;
                        sqliteCmd.CommandText = sql;
                        sqliteCmd.ExecuteNonQuery();
                    }

                    sqliteConn.Close();
                    return string.Format("新建表{0} 成功！", tableName);
                }
                catch (Exception ex)
                {
                    return ex.Message.Contains("exists") ? string.Format("数据表{0} 已存在！", tableName) : ex.Message;
                }
            }
        }
        #endregion
        #region 获取所有表
        /// <summary>
        /// Despite the name, every sqlite_master row is read, so index and trigger table names
        /// appear too; duplicates are dropped. Any failure returns null.
        /// </summary>
        public static List<String> GetAllTab()
        {
            List<String> ret = new List<string>();
            string st = "select name from sqlite_master where type='table' order by name;";
            try
            {
                using (SQLiteConnection conn = new SQLiteConnection(_dbPath))
                {
                    conn.Open();
                    string localHostSql = "select * from sqlite_master";
                    SQLiteCommand cmd = new SQLiteCommand(localHostSql, conn);
                    SQLiteDataAdapter da = new SQLiteDataAdapter(cmd);
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    DataTable dt = ds.Tables[0];
                    foreach (DataRow dr in dt.Rows)
                    {
                        // Index 2 is sqlite_master's tbl_name column, the table each schema entry
                        // belongs to.
                        String name = dr[2].ToString();
                        if (!ret.Contains(name))
                            ret.Add(name);
                    }
                    conn.Close();
                }
            }
            catch
            {
                return null;
            }
            return ret;
        }
        #endregion

        #region 添加数据
        /// <summary>按表添加一个新的字段信息</summary>
        public static string AddRecord(string tab,string key,string val)
        {
            // Table and column names are spliced into the text; only the value is bound as @val,
            // and the result is UpdateSQL's status text.
            string AddSQL = string.Format("insert into {0} ({1}) values(@val)",
                tab, key);
            return UpdateSQL(AddSQL, new SQLiteParameter("@val", val));
        }

        /// <summary>按表添加新的记录信息</summary>
        public static string AddRecord(string tab,List<KeyValuePair<string,string>> keyValues)
        {
            string Keys = string.Empty;
            string Vals = string.Empty;
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            foreach(KeyValuePair<string,string>keyValue in keyValues)
            {
                Keys += string.Format("{0},", keyValue.Key);
                // Parameter names come from the list's count before each Add, so pairs get @p0,
                // @p1 and so on in order: [("a","1"),("b","2")] builds "insert into t (a,b)
                // values(@p0,@p1)".
                Vals += string.Format("@p{0},", parameters.Count);
                parameters.Add(new SQLiteParameter("@p" + parameters.Count, keyValue.Value));
            }
            // An empty keyValues list makes these Remove calls get -1 and throw to the caller,
            // since no try surrounds them.
            Keys = Keys.Remove(Keys.Length - 1);
            Vals = Vals.Remove(Vals.Length - 1);

            string AddSQL = string.Format("insert into {0} ({1}) values({2})", tab,Keys, Vals);

            return UpdateSQL(AddSQL, parameters.ToArray());
        }
        #endregion

        #region 删除数据
        /// <summary>按表按指定key 删除记录信息</summary>
        public static string DeleteRecord(string tab,string key,string val)
        {
            // Every row whose key column equals val is deleted, not only the first.
            string DeleteSQL = string.Format("delete from {0} where {1} = @val",
                tab, key);
            return UpdateSQL(DeleteSQL, new SQLiteParameter("@val", val));
        }
        #endregion

        #region 查询数据
        /// <summary>主键确定下，按指定表选择指定key的val</summary>
        public static string GetRecord(string tab, string mainKey,string mainVal,string key)
        {
            // If several rows match, ExeSQL returns the requested column of the first row SQLite
            // yields.
            string sql = string.Format("select {0} from {1}  where {2} = @mainVal",
                key,tab,mainKey);
            return ExeSQL(sql, new SQLiteParameter("@mainVal", mainVal));
        }

        /// <summary>按指定表，key val 条件值,返回记录集</summary>
        public static DataTable GetRecord(string tab,string key,string val)
        {
            // Any failure, from opening the file to a missing table or column, returns null rather
            // than an empty table.
            try
            {
                using (SQLiteConnection conn = new SQLiteConnection(_dbPath))
                {
                    conn.Open();
                    string localHostSql = string.Format("select * from {0} where {1} = @val",
                        tab, key);
                    SQLiteCommand cmd = new SQLiteCommand(localHostSql, conn);
                    cmd.Parameters.Add(new SQLiteParameter("@val", val));
                    SQLiteDataAdapter da = new SQLiteDataAdapter(cmd);
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    DataTable dt = ds.Tables[0];
                    conn.Close();
                    return dt;
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>按表，出入条件，返回同时满足这些条件的记录集</summary>
        public static DataTable GetRecord(string tab,List<KeyValuePair<string,string>> keyValues)
        {
            try
            {
                string Keys = string.Empty;
                string Vals = string.Empty;
                List<SQLiteParameter> parameters = new List<SQLiteParameter>();
                foreach (KeyValuePair<string, string> keyValue in keyValues)
                {
                    Keys += string.Format("{0},", keyValue.Key);
                    Vals += string.Format("@p{0},", parameters.Count);
                    parameters.Add(new SQLiteParameter("@p" + parameters.Count, keyValue.Value));
                }
                Keys = Keys.Remove(Keys.Length - 1);
                Vals = Vals.Remove(Vals.Length - 1);

                // Compares row values, so all pairs must match at once: two pairs give "where
                // (a,b) = (@p0,@p1)", and one pair reduces to a plain equality. Here an empty list
                // throws inside the try and so returns null.
                string st = string.Format("select * from {0} where ({1}) = ({2})",tab,Keys,Vals);

                using (SQLiteConnection conn = new SQLiteConnection(_dbPath))
                {
                    conn.Open();
                    SQLiteCommand cmd = new SQLiteCommand(st, conn);
                    cmd.Parameters.AddRange(parameters.ToArray());
                    SQLiteDataAdapter da = new SQLiteDataAdapter(cmd);
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    DataTable dt = ds.Tables[0];
                    conn.Close();
                    return dt;
                }
            }
            catch
            {
                return null;
            }
        }
        #endregion

        #region 修改数据

        #region 按表，记录主键 val，出入需要修改的key values 修改记录
        /// <summary>按表，记录主键 val，修改记录</summary>
        public static string ChangeRecord(string tab,string mainKey,string mainVal, List<KeyValuePair<string,string>> keyValues)
        {
            string Keys = string.Empty;
            string Vals = string.Empty;
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            foreach (KeyValuePair<string, string> keyValue in keyValues)
            {
                Keys += string.Format("{0},", keyValue.Key);
                Vals += string.Format("@p{0},", parameters.Count);
                parameters.Add(new SQLiteParameter("@p" + parameters.Count, keyValue.Value));
            }
            Keys = Keys.Remove(Keys.Length - 1);
            Vals = Vals.Remove(Vals.Length - 1);
            // @mainVal is added after the loop, so its name cannot collide with the @pN names, and
            // it binds the WHERE clause below.
            parameters.Add(new SQLiteParameter("@mainVal", mainVal));

            // Uses the row-value SET form: two pairs and key id give "update t set (a,b) =
            // (@p0,@p1) where id = @mainVal", changing every row with that key value. An empty
            // list throws at the Remove calls above instead of returning text.
            string st = string.Format("update {0} set ({1}) = ({2}) where {3} = @mainVal",
                tab, Keys, Vals, mainKey);
            return UpdateSQL(st, parameters.ToArray());
        }
        #endregion

        #endregion



    }
}
