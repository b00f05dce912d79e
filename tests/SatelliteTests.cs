/*
 * Exercises the satellite, terrestrial and cable branches of the service tree through the main
 * window MF. Each test opens a fresh copy of the test data, selects a tree node and queues answers
 * for the dialogs and message boxes the next action will open. It then fires the tree's key or
 * menu handlers and checks the child node texts and the rows of the form's DataSet. Ui.Answer must
 * come before the key or click, because the queued steps are played by a timer while the handler's
 * dialog runs modally, and Ui.Messages only holds the boxes answered since that call.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SparkEdit.Tests
{
    public class SatelliteTests
    {
        /// <summary>
        /// Reads the form's "dataSet" field by reflection and returns one table by name, so rows
        /// can be checked with DataTable.Select filters.
        /// </summary>
        static DataTable Table(MF mf, string name) => Ui.Get<DataSet>(mf, "dataSet").Tables[name];
        /// <summary>
        /// Texts of the direct children of the node at the given text path, in tree order, so the
        /// order assertions can check moving and sorting.
        /// </summary>
        static string[] Children(MF mf, params string[] path) => Ui.Node(mf, path).Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        /// <summary>
        /// Calls tvServices_KeyDown as if the key were pressed in the tree, then pumps pending
        /// messages.
        /// </summary>
        static void Key(MF mf, Keys key) => Ui.Key(mf, "tvServices", "tvServices_KeyDown", key);
        /// <summary>
        /// Builds a dialog step that picks a ComboBox item by value or types the text of any other
        /// control, then closes with OK, the Ui.Dialog default.
        /// </summary>
        static Action<Form> Fill(params (string field, string value)[] values) => Ui.Dialog(d =>
        {
            foreach (var (field, value) in values)
            {
                Control c = Ui.Get<Control>(d, field);
                if (c is ComboBox cb) cb.SelectedItem = value; else c.Text = value;
            }
        });

        /// <summary>
        /// Sets the caret and delivers a real WM_CHAR, so the box's own character filtering runs,
        /// which setting Text would skip.
        /// </summary>
        static void TypeChar(TextBox box, int at, char c)
        {
            box.SelectionStart = at;
            Ui.Call(box, "WndProc", Message.Create(box.Handle, 0x0102 /* WM_CHAR */, (IntPtr)c, IntPtr.Zero));
        }

        [Fact]
        public void AddEditDeleteAndMoveSatellites()
        {
            MF mf = Ui.Open();
            Ui.Select(mf, "Сервисы", "Satellite");
            string typed = null;
            // Steps in order: the add dialog with only a longitude typed, closed with OK; the
            // message refusing the empty name, answered OK; the same dialog shown again, now
            // filled.
            Ui.Answer(Ui.Dialog(d =>
            {
                TextBox longitude = Ui.Get<TextBox>(d, "longitude");
                longitude.Text = "5.0";
                TypeChar(longitude, 1, 'W'); // refused inside the number
                // Index 3 is the end of "5.0"; the lower-case letter is accepted there and
                // expected as upper case, giving "5.0W".
                TypeChar(longitude, 3, 'w');
                typed = longitude.Text;
            }), Ui.Ok, Fill(("name", "Thor"), ("longitude", "5.0W")));
            Key(mf, Keys.Insert);
            Assert.Equal("5.0W", typed);
            Assert.Contains("Название", Ui.Messages.Single());
            // 5.0W is expected in the table as -50: ten times the degrees, negative for W.
            Assert.Equal("-50", Table(mf, "sat").Select("name = 'Thor'")[0]["longitude"]);

            Ui.Select(mf, "Сервисы", "Satellite", "Hot Bird");
            string shown = null;
            // The edit dialog first shows the stored value back as text; a letter inside the
            // number, as in "1E3.0", is refused by a message before the second step fills it
            // properly.
            Ui.Answer(Ui.Dialog(d => { shown = Ui.Get<TextBox>(d, "longitude").Text; Ui.Get<TextBox>(d, "longitude").Text = "1E3.0"; }),
                Ui.Ok, Fill(("name", "Hot Bird 13E"), ("longitude", "13.0E")));
            Key(mf, Keys.Return);
            Assert.Equal("13.0E", shown);
            Assert.Contains("Долгота ###.#E(W)", Ui.Messages.Single()); // the letter belongs at the end
            // 13.0E is stored as 130, positive for E.
            Assert.Equal("130", Table(mf, "sat").Select("name = 'Hot Bird 13E'")[0]["longitude"]);

            Ui.Select(mf, "Сервисы", "Satellite", "Amos");
            Key(mf, Keys.Subtract);
            Assert.Equal(new[] { "Amos", "Hot Bird 13E", "Thor" }, Children(mf, "Сервисы", "Satellite"));
            // The table rows must follow the tree order, and each satellite keeps its own sat_key;
            // Amos has key 2, as the deletion below shows.
            Assert.Equal(new[] { "2", "1", "3" }, Table(mf, "sat").Rows.Cast<DataRow>().Where(r => r["prefix"].ToString() == "S").Select(r => r["sat_key"].ToString()));

            // Yes confirms deleting Amos.
            Ui.Answer(Ui.Yes);
            Key(mf, Keys.Delete);
            Assert.Equal(new[] { "Hot Bird 13E", "Thor" }, Children(mf, "Сервисы", "Satellite"));
            // Deleting the satellite is expected to also remove its transponders and the services
            // Arutz and Kol from both lists.
            Assert.Empty(Table(mf, "transponder").Select("sat_key = '2' AND prefix = 'S'"));
            Assert.Empty(Table(mf, "progTV").Select("name = 'Arutz'"));
            Assert.Empty(Table(mf, "progRadio").Select("name = 'Kol'"));
            Ui.Close(mf);
        }

        [Fact]
        public void AddEditDeleteMoveAndSortSatelliteTransponders()
        {
            MF mf = Ui.Open();
            Ui.Select(mf, "Сервисы", "Satellite", "Hot Bird");
            var tp = Fill(("frequency", "10700"), ("cbPolarization", "V"), ("symbol_rate", "22000"), ("cbFEC", "5/6"), ("cbModulation_mode", "DVB-S2"));
            // Steps: a new transponder; the same values again; the duplicate message answered OK;
            // the dialog shown again, cancelled; a last question answered No.
            Ui.Answer(tp, tp, Ui.Ok, Ui.Result(DialogResult.Cancel), Ui.No);
            Key(mf, Keys.Insert); // the first is added
            Key(mf, Keys.Insert); // the same again is refused and the dialog comes back
            Assert.Equal(SparkEditLang.TpAlreadyExistsRequest, Ui.Messages[0]);
            Assert.Equal(new[] { "11766 H 27500", "10992 V 27500", "10700 V 22000" }, Children(mf, "Сервисы", "Satellite", "Hot Bird"));
            // New transponders are added at the end, and the DVB-S2 one gets ImageIndex 1.
            Assert.Equal(1, Ui.Node(mf, "Сервисы", "Satellite", "Hot Bird", "10700 V 22000").ImageIndex);

            Ui.Select(mf, "Сервисы", "Satellite", "Hot Bird", "11766 H 27500");
            // Changing the transponder's modulation is expected to reach every service on it,
            // stored as "8PSK" in both the list and favourites tables.
            Ui.Answer(Fill(("cbModulation_mode", "DVB-S2")));
            Key(mf, Keys.Return);
            foreach (string t in new[] { "progTV", "detailTV_FAV" })
                Assert.Equal("8PSK", Table(mf, t).Select("name = 'Euronews'")[0]["modulation_mode"]);

            Ui.Click(mf, "cmSort_Click");
            Assert.Equal(new[] { "10700 V 22000", "10992 V 27500", "11766 H 27500" }, Children(mf, "Сервисы", "Satellite", "Hot Bird"));
            // The selection stays on 11766 H 27500 after sorting, so Subtract moves it up one
            // place.
            Key(mf, Keys.Subtract);
            Assert.Equal(new[] { "10700 V 22000", "11766 H 27500", "10992 V 27500" }, Children(mf, "Сервисы", "Satellite", "Hot Bird"));

            Ui.Answer(Ui.Yes);
            Key(mf, Keys.Delete);
            Assert.Equal(new[] { "10700 V 22000", "10992 V 27500" }, Children(mf, "Сервисы", "Satellite", "Hot Bird"));
            // Deleting the transponder also removes the services on it.
            Assert.Empty(Table(mf, "progTV").Select("name = 'Euronews'"));
            Ui.Close(mf);
        }

        [Fact]
        public void TerrestrialAndCableTransponders()
        {
            MF mf = Ui.Open();
            Ui.Select(mf, "Сервисы", "Terrestrial");
            // The band is typed as a number and shown in the node text as "7MHZ".
            Ui.Answer(Fill(("frequency", "386000"), ("band", "7"), ("channel_no", "20")));
            Key(mf, Keys.Insert);
            Assert.Equal(new[] { "474000 8MHZ 21", "402000 8MHZ 22", "386000 7MHZ 20" }, Children(mf, "Сервисы", "Terrestrial"));

            Ui.Select(mf, "Сервисы", "Terrestrial", "474000 8MHZ 21");
            Ui.Answer(Fill(("channel_no", "25")));
            Key(mf, Keys.Return);
            // Add moves the edited node down one place.
            Key(mf, Keys.Add);
            Assert.Equal(new[] { "402000 8MHZ 22", "474000 8MHZ 25", "386000 7MHZ 20" }, Children(mf, "Сервисы", "Terrestrial"));
            Ui.Answer(Ui.Ok);
            Key(mf, Keys.Delete);
            // On a terrestrial node, Delete shows a message starting with DelTpGroup, answered OK,
            // and the count below shows that nothing is removed.
            Assert.StartsWith(SparkEditLang.DelTpGroup, Ui.Messages.Single());
            Assert.Equal(3, Children(mf, "Сервисы", "Terrestrial").Length);
            Ui.Click(mf, "cmSort_Click");
            Assert.Equal(new[] { "386000 7MHZ 20", "402000 8MHZ 22", "474000 8MHZ 25" }, Children(mf, "Сервисы", "Terrestrial"));

            Ui.Select(mf, "Сервисы", "Cable");
            Ui.Answer(Fill(("frequency", "114000"), ("symbol_rate", "6900"), ("cbModulation_mode", "QAM256")));
            Key(mf, Keys.Insert);
            Ui.Select(mf, "Сервисы", "Cable", "346000 6875 QAM64");
            Ui.Answer(Fill(("cbModulation_mode", "QAM128")));
            Key(mf, Keys.Return);
            Ui.Click(mf, "cmSort_Click");
            Assert.Equal(new[] { "114000 6900 QAM256", "346000 6875 QAM128" }, Children(mf, "Сервисы", "Cable"));
            // The new modulation is copied to the service on that cable transponder.
            Assert.Equal("QAM128", Table(mf, "progTV").Select("name = 'Cable One'")[0]["modulation_mode"]);
            Ui.Close(mf);
        }

        [Fact]
        public void AboutAndExitWithTheSaveQuestion()
        {
            // A private data folder, so the save on exit can be read back from disk.
            string dir = Ui.Data();
            MF mf = Ui.Open(dir);
            string version = null;
            Ui.Answer(Ui.Dialog(d => version = Ui.Get<Label>(d, "lProductVersion").Text, DialogResult.Cancel));
            Ui.Click(mf, "mAbout_Click");
            Assert.Equal("SparkEdit v1.0", version);

            Ui.Rows(mf, "Rai 1");
            // Locking Rai 1 changes the data, so Exit asks whether to save.
            Ui.Click(mf, "cmLock_Click");
            Ui.Answer(Ui.Yes);
            Ui.Click(mf, "mExit_Click");
            Application.DoEvents();
            Assert.True(mf.IsDisposed || !mf.Visible);
            // The saved tv_prog.xml must carry the lock in its third line.
            Assert.Contains("block=\"1\" bskip=\"0\" audio_lang=\"ita\"", File.ReadAllLines(Path.Combine(dir, "tv_prog.xml"))[2]);
        }
    }
}
