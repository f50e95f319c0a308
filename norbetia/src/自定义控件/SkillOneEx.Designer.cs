namespace norbetia.自定义控件
{
    partial class SkillOneEx
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.chk_zdjn = new System.Windows.Forms.CheckBox();
            this.cmb_list = new System.Windows.Forms.ComboBox();
            this.splitTime = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.splitTime)).BeginInit();
            this.SuspendLayout();
            // 
            // chk_zdjn
            // 
            this.chk_zdjn.AutoSize = true;
            this.chk_zdjn.Location = new System.Drawing.Point(3, 5);
            this.chk_zdjn.Name = "chk_zdjn";
            this.chk_zdjn.Size = new System.Drawing.Size(84, 16);
            this.chk_zdjn.TabIndex = 0;
            this.chk_zdjn.Text = "技能或物品";
            this.chk_zdjn.UseVisualStyleBackColor = true;
            // 
            // cmb_list
            // 
            this.cmb_list.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_list.FormattingEnabled = true;
            this.cmb_list.Location = new System.Drawing.Point(120, 2);
            this.cmb_list.Name = "cmb_list";
            this.cmb_list.Size = new System.Drawing.Size(49, 20);
            this.cmb_list.TabIndex = 1;
            // 
            // splitTime
            // 
            this.splitTime.Location = new System.Drawing.Point(225, 2);
            this.splitTime.Margin = new System.Windows.Forms.Padding(0);
            this.splitTime.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.splitTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.splitTime.Name = "splitTime";
            this.splitTime.Size = new System.Drawing.Size(40, 21);
            this.splitTime.TabIndex = 2;
            this.splitTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(85, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "发送:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(267, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "秒";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(171, 6);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "键 间隔:";
            // 
            // SkillOneEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.splitTime);
            this.Controls.Add(this.cmb_list);
            this.Controls.Add(this.chk_zdjn);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "SkillOneEx";
            this.Size = new System.Drawing.Size(282, 25);
            ((System.ComponentModel.ISupportInitialize)(this.splitTime)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox chk_zdjn;
        private System.Windows.Forms.ComboBox cmb_list;
        private System.Windows.Forms.NumericUpDown splitTime;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
    }
}
