/*
 * Starts the Windows Forms program: the saved language setting sets the UI culture and
 * MF.Language, and then the main form MF runs.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using SparkEdit.Properties;

namespace SparkEdit
{
    static class Program
    {
        /// <summary>
        /// Главная точка входа для приложения.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo(Settings.Default.w_lang);
            MF.Language = Settings.Default.w_lang;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MF());
        }
    }
}
