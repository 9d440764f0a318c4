/*
 * Shows and edits one study card, a reference plus free-text notes, read and written through
 * CardDAO on a connection from DataBase. When built from a topic's DataTable, it walks the rows of
 * the table's DefaultView by index. For each row it takes the card id from column 0 and asks
 * CardInfo for the card's two strings. Past the last row it shows a blank form whose Save button
 * reads "Add". When built from a single card id, it shows that card alone in a detached window.
 * Save adds or revises, Remove deletes and advances, Copy and Move place the card in another
 * topic's card set found through the main window, and every navigation first offers to save
 * pending edits.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

using System.Xml.XPath;
using System.Xml.Xsl;


using System.Data.SQLite;

namespace StudyNotes
{
    /// <summary>
    /// Each load puts the control in one of three states: "Revise" for a card read as two strings,
    /// "Add" with cleared boxes when card_id is 0, or a read error with Save, Remove, Detach, Move
    /// and Copy hidden. The Save button's text is also how SaveButton_Click and
    /// NotesTextBox_TextChanged tell adding from revising.
    /// </summary>
    public class CardControl : UserControl
    {
        /// <summary>
        /// Card rows of the current topic; column 0 of each row in its DefaultView holds the card
        /// id as a long. The single-card constructor leaves it null.
        /// </summary>
        private DataTable               dt;
        /// <summary>
        /// Topic that new cards are added to, and that DeleteCard and SelectTopicForm receive; 0 in
        /// a detached control.
        /// </summary>
        private long                    topic_id;
        /// <summary>
        /// Id of the card on screen; 0 means no card is loaded, either on a blank Add form or after
        /// a read error during navigation.
        /// </summary>
        private long                    card_id;
        private SQLiteConnection        connect;
        private CardDAO                 cdao;
        /// <summary>
        /// Row position in dt.DefaultView. NextCard caps it at the row count, which stands for the
        /// blank Add form, and PreviousCard can take it down to -1.
        /// </summary>
        private int                     index;

        private TextBox ReferenceTextBox;
        private Label label1;
        private Label label2;
        private Button SaveButton;
        private Button RemoveButton;
        private Label ErrorLabel;
        private Button DetachButton;
        private TextBox NotesTextBox;
        private Button MoveButton;
        private Button CopyButton;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Shows the first row of the view, or a blank Add form when the table is empty. Example:
        /// with rows for card ids 12 and 15, card_id becomes 12 and index stays 0, so a later
        /// NextCard loads 15.
        /// </summary>
        public CardControl(DataTable dtable, long tid)
        {
            InitializeComponent();

            topic_id = tid;
            dt       = dtable;
            connect  = DataBase.GetInstance().Connection();
            cdao = new CardDAO();
            index    = 0;

            DataView dv = dt.DefaultView;
            if (dv.Count > 0)
                card_id = (long)dv[0][0];
            else
                card_id = 0;

            if (card_id > 0)
            {
                string[] prop = cdao.CardInfo(connect, card_id);

                if (prop != null && prop.Length == 2)
                {
                    ReferenceTextBox.Text = prop[0];
                    NotesTextBox.Text     = prop[1];
                    SaveButton.Text       = "Revise";
                    SaveButton.Enabled    = false;
                    RemoveButton.Enabled  = true;
                    RemoveButton.Visible  = true;
                    DetachButton.Visible  = true;
                    MoveButton.Visible = true;
                    CopyButton.Visible = true;
                    ErrorLabel.Visible    = false;
                }
                else
                {
                    SaveButton.Visible    = false;
                    SaveButton.Enabled    = false;
                    RemoveButton.Enabled  = false;
                    RemoveButton.Visible  = false;
                    DetachButton.Visible  = false;
                    MoveButton.Visible = false;
                    CopyButton.Visible = false;

                    ErrorLabel.Text       = "Card Read Error";
                    ErrorLabel.Visible    = true;
                }
            }
            else
            {
                // No rows: the boxes stay empty, and Save waits for a reference to be typed before
                // "Add" is enabled.
                SaveButton.Text    = "Add";
                SaveButton.Enabled = false;
            }
        }

        /// <summary>
        /// Detached view of one card: there is no table or topic, so Remove, Detach and Move stay
        /// hidden and only edits and Copy are offered. With cid 0 or less nothing is loaded, and
        /// the button keeps the text "Save" from InitializeComponent.
        /// </summary>
        public CardControl(long cid)
        {
            InitializeComponent();

            connect  = DataBase.GetInstance().Connection();
            cdao = new CardDAO();
            card_id  = cid;
            topic_id = 0;

            if (card_id > 0)
            {
                string[] prop = cdao.CardInfo(connect, card_id);

                if (prop != null && prop.Length == 2)
                {
                    ReferenceTextBox.Text = prop[0];
                    NotesTextBox.Text     = prop[1];
                    SaveButton.Text       = "Revise";
                    SaveButton.Enabled    = false;
                    RemoveButton.Enabled  = false;
                    RemoveButton.Visible  = false;
                    DetachButton.Visible  = false;
                    MoveButton.Visible    = false;
                    CopyButton.Visible    = true;
                    ErrorLabel.Visible    = false;
                }
                else
                {
                    SaveButton.Visible    = false;
                    RemoveButton.Enabled  = false;
                    RemoveButton.Visible  = false;
                    DetachButton.Visible  = false;
                    MoveButton.Visible = false;
                    CopyButton.Visible = false;

                    ErrorLabel.Text       = "Card Read Error";
                    ErrorLabel.Visible    = true;
                }
            }
        }

        /// <summary>
        /// Each step first offers to save pending edits, because loading the next card overwrites
        /// both text boxes. Moving past the last row gives card_id 0 and a blank "Add" card, where
        /// index stops at the row count.
        /// </summary>
        public void NextCard()
        {
            if (SaveButton.Enabled)
            {
                if (MessageBox.Show(this,
                                    "The card has been modified." + 
                                    "  Do you want to save it?",
                                    "Question",
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Question) == DialogResult.Yes)
                    SaveButton_Click(null, null);
            }

            DataView dv = dt.DefaultView;
            if (index < dv.Count)
                index++;
            if (index < dv.Count)
                card_id = (long)dv[index][0];
            else
                card_id =  0;

            if (card_id > 0)
            {
                string[] prop = cdao.CardInfo(connect, card_id);

                if (prop != null && prop.Length == 2)
                {
                    ReferenceTextBox.Text = prop[0];
                    NotesTextBox.Text     = prop[1];
                    SaveButton.Text       = "Revise";
                    SaveButton.Enabled    = false;
                    SaveButton.Visible    = true;
                    RemoveButton.Enabled  = true;
                    RemoveButton.Visible  = true;
                    DetachButton.Visible  = true;
                    MoveButton.Visible    = true;
                    CopyButton.Visible    = true;
                    ErrorLabel.Visible    = false;
                }
                else
                {
                    // card_id is reset to 0, so the control no longer refers to the card that
                    // could not be read.
                    card_id                 = 0;
                    ReferenceTextBox.Text = "";
                    NotesTextBox.Text     = "";
                    SaveButton.Visible    = false;
                    SaveButton.Enabled    = false;
                    RemoveButton.Enabled  = false;
                    RemoveButton.Visible  = false;
                    DetachButton.Visible  = false;
                    MoveButton.Visible    = false;
                    CopyButton.Visible    = false;

                    ErrorLabel.Text       = "Card Read Error";
                    ErrorLabel.Visible    = true;
                }
            }
            else
            {
                ReferenceTextBox.Text = "";
                NotesTextBox.Text     = "";
                SaveButton.Text       = "Add";
                SaveButton.Enabled    = false;
                SaveButton.Visible    = true;
                ErrorLabel.Visible    = false;
                RemoveButton.Enabled  = false;
                RemoveButton.Visible  = false;
                DetachButton.Visible  = false;
                MoveButton.Visible    = false;
                CopyButton.Visible    = false;
            }
        }
        
        /// <summary>
        /// Steps back one row. From row 0, index falls to -1 and nothing is reloaded, so the card
        /// last shown stays on screen with its card_id; a NextCard from there returns to row 0.
        /// From the blank Add position, where index equals the row count, it loads the last row.
        /// </summary>
        public void PreviousCard()
        {
            if (SaveButton.Enabled)
            {
                // As in NextCard, answering No discards the edits. Answering Yes saves through
                // SaveButton_Click, and the load below goes ahead whatever that save achieved.
                if (MessageBox.Show(this,
                                    "The card has been modified." +
                                    "  Do you want to save it?",
                                    "Question",
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Question) == DialogResult.Yes)
                    SaveButton_Click(null, null);
            }

            if (index > -1)
                index--;

            if (index > -1)
            {
                DataView dv = dt.DefaultView;
                card_id     = (long)dv[index][0];

                string[] prop = cdao.CardInfo(connect, card_id);

                if (prop != null && prop.Length == 2)
                {
                    ReferenceTextBox.Text = prop[0];
                    NotesTextBox.Text     = prop[1];
                    SaveButton.Text       = "Revise";
                    SaveButton.Enabled    = false;
                    SaveButton.Visible    = true;
                    RemoveButton.Enabled  = true;
                    RemoveButton.Visible  = true;
                    DetachButton.Visible  = true;
                    MoveButton.Visible    = true;
                    CopyButton.Visible    = true;
                    ErrorLabel.Visible    = false;
                }
                else
                {
                    ReferenceTextBox.Text = "";
                    NotesTextBox.Text     = "";
                    SaveButton.Visible    = false;
                    SaveButton.Enabled    = false;
                    RemoveButton.Enabled  = false;
                    RemoveButton.Visible  = false;
                    DetachButton.Visible  = false;
                    MoveButton.Visible    = false;
                    CopyButton.Visible    = false;

                    ErrorLabel.Text       = "Card Read Error";
                    ErrorLabel.Visible    = true;
                }
            }
        }

        /// <summary>
        /// Shows the row at indx after the same offer to save. An index at or past the row count
        /// gives the blank Add form, as at the end of NextCard. Example: with 3 rows, JumpToCard(3)
        /// clears both boxes and sets the button to "Add".
        /// </summary>
        public void JumpToCard(int indx)
        {
            if (SaveButton.Enabled)
            {
                if (MessageBox.Show(this,
                                    "The card has been modified." +
                                    "  Do you want to save it?",
                                    "Question",
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Question) == DialogResult.Yes)
                    SaveButton_Click(null, null);
            }
            
            index = indx;
            DataView dv = dt.DefaultView;
            if (index < dv.Count)
                card_id = (long)dv[index][0];
            else
                card_id = 0;

            if (card_id > 0)
            {
                string[] prop = cdao.CardInfo(connect, card_id);

                if (prop != null && prop.Length == 2)
                {
                    ReferenceTextBox.Text = prop[0];
                    NotesTextBox.Text     = prop[1];
                    SaveButton.Text       = "Revise";
                    SaveButton.Enabled    = false;
                    SaveButton.Visible    = true;
                    RemoveButton.Enabled  = true;
                    RemoveButton.Visible  = true;
                    DetachButton.Visible  = true;
                    MoveButton.Visible    = true;
                    CopyButton.Visible    = true;
                    ErrorLabel.Visible    = false;
                }
                else
                {
                    card_id               = 0;
                    ReferenceTextBox.Text = "";
                    NotesTextBox.Text     = "";
                    SaveButton.Visible    = false;
                    SaveButton.Enabled    = false;
                    RemoveButton.Enabled  = false;
                    RemoveButton.Visible  = false;
                    DetachButton.Visible  = false;
                    MoveButton.Visible    = false;
                    CopyButton.Visible    = false;

                    ErrorLabel.Text       = "Card Read Error";
                    ErrorLabel.Visible    = true;
                }
            }
            else
            {
                ReferenceTextBox.Text = "";
                NotesTextBox.Text     = "";
                SaveButton.Text       = "Add";
                SaveButton.Enabled    = false;
                SaveButton.Visible    = true;
                ErrorLabel.Visible    = false;
                RemoveButton.Enabled  = false;
                RemoveButton.Visible  = false;
                DetachButton.Visible  = false;
                MoveButton.Visible    = false;
                CopyButton.Visible    = false;
            }
        }
        

        /// <summary>
        /// Navigation also calls this with null arguments, which nothing here reads. Both adding
        /// and revising need a reference; an empty one only shows a message and writes nothing.
        /// </summary>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            if (ReferenceTextBox.Text.Length > 0)
            {
                bool success;

                if (SaveButton.Text.Contains("Add"))
                {
                    if (NotesTextBox.Text.Length == 0)
                        success = cdao.AddCard(connect, topic_id, ReferenceTextBox.Text, "");
                    else
                        success = cdao.AddCard(connect, topic_id, ReferenceTextBox.Text, NotesTextBox.Text);
                    
                    if (success)
                    {
                        // The loop sleeps 10 ms between calls, on the UI thread, until LastAddId
                        // returns something other than -1; that value becomes card_id.
                        while ((card_id = cdao.LastAddId()) == -1)
                        {
                            Thread.Sleep(10);
                        }

                        // Precondition: the parent is a CardSetControl, otherwise this cast
                        // throws. The parent receives the new id and the reference.
                        CardSetControl csc = (CardSetControl)Parent;
                        csc.AddCard(card_id, ReferenceTextBox.Text);

                        // The control now shows a stored card, so it switches to Revise mode with
                        // Remove, Detach, Move and Copy offered.
                        SaveButton.Text    = "Revise";
                        SaveButton.Enabled = false;
                        RemoveButton.Enabled = true;
                        RemoveButton.Visible = true;
                        DetachButton.Visible = true;
                        MoveButton.Visible = true;
                        CopyButton.Visible = true;
                    }
                    else
                    {
                        ErrorLabel.Text    = "Card Write Error";
                        ErrorLabel.Visible = true;
                    }
                }
                else
                {
                    // A card that no longer reads back as two strings, such as one removed in
                    // another window, is not written and gives a write error.
                    string[] prop = cdao.CardInfo(connect, card_id);

                    // Only fields that differ from the stored card are passed, and the other is
                    // sent as null. Example: an unchanged reference with edited notes gives
                    // UpdateCard(id, null, notes). If neither differs, as when an edit is typed
                    // and then undone, the last branch writes the notes.
                    if (prop == null || prop.Length != 2)
                        success = false;
                    else if (!ReferenceTextBox.Text.Equals(prop[0]) &&
                        !NotesTextBox.Text.Equals(prop[1]))
                        success = cdao.UpdateCard(connect, card_id, ReferenceTextBox.Text, NotesTextBox.Text);
                    else
                        if (!ReferenceTextBox.Text.Equals(prop[0]))
                            success = cdao.UpdateCard(connect, card_id, ReferenceTextBox.Text, null);
                        else
                            success = cdao.UpdateCard(connect, card_id, null, NotesTextBox.Text);

                    if (!success)
                    {
                        ErrorLabel.Text    = "Card Write Error";
                        ErrorLabel.Visible = true;
                    }
                    else
                        SaveButton.Enabled = false;
                }
            }
            else
                MessageBox.Show("The reference is empty.", "Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Opens the reference, such as a dropped file path, with the system's default handler. Any
        /// failure to start, such as a missing file, is caught and ignored, so the double-click
        /// does nothing visible.
        /// </summary>
        private void ReferenceTextBox_DoubleClick(object sender, EventArgs e)
        {
            if (ReferenceTextBox.Text.Length > 0)
            {
                Process proc = new Process();

                proc.StartInfo.UseShellExecute = true;
                proc.StartInfo.FileName        = ReferenceTextBox.Text;
                // Mono's shell execute never reaches the desktop's opener, so it is called here.
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                {
                    proc.StartInfo.UseShellExecute = false;
                    proc.StartInfo.FileName        = "xdg-open";
                    // Wraps the reference in single quotes and rewrites each embedded quote as
                    // '\'' in the POSIX shell manner, so it's becomes 'it'\''s'.
                    proc.StartInfo.Arguments       = "'" + ReferenceTextBox.Text.Replace("'", "'\\''") + "'";
                }

                try
                {
                    proc.Start();
                }
                catch (Exception) { }
                // Dispose frees only the Process object; the opened program keeps running.
                proc.Dispose();
            }
        }

        /// <summary>
        /// Opens the same card in its own window through the single-card constructor, so that copy
        /// offers Save and Copy but not Remove or Move. The two controls read the card separately,
        /// and neither reloads when the other saves.
        /// </summary>
        private void DetachButton_Click(object sender, EventArgs e)
        {
            DetachForm df = new DetachForm();
            CardControl dc = new CardControl(card_id);

            dc.Location = new Point(7, 10);
            dc.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);

            df.Controls.Add(dc);

            df.Show();
        }

        /// <summary>
        /// Deletes the card from the topic in the database, then from the parent card set, before
        /// choosing what to show.
        /// </summary>
        private void RemoveButton_Click(object sender, EventArgs e)
        {
            if (cdao.DeleteCard(connect, card_id, topic_id))
            {
                DataView dv = dt.DefaultView;
                CardSetControl csc = (CardSetControl)Parent;
                csc.RemoveCard(card_id);

                // The same index is read again after RemoveCard, so the card shown next is
                // whatever row the view now holds at that position. With no row there, a blank Add
                // form follows.
                if (index < dv.Count)
                    card_id = (long)dv[index][0];
                else
                    card_id = 0;

                if (card_id > 0)
                {
                    string[] prop    = cdao.CardInfo(connect, card_id);

                    if (prop != null && prop.Length == 2)
                    {
                        ReferenceTextBox.Text = prop[0];
                        NotesTextBox.Text     = prop[1];
                        SaveButton.Text       = "Revise";
                        SaveButton.Visible    = true;
                        RemoveButton.Enabled  = true;
                        RemoveButton.Visible  = true;
                        DetachButton.Visible  = true;
                        MoveButton.Visible    = true;
                        CopyButton.Visible    = true;
                    }
                    else
                    {
                        card_id               = 0;
                        ReferenceTextBox.Text = "";
                        NotesTextBox.Text     = "";
                        SaveButton.Visible    = false;
                        RemoveButton.Enabled  = false;
                        RemoveButton.Visible  = false;
                        DetachButton.Visible  = false;
                        MoveButton.Visible    = false;
                        CopyButton.Visible    = false;

                        ErrorLabel.Text       = "Card Read Error";
                        ErrorLabel.Visible    = true;
                    }
                }
                else
                {
                    ReferenceTextBox.Text = "";
                    NotesTextBox.Text     = "";
                    SaveButton.Text       = "Add";
                    SaveButton.Visible    = true;
                    ErrorLabel.Visible    = false;
                    RemoveButton.Enabled  = false;
                    RemoveButton.Visible  = false;
                    DetachButton.Visible  = false;
                    MoveButton.Visible    = false;
                    CopyButton.Visible    = false;
                }
                // This is set after either branch's text changes, which fire TextChanged, so the
                // card just loaded does not start with Save armed.
                SaveButton.Enabled = false;
            }
            else
                MessageBox.Show("Remove attempt failed.", "Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Only file drops are accepted. For anything else Effect keeps its default of None, and
        /// the drop is refused.
        /// </summary>
        private void ReferenceTextBox_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// Only the first path of a multi-file drop is kept. Setting the text arms Save just as
        /// typing does.
        /// </summary>
        private void ReferenceTextBox_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);

                if (files != null && files.Length > 0)
                    ReferenceTextBox.Text = files[0];
            }
        }

        /// <summary>
        /// Returns true only when the card was copied, so a cancelled Move leaves the card in this
        /// topic.
        /// </summary>
        private bool CopyCard()
        {
            bool success = false;

            // The current topic is passed to the selection dialog; cancelling leaves success
            // false.
            SelectTopicForm stf = new SelectTopicForm(topic_id);
            if (stf.ShowDialog() == DialogResult.OK)
            {
                // The target topic's card set is fetched from the main window, found among the open
                // forms, so a detached card copies too.
                MainForm mf = (MainForm)Application.OpenForms["MainForm"];
                CardSetControl csc = mf.GetCSC(stf.GetSelectedTopic());

                if (NotesTextBox.Text.Length == 0)
                    success = csc.AddNewCard(ReferenceTextBox.Text, "");
                else
                    success = csc.AddNewCard(ReferenceTextBox.Text,
                                             NotesTextBox.Text);

                if (!success)
                    MessageBox.Show("Copy to " +
                                    stf.GetSelectedTopic() + " failed.", "Error",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return success;
        }

        /// <summary>
        /// Reuses the Remove handler after a successful copy, so the card is deleted here and the
        /// control shows the next row just as after Remove.
        /// </summary>
        private void MoveButton_Click(object sender, EventArgs e)
        {
            if (CopyCard())
                RemoveButton_Click(null, null);
        }

        /// <summary>
        /// The result is not needed here, since CopyCard already reports a failed copy.
        /// </summary>
        private void CopyButton_Click(object sender, EventArgs e)
        {
            CopyCard();
        }

        /// <summary>
        /// Edits arm Save asymmetrically: a new card needs a reference, so only reference changes
        /// enable "Add", while an existing card enables "Revise" on changes to either box. Setting
        /// the text from code fires these too, so a load done before SaveButton.Enabled = false
        /// would leave Save armed.
        /// </summary>
        private void ReferenceTextBox_TextChanged(object sender, EventArgs e)
        {
            SaveButton.Enabled = true;
        }

        private void NotesTextBox_TextChanged(object sender, EventArgs e)
        {
            if (!SaveButton.Text.Contains("Add"))
                SaveButton.Enabled = true;
        }

        /// <summary> 
        /// Освободите все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            // Besides the designer components, this closes the connection taken from DataBase in
            // the constructor. It does so only on explicit disposal, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
                connect.Close();
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Обязательный метод для поддержки конструктора - не изменяйте 
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.ReferenceTextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SaveButton = new System.Windows.Forms.Button();
            this.RemoveButton = new System.Windows.Forms.Button();
            this.ErrorLabel = new System.Windows.Forms.Label();
            this.DetachButton = new System.Windows.Forms.Button();
            this.NotesTextBox = new System.Windows.Forms.TextBox();
            this.MoveButton = new System.Windows.Forms.Button();
            this.CopyButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ReferenceTextBox
            // 
            this.ReferenceTextBox.AllowDrop = true;
            this.ReferenceTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ReferenceTextBox.BackColor = System.Drawing.Color.LemonChiffon;
            this.ReferenceTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ReferenceTextBox.Location = new System.Drawing.Point(0, 38);
            this.ReferenceTextBox.Name = "ReferenceTextBox";
            this.ReferenceTextBox.Size = new System.Drawing.Size(896, 22);
            this.ReferenceTextBox.TabIndex = 0;
            this.ReferenceTextBox.DoubleClick += new System.EventHandler(this.ReferenceTextBox_DoubleClick);
            this.ReferenceTextBox.TextChanged += new System.EventHandler(this.ReferenceTextBox_TextChanged);
            this.ReferenceTextBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.ReferenceTextBox_DragDrop);
            this.ReferenceTextBox.DragEnter += new System.Windows.Forms.DragEventHandler(this.ReferenceTextBox_DragEnter);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(0, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 17);
            this.label1.TabIndex = 5;
            this.label1.Text = "Reference";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(-1, 68);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(50, 17);
            this.label2.TabIndex = 6;
            this.label2.Text = "Notes";
            // 
            // SaveButton
            // 
            this.SaveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SaveButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.SaveButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SaveButton.Location = new System.Drawing.Point(803, 4);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(90, 30);
            this.SaveButton.TabIndex = 3;
            this.SaveButton.Text = "Save";
            this.SaveButton.UseVisualStyleBackColor = false;
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // RemoveButton
            // 
            this.RemoveButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.RemoveButton.Enabled = false;
            this.RemoveButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RemoveButton.Location = new System.Drawing.Point(623, 4);
            this.RemoveButton.Name = "RemoveButton";
            this.RemoveButton.Size = new System.Drawing.Size(90, 30);
            this.RemoveButton.TabIndex = 5;
            this.RemoveButton.Text = "Remove";
            this.RemoveButton.UseVisualStyleBackColor = false;
            this.RemoveButton.Visible = false;
            this.RemoveButton.Click += new System.EventHandler(this.RemoveButton_Click);
            // 
            // ErrorLabel
            // 
            this.ErrorLabel.AutoSize = true;
            this.ErrorLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ErrorLabel.ForeColor = System.Drawing.Color.Red;
            this.ErrorLabel.Location = new System.Drawing.Point(385, 68);
            this.ErrorLabel.Name = "ErrorLabel";
            this.ErrorLabel.Size = new System.Drawing.Size(127, 17);
            this.ErrorLabel.TabIndex = 9;
            this.ErrorLabel.Text = "Card Read Error";
            this.ErrorLabel.Visible = false;
            // 
            // DetachButton
            // 
            this.DetachButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.DetachButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DetachButton.Location = new System.Drawing.Point(713, 4);
            this.DetachButton.Name = "DetachButton";
            this.DetachButton.Size = new System.Drawing.Size(90, 30);
            this.DetachButton.TabIndex = 4;
            this.DetachButton.Text = "Detach";
            this.DetachButton.UseVisualStyleBackColor = false;
            this.DetachButton.Visible = false;
            this.DetachButton.Click += new System.EventHandler(this.DetachButton_Click);
            // 
            // NotesTextBox
            // 
            this.NotesTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.NotesTextBox.Location = new System.Drawing.Point(-1, 95);
            this.NotesTextBox.Multiline = true;
            this.NotesTextBox.Name = "NotesTextBox";
            this.NotesTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.NotesTextBox.Size = new System.Drawing.Size(898, 415);
            this.NotesTextBox.TabIndex = 2;
            this.NotesTextBox.TextChanged += new System.EventHandler(this.NotesTextBox_TextChanged);
            // 
            // MoveButton
            // 
            this.MoveButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.MoveButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.MoveButton.Location = new System.Drawing.Point(533, 4);
            this.MoveButton.Name = "MoveButton";
            this.MoveButton.Size = new System.Drawing.Size(90, 30);
            this.MoveButton.TabIndex = 10;
            this.MoveButton.Text = "Move";
            this.MoveButton.UseVisualStyleBackColor = false;
            this.MoveButton.Visible = false;
            this.MoveButton.Click += new System.EventHandler(this.MoveButton_Click);
            // 
            // CopyButton
            // 
            this.CopyButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.CopyButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CopyButton.Location = new System.Drawing.Point(443, 4);
            this.CopyButton.Name = "CopyButton";
            this.CopyButton.Size = new System.Drawing.Size(90, 30);
            this.CopyButton.TabIndex = 11;
            this.CopyButton.Text = "Copy";
            this.CopyButton.UseVisualStyleBackColor = false;
            this.CopyButton.Visible = false;
            this.CopyButton.Click += new System.EventHandler(this.CopyButton_Click);
            // 
            // CardControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.CopyButton);
            this.Controls.Add(this.MoveButton);
            this.Controls.Add(this.NotesTextBox);
            this.Controls.Add(this.DetachButton);
            this.Controls.Add(this.ErrorLabel);
            this.Controls.Add(this.RemoveButton);
            this.Controls.Add(this.SaveButton);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ReferenceTextBox);
            this.Location = new System.Drawing.Point(0, 27);
            this.Name = "CardControl";
            this.Size = new System.Drawing.Size(896, 513);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
