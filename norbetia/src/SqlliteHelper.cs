/*
 * Wraps data access to the program's password-protected SQLite file. Every member opens a new
 * connection from ConnString, which is built from the static ConnSqlLiteDbPath each time it is
 * read, so that path must be set before any call. Most calls take the database password as an
 * argument, while QueryMethod, ExecuteSql and ExistTable use the password set as TaskDataPassword in
 * the program's configuration, so they only work on a file keyed with that password. Each insert and
 * delete runs in its own transaction. Depending on the method, an error is shown in a MessageBox,
 * swallowed, or left to the caller.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Windows.Forms;

namespace norbetia
{
    /// <summary>
    /// SqlliteHelper 的摘要说明
    /// </summary>
    public static class SqlliteHelper
    {
        /// <summary>
        /// 数据库文件路径
        /// </summary>
        public static string ConnSqlLiteDbPath = string.Empty;
        /// <summary>
        /// 连接字符串
        /// </summary>
        public static string ConnString
        {
            // Read on every connection, so a change to ConnSqlLiteDbPath applies to the next call;
            // only the path is set here, and the password is supplied separately through
            // SetPassword or the connection string builder.
            get { return string.Format("Data Source={0}", ConnSqlLiteDbPath); }
        }

        /// <summary>
        /// 获取DataTable
        /// </summary>
        /// <param name="sSQL">SQL语句</param>
        /// <param name="pwd">连接密码</param>
        /// <returns>DataTable数据集</returns>
        public static DataTable GetDataTable(string sSQL, string pwd)
        {
            // Stays null if anything before the table is created fails, so callers must test for
            // null as well as for zero rows, as BooldList does.
            DataTable ds = null;
            try
            {
                SQLiteConnection m_dbConnection = new SQLiteConnection(ConnString);
                // The password has to be set before Open so the connection uses it as the key for
                // the encrypted file.
                m_dbConnection.SetPassword(pwd);
                m_dbConnection.Open();
                SQLiteCommand mycommand = new SQLiteCommand();
                mycommand.CommandText = sSQL;
                mycommand.Connection = m_dbConnection;

                SQLiteDataAdapter sda = new SQLiteDataAdapter(mycommand);
                ds = new DataTable();

                sda.Fill(ds);
                m_dbConnection.Close();
            }
            catch (Exception x)
            {
                // Errors are reported to the user and not rethrown; the caller gets null if the
                // failure came before the DataTable was created, otherwise the table as Fill left
                // it.
                MessageBox.Show(x.Message);
            }
            return ds;
        }

        /// <summary>
        /// 创建表
        /// </summary>
        /// <param name="path">DB文件位置</param>
        /// <param name="pwd">DB文件密码</param>
        /// <param name="SQL">建表语句</param>
        public static void CreatTable(string path, string pwd, string SQL)
        {
            // A missing file is created empty first; an existing file is kept, so the SQL runs
            // against whatever tables it already holds.
            if (!System.IO.File.Exists(path))
            {
                SQLiteConnection.CreateFile(path);
            }

            //连接
            SQLiteConnection conn = new SQLiteConnection();
            SQLiteConnectionStringBuilder scsb = new SQLiteConnectionStringBuilder();
            scsb.DataSource = path;
            scsb.Password = pwd;
            conn.ConnectionString = scsb.ToString();
            // Open sits outside the try block, so a wrong password or an unreadable file throws to
            // the caller instead of showing a MessageBox.
            conn.Open();

            try
            {
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.CommandText = SQL;
                cmd.Connection = conn;
                // The SQL runs exactly as given; a plain CREATE TABLE for a table that already
                // exists fails here, and the error is only shown to the user.
                cmd.ExecuteNonQuery();
                conn.Close();
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message);
                conn.Close();
            }
        }

        /// <summary>
        /// Adds one row to NpcAndBuy; it differs from the TaskList overload only by parameter count
        /// (eight strings here, ten there), so the argument list decides which table is written.
        /// </summary>
        public static void InsertData(string pwd, string GameName, string DataType, string DataName, string GameData, string GameKeys, string GameType, string GameLoction)
        {
            DbTransaction transaction = null;
            try
            {
                SQLiteConnection m_dbConnection = new SQLiteConnection(ConnString);
                m_dbConnection.SetPassword(pwd);
                m_dbConnection.Open();
                transaction = m_dbConnection.BeginTransaction();

                SQLiteCommand mycommand = new SQLiteCommand(m_dbConnection);
                mycommand.CommandText = "insert into NpcAndBuy(GameName,DataType,Dataname,GameData,GameKeys,GameType,GameLoction) values(@GameName,@DataType,@Dataname,@GameData,@GameKeys,@GameType,@GameLoction)";
                mycommand.Parameters.AddWithValue("@GameName", GameName);
                mycommand.Parameters.AddWithValue("@DataType", DataType);
                mycommand.Parameters.AddWithValue("@Dataname", DataName);
                mycommand.Parameters.AddWithValue("@GameData", GameData);
                mycommand.Parameters.AddWithValue("@GameKeys", GameKeys);
                mycommand.Parameters.AddWithValue("@GameType", GameType);
                mycommand.Parameters.AddWithValue("@GameLoction", GameLoction);

                mycommand.ExecuteNonQuery();

                // Commit is reached only after the insert succeeded; any exception jumps to the
                // catch and the row is not kept.
                transaction.Commit();
                m_dbConnection.Close();
            }
            catch
            {
                // transaction is still null if opening the connection failed, so Rollback runs
                // only once a transaction exists; the exception then goes on to the caller.
                if (transaction != null)
                {
                    transaction.Rollback();
                }
                throw;
            }
        }

        /// <summary>
        /// Adds one row to TaskList with the same connection and transaction pattern as the
        /// NpcAndBuy overload; every value, including SleepTime and ImageCount, is bound as a
        /// string.
        /// </summary>
        public static void InsertData(string pwd, string GameName, string DataType, string DataName, string GameData, string GamePoint, string SleepTime,
            string ImageCount, string ImageList, string Window)
        {
            DbTransaction transaction = null;
            try
            {
                SQLiteConnection m_dbConnection = new SQLiteConnection(ConnString);
                m_dbConnection.SetPassword(pwd);
                m_dbConnection.Open();
                transaction = m_dbConnection.BeginTransaction();

                SQLiteCommand mycommand = new SQLiteCommand(m_dbConnection);
                mycommand.CommandText = "insert into TaskList(GameName,DataType,DataName,GameData,GamePoint,SleepTime,ImageCount,ImageList,Window) values(@GameName,@DataType,@DataName,@GameData,@GamePoint,@SleepTime,@ImageCount,@ImageList,@Window)";
                mycommand.Parameters.AddWithValue("@GameName", GameName);
                mycommand.Parameters.AddWithValue("@DataType", DataType);
                mycommand.Parameters.AddWithValue("@DataName", DataName);
                mycommand.Parameters.AddWithValue("@GameData", GameData);
                mycommand.Parameters.AddWithValue("@GamePoint", GamePoint);
                mycommand.Parameters.AddWithValue("@SleepTime", SleepTime);
                mycommand.Parameters.AddWithValue("@ImageCount", ImageCount);
                mycommand.Parameters.AddWithValue("@ImageList", ImageList);
                mycommand.Parameters.AddWithValue("@Window", Window);

                mycommand.ExecuteNonQuery();

                transaction.Commit();
                m_dbConnection.Close();
            }
            catch
            {
                if (transaction != null)
                {
                    transaction.Rollback();
                }
                throw;
            }
        }
        /// <summary>
        /// Removes every NpcAndBuy row whose five listed columns all equal the arguments, so
        /// duplicates go together; GameName is not part of the match, so equal rows under different
        /// game names are removed as well.
        /// </summary>
        public static void delegateData(string pwd, string DataType, string DataName, string GameData, string GameType, string GameLoction)
        {
            DbTransaction transaction = null;
            try
            {
                SQLiteConnection m_dbConnection = new SQLiteConnection(ConnString);
                m_dbConnection.SetPassword(pwd);
                m_dbConnection.Open();
                transaction = m_dbConnection.BeginTransaction();
                SQLiteCommand mycommand = new SQLiteCommand(m_dbConnection);
                mycommand.CommandText = " delete from NpcAndBuy where DataType=@DataType and DataName=@DataName and GameData=@GameData and GameType=@GameType and GameLoction=@GameLoction";
                mycommand.Parameters.AddWithValue("@DataType", DataType);
                mycommand.Parameters.AddWithValue("@DataName", DataName);
                mycommand.Parameters.AddWithValue("@GameData", GameData);
                mycommand.Parameters.AddWithValue("@GameType", GameType);
                mycommand.Parameters.AddWithValue("@GameLoction", GameLoction);
                mycommand.ExecuteNonQuery();
                transaction.Commit();
                m_dbConnection.Close();
            }
            catch
            {
                if (transaction != null)
                {
                    transaction.Rollback();
                }
                throw;
            }
        }
        /// <summary>
        /// TaskList counterpart, chosen by its seven parameters; SleepTime and Window are not
        /// compared, so rows that differ only in those columns are deleted together.
        /// </summary>
        public static void delegateData(string pwd, string DataType, string DataName, string GameData, string GamePoint, string ImageCount, string ImageList)
        {
            DbTransaction transaction = null;
            try
            {
                SQLiteConnection m_dbConnection = new SQLiteConnection(ConnString);
                m_dbConnection.SetPassword(pwd);
                m_dbConnection.Open();
                transaction = m_dbConnection.BeginTransaction();

                SQLiteCommand mycommand = new SQLiteCommand(m_dbConnection);
                mycommand.CommandText = " delete from TaskList where DataType=@DataType and DataName=@DataName and GameData=@GameData and GamePoint=@GamePoint and ImageCount=@ImageCount and ImageList=@ImageList";
                mycommand.Parameters.AddWithValue("@DataType", DataType);
                mycommand.Parameters.AddWithValue("@DataName", DataName);
                mycommand.Parameters.AddWithValue("@GameData", GameData);
                mycommand.Parameters.AddWithValue("@GamePoint", GamePoint);
                mycommand.Parameters.AddWithValue("@ImageCount", ImageCount);
                mycommand.Parameters.AddWithValue("@ImageList", ImageList);
                mycommand.ExecuteNonQuery();
                transaction.Commit();
                m_dbConnection.Close();
            }
            catch
            {
                if (transaction != null)
                {
                    transaction.Rollback();
                }
                throw;
            }
        }
        /// <summary>
        /// Unlike GetDataTable, this disposes its connection and returns an empty table rather than
        /// null on any failure, so an error and a query with no rows look the same.
        /// </summary>
        public static  DataTable QueryMethod(string strCmd)
        {
            DataTable dt = new DataTable();
            try
            {
                using (SQLiteConnection conn = new SQLiteConnection(ConnString))
                {
                    SQLiteCommand command = new SQLiteCommand(strCmd, conn);
                    // Uses the configured TaskDataPassword, not a parameter, so it only opens a
                    // database keyed with that password.
                    conn.SetPassword(ConfigurationManager.AppSettings["TaskDataPassword"]);
                    conn.Open();
                    SQLiteDataAdapter adapter = new SQLiteDataAdapter(command);
                    adapter.Fill(dt);
                }
            }
            catch{}
            return dt;
        }

        /// <summary>
        /// Has no catch: errors from opening or from the SQL throw to the caller, and the using
        /// block still disposes the connection.
        /// </summary>
        public static  void ExecuteSql(string strCmd)
        {
            using (SQLiteConnection conn = new SQLiteConnection(ConnString))
            {
                conn.SetPassword(ConfigurationManager.AppSettings["TaskDataPassword"]);
                conn.Open();
                SQLiteCommand command = conn.CreateCommand();
                command.CommandText = strCmd;
                command.CommandType = CommandType.Text;
                command.ExecuteNonQuery();
            }
        }

        public static  bool ExistTable(string tabName)
        {
            // The name is placed in a quoted literal with each single quote doubled, so a'b is
            // searched as 'a''b'; a null name is treated as empty.
            string sqlCmd = string.Format("SELECT name FROM sqlite_master WHERE type='table' AND name='{0}'", (tabName ?? string.Empty).Replace("'", "''"));
            DataTable dt = QueryMethod(sqlCmd);

            // Because QueryMethod hides errors behind an empty table, a failed lookup also reports
            // that the table does not exist.
            if (dt.Rows.Count == 0)
            {
                return false;
            }
            else return true;
        }


        #region 插入数据到test表
        /// <summary>
        /// Third InsertData overload, picked by its three string parameters; it writes text and
        /// image into the test table and, unlike the other inserts, shows the error before rolling
        /// back.
        /// </summary>
        public static  void InsertData(string pwd, string text, string image)
        {
            DbTransaction transaction = null;
            try
            {
                SQLiteConnection m_dbConnection = new SQLiteConnection(ConnString);
                m_dbConnection.SetPassword(pwd);
                m_dbConnection.Open();
                transaction = m_dbConnection.BeginTransaction();

                SQLiteCommand mycommand = new SQLiteCommand(m_dbConnection);
                mycommand.CommandText = "insert into test(text,image) values(@text,@image)";
                mycommand.Parameters.AddWithValue("@text", text);
                mycommand.Parameters.AddWithValue("@image", image);
                mycommand.ExecuteNonQuery();
                transaction.Commit();
                m_dbConnection.Close();

            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message);
                if (transaction != null)
                {
                    transaction.Rollback();
                }
            }
        }
        #endregion 插入数据到test表



        #region 删除裁剪过的数据
        /// <summary>
        /// Picked by its two parameters; deletes every test row whose text equals the argument, so
        /// duplicates are all removed.
        /// </summary>
        public static  void delegateData(string pwd, string text)
        {
            DbTransaction transaction = null;
            try
            {
                SQLiteConnection m_dbConnection = new SQLiteConnection(ConnString);
                m_dbConnection.SetPassword(pwd);
                m_dbConnection.Open();
                transaction = m_dbConnection.BeginTransaction();
                SQLiteCommand mycommand = new SQLiteCommand(m_dbConnection);
                mycommand.CommandText = " delete from test where text=@text ";
                mycommand.Parameters.AddWithValue("@text", text);
                mycommand.ExecuteNonQuery();
                transaction.Commit();
                m_dbConnection.Close();
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message);
                if (transaction != null)
                {
                    transaction.Rollback();
                }
            }
        }
        #endregion 删除裁剪过的数据

        /// <summary>
        /// Reads the first two columns of each row from GetDataTable into numberHelper pairs; a
        /// null or empty result gives an empty list, and the query must return at least two columns
        /// or the indexing throws.
        /// </summary>
        public static  List<numberHelper> BooldList(string sql,string pwd) {
            List<numberHelper> zidianlist = new List<numberHelper>();
            DataTable dt = SqlliteHelper.GetDataTable(sql, pwd);
            if (dt != null && dt.Rows.Count > 0) {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // The second column has all hyphens removed and outer whitespace trimmed, so '
                    // 12-34-5 ' becomes '12345'; the first column is kept as text.
                    zidianlist.Add(new numberHelper(dt.Rows[i][0].ToString(), dt.Rows[i][1].ToString().Replace("-", "").Trim()));
                }
                
            }
            return zidianlist;
        }
    }

    #region 获取数据库image表数据类
    /// <summary>
    /// Holds one row from BooldList: number comes from the first column and bmp from the cleaned
    /// second column.
    /// </summary>
    public class numberHelper
    {
        public string number;
        public string bmp;
        public numberHelper(string numbers, string bmps)
        {
            bmp = bmps;
            number = numbers;
        }
    }
    #endregion 获取数据库image表数据类
}
