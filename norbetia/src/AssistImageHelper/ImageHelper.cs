/*
 * Screen-image helpers for the task code: cuts a patch out of a window as it shows on screen,
 * finds a small image inside a larger one pixel by pixel, converts images to 32-bit ARGB and reads
 * an image back from the hex text that BitConverter.ToString writes.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace AssistImageHelper
{
    /// <summary>
    /// 图像处理Helper类
    /// </summary>
    public static class ImageHelper
    {
        /// <summary>
        /// 截取窗口客户区内指定区域的图像
        /// </summary>
        /// <param name="handle">窗口句柄</param>
        /// <param name="rect">客户区坐标下的区域</param>
        /// <returns></returns>
        public static Bitmap CutIntPtrImage(IntPtr handle, Rectangle rect)
        {
            Point origin = Control.FromHandle(handle).PointToScreen(rect.Location);
            Bitmap bmp = new Bitmap(rect.Width, rect.Height, PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.CopyFromScreen(origin, Point.Empty, rect.Size);
            }
            return bmp;
        }

        /// <summary>
        /// 在大图中逐行查找小图，返回第一个匹配处的左上角，找不到时返回Point.Empty
        /// </summary>
        /// <param name="big">大图</param>
        /// <param name="small">小图</param>
        /// <returns></returns>
        public static Point FindTargetImage(Bitmap big, Bitmap small)
        {
            int[,] bigPixels = ReadPixels(big);
            int[,] smallPixels = ReadPixels(small);
            for (int y = 0; y <= big.Height - small.Height; y++)
            {
                for (int x = 0; x <= big.Width - small.Width; x++)
                {
                    if (IsMatch(bigPixels, smallPixels, x, y))
                    {
                        return new Point(x, y);
                    }
                }
            }
            return Point.Empty;
        }

        private static bool IsMatch(int[,] bigPixels, int[,] smallPixels, int left, int top)
        {
            for (int y = 0; y < smallPixels.GetLength(1); y++)
            {
                for (int x = 0; x < smallPixels.GetLength(0); x++)
                {
                    if (bigPixels[left + x, top + y] != smallPixels[x, y])
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 读取图像各点颜色，不含透明度
        /// </summary>
        private static int[,] ReadPixels(Bitmap bmp)
        {
            int[,] pixels = new int[bmp.Width, bmp.Height];
            for (int y = 0; y < bmp.Height; y++)
            {
                for (int x = 0; x < bmp.Width; x++)
                {
                    pixels[x, y] = bmp.GetPixel(x, y).ToArgb() & 0xFFFFFF;
                }
            }
            return pixels;
        }

        /// <summary>
        /// 转换为32位ARGB图像
        /// </summary>
        /// <param name="bmp"></param>
        /// <returns></returns>
        public static Bitmap Bit24To32(Bitmap bmp)
        {
            Bitmap result = new Bitmap(bmp.Width, bmp.Height, PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(result))
            {
                g.DrawImage(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
            }
            return result;
        }

        /// <summary>
        /// 十六进制文本转换为图像，短横线可有可无
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static Image byteArrayToImage(string hex)
        {
            hex = hex.Replace("-", "");
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            }
            return Image.FromStream(new MemoryStream(bytes));
        }
    }
}
