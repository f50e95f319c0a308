/*
 * Pairs a caption label with a read-only box that records a key combination as the user presses
 * it. ControlKeys exposes both as one "caption-keys" string and reads such a string back in. The
 * box is read-only, so typed characters never appear in it; only the KeyDown handler writes its
 * text.
 */
using System; 
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace norbetia.自定义控件
{
    /// <summary>
    /// 快捷键设置
    /// </summary>
    public class FastKeysEx : UserControl
    {
        private IContainer components = null;
        private TextBoxX txt_Keys;
        private Label btn_Go;

        public FastKeysEx()
        {
            InitializeComponent();
        }

        public string ControlKeys
        {
            get
            {
               // For example, caption "技能1" with keys "Control+F1" gives "技能1-Control+F1", so the
               // caption must not contain '-'.
               return this.btn_Go.Text + "-" + this.txt_Keys.Text;
            }
            set
            {
                // Null or empty leaves both controls as they are. A value with no '-' throws at
                // index 1, and any pieces after the second are ignored.
                if (!string.IsNullOrEmpty(value))
                {
                    this.btn_Go.Text = value.Split('-')[0];
                    this.txt_Keys.Text = value.Split('-')[1];
                }
            }
        }

        //键盘按下事件
        private void txt_Keys_KeyDown(object sender, KeyEventArgs e)
        {
            
            // Enter and Tab leave the recorded combination unchanged.
            if (e.KeyValue != (int)Keys.Enter && e.KeyValue != (int)Keys.Tab)
            {
                // Each press rebuilds the text from nothing, so only the latest combination is
                // kept.
                this.txt_Keys.Text = null;
                //单键check
                if (e.Control)
                {
                    this.txt_Keys.Text += Keys.Control.ToString() + "+";
                }
                if (e.Shift)
                {
                    this.txt_Keys.Text += Keys.Shift.ToString() + "+";
                }
                if (e.Alt)
                {
                    this.txt_Keys.Text += Keys.Alt.ToString() + "+";
                }
                //非单键Check 

                if (e.KeyCode != Keys.ControlKey && e.KeyCode != Keys.ShiftKey && e.KeyCode != Keys.Menu
                         && e.KeyCode != Keys.LWin && e.KeyCode != Keys.RWin)
                {
                    this.txt_Keys.Text += e.KeyCode.ToString();
                }

            }
            // This runs after the code above, so Escape, Backspace or the tilde key replace
            // whatever was just written with "无", which clears the binding.
            if (e.KeyCode == Keys.Escape || e.KeyCode == Keys.Back || e.KeyCode == Keys.Oemtilde)
            {
                this.txt_Keys.Text = "无";
            }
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
            this.txt_Keys = new TextBoxX();
            this.btn_Go = new Label();
            this.SuspendLayout();
            // 
            // txt_Keys
            // 
            this.txt_Keys.BackColor = SystemColors.Control;
            this.txt_Keys.Border.Class = "TextBoxBorder";
            this.txt_Keys.Location = new Point(83, 1);
            this.txt_Keys.Name = "txt_Keys";
            this.txt_Keys.ReadOnly = true;
            this.txt_Keys.Size = new Size(84, 21);
            this.txt_Keys.TabIndex = 2;
            this.txt_Keys.Text = "无";
            this.txt_Keys.KeyDown += new KeyEventHandler(this.txt_Keys_KeyDown);
            // 
            // btn_Go
            // 
            this.btn_Go.BackColor = Color.FromArgb(255, 192, 128);
            this.btn_Go.Location = new Point(4, 3);
            this.btn_Go.Name = "btn_Go";
            this.btn_Go.Size = new Size(74, 17);
            this.btn_Go.TabIndex = 3;
            this.btn_Go.Text = "label1";
            this.btn_Go.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // FastKeysEx
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.btn_Go);
            this.Controls.Add(this.txt_Keys);
            this.Name = "FastKeysEx";
            this.Size = new Size(167, 23);
            this.ResumeLayout(false);
        }
    }
}
