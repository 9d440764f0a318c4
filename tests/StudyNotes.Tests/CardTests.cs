/*
 * Exercises each card action end to end through the main form: Add, Revise, browsing by buttons
 * and list, Remove, Copy, Move, Detach, opening a reference by double-click and dropping files on
 * the reference box. Each test checks what the database holds afterwards as well as what the tab's
 * table dt and the card's controls show.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Xunit;

namespace StudyNotes.Tests
{
    public class CardTests
    {
        [Fact]
        public void AddStoresAndListsTheCardAndRefusesAnEmptyReference()
        {
            Ui.Fresh();
            long id = Ui.AddTopic("Physics");
            using (MainForm mf = Ui.Start())
            using (Dialogs d = new Dialogs(Dialogs.Say(DialogResult.OK)))
            {
                CardSetControl csc = mf.GetCSC("Physics");
                CardControl card = Ui.Card(csc);
                Ui.Type(card, "ReferenceTextBox", "/papers/gravity.pdf");
                Ui.Type(card, "NotesTextBox", "read twice");
                // Save on the blank card stores a new card: the database gets the reference and
                // the notes, the topic row's column 2 reads 1, the card becomes row 0 of dt, and
                // the button turns to Revise.
                Ui.Click(card, "SaveButton");
                Assert.Equal(new[] { "/papers/gravity.pdf" }, Ui.Cards(id));
                Assert.Equal("read twice", Ui.Notes(id, "/papers/gravity.pdf"));
                Assert.Equal(1, Ui.Topics().Rows.Find(id)[2]);
                Assert.Equal("/papers/gravity.pdf", Ui.Field<DataTable>(csc, "dt").Rows[0][1]);
                Assert.Equal("Revise", Ui.Field<Button>(card, "SaveButton").Text);

                Ui.Click(csc, "NextButton");
                Ui.Type(card, "ReferenceTextBox", "x");
                // Typing and then clearing leaves the blank card edited but with an empty
                // reference; Save must refuse it with exactly one message and store nothing.
                Ui.Type(card, "ReferenceTextBox", "");
                Ui.Click(card, "SaveButton");
                Assert.Equal(new[] { "The reference is empty." }, d.Shown);
                Assert.Single(Ui.Cards(id));
            }
        }

        [Fact]
        public void ReviseStoresTheChangedNotesAndReference()
        {
            Ui.Fresh();
            long id = Ui.AddTopic("Physics", "a.pdf");
            using (MainForm mf = Ui.Start())
            {
                CardControl card = Ui.Card(mf.GetCSC("Physics"));
                Ui.Type(card, "NotesTextBox", "revised");
                Ui.Click(card, "SaveButton");
                Assert.Equal("revised", Ui.Notes(id, "a.pdf"));

                // The reference is revised on its own after the notes; the topic then lists only
                // b.pdf.
                Ui.Type(card, "ReferenceTextBox", "b.pdf");
                Ui.Click(card, "SaveButton");
                Assert.Equal(new[] { "b.pdf" }, Ui.Cards(id));
            }
        }

        [Fact]
        public void BrowseMovesBetweenTheCardsAndOffersToSaveAnEdit()
        {
            Ui.Fresh();
            long id = Ui.AddTopic("Physics", "a.pdf", "b.pdf");
            using (MainForm mf = Ui.Start())
            using (Dialogs d = new Dialogs(Dialogs.Say(DialogResult.Yes)))
            {
                CardSetControl csc = mf.GetCSC("Physics");
                CardControl card = Ui.Card(csc);
                Assert.Equal("a.pdf", Ui.Text(card, "ReferenceTextBox"));
                Ui.Click(csc, "NextButton");
                Assert.Equal("b.pdf", Ui.Text(card, "ReferenceTextBox"));
                Ui.Click(csc, "NextButton");
                // Two Nexts from a.pdf reach the blank card after the two stored ones, with an
                // empty reference and Add.
                Assert.Equal("", Ui.Text(card, "ReferenceTextBox"));
                Assert.Equal("Add", Ui.Field<Button>(card, "SaveButton").Text);
                Ui.Click(csc, "PreviousButton");
                Assert.Equal("b.pdf", Ui.Text(card, "ReferenceTextBox"));

                ComboBox list = Ui.Field<ComboBox>(csc, "CardsComboBox");
                list.SelectedIndex = 0;
                // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so the
                // test raises it to act as a user's pick.
                Ui.Raise(list, "OnSelectionChangeCommitted", EventArgs.Empty);
                Assert.Equal("a.pdf", Ui.Text(card, "ReferenceTextBox"));

                Ui.Type(card, "NotesTextBox", "edited");
                // The unsaved edit on a.pdf makes Next ask first; the Yes answer stores the notes,
                // and the move to b.pdf still happens.
                Ui.Click(csc, "NextButton");
                Assert.Contains("Do you want to save it?", d.Shown[0]);
                Assert.Equal("edited", Ui.Notes(id, "a.pdf"));
                Assert.Equal("b.pdf", Ui.Text(card, "ReferenceTextBox"));
            }
        }

        [Fact]
        public void RemoveDeletesTheCardAndShowsTheNext()
        {
            Ui.Fresh();
            long id = Ui.AddTopic("Physics", "a.pdf", "b.pdf");
            using (MainForm mf = Ui.Start())
            {
                CardSetControl csc = mf.GetCSC("Physics");
                CardControl card = Ui.Card(csc);
                // Removing the first of two cards deletes it from the database and from dt, shows
                // b.pdf and leaves the topic's count at 1.
                Ui.Click(card, "RemoveButton");
                Assert.Equal(new[] { "b.pdf" }, Ui.Cards(id));
                Assert.Equal(1, Ui.Field<DataTable>(csc, "dt").Rows.Count);
                Assert.Equal("b.pdf", Ui.Text(card, "ReferenceTextBox"));
                Assert.Equal(1, Ui.Topics().Rows.Find(id)[2]);
            }
        }

        [Fact]
        public void CopyAddsTheCardToTheChosenTopic()
        {
            Ui.Fresh();
            long physics = Ui.AddTopic("Physics", "a.pdf");
            long math = Ui.AddTopic("Math");
            using (MainForm mf = Ui.Start())
            using (new Dialogs(Dialogs.Choose("Math")))
            {
                Ui.Click(Ui.Card(mf.GetCSC("Physics")), "CopyButton");
                Assert.Equal(new[] { "a.pdf" }, Ui.Cards(math));
                // The copy keeps the source card's notes, here notes of a.pdf, and the source
                // stays in Physics.
                Assert.Equal("notes of a.pdf", Ui.Notes(math, "a.pdf"));
                Assert.Equal("a.pdf", Ui.Field<DataTable>(mf.GetCSC("Math"), "dt").Rows[0][1]);
                Assert.Equal(new[] { "a.pdf" }, Ui.Cards(physics));
            }
        }

        [Fact]
        public void MoveCopiesTheCardThenRemovesItHere()
        {
            Ui.Fresh();
            long physics = Ui.AddTopic("Physics", "a.pdf");
            long math = Ui.AddTopic("Math");
            using (MainForm mf = Ui.Start())
            using (new Dialogs(Dialogs.Choose("Math")))
            {
                Ui.Click(Ui.Card(mf.GetCSC("Physics")), "MoveButton");
                Assert.Equal(new[] { "a.pdf" }, Ui.Cards(math));
                // Move ends with the card stored only in Math and no rows left in the Physics
                // table.
                Assert.Empty(Ui.Cards(physics));
                Assert.Equal(0, Ui.Field<DataTable>(mf.GetCSC("Physics"), "dt").Rows.Count);
            }
        }

        [Fact]
        public void DetachShowsTheCardInItsOwnWindowWhereReviseWorks()
        {
            Ui.Fresh();
            long id = Ui.AddTopic("Physics", "a.pdf");
            using (MainForm mf = Ui.Start())
            {
                Ui.Click(Ui.Card(mf.GetCSC("Physics")), "DetachButton");
                // The detached window is found by its form name among the application's open
                // forms.
                DetachForm df = (DetachForm)Application.OpenForms["DetachForm"];
                CardControl card = Ui.Card(df);
                Assert.Equal("a.pdf", Ui.Text(card, "ReferenceTextBox"));
                Ui.Type(card, "NotesTextBox", "detached edit");
                // Revise in the detached window writes to the same stored card that the main form
                // lists.
                Ui.Click(card, "SaveButton");
                Assert.Equal("detached edit", Ui.Notes(id, "a.pdf"));
                df.Close();
            }
        }

        [Fact]
        public void DoubleClickHandsTheReferenceToTheDesktopOpener()
        {
            string opener = Ui.StandIn("xdg-open");
            Ui.Fresh();
            // The reference holds ?, &, = and quotes, and the opener must receive it character for
            // character.
            Ui.AddTopic("Physics", "https://example.org/paper?id=1&page='2'");
            using (MainForm mf = Ui.Start())
            {
                CardControl card = Ui.Card(mf.GetCSC("Physics"));
                Ui.Raise(Ui.Field<TextBox>(card, "ReferenceTextBox"), "OnDoubleClick", EventArgs.Empty);
            }
            Assert.Equal("https://example.org/paper?id=1&page='2'", Ui.Handed(opener));
        }

        [Fact]
        public void ADroppedFileBecomesTheReference()
        {
            Ui.Fresh();
            Ui.AddTopic("Physics");
            using (MainForm mf = Ui.Start())
            {
                CardControl card = Ui.Card(mf.GetCSC("Physics"));
                TextBox box = Ui.Field<TextBox>(card, "ReferenceTextBox");
                DataObject files = new DataObject(DataFormats.FileDrop, new[] { "/papers/one.pdf", "/papers/two.pdf" });
                DragEventArgs enter = new DragEventArgs(files, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None);
                // DragEnter with a file list must be accepted as a copy.
                Ui.Raise(box, "OnDragEnter", enter);
                Assert.Equal(DragDropEffects.Copy, enter.Effect);
                Ui.Raise(box, "OnDragDrop", new DragEventArgs(files, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                // Of the two dropped paths, only the first becomes the reference.
                Assert.Equal("/papers/one.pdf", box.Text);
            }
        }
    }
}
