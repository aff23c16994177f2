/*
 * Starts the Windows Forms application with visual styles and runs MainForm until its window
 * closes.
 */
using System;
using System.Windows.Forms;

namespace Evvetix.App.Archtml
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
