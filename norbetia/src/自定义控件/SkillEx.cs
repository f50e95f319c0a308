/*
 * Holds eight SkillOneEx rows in one group box and packs their StringSkill values into a single
 * dash-separated string, and unpacks such a string back into them. The position of each piece
 * follows the order of groupBox1.Controls, which is the order of the Add calls in
 * InitializeComponent. That puts skillOneEx8 first and skillOneEx1 last. StringCmbList gives every
 * row the same value.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Dynamic;
using System.Windows.Forms;
using System.Drawing;
using DevComponents.DotNetBar;

namespace norbetia.自定义控件
{
    public class SkillEx : UserControl
    {
        private IContainer components = null;
        private GroupBox groupBox1;
        private SkillOneEx skillOneEx1;
        private SkillOneEx skillOneEx8;
        private SkillOneEx skillOneEx7;
        private SkillOneEx skillOneEx6;
        private SkillOneEx skillOneEx5;
        private SkillOneEx skillOneEx4;
        private SkillOneEx skillOneEx3;
        private SkillOneEx skillOneEx2;

        public SkillEx()
        {
            InitializeComponent();
            this.Load += new EventHandler(SkillEx_Load);
        }

        void SkillEx_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 自动技能列表设置
        /// </summary>
        public string SkillList
        {
            get
            {
                // Starting from null means the getter returns null when the box holds no
                // SkillOneEx rows. With eight rows it returns eight pieces, each followed by '-',
                // for example "a-b-c-d-e-f-g-h-".
                string list = null;
                for (int i = 0; i < groupBox1.Controls.Count; i++)
                {
                    SkillOneEx item = groupBox1.Controls[i] as SkillOneEx;
                    if (item != null)
                    {
                        // A StringSkill that contains '-' splits into extra pieces when read back,
                        // which shifts every later row.
                        list += item.StringSkill + "-";
                    }
                }
                return list;
            }
            set
            {
                for (int i = 0; i < groupBox1.Controls.Count; i++)
                {
                    SkillOneEx item = groupBox1.Controls[i] as SkillOneEx;
                    if (item != null)
                    {
                        // Piece i goes to control i, and an empty or missing piece leaves that row
                        // unchanged, so an empty value changes nothing. A null value throws.
                        if (i < value.Split('-').Length && !string.IsNullOrEmpty(value.Split('-')[i]))
                        {
                            item.StringSkill = value.Split('-')[i];
                        }
                    }
                }
            }
        }

        public string StringCmbList
        {
            set
            {
                for (int i = 0; i < groupBox1.Controls.Count; i++)
                {
                    SkillOneEx item = groupBox1.Controls[i] as SkillOneEx;
                    if (item != null)
                    {
                        // Every row receives the identical string; nothing is split here.
                        item.CmbItem = value;
                    }
                }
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
            this.groupBox1 = new GroupBox();
            this.skillOneEx8 = new SkillOneEx();
            this.skillOneEx7 = new SkillOneEx();
            this.skillOneEx6 = new SkillOneEx();
            this.skillOneEx5 = new SkillOneEx();
            this.skillOneEx4 = new SkillOneEx();
            this.skillOneEx3 = new SkillOneEx();
            this.skillOneEx2 = new SkillOneEx();
            this.skillOneEx1 = new SkillOneEx();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.skillOneEx8);
            this.groupBox1.Controls.Add(this.skillOneEx7);
            this.groupBox1.Controls.Add(this.skillOneEx6);
            this.groupBox1.Controls.Add(this.skillOneEx5);
            this.groupBox1.Controls.Add(this.skillOneEx4);
            this.groupBox1.Controls.Add(this.skillOneEx3);
            this.groupBox1.Controls.Add(this.skillOneEx2);
            this.groupBox1.Controls.Add(this.skillOneEx1);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Location = new Point(0, 0);
            this.groupBox1.Margin = new Padding(1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new Padding(1);
            this.groupBox1.Size = new Size(592, 145);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "自动技能设置";
            // 
            // skillOneEx8
            // 
            this.skillOneEx8.Location = new Point(300, 114);
            this.skillOneEx8.Margin = new Padding(0);
            this.skillOneEx8.Name = "skillOneEx8";
            this.skillOneEx8.Size = new Size(282, 25);
            this.skillOneEx8.TabIndex = 7;
            // 
            // skillOneEx7
            // 
            this.skillOneEx7.Location = new Point(300, 81);
            this.skillOneEx7.Margin = new Padding(0);
            this.skillOneEx7.Name = "skillOneEx7";
            this.skillOneEx7.Size = new Size(282, 25);
            this.skillOneEx7.TabIndex = 6;
            // 
            // skillOneEx6
            // 
            this.skillOneEx6.Location = new Point(300, 15);
            this.skillOneEx6.Margin = new Padding(0);
            this.skillOneEx6.Name = "skillOneEx6";
            this.skillOneEx6.Size = new Size(282, 25);
            this.skillOneEx6.TabIndex = 4;
            // 
            // skillOneEx5
            // 
            this.skillOneEx5.Location = new Point(6, 114);
            this.skillOneEx5.Margin = new Padding(0);
            this.skillOneEx5.Name = "skillOneEx5";
            this.skillOneEx5.Size = new Size(282, 25);
            this.skillOneEx5.TabIndex = 3;
            // 
            // skillOneEx4
            // 
            this.skillOneEx4.Location = new Point(6, 48);
            this.skillOneEx4.Margin = new Padding(0);
            this.skillOneEx4.Name = "skillOneEx4";
            this.skillOneEx4.Size = new Size(282, 25);
            this.skillOneEx4.TabIndex = 1;
            // 
            // skillOneEx3
            // 
            this.skillOneEx3.Location = new Point(6, 81);
            this.skillOneEx3.Margin = new Padding(0);
            this.skillOneEx3.Name = "skillOneEx3";
            this.skillOneEx3.Size = new Size(282, 25);
            this.skillOneEx3.TabIndex = 2;
            // 
            // skillOneEx2
            // 
            this.skillOneEx2.Location = new Point(300, 48);
            this.skillOneEx2.Margin = new Padding(0);
            this.skillOneEx2.Name = "skillOneEx2";
            this.skillOneEx2.Size = new Size(282, 25);
            this.skillOneEx2.TabIndex = 5;
            // 
            // skillOneEx1
            // 
            this.skillOneEx1.Location = new Point(6, 15);
            this.skillOneEx1.Margin = new Padding(0);
            this.skillOneEx1.Name = "skillOneEx1";
            this.skillOneEx1.Size = new Size(282, 25);
            this.skillOneEx1.TabIndex = 0;
            // 
            // SkillEx
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Margin = new Padding(0);
            this.Name = "SkillEx";
            this.Size = new Size(592, 145);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
