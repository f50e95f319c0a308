/*
 * Stand-in for the DevComponents DotNetBar button, which no package registry serves: a plain
 * Windows Forms Button that keeps the style and colour table it is given.
 */
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// 按钮样式
    /// </summary>
    public enum eDotNetBarStyle
    {
        Office2007
    }

    /// <summary>
    /// 按钮颜色
    /// </summary>
    public enum eButtonColor
    {
        BlueWithBackground
    }

    /// <summary>
    /// 按钮
    /// </summary>
    public class ButtonX : Button
    {
        private eDotNetBarStyle style;
        private eButtonColor colorTable;

        public eDotNetBarStyle Style
        {
            get { return this.style; }
            set { this.style = value; }
        }

        public eButtonColor ColorTable
        {
            get { return this.colorTable; }
            set { this.colorTable = value; }
        }
    }
}
