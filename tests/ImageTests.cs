/*
 * Checks image search and task loading. Marker makes 6x6 patches whose colours depend on a seed,
 * so patches of different seeds do not match. Goal paints one patch into a borderless window at a
 * known point and asks RightTaskHelper.ReturnGoal for click points on that window's handle. Other
 * tests search a bitmap directly, load task chains from a task data file built under the startup
 * Data folder, and restyle buttons held inside containers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using norbetia;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Task chains, drop-down click points, the OS family and the button restyle.
    /// </summary>
    public class ImageTests
    {
        /// <summary>
        /// A 6x6 patch of distinct colours.
        /// </summary>
        private static Bitmap Marker(int seed)
        {
            Bitmap bmp = new Bitmap(6, 6, PixelFormat.Format24bppRgb);
            for (int i = 0; i < 36; i++)
            {
                // Red moves by 40 per seed, so seeds 1 to 6 differ in every pixel. For example,
                // seed 1 at i = 0 gives (40, 0, 200) and seed 2 gives (80, 0, 200).
                bmp.SetPixel(i % 6, i / 6, Color.FromArgb((seed * 40 + i * 7) % 256, (i * 13) % 256, 200 - i));
            }
            return bmp;
        }

        private static List<Point> Goal(Point markerAt, Bitmap shown, Bitmap downBmp, Bitmap downBmp1)
        {
            Bitmap screen = new Bitmap(300, 400);
            using (Graphics g = Graphics.FromImage(screen))
            {
                g.Clear(Color.White);
                g.DrawImageUnscaled(shown, markerAt);
            }
            // With no border, the client area starts at the window's origin (50,60), so the
            // painted marker sits at its own offset inside the client area.
            using (Form window = new Form { FormBorderStyle = FormBorderStyle.None, StartPosition = FormStartPosition.Manual, Location = new Point(50, 60), ClientSize = screen.Size, BackgroundImage = screen, BackgroundImageLayout = ImageLayout.None })
            {
                window.Show();
                // Gives the window about 300 ms to paint its background before its pixels are
                // read.
                DateTime painted = DateTime.Now.AddMilliseconds(300);
                Boxes.WaitFor(() => DateTime.Now > painted);
                return RightTaskHelper.ReturnGoal(window.Handle, new Point(10, 20), downBmp, downBmp1);
            }
        }

        [Fact]
        public void ReturnGoalSpreadsFourPointsDownToTheMarker()
        {
            // The four points move down from y = 70 to y = 165, stopping above the marker's top
            // edge at y = 180.
            Point[] expected = { new Point(42, 70), new Point(42, 106), new Point(42, 143), new Point(40, 165) };
            Assert.Equal(expected, Goal(new Point(40, 180), Marker(1), Marker(1), Marker(2)));
            // Either downBmp or downBmp1 on screen gives the same points. An unrelated patch gives
            // none, and so does a null downBmp even when downBmp1 is shown.
            Assert.Equal(expected, Goal(new Point(40, 180), Marker(2), Marker(1), Marker(2)));
            Assert.Empty(Goal(new Point(40, 180), Marker(3), Marker(1), Marker(2)));
            Assert.Empty(Goal(new Point(40, 180), Marker(2), null, Marker(2)));
        }

        [Fact]
        public void FindTargetImageReturnsFirstMatchRowByRowOrEmpty()
        {
            Bitmap big = new Bitmap(40, 30, PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(big))
            {
                g.Clear(Color.Black);
                g.DrawImageUnscaled(Marker(4), 20, 5);
                g.DrawImageUnscaled(Marker(4), 3, 12);
            }
            // The copy at (20,5) wins over the one at (3,12), which lies further left but on a
            // later row. No match returns Point.Empty, which cannot be told apart from a match at
            // (0,0).
            Assert.Equal(new Point(20, 5), AssistImageHelper.ImageHelper.FindTargetImage(big, Marker(4)));
            Assert.Equal(Point.Empty, AssistImageHelper.ImageHelper.FindTargetImage(big, Marker(5)));
        }

        [Fact]
        public void GetAllImageLoadsOrderedStepsForThisOsFamily()
        {
            // The test machine is expected to report OsType.none here.
            Assert.Equal(OsType.none, SysHelper.GetOsVersion());
            string name = Guid.NewGuid() + ".db";
            string path = Path.Combine(Boxes.StartupPath(), "Data", name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            SqlliteHelper.CreatTable(path, "1234", "create table GameSetting(DataName,GameData);"
                + "create table TaskList(GameName,DataType,DataName,GameData,GamePoint,SleepTime,ImageCount,ImageList,Window);"
                + "insert into GameSetting values('自动任务','|日常||限时|')");
            SqlliteHelper.ConnSqlLiteDbPath = path;
            string image;
            using (MemoryStream stream = new MemoryStream())
            {
                Marker(6).Save(stream, ImageFormat.Png);
                // BitConverter.ToString gives hex pairs joined by "-". The second insert strips
                // the dashes, so both forms must decode to the same image.
                image = BitConverter.ToString(stream.ToArray());
            }
            SqlliteHelper.InsertData("1234", "游戏", "日常", "图2", image, "5,6", "300", "2", "2", "win7");
            SqlliteHelper.InsertData("1234", "游戏", "通用", "图1", image.Replace("-", ""), "1,2", "100", "1", "1", "win7");
            // The row marked xp is expected not to load.
            SqlliteHelper.InsertData("1234", "游戏", "日常", "旧图", image, "0,0", "0", "1", "0", "xp");
            try
            {
                // With the configured path cleared, GetAllImage has to find the file from its name
                // alone under the startup Data folder.
                SqlliteHelper.ConnSqlLiteDbPath = string.Empty;
                List<TashListHelper> chains = TaskImageHelper.GetAllImage(name);
                Assert.Equal(new[] { "日常", "限时" }, chains.Select(c => c.TaskName));
                // The 通用 step 图1 appears in both chains, ahead of 图2.
                Assert.Equal(new[] { "图1", "图2" }, chains[0].List.Select(t => t.BmpName));
                Assert.Equal(new[] { "图1" }, chains[1].List.Select(t => t.BmpName));
                TaskHelper step = chains[0].List[1];
                // The loaded bitmap is 32bpp ARGB. Its colour is compared without alpha because
                // the stored patch is 24-bit.
                Assert.Equal(new object[] { "5,6", 2, 300, PixelFormat.Format32bppArgb, Marker(6).GetPixel(1, 1).ToArgb() & 0xFFFFFF },
                    new object[] { step.ClickSend, step.ClickCount, step.SleepTime, step.Bmp.PixelFormat, step.Bmp.GetPixel(1, 1).ToArgb() & 0xFFFFFF });
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void GetAllButtonRestylesNestedButtons()
        {
            // An out-of-range style value makes the change to Office2007 visible. The button
            // inside the panel shows that GetAllButton also reaches buttons held by child
            // containers.
            ButtonX outer = new ButtonX { Style = (eDotNetBarStyle)(-1) };
            ButtonX nested = new ButtonX { Style = (eDotNetBarStyle)(-1) };
            Panel panel = new Panel();
            panel.Controls.Add(nested);
            Form form = new Form();
            form.Controls.Add(outer);
            form.Controls.Add(panel);
            ButtonStyle.GetAllButton(form);
            Assert.Equal(eDotNetBarStyle.Office2007, outer.Style);
            Assert.Equal(eDotNetBarStyle.Office2007, nested.Style);
        }
    }
}
