/*
 * Drives the frmLoginServer login window through xUnit by setting its text boxes by name, clicking
 * its buttons, and reading the message boxes that Boxes answers and records. Most tests open the
 * window against FakeServer, take the request it received, check the deserialized fields and send
 * a reply. Others point the window at a StandIn process, or start the program's entry point, or
 * run the program itself under mono. Settings are read and written through reflection on the
 * program assembly. All tests share the process's Settings.Default values, so the constructor
 * resets isRemember before each one.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrowserAssistServer.Data;
using BrowserClientService;
using norbetia;
using Xunit;
using Command = BrowserAssistServer.SocketMessageProtocol.CommandParams;
using Child = BrowserAssistServer.SocketMessageProtocol.ChildParams;

namespace Tests
{
    /// <summary>
    /// The login window as the program starts it, against a server on loopback.
    /// </summary>
    public class LoginTests : IDisposable
    {
        /// <summary>
        /// The box text expected after the StandIn process refuses a request; the refusal test
        /// compares the last recorded box text with it.
        /// </summary>
        private const string Refusal = "授权服务器替身：拒绝一切请求。";
        /// <summary>
        /// Text box names for each tab, in the order Click assigns the '|' separated values; for
        /// example "player1|secret1" puts player1 in txt_lg_UserName and secret1 in txt_lg_Pwd.
        /// </summary>
        private static readonly string[] LoginFields = { "txt_lg_UserName", "txt_lg_Pwd" };
        private static readonly string[] RegFields = { "txt_reg_UserName", "txt_reg_Pwd", "txt_reg_PwdAgain", "txt_reg_Email", "txt_reg_QQ", "txt_reg_Recommend" };
        private static readonly string[] RechFields = { "txt_rec_UserName", "txt_rec_CardNum", "txt_rec_CardPwd" };
        private static readonly string[] UpdaFields = { "txt_up_UserName", "txt_up_Pwd", "txt_up_PwdNew", "txt_up_PwdNewAgain" };
        private static readonly string[] FindFields = { "txt_fd_UserName", "txt_fd_Email" };

        /// <summary>
        /// Created before the window, so its timer is already running when any box opens; it only
        /// ticks while messages are pumped, which WaitFor and a modal message box both do.
        /// </summary>
        private readonly Boxes boxes = new Boxes();
        /// <summary>
        /// Listens on a loopback port the system picks; tests pass that port to Open.
        /// </summary>
        private readonly FakeServer server = new FakeServer();
        /// <summary>
        /// Handed to each window; tests assert it stays hidden after a refused login or after the
        /// refusals.
        /// </summary>
        private readonly frmMain main = new frmMain();
        /// <summary>
        /// Null until Open runs; tests that start the program another way never set it.
        /// </summary>
        private frmLoginServer form;

        public LoginTests()
        {
            // xUnit builds a new instance for every test, so this runs each time; without it the
            // true stored by the start test would carry into later tests, and the login test
            // expects false after a refusal.
            Settings["isRemember"] = false;
        }

        public void Dispose()
        {
            this.main.Dispose();
            if (this.form != null)
            {
                this.form.Dispose();
            }
            this.server.Dispose();
            this.boxes.Dispose();
        }

        /// <summary>
        /// Looks up BrowserClientService.Properties.Settings by name in the assembly that holds
        /// frmLoginServer and reads its static Default; values are then read and set by setting
        /// name through the indexer.
        /// </summary>
        private static ApplicationSettingsBase Settings
        {
            get { return (ApplicationSettingsBase)typeof(frmLoginServer).Assembly.GetType("BrowserClientService.Properties.Settings").GetProperty("Default").GetValue(null, null); }
        }

        private void Open(int port)
        {
            // "测试" is the game name that comes back as PlayGame in each request the tests
            // deserialize; the port decides whether the window talks to FakeServer, a StandIn or a
            // port with no listener.
            this.form = new frmLoginServer("测试", this.main, "127.0.0.1", port, null, " ");
            this.form.Show();
        }

        private T Find<T>(string name) where T : Control
        {
            // Searches the whole control tree; Single throws when no control or more than one has
            // the name, so a renamed control fails the test at once.
            return Boxes.Find<T>(this.form, name);
        }

        /// <summary>
        /// Fills the fields with the '|' separated values, clicks the button on its tab and
        /// returns the texts of the message boxes the click itself opened.
        /// </summary>
        private string[] Click(string button, string[] fields, string values)
        {
            Button target = this.Find<Button>(button);
            // Selects the page that holds the button before clicking, so the button and its fields
            // are on the shown tab; buttons not placed directly on a TabPage are clicked where
            // they are.
            if (target.Parent is TabPage)
            {
                this.Find<TabControl>("tp_Function").SelectedTab = (TabPage)target.Parent;
            }
            // Each field takes the part at the same index: extra parts are ignored and too few
            // parts throw. With no fields, as for btn_Copy, the values string is never used. A
            // single space stands for a blank entry.
            string[] parts = values.Split('|');
            for (int i = 0; i < fields.Length; i++)
            {
                this.Find<TextBox>(fields[i]).Text = parts[i];
            }
            // A box shown by the click handler runs a modal loop in which the Boxes timer records
            // and closes it, so its text is in Texts when PerformClick returns; boxes raised later
            // by a server reply are not part of this result.
            int before = this.boxes.Texts.Count;
            target.PerformClick();
            return this.boxes.Texts.Skip(before).ToArray();
        }

        /// <summary>
        /// Each pair is a set of values and the message that refuses it, in the order of the checks.
        /// </summary>
        private void AssertChecks(string button, string[] fields, params string[] pairs)
        {
            // Each click must show exactly one refusal and leave the button enabled, which shows
            // no request was started; each set passes the checks before its own, so " |secret1"
            // fails only on the empty account.
            for (int i = 0; i < pairs.Length; i += 2)
            {
                Assert.Equal(new[] { pairs[i + 1] }, this.Click(button, fields, pairs[i]));
                Assert.True(this.Find<Button>(button).Enabled);
            }
        }

        private T Answer<T>(string button, Command command, Child child, object reply)
        {
            // Next comes before Reply because Reply writes to the connection FakeServer accepted;
            // the disabled button shows the window is waiting, and waiting for it to come back
            // pumps messages until the reply has been handled.
            T sent = this.server.Next<T>(command);
            Assert.False(this.Find<Button>(button).Enabled);
            this.server.Reply(command, child, reply);
            Boxes.WaitFor(() => this.Find<Button>(button).Enabled);
            return sent;
        }

        [Fact]
        public void StartShowsHandedMessageAndRememberedAccount()
        {
            // Stored values the window should show on start, because isRemember is set to true.
            Settings["userName"] = "remember1";
            Settings["userPwd"] = "secret1";
            Settings["isRemember"] = true;
            string[] seen = null;
            // A WinForms timer ticks inside the entry point's message loop; it records the first
            // visible login window's title and fields and closes it, after which Invoke is
            // expected to return.
            Timer look = new Timer { Interval = 50 };
            look.Tick += delegate
            {
                frmLoginServer shown = Application.OpenForms.OfType<frmLoginServer>().FirstOrDefault(f => f.Visible);
                if (shown != null)
                {
                    seen = new[] { shown.Text, Boxes.Find<TextBox>(shown, "txt_lg_UserName").Text, Boxes.Find<TextBox>(shown, "txt_lg_Pwd").Text };
                    shown.Close();
                }
            };
            look.Start();
            // The entry point is given only a message, so the StandIn on 5680 is where the program
            // is expected to connect.
            using (StandIn standIn = new StandIn(5680))
            {
                // The two arguments come back as the first box, joined by a space.
                typeof(frmLoginServer).Assembly.EntryPoint.Invoke(null, new object[] { new[] { "与远程服务器", "断开连接." } });
                // Invoke returns only after the window closes; the connected line printed
                // meanwhile is still queued in the StandIn output, so this wait succeeds
                // afterwards.
                standIn.WaitLine("connected");
            }
            look.Dispose();
            Assert.Equal("与远程服务器 断开连接.", this.boxes.Texts[0]);
            Assert.Equal(new[] { "[纵横]辅助登陆", "remember1", "secret1" }, seen);
        }

        [Fact]
        public void LoginChecksThenSendsLogiAndShowsTheRefusal()
        {
            this.Open(this.server.Port);
            // The box is ticked here, yet after the refused login the setting is still false, as
            // the last assertion checks.
            this.Find<CheckBox>("cb_Remember").Checked = true;
            this.AssertChecks("btn_lg_login", LoginFields,
                " |secret1", "请填写辅助账号!",
                "player1| ", "请填写辅助密码!");
            // With valid values the click shows no box and the request goes to FakeServer.
            Assert.Empty(this.Click("btn_lg_login", LoginFields, "player1|secret1"));
            TransferUserData_s sent = this.Answer<TransferUserData_s>("btn_lg_login", Command.logi, Child.failed, new TransferLoginData_c { ShowMsg = "账号已过期" });
            // MacAddress must match SysHelper on this machine and must not be empty; ReConnected
            // is false for a first login.
            Assert.Equal(new object[] { "player1", "secret1", "测试", SysHelper.GetMacAddressBySendARP(), false },
                new object[] { sent.UserName, sent.UserPwd, sent.PlayGame, sent.MacAddress, sent.ReConnected });
            Assert.NotEmpty(sent.MacAddress);
            Assert.Equal("账号已过期", this.boxes.Texts.Last());
            // A refusal leaves the window open and main hidden.
            Assert.Equal(new object[] { true, false, false }, new[] { this.form.Visible, this.main.Visible, Settings["isRemember"] });
        }

        [Fact]
        public void FailedConnectIsReported()
        {
            // FreePort releases its port before returning, so nothing listens and the window has
            // to report a connection timeout; WaitFor allows ten seconds.
            this.Open(StandIn.FreePort());
            Boxes.WaitFor(() => this.boxes.Texts.Contains("连接服务器超时"));
            Assert.True(this.form.Visible);
        }

        [Fact]
        public void RegisterChecksInOrderThenSendsRegi()
        {
            this.Open(this.server.Port);
            // In the first row, "abc" has three characters, below the six the first check needs.
            // The last row gives " abcdef" as recommender, which is still refused as equal to the
            // account, so the values are compared after trimming.
            this.AssertChecks("btn_reg_Register", RegFields,
                "abc|123456|123456|a@b.cn|12345|", "辅助账号不能为空且长度至少为6位!",
                "abcdef|12345|12345|a@b.cn|12345|", "辅助密码不能为空且长度至少为6位!",
                "abcdef|123456| |a@b.cn|12345|", "请填写辅助确认密码!",
                "abcdef|123456|654321|a@b.cn|12345|", "辅助密码与确认密码不一致!",
                "abcdef|123456|123456||12345|", "请填写保密邮箱!",
                "abcdef|123456|123456|a.b.cn|12345|", "邮箱格式不正确,请认真填写,可用于找回丢失密码!",
                "abcdef|123456|123456|a@b.cn||", "请填写联系QQ号码,请认真填写,可用于找回丢失密码!",
                "abcdef|123456|123456|a@b.cn|12345| abcdef", "新注册用户不能与推荐人相同!");
            // The account " abcdef " is sent as "abcdef", as the next assertion shows.
            Assert.Empty(this.Click("btn_reg_Register", RegFields, " abcdef |123456|123456|a@b.cn|12345|friend1"));
            TransferUserData_s sent = this.Answer<TransferUserData_s>("btn_reg_Register", Command.regi, Child.success, new TransferRegData_c { ShowMsg = "注册成功" });
            Assert.Equal(new object[] { "abcdef", "123456", "a@b.cn", "12345", "friend1", "测试" },
                new object[] { sent.UserName, sent.UserPwd, sent.Email, sent.QqNum, sent.Recommend, sent.PlayGame });
            Assert.Equal("注册成功", this.boxes.Texts.Last());
            // Success moves the window to the login tab and clears the register fields.
            Assert.Equal("tab_login", this.Find<TabControl>("tp_Function").SelectedTab.Name);
            Assert.Equal("", this.Find<TextBox>("txt_reg_UserName").Text);
        }

        [Fact]
        public void RechargeChecksThenSendsRech()
        {
            this.Open(this.server.Port);
            // A refused card must not raise ExpireChanged.
            this.form.ExpireChanged += (sender, e) => Assert.True(false, "no expiry on a refused card");
            this.AssertChecks("btn_rec_Recharge", RechFields,
                " |card1|key1", "请填写辅助账号!",
                "player1||key1", "请填写充值卡号!",
                "player1|card1| ", "请填写充值卡密钥!");
            Assert.Empty(this.Click("btn_rec_Recharge", RechFields, "player1|card1|key1"));
            TransferRechargeData_s sent = this.Answer<TransferRechargeData_s>("btn_rec_Recharge", Command.rech, Child.failed, new TransferRechargeData_c { ShowMsg = "充值卡无效" });
            Assert.Equal(new[] { "player1", "card1", "key1", "测试" }, new[] { sent.UserName, sent.CardNum, sent.CardPwd, sent.PlayGame });
            // The card number stays in its box after the refusal.
            Assert.Equal(new[] { "充值卡无效", "card1" }, new[] { this.boxes.Texts.Last(), this.Find<TextBox>("txt_rec_CardNum").Text });
        }

        [Fact]
        public void UpdateChecksThenSendsUpda()
        {
            this.Open(this.server.Port);
            // "new" has three characters and fails the six-character rule; "newpwe" differs from
            // "newpwd".
            this.AssertChecks("btn_up_Update", UpdaFields,
                "|old1|newpwd|newpwd", "请填写辅助账号!",
                "player1| |newpwd|newpwd", "请填写原辅助密码!",
                "player1|old1|new|new", "新辅助密码不能为空且长度至少为6位!",
                "player1|old1|newpwd|newpwe", "辅助密码与确认密码不一致!");
            Assert.Empty(this.Click("btn_up_Update", UpdaFields, "player1|old1|newpwd|newpwd"));
            TransferUpdateData_s sent = this.Answer<TransferUpdateData_s>("btn_up_Update", Command.upda, Child.success, new TransferUpdateData_c { ShowMsg = "修改成功" });
            Assert.Equal(new[] { "player1", "old1", "newpwd", "测试" }, new[] { sent.UserName, sent.UserPwd, sent.NewUserPwd, sent.PlayGame });
            // After success the old password box is cleared.
            Assert.Equal(new[] { "修改成功", "" }, new[] { this.boxes.Texts.Last(), this.Find<TextBox>("txt_up_Pwd").Text });
        }

        [Fact]
        public void FindChecksThenShowsAndCopiesThePassword()
        {
            this.Open(this.server.Port);
            // "play1" has five characters; a single space fails the QQ or email format.
            this.AssertChecks("btn_FindPwd", FindFields,
                "play1|a@b.cn", "辅助账号不能为空且长度至少为6位!",
                "player1| ", "QQ号或邮箱格式不正确!");
            Assert.Empty(this.Click("btn_FindPwd", FindFields, "player1|a@b.cn"));
            TransferFindData_s sent = this.Answer<TransferFindData_s>("btn_FindPwd", Command.find, Child.success, new TransferFindData_c { FindPwd = "found1" });
            Assert.Equal(new[] { "player1", "a@b.cn", "测试" }, new[] { sent.UserName, sent.EmailOrQQ, sent.PlayGame });
            Assert.True(this.Find<Panel>("pnl_Result").Visible);
            Assert.Equal("found1", this.Find<TextBox>("txt_FindPwd").Text);
            // btn_Copy takes no fields; its box is the only one the click opens.
            Assert.Equal(new[] { "已成功复制到剪贴板，使用[Ctrl+V]黏贴密码" }, this.Click("btn_Copy", new string[0], ""));
            Assert.Equal("found1", Clipboard.GetText());
            // Leaving the find tab hides the result panel again.
            this.Find<TabControl>("tp_Function").SelectedIndex = 0;
            Assert.False(this.Find<Panel>("pnl_Result").Visible);
        }

        [Fact]
        public void StandInRefusalsAreShownAndButtonsComeBack()
        {
            // Uses a StandIn process in place of FakeServer, so every request gets its refusal.
            using (StandIn standIn = new StandIn(StandIn.FreePort()))
            {
                this.Open(standIn.Port);
                string[][] requests =
                {
                    new[] { "btn_lg_login", "player1|secret1" },
                    new[] { "btn_reg_Register", "player1|123456|123456|a@b.cn|12345|" },
                    new[] { "btn_rec_Recharge", "player1|card1|key1" },
                    new[] { "btn_up_Update", "player1|old1|newpwd|newpwd" },
                    new[] { "btn_FindPwd", "player1|a@b.cn" },
                };
                string[][] fields = { LoginFields, RegFields, RechFields, UpdaFields, FindFields };
                for (int i = 0; i < requests.Length; i++)
                {
                    this.Click(requests[i][0], fields[i], requests[i][1]);
                    // The lambda reads i, but WaitFor finishes within the same iteration, so it
                    // sees the current value.
                    Boxes.WaitFor(() => this.Find<Button>(requests[i][0]).Enabled);
                    Assert.Equal(Refusal, this.boxes.Texts.Last());
                }
                // Five boxes for five requests: no request raised a check message, and each got
                // exactly one refusal.
                Assert.Equal(5, this.boxes.Texts.Count);
                Assert.False(this.main.Visible);
                // A refused find leaves the password box empty.
                Assert.Equal("", this.Find<TextBox>("txt_FindPwd").Text);
            }
        }

        [Fact]
        public void ServerNoticeAndNewVersionAreShown()
        {
            using (StandIn standIn = new StandIn(StandIn.FreePort()))
            {
                this.Open(standIn.Port);
                // Waits for the program's connection before sending it any lines.
                standIn.WaitLine("connected");
                // Cancel is the answer given to the new version prompt.
                this.boxes.Reply = DialogResult.Cancel;
                standIn.Say("veri none");
                standIn.Say("info 服务器维护通知");
                standIn.Say("veri http://update.example/new.exe");
                // "veri none" adds no box, so the two boxes are the notice and the version prompt.
                Boxes.WaitFor(() => this.boxes.Texts.Count == 2);
                Assert.Equal(new[] { "服务器维护通知", "发现新的版本，是否立即下载？" }, this.boxes.Texts);
                Assert.True(this.form.Visible);
            }
        }

        [Fact]
        public void LogoutAndStoppedVersionRestartTheProgramWithAMessage()
        {
            // Uses the same fixed port as the start test, since the program started on its own is
            // expected to connect there.
            using (StandIn standIn = new StandIn(5680))
            {
                AssertRestarts(standIn, "logo 您已被 注销", "您已被 注销");
                AssertRestarts(standIn, "veri none stop", "当前版本已经停用，请获取最新版本");
            }
        }

        private static void AssertRestarts(StandIn standIn, string line, string message)
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BrowserClientService.exe");
            // The program runs as its own process because it exits and starts itself again.
            Process client = Process.Start(new ProcessStartInfo("mono", exe) { UseShellExecute = false });
            standIn.WaitLine("connected");
            standIn.Say(line);
            // The first process must exit with code 0 within twenty seconds.
            Assert.True(client.WaitForExit(20000));
            Assert.Equal(0, client.ExitCode);
            Process restarted = null;
            // Scans /proc, so this works only on Linux. cmdline holds NUL-separated arguments;
            // with NUL turned to space, "mono\0<exe>\0您已被 注销\0" becomes "mono <exe> 您已被 注销 ",
            // which contains the exe followed by the message whether it came as one argument or
            // several.
            Boxes.WaitFor(() =>
            {
                foreach (string dir in Directory.GetDirectories("/proc"))
                {
                    int pid;
                    if (int.TryParse(Path.GetFileName(dir), out pid) && pid != client.Id
                        && (File.Exists(dir + "/cmdline") ? File.ReadAllText(dir + "/cmdline") : "").Replace('\0', ' ').Contains(exe + " " + message))
                    {
                        restarted = Process.GetProcessById(pid);
                    }
                }
                return restarted != null;
            });
            // The restarted copy is killed so it does not outlive the test.
            restarted.Kill();
        }

        [Fact]
        public void LinksStartTheirAddresses()
        {
            this.Open(this.server.Port);
            foreach (string name in new[] { "btn_Help", "btn_Buy", "btn_rec_Buy", "btnFeedback" })
            {
                // Each link button is expected to let a Win32Exception escape its click.
                Assert.Throws<Win32Exception>(() => this.Click(name, new string[0], ""));
            }
            PictureBox banner = this.Find<PictureBox>("pic_Banner");
            // The banner's image must be 640 by 65.
            Assert.Equal(new Size(640, 65), banner.BackgroundImage.Size);
            // OnClick is protected, so it is called by reflection, which wraps any exception it
            // throws in TargetInvocationException.
            Assert.Throws<TargetInvocationException>(() => typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(banner, new object[] { EventArgs.Empty }));
            Assert.NotNull(this.form.Icon);
        }
    }
}
