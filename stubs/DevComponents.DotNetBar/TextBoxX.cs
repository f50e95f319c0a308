/*
 * Stand-in for the DevComponents DotNetBar text box, which no package registry serves: a plain
 * Windows Forms TextBox, so that code testing "is TextBox" still finds it, with a border whose
 * class name is kept as a value.
 */
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>
    /// 文本框边框
    /// </summary>
    public class BorderInfo
    {
        private string @class;

        public string Class
        {
            get { return this.@class; }
            set { this.@class = value; }
        }
    }

    /// <summary>
    /// 文本框
    /// </summary>
    public class TextBoxX : TextBox
    {
        private BorderInfo border = new BorderInfo();

        public BorderInfo Border
        {
            get { return this.border; }
        }
    }
}
