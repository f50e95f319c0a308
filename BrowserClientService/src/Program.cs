/*
 * Entry point. It shows any command-line arguments as one message, joined by spaces, then runs the
 * login window with the game name and the server, notice and ad addresses read from the
 * application settings.
 */
using System;
using System.Windows.Forms;
using BrowserClientService.Properties;
using norbetia;

namespace BrowserClientService
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。重新启动时命令行带有要提示的消息。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length > 0)
            {
                MessageBox.Show(string.Join(" ", args));
            }
            Settings settings = Settings.Default;
            Application.Run(new frmLoginServer(settings.GameName, new frmMain(), settings.ServerAddress, settings.ServerPort, settings.NoticeAddress, settings.AdAddress));
        }
    }
}
