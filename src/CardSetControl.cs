/*
 * Loads one topic's cards into a table keyed by ROWID, binds their references to the drop-down
 * list and gives the same table to a CardControl, so the list and the card always see the same
 * rows. The Previous and Next buttons and the list only call the card's navigation methods. The
 * control opens its own database connection when it is built and closes it on dispose.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using System.Data.SQLite;

namespace StudyNotes
{
    /// <summary>
    /// Fills a topic's tab: the topic's cards in a table shared with the CardControl below the
    /// strip of Previous, Next and the list of references.
    /// </summary>
    public class CardSetControl : UserControl
    {
        private DataTable               dt;
        private long                    topic_id;
        private SQLiteConnection        connect;
        private CardDAO                 cdao;
        private CardControl             card;

        private Button PreviousButton;
        private Button NextButton;
        private ComboBox CardsComboBox;
        private System.ComponentModel.IContainer components = null;

        public CardSetControl(long tid)
        {
            InitializeComponent();

            topic_id = tid;
            connect  = DataBase.GetInstance().Connection();
            cdao     = new CardDAO();
            dt       = cdao.CardsList(connect, topic_id);

            CardsComboBox.DisplayMember = "reference";
            CardsComboBox.ValueMember   = "rowid";
            // The list's indexes follow dt's row order, which lets the selection handler pass
            // SelectedIndex to the card as a row index.
            CardsComboBox.DataSource    = dt;

            card = new CardControl(dt, topic_id);
            card.Location = new Point(0, 27);
            // The 27-pixel strip at the top holds the buttons and the list; the card takes the
            // rest of the client area.
            card.Size     = new Size(ClientSize.Width, ClientSize.Height - 27);
            card.Anchor   = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            Controls.Add(card);
        }

        /// <summary>
        /// Lists a card that is already stored; its row goes last, where the CardControl's index
        /// of the blank card points.
        /// </summary>
        public void AddCard(long card_id, string reference)
        {
            dt.Rows.Add(card_id, reference);
        }

        public void RemoveCard(long card_id)
        {
            // Find works because CardsList makes rowid the table's primary key; an id that is not
            // listed is ignored.
            DataRow dr = dt.Rows.Find(card_id);
            if (dr != null)
                dt.Rows.Remove(dr);
        }

        /// <summary>
        /// Stores a new card in this topic and lists it. Returns true if the card was stored.
        /// </summary>
        public bool AddNewCard(string reference, string notes)
        {
            // A failed insert adds nothing to the list.
            if (!cdao.AddCard(connect, topic_id, reference, notes))
                return false;

            // This is read straight after a successful AddCard on the same CardDAO, so it is the
            // ROWID of this card.
            AddCard(cdao.LastAddId(), reference);
            return true;
        }

        private void PreviousButton_Click(object sender, EventArgs e)
        {
            card.PreviousCard();
        }

        private void NextButton_Click(object sender, EventArgs e)
        {
            card.NextCard();
        }

        private void CardsComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            card.JumpToCard(CardsComboBox.SelectedIndex);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Closes the connection opened in the constructor.
            if (disposing)
                connect.Close();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.PreviousButton = new System.Windows.Forms.Button();
            this.NextButton = new System.Windows.Forms.Button();
            this.CardsComboBox = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // PreviousButton
            // 
            this.PreviousButton.Location = new System.Drawing.Point(0, 0);
            this.PreviousButton.Name = "PreviousButton";
            this.PreviousButton.Size = new System.Drawing.Size(90, 27);
            this.PreviousButton.TabIndex = 0;
            this.PreviousButton.Text = "Previous";
            this.PreviousButton.Click += new System.EventHandler(this.PreviousButton_Click);
            // 
            // NextButton
            // 
            this.NextButton.Location = new System.Drawing.Point(90, 0);
            this.NextButton.Name = "NextButton";
            this.NextButton.Size = new System.Drawing.Size(90, 27);
            this.NextButton.TabIndex = 1;
            this.NextButton.Text = "Next";
            this.NextButton.Click += new System.EventHandler(this.NextButton_Click);
            // 
            // CardsComboBox
            // 
            this.CardsComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.CardsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CardsComboBox.Location = new System.Drawing.Point(186, 2);
            this.CardsComboBox.Name = "CardsComboBox";
            this.CardsComboBox.Size = new System.Drawing.Size(710, 24);
            this.CardsComboBox.TabIndex = 2;
            this.CardsComboBox.SelectionChangeCommitted += new System.EventHandler(this.CardsComboBox_SelectionChangeCommitted);
            // 
            // CardSetControl
            // 
            this.Controls.Add(this.CardsComboBox);
            this.Controls.Add(this.NextButton);
            this.Controls.Add(this.PreviousButton);
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Name = "CardSetControl";
            this.Size = new System.Drawing.Size(896, 540);
            this.ResumeLayout(false);

        }
    }
}
