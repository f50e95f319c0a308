/*
 * A one-line user control that holds an enable flag, a key chosen from a drop-down list and a
 * repeat interval in seconds. StringSkill packs these into a slash-separated string and restores
 * them from one, and CmbItem fills the key list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace norbetia.自定义控件
{
    public  partial class SkillOneEx : UserControl
    {

        public SkillOneEx()
        {
            InitializeComponent();
        }

        public string StringSkill
        {
            get 
            {
                // A checked box, key F1 and 5 seconds give 1/F1/5.
                string result = chk_zdjn.Checked?"1":"0";
                result = result + "/" + cmb_list.Text + "/" + this.splitTime.Value.ToString();
                return result;
            }
            set
            {
                // Needs at least three parts: the first must be an integer, where nonzero means
                // checked, and the third an integer from 1 to 1000000, or the conversion or
                // splitTime throws.
                string[] Values = value.Split('/');
                this.chk_zdjn.Checked = Convert.ToBoolean(Convert.ToInt32(Values[0]));
                this.cmb_list.Text = Values[1];
                this.splitTime.Value = Convert.ToInt32(Values[2]);
            }
        }

        public string CmbItem
        {
            set
            {
                string[] arr = value.Split(',');
                cmb_list.Items.Clear();
                cmb_list.Items.AddRange(arr);
                if (cmb_list.Items.Count > 0)
                {
                    cmb_list.SelectedIndex = 0;
                }
            }

        }
    }
}
