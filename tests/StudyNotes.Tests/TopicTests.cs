/*
 * Exercises the main window's topic handling end to end: each test empties the database with
 * Ui.Fresh, seeds topics through the data layer, opens MainForm with Ui.Start and clicks its menu
 * items. A Dialogs object created before a click answers the modal dialogs that click opens, in
 * queue order, and Shown records each one's message or type name. Results are checked both on the
 * tabs and in the stored rows. The sort setting is shared state: Fresh resets it, and the sort
 * test reloads it to see what closing the form saved.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace StudyNotes.Tests
{
    public class TopicTests
    {
        [Fact]
        public void StartShowsOneTabPerTopicInTheSavedOrderOnANewDatabase()
        {
            Ui.Fresh();
            Ui.AddTopic("Beta");
            Ui.AddTopic("Alpha");
            Ui.AddTopic("Gamma");
            // Set after seeding but before Start, so the form loads with NAME_ASC and the tabs
            // come out by name rather than in the Beta, Alpha, Gamma insertion order.
            Properties.Settings.Default.TopicSort = "NAME_ASC";
            using (MainForm mf = Ui.Start())
            {
                Assert.Equal("Research Notes", mf.Text);
                Assert.Equal(new[] { "Alpha", "Beta", "Gamma" }, Ui.TabNames(mf));
            }
            // The database file is expected one folder above UserAppDataPath, and is checked after
            // the form is disposed.
            string db = Path.Combine(Path.GetDirectoryName(Application.UserAppDataPath), "snotes.db");
            Assert.True(File.Exists(db));
            // Adding a topic with a card after the form has closed still reaches the same
            // database, and Cards reads back just that reference.
            Assert.Equal(new[] { "x.pdf" }, Ui.Cards(Ui.AddTopic("Delta", "x.pdf")));
        }

        [Fact]
        public void AddMakesATabAndRefusesANameThatATabHas()
        {
            Ui.Fresh();
            Ui.AddTopic("Art");
            using (MainForm mf = Ui.Start())
            using (Dialogs d = new Dialogs(Dialogs.Name("Biology"), Dialogs.Name("Biology"), Dialogs.Say(DialogResult.OK)))
            {
                Ui.Field<TextBox>(Ui.Card(mf.GetCSC("Art")), "NotesTextBox").Focus();
                Ui.Click(mf, "AddTopicMenuItem");
                Assert.Equal(new[] { "Art", "Biology" }, Ui.TabNames(mf));
                // Rows[1][1] is the second stored topic's name column, in the order rowid, name,
                // no_cards, ticks.
                Assert.Equal("Biology", Ui.Topics().Rows[1][1]);

                Ui.Click(mf, "AddTopicMenuItem");
                // Shown[0] and Shown[1] hold the two name dialogs' type names; index 2 is the
                // refusal message.
                Assert.Equal("Duplicates existing topic name.", d.Shown[2]);
                Assert.Equal(new[] { "Art", "Biology" }, Ui.TabNames(mf));
                Assert.Equal(2, Ui.Topics().Rows.Count);
            }
        }

        [Fact]
        public void EditRenamesTheSelectedTopic()
        {
            Ui.Fresh();
            // Only one topic exists, so it is the selected tab that EditMenuItem renames.
            long id = Ui.AddTopic("Chemistry");
            using (MainForm mf = Ui.Start())
            using (new Dialogs(Dialogs.Name("Organic chemistry")))
            {
                Ui.Click(mf, "EditMenuItem");
                Assert.Equal(new[] { "Organic chemistry" }, Ui.TabNames(mf));
                Assert.Equal("Organic chemistry", Ui.Topics().Rows.Find(id)[1]);
            }
        }

        [Fact]
        public void RemoveTakesTheTopicAndItsCardsAwayAndShowsAnotherTab()
        {
            Ui.Fresh();
            // History is added first, so under the DEFAULT order it is the first, selected tab
            // that the first Remove takes.
            long id = Ui.AddTopic("History", "a.pdf", "b.pdf");
            Ui.AddTopic("Art");
            Ui.AddTopic("Music");
            using (MainForm mf = Ui.Start())
            using (Dialogs d = new Dialogs(Dialogs.Say(DialogResult.Yes), Dialogs.Say(DialogResult.Yes)))
            {
                Ui.Click(mf, "RemoveMenuItem");
                Assert.Equal("Are you sure?", d.Shown[0]);
                Assert.Equal(new[] { "Art", "Music" }, Ui.TabNames(mf));
                // The newly selected tab's first control must be visible, so another topic's
                // content is on screen after the removal.
                Assert.True(Ui.Tabs(mf).SelectedTab.Controls[0].Visible);
                Assert.Null(Ui.Topics().Rows.Find(id));
                Assert.Empty(Ui.Cards(id));

                // The last tab, with the focus in its card.
                Ui.Tabs(mf).SelectedIndex = 1;
                Ui.Field<TextBox>(Ui.Card(mf.GetCSC("Music")), "NotesTextBox").Focus();
                Ui.Click(mf, "RemoveMenuItem");
                Assert.Equal(new[] { "Art" }, Ui.TabNames(mf));
                Assert.True(Ui.Tabs(mf).SelectedTab.Controls[0].Visible);
            }
        }

        [Fact]
        public void EachOrderSortsTheTabsAndTheCheckedOneIsRestoredAtTheNextStart()
        {
            Ui.Fresh();
            Ui.AddTopic("b");
            Ui.AddTopic("c");
            Ui.AddTopic("a");
            MainForm mf = Ui.Start();
            // DEFAULT keeps insertion order, b, c, a; date descending reverses it to a, c, b.
            Assert.Equal(new[] { "b", "c", "a" }, Ui.TabNames(mf));
            Ui.Click(mf, "DateDescendingMenuItem");
            Assert.Equal(new[] { "a", "c", "b" }, Ui.TabNames(mf));
            Ui.Click(mf, "NameDescendingMenuItem");
            Assert.Equal(new[] { "c", "b", "a" }, Ui.TabNames(mf));
            Ui.Click(mf, "NameAscendingMenuItem");
            Assert.Equal(new[] { "a", "b", "c" }, Ui.TabNames(mf));
            Ui.Click(mf, "DateAscendingMenuItem");
            Assert.Equal(new[] { "b", "c", "a" }, Ui.TabNames(mf));
            Ui.Click(mf, "NameDescendingMenuItem");
            mf.Close();

            // Reload reads the value that closing the form saved, not the in-memory one.
            Properties.Settings.Default.Reload();
            Assert.Equal("NAME_DSC", Properties.Settings.Default.TopicSort);
            using (mf = Ui.Start())
            {
                Assert.Equal(new[] { "c", "b", "a" }, Ui.TabNames(mf));
                // DefaultMenuItem goes back to insertion order even though NAME_DSC was restored.
                Ui.Click(mf, "DefaultMenuItem");
                Assert.Equal(new[] { "b", "c", "a" }, Ui.TabNames(mf));
            }
        }

        [Fact]
        public void HelpShowsAboutAndAsksForTheHelpFileBesideTheProgram()
        {
            // Mono hands the help file to the viewer that MONO_HELP_VIEWER names; the README
            // starts the program in its own folder.
            string viewer = Ui.StandIn("viewer");
            // The full script path goes into MONO_HELP_VIEWER; Handed later reads the argument the
            // script wrote beside itself.
            Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", viewer);
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            Ui.Fresh();
            using (MainForm mf = Ui.Start())
            using (Dialogs d = new Dialogs(Dialogs.Say(DialogResult.OK)))
            {
                Ui.Click(mf, "AboutMenuItem");
                // The About dialog has no message box text, so Dialogs records its type name.
                Assert.Equal(new[] { "About" }, d.Shown);

                Ui.Click(mf, "ContentsMenuItem");
                Assert.Equal("researchnotes.chm", Ui.Handed(viewer));
                // This path is relative to the current directory set above, beside the program.
                Assert.True(File.Exists("researchnotes.chm"));
            }
        }
    }
}
