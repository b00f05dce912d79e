/*
 * Tests loading, browsing, filtering, searching, saving, sorting and importing of service lists.
 * Each test prepares a data folder with Ui.Data, sometimes rewriting its XML text first, then
 * checks named controls, messages and the files on disk. Saved files are compared through
 * Elements, which ignores formatting and attribute order.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace SparkEdit.Tests
{
    public class ListTests
    {
        /// <summary>
        /// Attributes are sorted by local name, so b="2" a="1" and a="1" b="2" both give "a=1 b=2".
        /// </summary>
        static string Attrs(XElement e) => string.Join(" ", e.Attributes().OrderBy(a => a.Name.LocalName).Select(a => a.Name + "=" + a.Value));
        /// <summary>
        /// One line per element in document order, so equal arrays mean the same elements, order
        /// and attribute values, whatever the whitespace.
        /// </summary>
        static string[] Elements(string file) => XDocument.Load(file).Descendants().Select(e => e.Name + " " + Attrs(e)).ToArray();
        static string[] Files = { "sat.xml", "sat_t.xml", "sat_c.xml", "tv_prog.xml", "radio_prog.xml", "tv_fav.xml", "radio_fav.xml" };

        [Fact] // a missing required file
        public void OpenWithoutTvFavSaysNoFile()
        {
            string dir = Ui.Data(d => File.Delete(Path.Combine(d, "tv_fav.xml")));
            MF mf = Ui.Open(dir, Ui.Ok);
            // The one message names the missing file and none of the files that are present.
            Assert.Contains("tv_fav.xml", Ui.Messages.Single());
            Assert.DoesNotContain("sat.xml", Ui.Messages.Single());
            Assert.Empty(Ui.Get<TreeView>(mf, "tvServices").Nodes);
            Ui.Close(mf);
        }

        [Fact] // equal transponders are merged, their services moved to the one kept
        public void OpenMergesDuplicateTransponders()
        {
            string dir = Ui.Data(d =>
            {
                string sat = Path.Combine(d, "sat.xml");
                // The Replace depends on the fixture's exact text between satellites 1 and 2. It
                // adds transponder 9 to satellite 1 with the same values as the Hot Bird
                // transponder 11766 H 27500.
                File.WriteAllText(sat, File.ReadAllText(sat).Replace("</sat>\n<sat sat_key=\"2\"",
                    "<transponder tp_key=\"9\" sat_key=\"1\" transport_stream_id=\"1\" original_network_id=\"1\" frequency=\"11766\" symbol_rate=\"27500\" fec=\"2/3\" modulation_mode=\"QPSK\" polarization=\"H\"/>\n</sat>\n<sat sat_key=\"2\""));
                string tv = Path.Combine(d, "tv_prog.xml");
                // Service 2 is moved onto the duplicate, so the merge must repoint it as well as
                // drop the transponder.
                File.WriteAllText(tv, File.ReadAllText(tv).Replace("sat_key=\"1\" tp_key=\"1\" service_key=\"2\"", "sat_key=\"1\" tp_key=\"9\" service_key=\"2\""));
            });
            MF mf = Ui.Open(dir, Ui.Ok);
            // The merge is reported by the dropped key 9. Hot Bird keeps two transponders,
            // Euronews appears under the kept one, and the list is marked modified.
            Assert.Contains("Index - 9", Ui.Messages.Single());
            Assert.Equal(2, Ui.Node(mf, "Сервисы", "Satellite", "Hot Bird").Nodes.Count);
            Ui.Select(mf, "Сервисы", "Satellite", "Hot Bird", "11766 H 27500");
            Assert.Equal(new[] { "Euronews" }, Ui.Names(mf));
            Assert.True(Ui.Get<bool>(mf, "Modified"));
            Ui.Close(mf);
        }

        [Fact]
        public void TreeAndFiltersNarrowTheGrid()
        {
            MF mf = Ui.Open(Ui.Data(d =>
            {
                string tv = Path.Combine(d, "tv_prog.xml");
                File.WriteAllText(tv, File.ReadAllText(tv).Replace("video_pid=\"101\"", "video_pid=\"\""));
                // Picons for Euronews and Arutz, so both rows later show a picture.
                foreach (string picon in new[] { "0_0_0_82_2DF6_0_1.jpg", "0_0_0_DE8_2B84_0_F.jpg" })
                    PiconTests.Jpg(Path.Combine(d, "picon", picon), 220, 132);
            }));
            // A satellite node lists the services of all its transponders, and a transponder node
            // lists only its own. The favourite group keeps its own order, unlike the satellite.
            Ui.Select(mf, "Сервисы", "Satellite", "Hot Bird");
            Assert.Equal(new[] { "Rai 1", "Euronews" }, Ui.Names(mf));
            Ui.Select(mf, "Сервисы", "Satellite", "Hot Bird", "10992 V 27500");
            Assert.Equal(new[] { "Rai 1" }, Ui.Names(mf));
            Ui.Select(mf, "Сервисы", "Terrestrial", "474000 8MHZ 21");
            Assert.Equal(new[] { "Channel T" }, Ui.Names(mf));
            Ui.Select(mf, "Сервисы", "Cable", "346000 6875 QAM64");
            Assert.Equal(new[] { "Cable One" }, Ui.Names(mf));
            Ui.Select(mf, "FAV", "News");
            Assert.Equal(new[] { "Euronews", "Rai 1" }, Ui.Names(mf));

            Ui.Select(mf, "Сервисы");
            ComboBox sr = Ui.Get<ComboBox>(mf, "cbFilterSR");
            var expected = new[] { new[] { "Euronews", "Arutz" }, new[] { "Rai 1" }, new[] { "Channel T" }, new[] { "Cable One" } };
            // Filter entries 1 to 4 each leave one group of services. Entry 0 is set back before
            // the provider filter is tried.
            for (int i = 1; i <= 4; i++)
            {
                sr.SelectedIndex = i;
                Assert.Equal(expected[i - 1], Ui.Names(mf));
            }
            sr.SelectedIndex = 0;
            ComboBox provider = Ui.Get<ComboBox>(mf, "cbFilterProvider");
            provider.SelectedItem = "RAI";
            Assert.Equal(new[] { "Rai 1" }, Ui.Names(mf));
            provider.SelectedItem = "Все провайдеры";

            TextBox name = Ui.Get<TextBox>(mf, "FilterCh");
            Ui.Click(mf, "FilterCh_Enter");
            name.Text = "e";
            // Rai 1 and Arutz contain no "e", so they drop out.
            Assert.Equal(new[] { "Euronews", "Channel T", "Cable One" }, Ui.Names(mf));
            Ui.Click(mf, "bCleanFilterCh_Click");
            Assert.Equal(5, Ui.Names(mf).Length);

            Ui.Rows(mf, "Euronews");
            // PIDs are shown as four hex digits, as in VPID 0200.
            Assert.Equal("Hot Bird   11766 H 27500   2/3   DVB-S", Ui.Get<ToolStripStatusLabel>(mf, "tsInfoCh").Text);
            Assert.Equal("SID 0001", Ui.Get<ToolStripStatusLabel>(mf, "tsSID").Text);
            Assert.Equal("VPID 0200", Ui.Get<ToolStripStatusLabel>(mf, "tsVPID").Text);
            Assert.Equal("APID 028A", Ui.Get<ToolStripStatusLabel>(mf, "tsAPID").Text);
            Image picon = Ui.Get<PictureBox>(mf, "pbPicon").Image;
            Assert.NotNull(picon);

            Ui.Rows(mf, "Arutz"); // a service without a video PID
            Assert.Equal("", Ui.Get<ToolStripStatusLabel>(mf, "tsVPID").Text);
            Assert.Equal("APID 0066", Ui.Get<ToolStripStatusLabel>(mf, "tsAPID").Text);
            Assert.NotNull(Ui.Get<PictureBox>(mf, "pbPicon").Image);
            // Reading the size of a disposed Image throws ArgumentException. This passes only if
            // the earlier picon was disposed when the Arutz one replaced it.
            Assert.Throws<ArgumentException>(() => picon.Width); // the picon shown before is released
            Ui.Close(mf);
        }

        [Fact]
        public void TypingSearchesNamesAndF3FindsTheNext()
        {
            MF mf = Ui.Open();
            DataGridView g = Ui.Grid(mf);
            Ui.Rows(mf, "Rai 1");
            // The grid's KeyPress handler gets 'c' directly. From Rai 1, the search box opens on
            // the first name starting with c, and F3 then moves on to the next such name.
            Ui.Call(mf, "dgv_KeyPress", g, new KeyPressEventArgs('c'));
            TextBox search = Ui.Get<TextBox>(mf, "IncSearch");
            Assert.True(search.Visible);
            Assert.Equal("Channel T", g.CurrentRow.Cells["name"].Value);
            Ui.Key(mf, "IncSearch", "IncSearch_KeyDown", Keys.F3);
            Assert.Equal("Cable One", g.CurrentRow.Cells["name"].Value);
            search.Text = "cx"; // no name starts with it: the letter is taken back
            Assert.Equal("c", search.Text);
            Ui.Close(mf);
        }

        [Fact]
        public void SaveWritesBackEveryAttributeAndARename()
        {
            string dir = Ui.Data();
            // Snapshot taken before opening: saving without edits must give back every file with
            // the same elements and values.
            var before = Files.ToDictionary(f => f, f => Elements(Path.Combine(dir, f)));
            MF mf = Ui.Open(dir);
            Ui.Click(mf, "mSave_Click");
            foreach (string f in Files)
                Assert.Equal(before[f], Elements(Path.Combine(dir, f)));

            Ui.Rows(mf, "Arutz");
            Ui.Answer(Ui.Dialog(d => Ui.Get<TextBox>(d, "name").Text = "Arutz 1"));
            Ui.Key(mf, "dgv", "dgv_KeyDown", Keys.Return);
            Ui.Click(mf, "mSave_Click");
            var after = Elements(Path.Combine(dir, "tv_prog.xml"));
            // The rename must be the only change in tv_prog.xml.
            Assert.Equal(before["tv_prog.xml"].Select(l => l.Replace("name=Arutz", "name=Arutz 1")), after);
            Ui.Close(mf);
        }

        [Fact] // the optional lists are written only where they were
        public void SaveDoesNotCreateMissingTerrestrialOrCableLists()
        {
            // Both optional files are deleted and the T and C services retyped to S2, leaving only
            // satellite data, so the tree shows just Satellite.
            string dir = Ui.Data(d => { File.Delete(Path.Combine(d, "sat_t.xml")); File.Delete(Path.Combine(d, "sat_c.xml")); File.WriteAllText(Path.Combine(d, "tv_prog.xml"), File.ReadAllText(Path.Combine(d, "tv_prog.xml")).Replace("sat_type=\"T\"", "sat_type=\"S2\"").Replace("sat_type=\"C\"", "sat_type=\"S2\"")); });
            MF mf = Ui.Open(dir);
            Assert.Equal(new[] { "Satellite" }, Ui.Node(mf, "Сервисы").Nodes.Cast<TreeNode>().Select(n => n.Text));
            Ui.Click(mf, "mSave_Click");
            Assert.False(File.Exists(Path.Combine(dir, "sat_t.xml")) || File.Exists(Path.Combine(dir, "sat_c.xml")));
            Ui.Close(mf);
        }

        [Fact]
        public void SortByNameAndByTransponder()
        {
            MF mf = Ui.Open();
            Exception painting = null;
            // Exceptions thrown while painting go to Application.ThreadException rather than to
            // the test, so they are recorded here and asserted null.
            System.Threading.ThreadExceptionEventHandler watch = (s, e) => painting = e.Exception;
            Application.ThreadException += watch;
            foreach (var sort in new[] { ("mSortPoName_Click", "Arutz, Cable One, Channel T, Euronews, Rai 1"), ("mSortPoTP_Click", "Euronews, Rai 1, Arutz, Channel T, Cable One") })
            {
                Ui.Rows(mf, "Euronews");
                // After each sort, the selection must stay at this grid index whatever service now
                // sits there. FindCurrentRow must return the DataRow bound to that selected row.
                int place = Ui.Grid(mf).CurrentCellAddress.Y;
                Ui.Click(mf, sort.Item1);
                mf.Refresh(); // painted after the sort, with the grid focused and a service selected
                Application.DoEvents();
                Assert.Null(painting);
                Assert.Equal(sort.Item2, string.Join(", ", Ui.Names(mf)));
                DataGridViewRow selected = Ui.Grid(mf).SelectedRows.Cast<DataGridViewRow>().Single();
                Assert.Equal(place, selected.Index);
                Assert.Same(((System.Data.DataRowView)selected.DataBoundItem).Row, mf.FindCurrentRow()); // the row that Edit opens
            }
            Application.ThreadException -= watch;
            Ui.Close(mf);
        }

        [Fact]
        public void ImportDreamboxSatellitesAddsSatellitesAndTransponders()
        {
            string file = Path.Combine(Ui.Data(), "satellites.xml");
            // The test expects 11493750 to be shown as 11494 and 22000000 as 22000, that is,
            // divided by 1000 and rounded, with polarization 0 as H and 1 as V.
            File.WriteAllText(file, "<?xml version=\"1.0\"?>\n<satellites>\n<sat name=\"Astra 19.2E\" flags=\"1\" position=\"192\">\n" +
                "<transponder frequency=\"11493750\" symbol_rate=\"22000000\" polarization=\"0\" fec_inner=\"2\" system=\"1\" modulation=\"2\"/>\n" +
                "<transponder frequency=\"12603000\" symbol_rate=\"22000000\" polarization=\"1\" fec_inner=\"5\" system=\"0\" modulation=\"1\"/>\n</sat>\n</satellites>\n");
            MF mf = Ui.Open();
            Ui.Answer(Ui.File(file));
            Ui.Click(mf, "mImport_Click");
            Assert.Equal(new[] { "11494 H 22000", "12603 V 22000" }, Ui.Node(mf, "Сервисы", "Satellite", "Astra 19.2E").Nodes.Cast<TreeNode>().Select(n => n.Text));
            // The new satellite gets key 3, after the fixture's 1 and 2. fec_inner 2, system 1,
            // modulation 2 must give "2/3 8PSK", and fec_inner 5, system 0, modulation 1 must give
            // "7/8 QPSK".
            var tp = Ui.Get<System.Data.DataSet>(mf, "dataSet").Tables["transponder"].Select("sat_key = '3' AND prefix = 'S'");
            Assert.Equal(new[] { "2/3 8PSK", "7/8 QPSK" }, tp.Select(r => r["fec"] + " " + r["modulation_mode"]));
            Ui.Close(mf);
        }
    }
}
