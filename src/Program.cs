/*
 * Starts the program with visual styles and GDI+ text rendering off by default, running MainForm
 * until it closes.
 */
using System;
using System.Windows.Forms;

namespace CallAndPlayForSkype
{
    static class Program
    {
        /// <summary>
        /// Главная точка входа для приложения.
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
