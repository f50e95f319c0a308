/*
 * Edits two chat lines for automatic sending, each with its own interval in seconds. StringSpeak
 * packs both into one string of the form "text`interval/text`interval" and unpacks it again.
 * Reading fills in a default first line when that box is empty. An empty second part clears the
 * second line.
 */
using System;
using System.Text.RegularExpressions;

namespace norbetia.自定义控件
{
    public class SpeakEx : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox grp_hanhua;
        /// <summary>
        /// Interval for the second line, limited to 1–10000 with 5 as the default; split_One holds
        /// the first line's interval under the same limits.
        /// </summary>
        private System.Windows.Forms.NumericUpDown split_twe;
        private System.Windows.Forms.NumericUpDown split_One;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_tweWord;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_oneWord;

        public SpeakEx()
        {
            InitializeComponent();
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public string StringSpeak
        {
            get
            {
                if (string.IsNullOrEmpty(txt_oneWord.Text))
                {//说话信息   说话间隔 
                    // Reading the property writes this default into the box, so a get changes what
                    // the user sees.
                    txt_oneWord.Text = "欢迎使用纵横辅助！";
                }
                if (string.IsNullOrEmpty(txt_tweWord.Text))
                {
                    // With no second line the string ends in a bare "/", e.g. "Hi`5/", which the
                    // setter reads back as an empty second part.
                    return txt_oneWord.Text+"`" + split_One.Value + "/";
                }
                else
                {
                    return txt_oneWord.Text + "`" + split_One.Value + "/" + txt_tweWord.Text +"`"+ split_twe.Value;
                }

            }
            set
            {
                // Splits only at a "/" that follows "`digits" and is followed by the end of the
                // string or by text ending in "`digits". "Hi`5/Bye`10" gives "Hi`5" and "Bye`10",
                // and "Hi`5/" gives "Hi`5" and "".
                var strSpeak = Regex.Split(value, @"(?<=`\d+|^(?!.*`\d+/))/(?=$|.*`\d+$)");

                if (!string.IsNullOrEmpty(strSpeak[0]))
                {
                    // Splits only at the backtick followed by digits up to the end, so "a`b`5"
                    // keeps "a`b" as the text.
                    txt_oneWord.Text = Regex.Split(strSpeak[0], @"`(?=\d+$)")[0];
                    // The number must lie within 1–10000, or NumericUpDown throws.
                    split_One.Value = Convert.ToInt32(Regex.Split(strSpeak[0], @"`(?=\d+$)")[1]);
                }

                if (!string.IsNullOrEmpty(strSpeak[1]))
                {
                    txt_tweWord.Text = Regex.Split(strSpeak[1], @"`(?=\d+$)")[0];
                    split_twe.Value = Convert.ToInt32(Regex.Split(strSpeak[1], @"`(?=\d+$)")[1]);
                }else
                {
                    // An empty second part clears the second line and puts its interval back to 5,
                    // the designer default.
                    txt_tweWord.Text = null;
                    split_twe.Value = 5;
                }
            }
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.grp_hanhua = new System.Windows.Forms.GroupBox();
            this.split_twe = new System.Windows.Forms.NumericUpDown();
            this.split_One = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_tweWord = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txt_oneWord = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.grp_hanhua.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.split_twe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.split_One)).BeginInit();
            this.SuspendLayout();
            // 
            // grp_hanhua
            // 
            this.grp_hanhua.Controls.Add(this.split_twe);
            this.grp_hanhua.Controls.Add(this.split_One);
            this.grp_hanhua.Controls.Add(this.label7);
            this.grp_hanhua.Controls.Add(this.label6);
            this.grp_hanhua.Controls.Add(this.label5);
            this.grp_hanhua.Controls.Add(this.label4);
            this.grp_hanhua.Controls.Add(this.label3);
            this.grp_hanhua.Controls.Add(this.label2);
            this.grp_hanhua.Controls.Add(this.txt_tweWord);
            this.grp_hanhua.Controls.Add(this.txt_oneWord);
            this.grp_hanhua.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grp_hanhua.Location = new System.Drawing.Point(0, 0);
            this.grp_hanhua.Margin = new System.Windows.Forms.Padding(0);
            this.grp_hanhua.Name = "grp_hanhua";
            this.grp_hanhua.Size = new System.Drawing.Size(595, 80);
            this.grp_hanhua.TabIndex = 2;
            this.grp_hanhua.TabStop = false;
            this.grp_hanhua.Text = "自动喊话设置";
            // 
            // split_twe
            // 
            this.split_twe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.split_twe.Location = new System.Drawing.Point(500, 47);
            this.split_twe.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.split_twe.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.split_twe.Name = "split_twe";
            this.split_twe.Size = new System.Drawing.Size(59, 21);
            this.split_twe.TabIndex = 9;
            this.split_twe.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // split_One
            // 
            this.split_One.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.split_One.Location = new System.Drawing.Point(500, 15);
            this.split_One.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.split_One.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.split_One.Name = "split_One";
            this.split_One.Size = new System.Drawing.Size(59, 21);
            this.split_One.TabIndex = 8;
            this.split_One.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(565, 51);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(17, 12);
            this.label7.TabIndex = 7;
            this.label7.Text = "秒";
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(565, 19);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(17, 12);
            this.label6.TabIndex = 6;
            this.label6.Text = "秒";
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(463, 51);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 5;
            this.label5.Text = "间隔：";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(461, 19);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 4;
            this.label4.Text = "间隔：";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(89, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "第二句话内容：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "第一句话内容：";
            // 
            // txt_tweWord
            // 
            this.txt_tweWord.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_tweWord.Border.Class = "TextBoxBorder";
            this.txt_tweWord.Location = new System.Drawing.Point(98, 44);
            this.txt_tweWord.Name = "txt_tweWord";
            this.txt_tweWord.Size = new System.Drawing.Size(356, 21);
            this.txt_tweWord.TabIndex = 1;
            // 
            // txt_oneWord
            // 
            this.txt_oneWord.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_oneWord.Border.Class = "TextBoxBorder";
            this.txt_oneWord.Location = new System.Drawing.Point(98, 16);
            this.txt_oneWord.Name = "txt_oneWord";
            this.txt_oneWord.Size = new System.Drawing.Size(356, 21);
            this.txt_oneWord.TabIndex = 0;
            // 
            // SpeakEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grp_hanhua);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MinimumSize = new System.Drawing.Size(350, 80);
            this.Name = "SpeakEx";
            this.Size = new System.Drawing.Size(595, 80);
            this.grp_hanhua.ResumeLayout(false);
            this.grp_hanhua.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.split_twe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.split_One)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
