using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MireRen.UI.Skin;
using DevComponents.DotNetBar;

namespace norbetia
{
    public class frmAddGameServer : BaseForm
    {
        private IContainer components = null;
        private GroupBox groupBox1;
        private TextBox txtServerAddress;
        private TextBox txtServerName;
        private Label label2;
        private Label label1;
        private ButtonX btnAdd;
        private ButtonX btnCancel;

        public frmAddGameServer()
        {
            this.InitializeComponent();
            this.txtServerName.Focus();
            ButtonStyle.GetAllButton(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.txtServerAddress = new TextBox();
            this.txtServerName = new TextBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.btnAdd = new ButtonX();
            this.btnCancel = new ButtonX();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = Color.Transparent;
            this.groupBox1.Controls.Add(this.btnCancel);
            this.groupBox1.Controls.Add(this.btnAdd);
            this.groupBox1.Controls.Add(this.txtServerAddress);
            this.groupBox1.Controls.Add(this.txtServerName);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new Point(6, 35);
            this.groupBox1.Margin = new Padding(0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new Padding(0);
            this.groupBox1.Size = new Size(344, 134);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "服务器信息";
            // 
            // txtServerAddress
            // 
            this.txtServerAddress.Location = new Point(91, 55);
            this.txtServerAddress.MaxLength = 300;
            this.txtServerAddress.Name = "txtServerAddress";
            this.txtServerAddress.Size = new Size(244, 21);
            this.txtServerAddress.TabIndex = 4;
            // 
            // txtServerName
            // 
            this.txtServerName.Location = new Point(91, 23);
            this.txtServerName.MaxLength = 120;
            this.txtServerName.Name = "txtServerName";
            this.txtServerName.Size = new Size(244, 21);
            this.txtServerName.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(14, 23);
            this.label2.Name = "label2";
            this.label2.Size = new Size(77, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "服务器名称：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(14, 55);
            this.label1.Name = "label1";
            this.label1.Size = new Size(77, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "服务器地址：";
            // 
            // btnAdd
            // 
            this.btnAdd.AccessibleRole = AccessibleRole.PushButton;
            this.btnAdd.ColorTable = eButtonColor.BlueWithBackground;
            this.btnAdd.Location = new Point(59, 98);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(75, 23);
            this.btnAdd.TabIndex = 8;
            this.btnAdd.Text = "添加";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = AccessibleRole.PushButton;
            this.btnCancel.ColorTable = eButtonColor.BlueWithBackground;
            this.btnCancel.Location = new Point(210, 98);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // frmAddGameServer
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CanResize = false;
            this.CaptionHeight = 30;
            this.ClientSize = new Size(359, 175);
            this.CloseBoxSize = new Size(32, 24);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAddGameServer";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "添加游戏辅助服务器信息";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The helper is created before validation, so its missing-data-file warning can appear
            // even when the input is then rejected.
            SqliteHelper sqlHelper = new SqliteHelper();
            
            string serverName = txtServerName.Text.Trim();
            string serverAddress = txtServerAddress.Text.Trim();
            // GetServerListInfo can filter on this value to list only the servers added from this
            // dialog.
            string serverType = "辅助";

            if (string.IsNullOrEmpty(serverName))
            {
                MessageBox.Show("服务名称不能为空!", "纵横辅助系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txtServerName.Focus();
                return;
            }

            if (string.IsNullOrEmpty(serverAddress))
            {
                MessageBox.Show("服务地址不能为空!", "纵横辅助系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txtServerAddress.Focus();
                return;
            }

            try
            {
                if(!serverAddress.StartsWith("http://")
                    &&!serverAddress.StartsWith("https://")
                    &&!serverAddress.StartsWith("ftp://"))
                {
                    serverAddress = "http://"+serverAddress;
                }

                sqlHelper.InsertServerInfo(serverName, serverType, serverAddress);

                // Closing only after the insert keeps the dialog and its input open when the
                // insert throws.
                this.Close();
            }
            catch (Exception)
            {
                // Any exception from the insert ends here, because ExecuteSql does not catch its
                // own errors.
                MessageBox.Show("添加服务器信息出错!", "纵横辅助系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
