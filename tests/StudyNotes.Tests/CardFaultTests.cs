/*
 * Checks the card browser against edge cases through the real main form: the ends of navigation, a
 * cancelled move, the card shown after a removal, a listed card deleted from the database
 * underneath, and copying from a detached window. Where a test checks Shown, no message box may
 * appear.
 */
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using Xunit;

namespace StudyNotes.Tests
{
    public class CardFaultTests
    {
        [Fact]
        public void NavigationStaysBetweenTheFirstCardAndTheBlankCard()
        {
            Ui.Fresh();
            Ui.AddTopic("Physics", "a.pdf", "b.pdf");
            using (MainForm mf = Ui.Start())
            {
                CardSetControl csc = mf.GetCSC("Physics");
                CardControl card = Ui.Card(csc);
                Ui.Click(csc, "NextButton");
                Ui.Click(csc, "NextButton");
                Ui.Click(csc, "NextButton");
                Ui.Click(csc, "PreviousButton");
                // Two cards and the blank card give three positions; the third Next must not go
                // past the blank card, so one Previous returns to b.pdf.
                Assert.Equal("b.pdf", Ui.Text(card, "ReferenceTextBox"));

                Ui.Click(csc, "PreviousButton");
                Ui.Click(csc, "PreviousButton");
                Ui.Click(csc, "PreviousButton");
                // Extra Previous clicks on the first card keep a.pdf showing.
                Assert.Equal("a.pdf", Ui.Text(card, "ReferenceTextBox"));
                Ui.Click(csc, "NextButton");
                Assert.Equal("a.pdf", Ui.Text(card, "ReferenceTextBox"));
            }
        }

        [Fact]
        public void ACancelledMoveLeavesTheCardWhereItWas()
        {
            Ui.Fresh();
            long id = Ui.AddTopic("Physics", "a.pdf");
            Ui.AddTopic("Math");
            using (MainForm mf = Ui.Start())
            using (new Dialogs(Dialogs.Say(DialogResult.Cancel)))
            {
                Ui.Click(Ui.Card(mf.GetCSC("Physics")), "MoveButton");
                // Cancelling the topic choice must change neither the database nor the listed
                // rows.
                Assert.Equal(new[] { "a.pdf" }, Ui.Cards(id));
                Assert.Equal(1, Ui.Field<DataTable>(mf.GetCSC("Physics"), "dt").Rows.Count);
            }
        }

        [Fact]
        public void TheCardShownAfterRemoveIsNotTakenForAnEdit()
        {
            Ui.Fresh();
            Ui.AddTopic("Physics", "a.pdf", "b.pdf", "c.pdf");
            using (MainForm mf = Ui.Start())
            using (Dialogs d = new Dialogs())
            {
                CardSetControl csc = mf.GetCSC("Physics");
                Ui.Click(Ui.Card(csc), "RemoveButton");
                Ui.Click(csc, "NextButton");
                // After the removal, b.pdf is shown unedited, so Next must go on to c.pdf without
                // asking to save.
                Assert.Empty(d.Shown);
                Assert.Equal("c.pdf", Ui.Text(Ui.Card(csc), "ReferenceTextBox"));
            }
        }

        [Fact]
        public void ACardThatFailsToReadLeavesTheNextCardsWorking()
        {
            Ui.Fresh();
            long id = Ui.AddTopic("Physics", "a.pdf", "b.pdf");
            using (MainForm mf = Ui.Start())
            using (Dialogs d = new Dialogs())
            {
                CardSetControl csc = mf.GetCSC("Physics");
                CardControl card = Ui.Card(csc);
                // Another window of the program removes b.pdf behind this one's back.
                using (SQLiteConnection connect = DataBase.GetInstance().Connection())
                    new CardDAO().DeleteCard(connect, (long)Ui.Field<DataTable>(csc, "dt").Rows[1][0], id);
                // The second row still holds the ROWID of the deleted b.pdf, so reading it fails
                // and the card must show its error label rather than a message box.
                Ui.Click(csc, "NextButton");
                Assert.True(Ui.Field<Label>(card, "ErrorLabel").Visible);

                // Moving on to the blank card must clear the error: Add is offered again and the
                // label is hidden.
                Ui.Click(csc, "NextButton");
                Assert.Equal("Add", Ui.Field<Button>(card, "SaveButton").Text);
                Assert.True(Ui.Field<Button>(card, "SaveButton").Visible);
                Assert.False(Ui.Field<Label>(card, "ErrorLabel").Visible);
                Ui.Click(csc, "PreviousButton");
                Ui.Click(csc, "PreviousButton");
                // Back past the failed row to a.pdf, saving is available again.
                Assert.Equal("a.pdf", Ui.Text(card, "ReferenceTextBox"));
                Assert.True(Ui.Field<Button>(card, "SaveButton").Visible);
                Assert.Empty(d.Shown);
            }
        }

        [Fact]
        public void CopyWorksFromADetachedCard()
        {
            Ui.Fresh();
            Ui.AddTopic("Physics", "a.pdf");
            long math = Ui.AddTopic("Math");
            using (MainForm mf = Ui.Start())
            using (new Dialogs(Dialogs.Choose("Math")))
            {
                Ui.Click(Ui.Card(mf.GetCSC("Physics")), "DetachButton");
                DetachForm df = (DetachForm)Application.OpenForms["DetachForm"];
                // The finally closes the detached window even if the click throws, since open
                // forms are shared by the whole process.
                try
                {
                    Ui.Click(Ui.Card(df), "CopyButton");
                }
                finally
                {
                    df.Close();
                }
                // The copy must land both in Math's stored cards and in the Math tab's table.
                Assert.Equal(new[] { "a.pdf" }, Ui.Cards(math));
                Assert.Equal("a.pdf", Ui.Field<DataTable>(mf.GetCSC("Math"), "dt").Rows[0][1]);
            }
        }
    }
}
