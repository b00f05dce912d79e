/*
 * Runs the whole program through its entry point inside each test. A timer tick inspects the open
 * window and closes it, to check the stored window settings and the interface language.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SparkEdit.Properties;
using Xunit;

namespace SparkEdit.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void StartShowsTheMainWindowAndStoresItsPlaceOnClosing()
        {
            Settings.Default.w_lang = "ru";
            Settings.Default.w_location = new Point(40, 30);
            Settings.Default.w_size = new Size(900, 600);
            // Saved before the start so the program reads these values when it opens.
            Settings.Default.Save();
            MF shown = null;
            string[] menus = null;
            // Invoke below does not return until the window closes, so the checks run in this tick
            // after 300 ms: it records the menus, moves the window and closes it.
            var timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                timer.Stop();
                shown = (MF)Application.OpenForms[0];
                menus = Ui.Get<MenuStrip>(shown, "MainMenu").Items.Cast<ToolStripItem>().Select(i => i.Text).ToArray();
                shown.Location = new Point(70, 60);
                shown.Close();
            };
            timer.Start();
            // Invoke passes no arguments, so the entry point must take no parameters.
            typeof(MF).Assembly.EntryPoint.Invoke(null, null);

            Assert.Equal(new[] { "Файл", "Данные", "Сервис", "Справка" }, menus);
            // The size comes from the saved setting. Reload rereads the stored values, so 70, 60
            // shows the location was written when the window closed.
            Assert.Equal(new Size(900, 600), shown.Size);
            Settings.Default.Reload();
            Assert.Equal(new Point(70, 60), Settings.Default.w_location);
        }
    
        [Fact]
        public void EnglishStartAndSwitchBackToRussian()
        {
            Settings.Default.w_lang = "en";
            Settings.Default.Save();
            string[] menus = null, tabs = null;
            string nofile = null;
            var timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                timer.Stop();
                var mf = (MF)Application.OpenForms[0];
                menus = Ui.Get<MenuStrip>(mf, "MainMenu").Items.Cast<ToolStripItem>().Select(i => i.Text).ToArray();
                tabs = Ui.Get<TabControl>(mf, "tabControl").TabPages.Cast<TabPage>().Select(p => p.Text).ToArray();
                // Read while English is active, so it must be the English resource text.
                nofile = SparkEditLang.NoFile;
                Ui.Answer(Ui.Ok);
                Ui.Click(mf, "tsmi_ru_Click");
                mf.Close();
            };
            timer.Start();
            typeof(MF).Assembly.EntryPoint.Invoke(null, null);
            // Sets this thread back to Russian so that texts read on it afterwards are Russian
            // again.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("ru");

            Assert.Equal(new[] { "File", "Data", "Tools", "Help" }, menus);
            Assert.Equal(new[] { "TV", "Radio" }, tabs);
            Assert.Equal("does not contain the files:", nofile);
            // Switching to Russian only shows a restart notice and stores "ru", which is checked
            // after Reload.
            Assert.Equal("The interface language will change after the program is restarted.", Ui.Messages.Single());
            Settings.Default.Reload();
            Assert.Equal("ru", Settings.Default.w_lang);
        }
    }
}
