/*
 * Stand-in for the MireRen skinned form, which no package registry serves: it draws the normal
 * window frame. CanResize = false gives a fixed border; the caption sizes are kept as values.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MireRen.UI.Skin
{
    /// <summary>
    /// 窗体基类
    /// </summary>
    public class BaseForm : Form
    {
        private int captionHeight = 24;
        private Size closeBoxSize = new Size(32, 18);
        private int controlBoxSpace;

        public bool CanResize
        {
            get { return this.FormBorderStyle == FormBorderStyle.Sizable; }
            set { this.FormBorderStyle = value ? FormBorderStyle.Sizable : FormBorderStyle.FixedSingle; }
        }

        public int CaptionHeight
        {
            get { return this.captionHeight; }
            set { this.captionHeight = value; }
        }

        public Size CloseBoxSize
        {
            get { return this.closeBoxSize; }
            set { this.closeBoxSize = value; }
        }

        public int ControlBoxSpace
        {
            get { return this.controlBoxSpace; }
            set { this.controlBoxSpace = value; }
        }
    }
}
