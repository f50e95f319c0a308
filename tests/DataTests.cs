/*
 * Two classes of tests. The first checks SqliteHelper and the add-server dialog on the data file
 * found through Boxes.StartupPath: server entries, game accounts, auto-login keys and game data.
 * That file is shared, so each of these tests deletes the rows it adds. The second checks the
 * static SqlliteHelper on a new temporary file for each test, created with password "1234". The
 * three overload groups InsertData, delegateData and BooldList are picked by argument count to
 * reach each of its three tables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using norbetia;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The add-server dialog and SqliteHelper on the shipped DATA\Data.dat.
    /// </summary>
    public class SqliteHelperTests
    {
        private readonly SqliteHelper helper;

        public SqliteHelperTests()
        {
            Boxes.StartupPath();
            this.helper = new SqliteHelper();
        }

        private DataRow[] Servers(string name)
        {
            // Matches names exactly, in memory, after loading the whole server list.
            return this.helper.GetServerListInfo().Select().Where(r => r["SERVER_NAME"].ToString() == name).ToArray();
        }

        private List<string> AddServer(string name, string address)
        {
            using (Boxes boxes = new Boxes())
            using (frmAddGameServer dialog = new frmAddGameServer())
            {
                dialog.Show();
                Boxes.Find<TextBox>(dialog, "txtServerName").Text = name;
                Boxes.Find<TextBox>(dialog, "txtServerAddress").Text = address;
                Boxes.Find<Button>(dialog, "btnAdd").PerformClick();
                // A dialog that accepted its input has closed and been disposed. One that recorded
                // a message stays open, so the two must agree.
                Assert.Equal(boxes.Texts.Count == 0, dialog.IsDisposed);
                return boxes.Texts;
            }
        }

        [Fact]
        public void AddServerDialogStoresAssistServerWithScheme()
        {
            Assert.Empty(this.AddServer(" 测试服 ", "game.test:80"));
            Assert.Empty(this.AddServer("测试服2", "https://game.test"));
            DataRow[] rows = this.Servers("测试服").Concat(this.Servers("测试服2")).ToArray();
            Assert.Equal(new[] { "http://game.test:80", "https://game.test" }, rows.Select(r => r["SERVER_ADDRESS"].ToString()));
            Assert.All(rows, r => Assert.Equal("辅助", r["SERVER_TYPE"]));
            this.helper.DeleteServerInfo(rows.Select(r => r["SEQ_ID"].ToString()).ToList());
            Assert.Empty(this.Servers("测试服"));
        }

        [Fact]
        public void AddServerDialogRefusesEmptyNameOrAddress()
        {
            // A name or address made only of spaces counts as empty. Each case yields one message,
            // and no row is written.
            Assert.Equal(new[] { "服务名称不能为空!" }, this.AddServer("  ", "game.test"));
            Assert.Equal(new[] { "服务地址不能为空!" }, this.AddServer("空地址", " "));
            Assert.Empty(this.Servers("空地址"));
        }

        [Fact]
        public void ServerListFiltersByType()
        {
            this.helper.InsertServerInfo("类型甲", "游戏", "http://a.test");
            this.helper.InsertServerInfo("类型乙", "辅助", "http://b.test");
            List<string> all = this.helper.GetServerListInfo().Select().Select(r => r["SERVER_NAME"].ToString()).ToList();
            // With no argument every type is listed. With "辅助" only rows of that type are listed.
            List<string> assist = this.helper.GetServerListInfo("辅助").Select().Select(r => r["SERVER_NAME"].ToString()).ToList();
            Assert.Contains("类型甲", all);
            Assert.Contains("类型乙", all);
            Assert.DoesNotContain("类型甲", assist);
            Assert.Contains("类型乙", assist);
            this.helper.DeleteServerInfo(this.Servers("类型甲").Concat(this.Servers("类型乙")).Select(r => r["SEQ_ID"].ToString()).ToList());
        }

        [Fact]
        public void GameAccountsAreAddedUpdatedAndDeleted()
        {
            // The insert arguments follow the column order name, assistant, address, remark, user
            // name, password. The null remark reads back as "".
            this.helper.InsertGameInfo("游戏甲", "辅助甲", "http://g.test", null, "user", "pwd");
            DataRow row = this.helper.GetGameListInfo().Select().Single(r => r["GAME_NAME"].ToString() == "游戏甲");
            int id = Convert.ToInt32(row["SEQ_ID"]);
            Assert.Equal("", row["REMARK"]);

            // The update takes the same order after the id. A null leaves its column unchanged, so
            // only the remark and the password change.
            this.helper.UpdateGameInfo(id, null, null, null, "备注", null, "new");
            DataRow updated = this.helper.GetGameInfo(id).Rows[0];
            Assert.Equal(new object[] { "游戏甲", "辅助甲", "http://g.test", "备注", "user", "new" },
                new[] { "GAME_NAME", "GAME_ASSISTANT", "GAME_ADDRESS", "REMARK", "GAME_USERNAME", "GAME_PASSWORD" }.Select(c => updated[c]));

            this.helper.DeleteGameInfo(new List<string> { id.ToString() });
            Assert.Equal(0, this.helper.GetGameInfo(id).Rows.Count);
        }

        [Fact]
        public void AutoLoginKeyAndGameDataFallBack()
        {
            // A missing key reads as "" and missing game data as null. The test relies on both
            // tables starting empty, because the finally block deletes every row in them.
            Assert.Equal("", this.helper.GetAutoLoginKey("http://g.test"));
            Assert.Null(this.helper.GetGameData("甲"));
            this.helper.ExecuteSql("INSERT INTO [t_game_auto_login] VALUES ('http://g.test','KEY1')");
            this.helper.ExecuteSql("INSERT INTO [r_game_data_info] VALUES ('甲','数据甲'),('乙','数据乙')");
            try
            {
                Assert.Equal("KEY1", this.helper.GetAutoLoginKey(" http://g.test "));
                Assert.Equal("数据乙", this.helper.GetGameData("乙"));
                // A name with no row, "丙", falls back to "数据甲" rather than null.
                Assert.Equal("数据甲", this.helper.GetGameData("丙"));
            }
            finally
            {
                this.helper.ExecuteSql("DELETE FROM [t_game_auto_login]; DELETE FROM [r_game_data_info]");
            }
        }
    }

    /// <summary>
    /// SqlliteHelper on a task data file made by its own CreatTable.
    /// </summary>
    public class SqlliteHelperTests : IDisposable
    {
        /// <summary>
        /// A GUID name gives each test instance its own file. xUnit builds a new instance, and so
        /// runs the constructor, for every test.
        /// </summary>
        private readonly string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");

        public SqlliteHelperTests()
        {
            SqlliteHelper.CreatTable(this.path, "1234", "create table NpcAndBuy(GameName,DataType,Dataname,GameData,GameKeys,GameType,GameLoction);"
                + "create table TaskList(GameName,DataType,DataName,GameData,GamePoint,SleepTime,ImageCount,ImageList,Window);"
                + "create table test(text,image)");
            // ConnSqlLiteDbPath is static, so each test points it at its own file before using the
            // helper.
            SqlliteHelper.ConnSqlLiteDbPath = this.path;
        }

        public void Dispose()
        {
            File.Delete(this.path);
        }

        private static int Count(string table)
        {
            // The table name is concatenated into the SQL, so only the fixed names used in this
            // class are passed.
            return Convert.ToInt32(SqlliteHelper.QueryMethod("select count(*) from " + table).Rows[0][0]);
        }

        [Fact]
        public void InsertsAndDeletesEachTable()
        {
            // Eight arguments write NpcAndBuy, ten write TaskList, and three write test; the first
            // argument is the file password.
            SqlliteHelper.InsertData("1234", "游戏", "类型", "名称", "数据", "F1", "NPC", "1,2");
            SqlliteHelper.InsertData("1234", "游戏", "日常", "图1", "AB", "3,4", "500", "1", "1", "win7");
            SqlliteHelper.InsertData("1234", "文字", "12-34");
            Assert.Equal(new[] { 1, 1, 1 }, new[] { Count("NpcAndBuy"), Count("TaskList"), Count("test") });
            Assert.Equal("名称", SqlliteHelper.GetDataTable("select Dataname from NpcAndBuy", "1234").Rows[0][0]);
            // The image string "12-34" comes back from BooldList as "1234", without its dash.
            Assert.Equal("1234", SqlliteHelper.BooldList("select text,image from test", "1234").Single().bmp);

            // The delete overloads likewise go by count: six arguments for NpcAndBuy, seven for
            // TaskList and two for test. Each removes the row just inserted.
            SqlliteHelper.delegateData("1234", "类型", "名称", "数据", "NPC", "1,2");
            SqlliteHelper.delegateData("1234", "日常", "图1", "AB", "3,4", "1", "1");
            SqlliteHelper.delegateData("1234", "文字");
            Assert.Equal(new[] { 0, 0, 0 }, new[] { Count("NpcAndBuy"), Count("TaskList"), Count("test") });
        }

        [Fact]
        public void TablesAndQueriesUseTheConfiguredPassword()
        {
            Assert.True(SqlliteHelper.ExistTable("test"));
            // A name containing a quote gives false rather than an error.
            Assert.False(SqlliteHelper.ExistTable("te'st"));
            SqlliteHelper.ExecuteSql("create table extra(a)");
            Assert.True(SqlliteHelper.ExistTable("extra"));
            using (Boxes boxes = new Boxes())
            {
                // With the wrong password, GetDataTable and BooldList each return nothing and add
                // one text, making two in all. InsertData with the wrong password throws instead.
                Assert.Empty(SqlliteHelper.GetDataTable("select * from test", "wrong").Rows);
                Assert.Empty(SqlliteHelper.BooldList("select * from test", "wrong"));
                Assert.Equal(2, boxes.Texts.Count);
            }
            Assert.ThrowsAny<Exception>(() => SqlliteHelper.InsertData("wrong", "游戏", "类型", "名称", "数据", "F1", "NPC", "1,2"));
            Assert.ThrowsAny<Exception>(() => SqlliteHelper.InsertData("wrong", "游戏", "日常", "图1", "AB", "3,4", "500", "1", "1", "win7"));
        }
    }
}
