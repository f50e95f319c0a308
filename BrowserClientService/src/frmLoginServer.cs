/*
 * Runs a tabbed account window for one named game, covering login, registration, card recharge,
 * password change and password recovery. Each button sends a serialized request through
 * clientHelper1 and disables itself until the matching reply comes back. Replies arrive in
 * clientHelper1_ReceiveGameDataHandler, which switches on the command code, deserializes the
 * payload, shows the result and re-enables the button. A successful login made before any socket
 * close saves the remembered fields, hides this form, shows the caller's success window and starts
 * a one-minute timer. That timer reconnects, replays the stored login, and ends the process after
 * ten ticks without a connection.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BrowserAssistServer;
using BrowserClientService.Properties;
using BrowserAssistServer.Data;
using Microsoft.Win32;
using System.Diagnostics;
using norbetia;

namespace BrowserClientService
{
    public partial class frmLoginServer : MireRen.UI.Skin.BaseForm
    {
        /// <summary>
        /// Raised with the server's expiry time after every successful login reply, including
        /// reconnect logins, and after every successful recharge.
        /// </summary>
        public event EventHandler<ExpireEventArgs> ExpireChanged;
        /// <summary>
        /// Game name from the constructor, copied into every outgoing request so that each account
        /// operation is scoped to this game.
        /// </summary>
        private string PlayGame;
        /// <summary>
        /// Shown in place of this form after login; closing it also closes this hidden form.
        /// </summary>
        private Form frmSuccessWindow;
        /// <summary>
        /// False until the socket reports a close. After that, connect timeouts are no longer
        /// shown, and login success replies skip the show-window block, so timer reconnects stay
        /// silent.
        /// </summary>
        private bool isTryConnected = false;
        /// <summary>
        /// Counts timer ticks spent disconnected and is reset to zero on each reconnect; reaching
        /// 10 restarts the program.
        /// </summary>
        private int tryConnectedCount;

        /// <summary>
        /// Chains to the parameterless constructor so the controls and socket handlers exist before
        /// they are configured here. For example, game "X" with a designer title "Login" gives the
        /// window title "[X]Login".
        /// </summary>
        public frmLoginServer(string gameName, Form successWindow, string serverAddress, int serverPort, string noticeAddress, string adAddress)
            : this()
        {
            PlayGame = gameName;
            frmSuccessWindow = successWindow;

            clientHelper1.HostAddress = serverAddress;
            clientHelper1.HostPort = serverPort;
            clientHelper1.PlayGame = gameName;
            this.Text = "[" + gameName + "]" + this.Text;
            // The null coalescing must come before Trim, or a null address would throw. Blank or
            // whitespace-only addresses also fall back to about:blank, while non-blank ones are
            // navigated untrimmed.
            noticeAddress = noticeAddress ?? "about:blank";
            adAddress = adAddress ?? "about:blank";
            this.wb_SmallAD.Navigate(string.IsNullOrEmpty(adAddress.Trim()) ? "about:blank" : adAddress);
            this.wb_Notice.Navigate(string.IsNullOrEmpty(noticeAddress.Trim()) ? "about:blank" : noticeAddress);

        }

        /// <summary>
        /// Hold the login name and password exactly as typed at the last login click, because the
        /// reconnect timer resends them after the text boxes are cleared.
        /// </summary>
        private string UserName = string.Empty;
        private string UserPwd = string.Empty;

        #region

        public frmLoginServer()
        {
            InitializeComponent();
            // This is a static setting, so it turns off the cross-thread access check for every
            // control in the process, not only this form.
            Control.CheckForIllegalCrossThreadCalls = false;
            this.clientHelper1.ReceiveGameDataHandler += new EventHandler<ClientHelper.GameDataEventArgs>(clientHelper1_ReceiveGameDataHandler);
            this.clientHelper1.SocketErrorHandler += new EventHandler<ClientHelper.SocketErrorInfo>(clientHelper1_SocketErrorHandler);
            // Restores the saved name and password; the password is only non-empty if it was saved
            // with the remember box checked.
            if (Settings.Default.isRemember)
            {
                txt_lg_UserName.Text = Settings.Default.userName;
                txt_lg_Pwd.Text = Settings.Default.userPwd;
                cb_Remember.Checked = Settings.Default.isRemember;
            }
        }

        /// <summary>
        /// A connect timeout is reported only while no socket close has been seen. A close just
        /// sets the flag the timer and login handler depend on, and other error types are ignored.
        /// </summary>
        void clientHelper1_SocketErrorHandler(object sender, ClientHelper.SocketErrorInfo e)
        {
            switch (e.SocketErrorType)
            {
                case ClientHelper.SocketErrorType.ConnectedError:
                    if (!isTryConnected)    // 启动这里不提示
                        MessageBox.Show("连接服务器超时");
                    break;

                case ClientHelper.SocketErrorType.SocketClose:
                    isTryConnected = true;
                    break;
            }
        }

        /// <summary>
        /// Called once per server message; each branch deserializes e.Data into the reply type for
        /// its command before inspecting the child command.
        /// </summary>
        void clientHelper1_ReceiveGameDataHandler(object sender, ClientHelper.GameDataEventArgs e)
        {
            switch (e.Command)
            {
                case SocketMessageProtocol.CommandParams.logi:  // 登陆命令返回
                    {
                        #region

                        // The same payload type serves both success and failure, so ShowMsg and
                        // ExpireTime are read from one object.
                        TransferLoginData_c loginDataInfo = (TransferLoginData_c)SerializeHelper.Deserialize(e.Data, typeof(TransferLoginData_c));
                        if (e.ChildCommand == SocketMessageProtocol.ChildParams.success)    // 成功
                        {
                            // Only an interactive first login, with a success window supplied,
                            // swaps windows. Reconnect logins fall through to the expiry event
                            // alone.
                            if (frmSuccessWindow != null && !isTryConnected)
                            {
                                // Invoke is synchronous, so the settings read the text boxes here
                                // before ClearTextControl empties them below; reversing the order
                                // would save blank values.
                                Invoke(new MethodInvoker(() =>
                                {
                                    Settings.Default.userName = txt_lg_UserName.Text.Trim();
                                    // The name is always saved, but the password is kept only when
                                    // remember is checked and is otherwise overwritten with an
                                    // empty string.
                                    Settings.Default.userPwd = cb_Remember.Checked ? txt_lg_Pwd.Text.Trim() : string.Empty;
                                    Settings.Default.isRemember = cb_Remember.Checked;
                                    Settings.Default.Save();
                                    // 登陆成功隐藏窗口
                                    this.tmrLocalCheck.Interval = 60000;
                                    this.tmrLocalCheck.Start();
                                    this.Hide();
                                    frmSuccessWindow.Icon = this.Icon;
                                    frmSuccessWindow.Show();
                                    frmSuccessWindow.Text = loginDataInfo.DetailInfo;
                                    this.Owner = frmSuccessWindow;
                                    MessageBox.Show("账号到期日期时间为：" + loginDataInfo.ExpireTime);
                                    // Ties this form's lifetime to the success window, so closing
                                    // that window closes this hidden form as well.
                                    frmSuccessWindow.FormClosed += (closedSender, closedArgs) =>
                                    {
                                        this.Close();
                                    };
                                }));
                                // Empties the login tab's text boxes; the credentials needed later
                                // are already held in UserName and UserPwd.
                                ClearTextControl(this.tab_login);
                            }

                            if (ExpireChanged != null)
                            {
                                ExpireEventArgs eventArgs = new ExpireEventArgs();
                                eventArgs.ExpireTime = loginDataInfo.ExpireTime;
                                ExpireChanged(this, eventArgs);
                            }
                        }
                        // A failure shows the server's text. Child codes that are neither success
                        // nor failed show nothing.
                        if (e.ChildCommand == SocketMessageProtocol.ChildParams.failed)
                        {
                            MessageBox.Show(loginDataInfo.ShowMsg);
                        }


                        // Runs for every child code, so the login button returns after failures as
                        // well. DialogResult is set to OK in either case.
                        Invoke(new MethodInvoker(() =>
                        {
                            this.btn_lg_login.Enabled = true;
                            base.DialogResult = DialogResult.OK;
                        }));

                        #endregion
                        break;
                    }

                case SocketMessageProtocol.CommandParams.rech:  // 充值命令返回
                    {
                        #region

                        // The recharge reply follows the same pattern. Success clears the tab and
                        // raises the new expiry, and the server message is shown for every
                        // outcome.
                        TransferRechargeData_c rechargeInfo = (TransferRechargeData_c)SerializeHelper.Deserialize(e.Data, typeof(TransferRechargeData_c));
                        if (e.ChildCommand == SocketMessageProtocol.ChildParams.success)    // 充值成功
                        {
                            ClearTextControl(this.tab_recharge);
                            if (ExpireChanged != null)
                            {
                                ExpireEventArgs eventArgs = new ExpireEventArgs();
                                eventArgs.ExpireTime = rechargeInfo.ExpireTime;
                                ExpireChanged(this, eventArgs);
                            }
                        }
                        MessageBox.Show(rechargeInfo.ShowMsg);

                        Invoke(new MethodInvoker(() =>
                        {
                            this.btn_rec_Recharge.Enabled = true;
                        }));

                        #endregion
                        break;
                    }

                case SocketMessageProtocol.CommandParams.regi:  // 注册命令返回
                    {
                        #region

                        // After a successful registration the form clears the registration fields
                        // and switches to the login tab, ready for the new account.
                        TransferRegData_c regDataInfo = (TransferRegData_c)SerializeHelper.Deserialize(e.Data, typeof(TransferRegData_c));
                        if (e.ChildCommand == SocketMessageProtocol.ChildParams.success)    // 注册成功
                        {
                            ClearTextControl(this.tab_reg);
                            Invoke(new MethodInvoker(() => this.tp_Function.SelectedTab = this.tab_login));
                        }
                        MessageBox.Show(regDataInfo.ShowMsg);

                        Invoke(new MethodInvoker(() =>
                        {
                            this.btn_reg_Register.Enabled = true;
                        }));

                        #endregion
                        break;
                    }

                case SocketMessageProtocol.CommandParams.upda:  // 更新密码命令返回
                    {
                        #region

                        // The message is shown before the fields are cleared, and it appears for
                        // success and failure alike.
                        TransferUpdateData_c updateDataInfo = (TransferUpdateData_c)SerializeHelper.Deserialize(e.Data, typeof(TransferUpdateData_c));
                        MessageBox.Show(updateDataInfo.ShowMsg);
                        if (e.ChildCommand == SocketMessageProtocol.ChildParams.success)    // 更新密码成功
                        {
                            ClearTextControl(this.tab_update);
                        }

                        Invoke(new MethodInvoker(() =>
                        {
                            this.btn_up_Update.Enabled = true;
                        }));

                        #endregion
                        break;
                    }

                case SocketMessageProtocol.CommandParams.find:  // 找回密码命令返回
                    {
                        #region

                        // A successful recovery shows the returned password in the result panel
                        // instead of a message box; a failure shows only the server's message.
                        TransferFindData_c findDataInfo = (TransferFindData_c)SerializeHelper.Deserialize(e.Data, typeof(TransferFindData_c));
                        if (e.ChildCommand == SocketMessageProtocol.ChildParams.success)    // 找回密码成功
                        {
                            ClearTextControl(this.tab_find);
                            Invoke(new MethodInvoker(() =>
                            {
                                this.txt_FindPwd.Text = findDataInfo.FindPwd;
                                this.pnl_Result.Visible = true;
                            }));
                        }
                        else
                        {
                            MessageBox.Show(findDataInfo.ShowMsg);
                        }

                        Invoke(new MethodInvoker(() =>
                        {
                            this.btn_FindPwd.Enabled = true;
                        }));

                        #endregion
                        break;
                    }

                case SocketMessageProtocol.CommandParams.logo:  // 服务器注销命令
                    // Any non-empty message is passed as an argument to a fresh copy of this
                    // program, which runs before this process exits. An empty message just exits.
                    TransferLogOutData_c logoutInfo = (TransferLogOutData_c)SerializeHelper.Deserialize(e.Data, typeof(TransferLogOutData_c));
                    if (!string.IsNullOrEmpty(logoutInfo.ShowMsg))
                    {
                        Process.Start(Application.ExecutablePath, logoutInfo.ShowMsg);
                    }
                    Environment.Exit(0);
                    break;

                case SocketMessageProtocol.CommandParams.veri:  // 版本更新
                    TransferVerData tvd = (TransferVerData)SerializeHelper.Deserialize(e.Data, typeof(TransferVerData));
                    // If the server stops this version, a new copy is started with a stop notice,
                    // a valid update page is opened, and the process exits. Otherwise the user is
                    // only asked whether to update.
                    if (tvd.IsStop)
                    {
                        Process.Start(Application.ExecutablePath, "当前版本已经停用，请获取最新版本");
                        if (IsWebAddress(tvd.UpdateUrl))
                        {
                            Process.Start(tvd.UpdateUrl);
                        }
                        Environment.Exit(0);
                    }
                    else
                    {
                        if (IsWebAddress(tvd.UpdateUrl) && DialogResult.OK == MessageBox.Show("发现新的版本，是否立即下载？", "更新提示", MessageBoxButtons.OKCancel))
                        {
                            Process.Start(tvd.UpdateUrl);
                            // Lets pending window messages run before the hard exit that follows.
                            Application.DoEvents();
                            Environment.Exit(0);
                        }
                    }
                    break;

                case SocketMessageProtocol.CommandParams.info:  // 客户端通知信息
                    TransferMsgData tmd = (TransferMsgData)SerializeHelper.Deserialize(e.Data, typeof(TransferMsgData));
                    MessageBox.Show(tmd.ShowMsg);
                    break;
            }
        }

        private static bool IsWebAddress(string address)
        {
            Uri uri;
            return !string.IsNullOrEmpty(address)
                && Uri.TryCreate(address, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }

        /// <summary>
        /// Only direct children that are TextBox are cleared; text boxes nested inside panels or
        /// group boxes in the tab are left alone. A box owned by another thread is cleared through
        /// the form's Invoke.
        /// </summary>
        private void ClearTextControl(Control container)
        {
            foreach (Control ctl in container.Controls)
            {
                if (ctl is TextBox)
                {
                    if (ctl.InvokeRequired)
                    {
                        Invoke(new MethodInvoker(() =>
                        {
                            ctl.Text = string.Empty;
                        }));
                    }
                    else
                    {
                        ctl.Text = string.Empty;
                    }
                }
            }
        }

        public bool IsEmail(string email)
        {
            return System.Text.RegularExpressions.Regex.IsMatch(email, @"^\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*$");
        }

        /// <summary>
        /// 点击注册按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_lg_Reg_Click(object sender, EventArgs e)
        {
            // Registration lives on its own tab, so the button only switches tabs.
            this.tp_Function.SelectedTab = tab_reg;
        }

        /// <summary>
        /// 点击登陆按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_lg_login_Click(object sender, EventArgs e)
        {
            // Emptiness is checked on the trimmed text, but the untrimmed text is what gets sent
            // and stored below.
            if (this.txt_lg_UserName.Text.Trim().Length <= 0)
            {
                MessageBox.Show("请填写辅助账号!");
                this.txt_lg_UserName.Focus();
                return;
            }
            if (this.txt_lg_Pwd.Text.Trim().Length <= 0)
            {
                MessageBox.Show("请填写辅助密码!");
                this.txt_lg_Pwd.Focus();
                return;
            }

            TransferUserData_s userDataInfo = new TransferUserData_s();
            userDataInfo.UserName = UserName = this.txt_lg_UserName.Text;
            userDataInfo.UserPwd = UserPwd = this.txt_lg_Pwd.Text;
            // The machine's MAC address travels with the login so the server can tie the session
            // to a device.
            userDataInfo.MacAddress = SysHelper.GetMacAddressBySendARP();
            userDataInfo.PlayGame = this.PlayGame;
            this.clientHelper1.SendSocketMsg(SerializeHelper.Serialize(userDataInfo), SocketMessageProtocol.CommandParams.logi);
            // Stays disabled until a logi reply arrives; if no reply ever comes, the button is not
            // re-enabled.
            this.btn_lg_login.Enabled = false;
        }

        /// <summary>
        /// 点击会员注册
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_reg_Register_Click(object sender, EventArgs e)
        {
            // Account name and password each need at least six characters after trimming. For
            // example, "  abc12 " trims to five characters and is rejected.
            if (this.txt_reg_UserName.Text.Trim().Length < 6)
            {
                MessageBox.Show("辅助账号不能为空且长度至少为6位!");
                this.txt_reg_UserName.Focus();
                return;
            }
            if (this.txt_reg_Pwd.Text.Trim().Length < 6)
            {
                MessageBox.Show("辅助密码不能为空且长度至少为6位!");
                this.txt_reg_Pwd.Focus();
                return;
            }
            if (this.txt_reg_PwdAgain.Text.Trim().Length <= 0)
            {
                MessageBox.Show("请填写辅助确认密码!");
                this.txt_reg_PwdAgain.Focus();
                return;
            }
            if (this.txt_reg_Pwd.Text.Trim() != this.txt_reg_PwdAgain.Text.Trim())
            {
                MessageBox.Show("辅助密码与确认密码不一致!");
                this.txt_reg_PwdAgain.Focus();
                return;
            }
            if (this.txt_reg_Email.Text.Trim().Length <= 0)
            {
                MessageBox.Show("请填写保密邮箱!");
                this.txt_reg_Email.Focus();
                return;
            }
            if (!IsEmail(txt_reg_Email.Text.Trim()))
            {
                MessageBox.Show("邮箱格式不正确,请认真填写,可用于找回丢失密码!");
                this.txt_reg_Email.Focus();
                return;
            }
            if (this.txt_reg_QQ.Text.Trim().Length <= 0)
            {
                MessageBox.Show("请填写联系QQ号码,请认真填写,可用于找回丢失密码!");
                this.txt_reg_QQ.Focus();
                return;
            }
            // The referrer field may be blank. A blank never equals a name that already passed the
            // six-character check, so the check only stops self-referral.
            if (this.txt_reg_UserName.Text.Trim() == this.txt_reg_Recommend.Text.Trim())
            {
                MessageBox.Show("新注册用户不能与推荐人相同!");
                this.txt_reg_Recommend.Focus();
                return;
            }

            TransferUserData_s userDataInfo = new TransferUserData_s();
            userDataInfo.UserName = this.txt_reg_UserName.Text.Trim();
            userDataInfo.UserPwd = this.txt_reg_Pwd.Text.Trim();
            userDataInfo.Email = this.txt_reg_Email.Text.Trim();
            userDataInfo.QqNum = this.txt_reg_QQ.Text.Trim();
            userDataInfo.Recommend = this.txt_reg_Recommend.Text.Trim();
            userDataInfo.MacAddress = SysHelper.GetMacAddressBySendARP();
            userDataInfo.PlayGame = this.PlayGame;
            // Sends every field trimmed, unlike login, and the button stays disabled until the
            // regi reply.
            this.clientHelper1.SendSocketMsg(SerializeHelper.Serialize(userDataInfo), SocketMessageProtocol.CommandParams.regi);
            this.btn_reg_Register.Enabled = false;
        }

        /// <summary>
        /// 点击充值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_rec_Recharge_Click(object sender, EventArgs e)
        {
            // All three fields only need to be non-empty; whether the card is valid is decided by
            // the server in its rech reply.
            if (this.txt_rec_UserName.Text.Trim().Length <= 0)
            {
                MessageBox.Show("请填写辅助账号!");
                this.txt_rec_UserName.Focus();
                return;
            }
            if (this.txt_rec_CardNum.Text.Trim().Length <= 0)
            {
                MessageBox.Show("请填写充值卡号!");
                this.txt_rec_CardNum.Focus();
                return;
            }
            if (this.txt_rec_CardPwd.Text.Trim().Length <= 0)
            {
                MessageBox.Show("请填写充值卡密钥!");
                this.txt_rec_CardPwd.Focus();
                return;
            }

            TransferRechargeData_s rechInfo = new TransferRechargeData_s();
            rechInfo.PlayGame = this.PlayGame;
            rechInfo.UserName = this.txt_rec_UserName.Text.Trim();
            rechInfo.CardNum = this.txt_rec_CardNum.Text.Trim();
            rechInfo.CardPwd = this.txt_rec_CardPwd.Text.Trim();
            this.clientHelper1.SendSocketMsg(SerializeHelper.Serialize(rechInfo), SocketMessageProtocol.CommandParams.rech);
            this.btn_rec_Recharge.Enabled = false;
        }

        /// <summary>
        /// 点击更新密码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_up_Update_Click(object sender, EventArgs e)
        {
            if (this.txt_up_UserName.Text.Trim().Length <= 0)
            {
                MessageBox.Show("请填写辅助账号!");
                this.txt_up_UserName.Focus();
                return;
            }
            if (this.txt_up_Pwd.Text.Trim().Length <= 0)
            {
                MessageBox.Show("请填写原辅助密码!");
                this.txt_up_Pwd.Focus();
                return;
            }
            // The old password only needs to be non-empty, while the new one needs six characters.
            // The confirmation is compared after trimming both values.
            if (this.txt_up_PwdNew.Text.Trim().Length < 6)
            {
                MessageBox.Show("新辅助密码不能为空且长度至少为6位!");
                this.txt_up_PwdNew.Focus();
                return;
            }
            if (this.txt_up_PwdNewAgain.Text.Trim() != this.txt_up_PwdNew.Text.Trim())
            {
                MessageBox.Show("辅助密码与确认密码不一致!");
                this.txt_up_PwdNewAgain.Focus();
                return;
            }

            TransferUpdateData_s upDataInfo = new TransferUpdateData_s();
            upDataInfo.PlayGame = this.PlayGame;
            upDataInfo.UserName = this.txt_up_UserName.Text.Trim();
            upDataInfo.UserPwd = this.txt_up_Pwd.Text.Trim();
            upDataInfo.NewUserPwd = this.txt_up_PwdNew.Text.Trim();
            this.clientHelper1.SendSocketMsg(SerializeHelper.Serialize(upDataInfo), SocketMessageProtocol.CommandParams.upda);
            this.btn_up_Update.Enabled = false;
        }

        /// <summary>
        /// 找回密码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_FindPwd_Click(object sender, EventArgs e)
        {
            // The second field may hold an email or another contact number, so only its presence
            // is checked here and the server does the matching.
            if (this.txt_fd_UserName.Text.Trim().Length < 6)
            {
                MessageBox.Show("辅助账号不能为空且长度至少为6位!");
                this.txt_fd_UserName.Focus();
                return;
            }
            if (this.txt_fd_Email.Text.Trim().Length <= 0)
            {
                MessageBox.Show("QQ号或邮箱格式不正确!");
                this.txt_fd_Email.Focus();
                return;
            }

            TransferFindData_s fd = new TransferFindData_s();
            fd.UserName = this.txt_fd_UserName.Text.Trim();
            fd.EmailOrQQ = this.txt_fd_Email.Text.Trim();
            fd.PlayGame = this.PlayGame;
            this.clientHelper1.SendSocketMsg(SerializeHelper.Serialize(fd), SocketMessageProtocol.CommandParams.find);
            this.btn_FindPwd.Enabled = false;
        }

        /// <summary>
        /// Clipboard.SetText throws on an empty string or when another program holds the clipboard.
        /// Both cases land in the catch and ask the user to copy by hand.
        /// </summary>
        private void btn_Copy_Click(object sender, EventArgs e)
        {
            try
            {
                Clipboard.SetText(this.txt_FindPwd.Text.Trim());
                MessageBox.Show("已成功复制到剪贴板，使用[Ctrl+V]黏贴密码");
            }
            catch
            {
                MessageBox.Show("复制失败,请手动选择并使用[Ctrl+C]复制");
            }
        }

        /// <summary>
        /// Hides any recovered password as soon as the user leaves the tab, so it does not stay on
        /// screen.
        /// </summary>
        private void tp_Function_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.pnl_Result.Visible = false;
        }

        /// <summary>
        /// Opens the product's web site in the default browser.
        /// </summary>
        private void pic_Banner_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.assist-portal.example");
        }

        /// <summary>
        /// Ticks only after the first successful login starts the timer. Each tick while
        /// disconnected makes one synchronous connect attempt and counts it, even when it succeeds,
        /// before the count is reset.
        /// </summary>
        private void tmrLocalCheck_Tick(object sender, EventArgs e)
        {
            if (!clientHelper1.IsConnected)
            {
                clientHelper1.SocketConnectedSync();
                tryConnectedCount++;
                if (clientHelper1.IsConnected)
                {
                    tryConnectedCount = 0;
                    TransferUserData_s userDataInfo = new TransferUserData_s();
                    userDataInfo.UserName = UserName;
                    userDataInfo.UserPwd = UserPwd;
                    userDataInfo.MacAddress = SysHelper.GetMacAddressBySendARP();
                    userDataInfo.PlayGame = this.PlayGame;
                    // ReConnected marks this login as an automatic resend of the stored
                    // credentials. Its reply goes through the same logi branch and raises
                    // ExpireChanged again.
                    userDataInfo.ReConnected = true;
                    this.clientHelper1.SendSocketMsg(SerializeHelper.Serialize(userDataInfo), SocketMessageProtocol.CommandParams.logi);
                }
            }
            // Sits outside the disconnected branch, but the count only grows in that branch. For
            // example, ten straight failed ticks take it 0→10, which restarts the program with a
            // disconnect notice and exits.
            if (tryConnectedCount >= 10)
            {
                Process.Start(Application.ExecutablePath, "与远程服务器断开连接.");
                Environment.Exit(0);
            }
        }

        /// <summary>
        /// Opens the help page in the default browser.
        /// </summary>
        private void btn_Help_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.assist-portal.example/help.html");
        }

        /// <summary>
        /// Opens the purchase page from the login area.
        /// </summary>
        private void btn_Buy_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.assist-portal.example/buy.html");
        }

        /// <summary>
        /// Opens the same purchase page from the recharge tab.
        /// </summary>
        private void btn_rec_Buy_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.assist-portal.example/buy.html");
        }

        /// <summary>
        /// Opens the feedback page in the default browser.
        /// </summary>
        private void btnFeedback_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.assist-portal.example/feedback.html");
        }

        #endregion
    }
}
