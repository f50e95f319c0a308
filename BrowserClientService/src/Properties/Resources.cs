/*
 * Gives typed access to the assembly's embedded resources. A single ResourceManager is created on
 * first use and reused, and the banner bitmap is loaded through it by name.
 */
using System.Drawing;
using System.Resources;

namespace BrowserClientService.Properties
{
    /// <summary>
    /// 强类型资源类
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                // Built on the first access and kept for all later calls.
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("BrowserClientService.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// 登陆窗口顶部横幅
        /// </summary>
        internal static Bitmap Banner
        {
            // GetObject returns null when no resource has this name, so the property then returns
            // null.
            get { return ((Bitmap)(ResourceManager.GetObject("Banner"))); }
        }
    }
}
