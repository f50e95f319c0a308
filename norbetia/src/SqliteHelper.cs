/*
 * Wraps an encrypted SQLite file kept under the application folder and opens a new connection for
 * every call. There are two paths. QueryMethod fills a DataTable and swallows every error,
 * returning an empty table. ExecuteSql runs a non-query and lets exceptions reach the caller. The
 * typed methods build SQL for the game account, server, auto-login and game data tables, passing
 * values as SQLiteParameter objects. The exceptions are GetGameInfo and UpdateGameInfo, which
 * concatenate an int ID into the SQL.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Windows.Forms;
using System.Data.SQLite;
using System.IO;

namespace norbetia
{
    public class SqliteHelper
    {
        #region 构造函数

        /// <summary>
        /// Being static, the path is fixed once per process, relative to the executable's folder.
        /// </summary>
        private static readonly string DATA_PATH = Application.StartupPath + "\\DATA\\Data.dat";

        private readonly string GET_SOURCE_PATH = "Data Source=" + DATA_PATH;

        public SqliteHelper()
        {
            // The constructor only warns when the file is missing; the object is still created and
            // its methods can still be called.
            if (!File.Exists(DATA_PATH))
            {
                MessageBox.Show("数据文件丢失或文件版本不正确,请前往官网下载最新版本！", "纵横辅助系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        #endregion

        #region 通用查询方法

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="strCmd"></param>
        /// <returns></returns>
        public DataTable QueryMethod(string strCmd)
        {
            // This public overload adds no parameters, so any value must already be written into
            // strCmd.
            return QueryMethod(strCmd, new SQLiteParameter[0]);
        }

        private DataTable QueryMethod(string strCmd, params SQLiteParameter[] parameters)
        {
            DataTable ret = new DataTable();
            try
            {
                using (SQLiteConnection cnn = new SQLiteConnection(this.GET_SOURCE_PATH))
                {
                    SQLiteCommand cmd = new SQLiteCommand(strCmd, cnn);
                    foreach (SQLiteParameter parameter in parameters)
                    {
                        cmd.Parameters.Add(parameter);
                    }
                    // The key, DataPassword in the program's configuration, is set before Open so
                    // the encrypted file can be read. ExecuteSql does the same, so both paths open
                    // the same file.
                    cnn.SetPassword(ConfigurationManager.AppSettings["DataPassword"]);
                    cnn.Open();
                    SQLiteDataAdapter tda = new SQLiteDataAdapter(cmd);
                    tda.Fill(ret);
                }
            }
            catch
            { }
            // Because the catch discards every error, an empty table means either no matching rows
            // or a failed query.
            return ret;
        }

        /// <summary>
        /// 执行非查询语句
        /// </summary>
        /// <param name="strCmd"></param>
        public void ExecuteSql(string strCmd)
        {
            ExecuteSql(strCmd, new SQLiteParameter[0]);
        }

        /// <summary>
        /// Unlike QueryMethod, this method lets failures propagate to the caller.
        /// </summary>
        private void ExecuteSql(string strCmd, params SQLiteParameter[] parameters)
        {
            using (SQLiteConnection cnn = new SQLiteConnection(this.GET_SOURCE_PATH))
            {
                cnn.SetPassword(ConfigurationManager.AppSettings["DataPassword"]);
                cnn.Open();
                SQLiteCommand cmd = cnn.CreateCommand();
                cmd.CommandText = strCmd;
                cmd.CommandType = CommandType.Text;
                foreach (SQLiteParameter parameter in parameters)
                {
                    cmd.Parameters.Add(parameter);
                }
                // The affected-row count is discarded, so an UPDATE or DELETE that matches nothing
                // is not reported.
                cmd.ExecuteNonQuery();
            }
        }

        #endregion

        #region 游戏客户端和服务器地址表查询更新方法
        public DataTable GetGameListInfo()
        {
            string strCmd = "SELECT SEQ_ID,GAME_ASSISTANT,GAME_NAME,GAME_ADDRESS,REMARK,GAME_USERNAME,GAME_PASSWORD FROM [t_game_account] ORDER BY SEQ_ID";
            return QueryMethod(strCmd);
        }

        public DataTable GetGameInfo(int seqID)
        {
            // seqID is an int, so only digits and a possible minus sign enter the SQL text.
            string strCmd = "SELECT * FROM [t_game_account] where SEQ_ID=" + seqID;
            return QueryMethod(strCmd);
        }

        public void DeleteGameInfo(List<string> lstSeqID)
        {
            // An empty list returns without opening the database; a null list throws.
            if (lstSeqID.Count <= 0)
            {
                return;
            }
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            string strCmd = " (";
            foreach (string seqID in lstSeqID)
            {
                // Names are numbered by position. For example, ["3","7"] builds "
                // (@SeqID0,@SeqID1)" with values "3" and "7".
                string paramName = "@SeqID" + parameters.Count;
                strCmd += paramName + ",";
                parameters.Add(new SQLiteParameter(paramName, seqID));
            }
            // Cutting at the last comma removes the trailing one before the closing bracket is
            // added.
            strCmd = strCmd.Substring(0, strCmd.LastIndexOf(",")) + ")";
            strCmd = "DELETE FROM [t_game_account] WHERE SEQ_ID in " + strCmd;
            this.ExecuteSql(strCmd, parameters.ToArray());
        }

        /// <summary>
        /// A null argument leaves that column unchanged, while an empty string writes an empty
        /// value.
        /// </summary>
        public void UpdateGameInfo(int seqID, string gameName, string assistant, string gameAddress, string remark, string gameUserName, string gamePassword)
        {
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            string strCmd = "UPDATE [t_game_account] SET ";
            if (gameName != null)
            {
                strCmd += "GAME_NAME=@GameName,";
                parameters.Add(new SQLiteParameter("@GameName", gameName));
            }
            if (assistant != null)
            {
                strCmd += "GAME_ASSISTANT=@Assistant,";
                parameters.Add(new SQLiteParameter("@Assistant", assistant));
            }
            if (gameAddress != null)
            {
                strCmd += "GAME_ADDRESS=@GameAddress,";
                parameters.Add(new SQLiteParameter("@GameAddress", gameAddress));
            }
            if (remark != null)
            {
                strCmd += "REMARK=@Remark,";
                parameters.Add(new SQLiteParameter("@Remark", remark));
            }
            if (gameUserName != null)
            {
                strCmd += "GAME_USERNAME=@GameUserName,";
                parameters.Add(new SQLiteParameter("@GameUserName", gameUserName));
            }
            if (gamePassword != null)
            {
                strCmd += "GAME_PASSWORD=@GamePassword,";
                parameters.Add(new SQLiteParameter("@GamePassword", gamePassword));
            }
            // For example, with only remark given and seqID 5 this yields "UPDATE [t_game_account]
            // SET REMARK=@Remark where SEQ_ID=5". If all six arguments are null there is no comma,
            // so Substring(0, -1) throws ArgumentOutOfRangeException.
            strCmd = strCmd.Substring(0, strCmd.LastIndexOf(",")) + " where SEQ_ID=" + seqID;
            this.ExecuteSql(strCmd, parameters.ToArray());
        }


        public void InsertGameInfo(string gameName, string assistant, string gameAddress, string remark, string gameUserName, string gamePassword)
        {
            string strCmd = "INSERT INTO [t_game_account] (GAME_NAME,GAME_ASSISTANT,GAME_ADDRESS,REMARK,GAME_USERNAME,GAME_PASSWORD) values"
                + "(@GameName,@Assistant,@GameAddress,@Remark,@GameUserName,@GamePassword); ";
            // Null arguments become empty strings, so rows inserted here hold no NULL in these six
            // columns.
            this.ExecuteSql(strCmd,
                new SQLiteParameter("@GameName", gameName ?? string.Empty),
                new SQLiteParameter("@Assistant", assistant ?? string.Empty),
                new SQLiteParameter("@GameAddress", gameAddress ?? string.Empty),
                new SQLiteParameter("@Remark", remark ?? string.Empty),
                new SQLiteParameter("@GameUserName", gameUserName ?? string.Empty),
                new SQLiteParameter("@GamePassword", gamePassword ?? string.Empty));
        }

        #endregion

        #region 服务器地址表查询更新方法

        /// <summary>
        /// 查询服务器信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetServerListInfo(string gameType = null)
        {
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            string strCmd = "SELECT * FROM [t_server_info] ";
            // A null gameType returns every server, while a value such as "辅助" returns only rows
            // of that type, for example those added by frmAddGameServer.
            if (gameType != null)
            {
                strCmd += " where SERVER_TYPE = @ServerType";
                parameters.Add(new SQLiteParameter("@ServerType", gameType));
            }
            strCmd += " ORDER BY SERVER_NAME";
            return QueryMethod(strCmd, parameters.ToArray());
        }

        /// <summary>
        /// 添加服务器信息
        /// </summary>
        public void InsertServerInfo(string serverName, string serverType, string serverAddress)
        {
            string strCmd = "INSERT INTO [t_server_info] (SERVER_NAME,SERVER_TYPE,SERVER_ADDRESS) values"
                + "(@ServerName,@ServerType,@ServerAddress); ";
            // As with InsertGameInfo, null arguments are stored as empty strings.
            this.ExecuteSql(strCmd,
                new SQLiteParameter("@ServerName", serverName ?? string.Empty),
                new SQLiteParameter("@ServerType", serverType ?? string.Empty),
                new SQLiteParameter("@ServerAddress", serverAddress ?? string.Empty));
        }

        /// <summary>
        /// 删除服务器信息
        /// </summary>
        public void DeleteServerInfo(List<string> lstSeqID)
        {
            // Same parameter-list pattern as DeleteGameInfo, but applied to the server table.
            if (lstSeqID.Count <= 0)
            {
                return;
            }
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            string strCmd = " (";
            foreach (string seqID in lstSeqID)
            {
                string paramName = "@SeqID" + parameters.Count;
                strCmd += paramName + ",";
                parameters.Add(new SQLiteParameter(paramName, seqID));
            }
            strCmd = strCmd.Substring(0, strCmd.LastIndexOf(",")) + ")";
            strCmd = "DELETE FROM [t_server_info] WHERE SEQ_ID in " + strCmd;
            this.ExecuteSql(strCmd, parameters.ToArray());
        }

        #endregion

        #region 成功登录游戏的信息

 
        /// <summary>
        /// 得到游戏客户端自动登录key
        /// </summary>
        public string GetAutoLoginKey(string gameAddress)
        {
            // The address is trimmed before matching, and a null address throws here.
            DataTable dt = QueryMethod("SELECT GAME_LOGIN_KEY FROM [t_game_auto_login] WHERE GAME_ADDRESS =@GameAddress;",
                new SQLiteParameter("@GameAddress", gameAddress.Trim()));
            // A missing row and a failed query both give an empty string.
            if (dt.Rows.Count <= 0)
            {
                return string.Empty;
            }
            // When several rows share the address, the first row returned is used.
            return dt.Rows[0]["GAME_LOGIN_KEY"].ToString();
        }

        #endregion

        #region 游戏基础数据库

        /// <summary>
        /// 得到游戏基础数据
        /// </summary>
        /// <param name="gameName"></param>
        /// <returns></returns>
        public string GetGameData(string gameName)
        {
            // A null name is looked up as an empty string.
            DataTable dt = QueryMethod("select [data] from [r_game_data_info] where [name]=@Name",
                new SQLiteParameter("@Name", gameName ?? string.Empty));
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0][0].ToString();
            }
            //得到默认数据
            dt = QueryMethod("select [data] from [r_game_data_info]");
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0][0].ToString();
            }
            // Null is returned only when both lookups produce no rows, whether because the table
            // is empty or because the queries failed.
            return null;
        }

        #endregion
    }
}
