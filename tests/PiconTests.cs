/*
 * Checks the picon tools: deleting unused picons, resizing, importing from a zip archive, printing
 * the shown list, and parsing a cookie string. Picons are blank JPEGs written with Jpg into the
 * folder named by DirPathPic, and their sizes are read back with SizeOf.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SparkEdit.Tests
{
    public class PiconTests
    {
        const string Rai1 = "0_0_0_82_2AF0_1_1F44.jpg", Euronews = "0_0_0_82_2DF6_0_1.jpg", Arutz = "0_0_0_DE8_2B84_0_F.jpg",
            RadioUno = "0_0_1_82_2AF0_1_1F4A.jpg", Kol = "0_0_1_DE8_2B84_0_28.jpg";

        internal static void Jpg(string file, int w, int h) { using (var b = new Bitmap(w, h)) b.Save(file, ImageFormat.Jpeg); }
        /// <summary>
        /// The folder path is joined to file names by plain concatenation, so it has to end in a
        /// separator.
        /// </summary>
        static string Picons(MF mf) => Ui.Get<string>(typeof(MF), "DirPathPic");
        static string[] Files(MF mf) => Directory.GetFiles(Picons(mf)).Select(Path.GetFileName).OrderBy(f => f).ToArray();
        /// <summary>
        /// The using disposes the image at once, since Image.FromFile keeps the file locked until
        /// then.
        /// </summary>
        static Size SizeOf(string file) { using (var i = Image.FromFile(file)) return i.Size; }

        [Fact] // radio picons are kept whichever tab is shown
        public void DeleteUnusedKeepsEveryUsedPicon()
        {
            MF mf = Ui.Open();
            // The third name matches no service, so it is the only unused file.
            foreach (string f in new[] { Rai1, RadioUno, "0_0_0_82_2AF0_1_1.jpg" })
                Jpg(Picons(mf) + f, 220, 132);
            Ui.Answer(Ui.Ok);
            Ui.Click(mf, "mDelNotUsePicon_Click");
            Assert.Equal(new[] { Rai1, RadioUno }, Files(mf));
            // The message starts with the count of deleted files, here 1.
            Assert.StartsWith("1", Ui.Messages.Single());
            Ui.Close(mf);
        }

        [Fact]
        public void ResizeBringsPiconsToTheReceiversSize()
        {
            MF mf = Ui.Open();
            Jpg(Picons(mf) + Rai1, 300, 200);
            Jpg(Picons(mf) + Euronews, 220, 100);
            Ui.Answer(Ui.Ok);
            Ui.Click(mf, "mResizePicons_Click");
            // The expected sizes keep the aspect ratio within 220 by 132. 300 by 200 is scaled by
            // 132/200 to 198 by 132, while 220 by 100 already fits and is left as it is.
            Assert.Equal(new Size(198, 132), SizeOf(Picons(mf) + Rai1));
            Assert.Equal(new Size(220, 100), SizeOf(Picons(mf) + Euronews));
            Ui.Close(mf);
        }

        static string Zip(params string[] names)
        {
            string dir = Ui.Data(), zip = dir + ".zip";
            // Each picon is 440 by 264, twice the target, so resizing on import shows as 220 by
            // 132.
            foreach (string n in names) Jpg(Path.Combine(dir, "picon", n), 440, 264);
            ZipFile.CreateFromDirectory(Path.Combine(dir, "picon"), zip);
            return zip;
        }

        [Fact]
        public void ImportFromZipForAllServicesAndForFavourites()
        {
            MF mf = Ui.Open();
            string zip = Zip(Rai1, Kol, Arutz, RadioUno, "other.jpg");
            Ui.Answer(Ui.File(zip), Ui.Yes, Ui.Ok);
            Ui.Click(mf, "mImportPiconsFAV_Click");
            // The favourites import leaves out Kol and other.jpg, and the zip's folder is
            // remembered in DirPathPicOFD.
            Assert.Equal(new[] { Arutz, Rai1, RadioUno }.OrderBy(f => f), Files(mf));
            Assert.Equal(Path.GetDirectoryName(zip), Ui.Get<string>(typeof(MF), "DirPathPicOFD"));

            Ui.Answer(Ui.File(zip), Ui.Yes, Ui.Ok);
            Ui.Click(mf, "mImportPiconsAll_Click");
            // Importing for all services then adds Kol, halved in size.
            Assert.Equal(new[] { Arutz, Kol, Rai1, RadioUno }.OrderBy(f => f), Files(mf));
            Assert.Equal(new Size(220, 132), SizeOf(Picons(mf) + Kol));
            Ui.Close(mf);
        }

        [Fact]
        public void PrintWritesTheShownServices()
        {
            MF mf = Ui.Open();
            Jpg(Picons(mf) + Euronews, 220, 132);
            Ui.Select(mf, "Сервисы", "Satellite", "Hot Bird");
            Ui.Click(mf, "mPrint_Click");
            string[] sheet = File.ReadAllLines(Path.Combine(Path.GetTempPath(), "SparkEdit-print.txt"));
            // The sheet is tab-separated, with one line per shown service in grid order. A row
            // without a picon gets the text "нет иконки" in place of the picture.
            Assert.Equal(new[] {
                "№ п/п\t\tКанал\tПровайдер\tСпутник\tТранспондер\tЗамок\tПропуск",
                "1\tнет иконки\tRai 1\tRAI\tHot Bird\t10992 V 27500\tНет\tНет",
                "2\t[picture " + Euronews + "]\tEuronews\tEutelsat\tHot Bird\t11766 H 27500\tДа\tНет" }, sheet);
            Ui.Close(mf);
        }

        [Fact]
        public void StringToCookieContainerSplitsAtTheFirstEqualsSign()
        {
            // Pairs are separated by "; ", and the value of token keeps its second '=' intact.
            var cc = MF.StringToCookieContainer("example.org", "a=1; token=x=y");
            var cookies = cc.GetCookies(new System.Uri("http://example.org/"));
            Assert.Equal("1", cookies["a"].Value);
            Assert.Equal("x=y", cookies["token"].Value);
        }
    }
}
