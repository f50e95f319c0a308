/*
 * Main window of the helper: it places the hotkey, skill and speech setting controls and a button
 * that opens the server dialog as a modal child. The constructor fills the skill key list with F1
 * to F12 once the designer code has built the controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MireRen.UI.Skin;
using DevComponents.DotNetBar;
using norbetia.自定义控件;

namespace norbetia
{
    /// <summary>
    /// 辅助主窗口
    /// </summary>
    public class frmMain : BaseForm
    {
        private IContainer components = null;
        private FastKeysEx fastKeysEx1;
        private SkillEx skillEx1;
        private SpeakEx speakEx1;
        private ButtonX btnAddServer;

        public frmMain()
        {
            this.InitializeComponent();
            // This must come after InitializeComponent, because skillEx1 is still null until that
            // method creates it.
            this.skillEx1.StringCmbList = "F1,F2,F3,F4,F5,F6,F7,F8,F9,F10,F11,F12";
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
            this.fastKeysEx1 = new FastKeysEx();
            this.skillEx1 = new SkillEx();
            this.speakEx1 = new SpeakEx();
            this.btnAddServer = new ButtonX();
            this.SuspendLayout();
            // 
            // fastKeysEx1
            // 
            this.fastKeysEx1.Location = new Point(8, 38);
            this.fastKeysEx1.Name = "fastKeysEx1";
            this.fastKeysEx1.Size = new Size(167, 23);
            this.fastKeysEx1.TabIndex = 0;
            // 
            // skillEx1
            // 
            this.skillEx1.Location = new Point(8, 68);
            this.skillEx1.Margin = new Padding(0);
            this.skillEx1.Name = "skillEx1";
            this.skillEx1.Size = new Size(592, 145);
            this.skillEx1.TabIndex = 1;
            // 
            // speakEx1
            // 
            this.speakEx1.Location = new Point(8, 218);
            this.speakEx1.Margin = new Padding(0);
            this.speakEx1.Name = "speakEx1";
            this.speakEx1.Size = new Size(595, 80);
            this.speakEx1.TabIndex = 2;
            // 
            // btnAddServer
            // 
            this.btnAddServer.AccessibleRole = AccessibleRole.PushButton;
            this.btnAddServer.ColorTable = eButtonColor.BlueWithBackground;
            this.btnAddServer.Location = new Point(503, 38);
            this.btnAddServer.Name = "btnAddServer";
            this.btnAddServer.Size = new Size(97, 23);
            this.btnAddServer.TabIndex = 3;
            this.btnAddServer.Text = "添加服务器";
            this.btnAddServer.Click += new EventHandler(this.btnAddServer_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CanResize = false;
            this.CaptionHeight = 30;
            this.ClientSize = new Size(611, 306);
            this.CloseBoxSize = new Size(32, 24);
            this.Controls.Add(this.fastKeysEx1);
            this.Controls.Add(this.skillEx1);
            this.Controls.Add(this.speakEx1);
            this.Controls.Add(this.btnAddServer);
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "纵横辅助";
            this.ResumeLayout(false);
        }

        private void btnAddServer_Click(object sender, EventArgs e)
        {
            // A form shown with ShowDialog is not disposed when it closes, so the using block
            // releases it once the dialog returns.
            using (frmAddGameServer frm = new frmAddGameServer())
            {
                frm.ShowDialog(this);
            }
        }
    }
}
