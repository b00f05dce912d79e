/*
 * Exercises service editing in the main window's grid. Each test opens fresh data, selects rows by
 * service name and fires grid key handlers or context-menu handlers by name. It then checks the
 * grid and the DataSet tables. Changes to a service are expected both in its list table and in the
 * favourites detail table, and selecting a FAV group node switches the grid to that group's
 * services.
 */
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SparkEdit.Tests
{
    public class ServiceTests
    {
        static DataTable Table(MF mf, string name) => Ui.Get<DataSet>(mf, "dataSet").Tables[name];
        /// <summary>
        /// Gets one column, as text, from the first row with that quoted service_key; the indexer
        /// throws if no row matches.
        /// </summary>
        static string Cell(MF mf, string table, string service_key, string column) => Table(mf, table).Select("service_key = '" + service_key + "'")[0][column].ToString();
        /// <summary>
        /// Service names in one favourites group in table order; fav_Id is unquoted, so it is
        /// compared as a number.
        /// </summary>
        static string[] Fav(MF mf, string fav_Id) => Table(mf, "detailTV_FAV").Select("fav_Id = " + fav_Id).Select(r => r["name"].ToString()).ToArray();

        [Fact]
        public void EditServiceSavesFieldsToListAndFavouritesAndWritesItsPicon()
        {
            MF mf = Ui.Open();
            string jpg = Path.Combine(Path.GetTempPath(), "sparkedit-logo.jpg");
            // A 300x200 image to load as a picon; it is expected back at 198x132, the same 3:2
            // ratio.
            using (var b = new Bitmap(300, 200)) b.Save(jpg, ImageFormat.Jpeg);
            Ui.Rows(mf, "Euronews");
            // Steps: the edit dialog with a blank name closed with OK; the refusing message
            // answered OK; the dialog again, filled. Inside it, the file dialog's answer is queued
            // before the picon button opens that dialog modally.
            Ui.Answer(
                Ui.Dialog(d => Ui.Get<TextBox>(d, "name").Text = " "),
                Ui.Ok, // an empty field is refused
                Ui.Dialog(d =>
                {
                    Ui.Get<TextBox>(d, "name").Text = "Euronews HD";
                    Ui.Get<TextBox>(d, "audio_pid").Text = "651";
                    Ui.Get<CheckBox>(d, "block").Checked = false;
                    Ui.Get<CheckBox>(d, "bskip").Checked = true;
                    Ui.Answer(Ui.File(jpg));
                    Ui.Click(d, "bPicon_Click");
                }));
            Ui.Key(mf, "dgv", "dgv_KeyDown", Keys.Return);
            foreach (string t in new[] { "progTV", "detailTV_FAV" })
                Assert.Equal("Euronews HD 651 0 1", string.Join(" ", new[] { "name", "audio_pid", "block", "bskip" }.Select(c => Cell(mf, t, "2", c))));
            // The picon is written under MF's static DirPathPic folder, scaled from 300x200 down
            // to 198x132.
            using (var picon = Image.FromFile(Ui.Get<string>(typeof(MF), "DirPathPic") + "0_0_0_82_2DF6_0_1.jpg"))
                Assert.Equal(new Size(198, 132), picon.Size);
            Ui.Close(mf);
        }

        [Fact]
        public void DeleteFromListAndFromAFavouritesGroup()
        {
            MF mf = Ui.Open();
            Ui.Rows(mf, "Arutz");
            Ui.Answer(Ui.Yes);
            // Going through the grid's OnKeyDown runs its own key processing, unlike Ui.Key, which
            // calls a form handler directly.
            Ui.Call(Ui.Grid(mf), "OnKeyDown", new KeyEventArgs(Keys.Delete)); // as a key press reaches the grid
            Assert.Equal(new[] { "Rai 1", "Euronews", "Channel T", "Cable One" }, Ui.Names(mf));
            Assert.Same(((DataRowView)Ui.Grid(mf).CurrentRow.DataBoundItem).Row, mf.FindCurrentRow()); // the row acted on is the highlighted one
            Assert.Empty(Fav(mf, "1"));
            // In this data, group 1 held only Arutz, so deleting it from the list empties the
            // group and its progTV_FAV link.
            Assert.Empty(Table(mf, "progTV_FAV").Select("service_key = '3'"));

            Ui.Select(mf, "FAV", "News");
            Ui.Rows(mf, "Rai 1");
            Ui.Answer(Ui.Yes);
            // Inside a group, Delete removes the service only from the group; the list keeps Rai
            // 1, as the assertion below checks.
            Ui.Call(Ui.Grid(mf), "OnKeyDown", new KeyEventArgs(Keys.Delete));
            Assert.Equal(new[] { "Euronews" }, Ui.Names(mf));
            Assert.Same(((DataRowView)Ui.Grid(mf).CurrentRow.DataBoundItem).Row, mf.FindCurrentRow());
            Assert.Equal(new[] { "2" }, Table(mf, "progTV_FAV").Select("fav_Id = 0").Select(r => r["service_key"].ToString()));
            Assert.Single(Table(mf, "progTV").Select("name = 'Rai 1'"));
            Ui.Close(mf);
        }

        [Fact]
        public void MoveServicesInListAndInGroup()
        {
            MF mf = Ui.Open();
            Ui.Rows(mf, "Arutz");
            Ui.Key(mf, "dgv", "dgv_KeyDown", Keys.Subtract);
            Assert.Equal(new[] { "Rai 1", "Arutz", "Euronews", "Channel T", "Cable One" }, Ui.Names(mf));
            Ui.Click(mf, "cmDGV_MoveDown_Click");
            Ui.Click(mf, "cmDGV_MoveDown_Click");
            // The table's row order follows the moves: up one, then down two.
            Assert.Equal(new[] { "Rai 1", "Euronews", "Channel T", "Arutz", "Cable One" }, Table(mf, "progTV").Rows.Cast<DataRow>().Select(r => r["name"].ToString()));

            Ui.Select(mf, "FAV", "News");
            Ui.Rows(mf, "Rai 1");
            // Moving the first row of a group up leaves both the grid and progTV_FAV unchanged.
            Ui.Click(mf, "cmDGV_MoveUp_Click");
            Assert.Equal(new[] { "Rai 1", "Euronews" }, Ui.Names(mf));
            Assert.Equal(new[] { "1", "2", "3" }, Table(mf, "progTV_FAV").Rows.Cast<DataRow>().Select(r => r["service_key"].ToString()));
            Ui.Close(mf);
        }

        [Fact]
        public void LockAndSkipTheSelectedServicesAlsoInFavourites()
        {
            MF mf = Ui.Open();
            Ui.Rows(mf, "Rai 1", "Euronews");
            Ui.Click(mf, "cmLock_Click"); // Euronews was locked, Rai 1 not: both become locked
            Ui.Click(mf, "cmSkip_Click");
            foreach (string t in new[] { "progTV", "detailTV_FAV" })
                foreach (string key in new[] { "1", "2" })
                    Assert.Equal("1 1", Cell(mf, t, key, "block") + " " + Cell(mf, t, key, "bskip"));
            Ui.Click(mf, "cmLock_Click"); // all locked: unlocked again
            Assert.Equal("0 0", Cell(mf, "progTV", "1", "block") + " " + Cell(mf, "detailTV_FAV", "2", "block"));
            Ui.Close(mf);
        }

        [Fact]
        public void FavouritesAddKeepMixedStateRenameAndMoveGroups()
        {
            MF mf = Ui.Open();
            Ui.Rows(mf, "Euronews", "Channel T");
            CheckState[] cycle = null, start = null;
            Ui.Answer(Ui.Dialog(d =>
            {
                CheckedListBox clb = Ui.Get<CheckedListBox>(d, "clbFAV");
                // Euronews is in group 0 and Channel T is not, so group 0 starts Indeterminate;
                // group 1 has neither, so it starts Unchecked.
                start = new[] { clb.GetItemCheckState(0), clb.GetItemCheckState(1) };
                clb.SelectedIndex = 0;
                // The space key is pressed three times on item 0 to record the check-state cycle,
                // ending back at Indeterminate.
                cycle = Enumerable.Range(0, 3).Select(i => { Ui.Call(clb, "OnKeyPress", new KeyPressEventArgs(' ')); return clb.GetItemCheckState(0); }).ToArray();
                clb.SelectedIndex = 1;
                Ui.Call(clb, "OnKeyPress", new KeyPressEventArgs(' '));
            }));
            Ui.Click(mf, "cmDGV_AddFAV_Click");
            Assert.Equal(new[] { CheckState.Indeterminate, CheckState.Unchecked }, start);
            Assert.Equal(new[] { CheckState.Checked, CheckState.Unchecked, CheckState.Indeterminate }, cycle);
            // A group left Indeterminate keeps its members as they were.
            Assert.Equal(new[] { "Euronews", "Rai 1" }, Fav(mf, "0")); // mixed: left as it was
            Assert.Equal(new[] { "Arutz", "Euronews", "Channel T" }, Fav(mf, "1"));

            Ui.Select(mf, "FAV", "Sport");
            Ui.Key(mf, "tvServices", "tvServices_KeyDown", Keys.Return);
            TreeNode sport = Ui.Node(mf, "FAV", "Sport");
            // Return starts the label edit; the edit's end is raised directly with the new text
            // "Cinema", since nothing is typed.
            Ui.Call(mf, "tvServices_AfterLabelEdit", Ui.Get<TreeView>(mf, "tvServices"), new NodeLabelEditEventArgs(sport, "Cinema"));
            Ui.Key(mf, "tvServices", "tvServices_KeyDown", Keys.Subtract);
            Assert.Equal(new[] { "Cinema", "News" }, Ui.Node(mf, "FAV").Nodes.Cast<TreeNode>().Select(n => n.Text));
            // Renaming and moving are expected in both the TV and radio group tables.
            foreach (string t in new[] { "favTV_FAV", "favRadio_FAV" })
                Assert.Equal(new[] { "Cinema", "News" }, Table(mf, t).Rows.Cast<DataRow>().Select(r => r["name"].ToString()));
            Ui.Close(mf);
        }
    }
}
