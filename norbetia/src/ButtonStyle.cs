/*
 * Restyles a form's DotNetBar buttons: ButtonStyle.GetAllButton walks a control tree depth-first
 * and sets the Office2007 style on every ButtonX it meets. It recurses into all other controls, so
 * buttons nested in panels or group boxes are reached too. OsType is a plain numbered enumeration
 * with none as -1.
 */
using System.Windows.Forms;

namespace norbetia
{
    /// <summary>
    /// 枚举，操作系统类型
    /// </summary>
    public enum OsType
    {
        /// <summary>
        /// 表示没有指定类型
        /// </summary>
        none = -1,
        /// <summary>
        /// 95及之前
        /// </summary>
        Windows95 = 0,
        /// <summary>
        /// 98第二版
        /// </summary>
        Windows98第二版 = 100,
        /// <summary>
        /// 98
        /// </summary>
        Windows98 = 101,
        /// <summary>
        /// Me
        /// </summary>
        WindowsMe = 90,
        /// <summary>
        /// NT 3.51
        /// </summary>
        WindowsNT351 = 3,
        /// <summary>
        /// NT 4.0
        /// </summary>
        WindowsNT40 = 4,
        /// <summary>
        /// 2000
        /// </summary>
        Windows2000 = 50,
        /// <summary>
        /// XP
        /// </summary>
        WindowsXP = 51,
        /// <summary>
        /// 2003
        /// </summary>
        Windows2003 = 52,
        /// <summary>
        /// Vista
        /// </summary>
        WindowsVista = 60,
        /// <summary>
        /// Windows7
        /// </summary>
        Windows7 = 61,
        /// <summary>
        /// Windows8
        /// </summary>
        Windows8 = 62,
    }

    public class ButtonStyle
    {
        /// <summary>
        /// Call with a form or container once its controls exist; controls added later keep their
        /// own style until this runs again.
        /// </summary>
        public static void GetAllButton(Control mainForm)
        {
            foreach (Control c in mainForm.Controls)
            {
                if (c is DevComponents.DotNetBar.ButtonX)
                {
                    DevComponents.DotNetBar.ButtonX btn = c as DevComponents.DotNetBar.ButtonX;
                    btn.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
                }
                else
                {
                    // A ButtonX is not searched further, so controls placed inside a ButtonX are
                    // left as they are; every other control, leaf or container, is recursed into.
                    ButtonStyle.GetAllButton(c);
                }
            }
        }
    }
}
