/*
 * Fills the list with topic names, read once through a connection that is closed straight away,
 * and leaves out the topic whose id was passed in. OK stays disabled until a name is selected, and
 * the caller gets back the chosen name, not its id.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace StudyNotes
{
    // Asks for the topic a card is copied or moved to: every topic but the card's own.
    public partial class SelectTopicForm : Form
    {
        public SelectTopicForm(long topic_id)
        {
            InitializeComponent();
            SQLiteConnection connect = DataBase.GetInstance().Connection();
            TopicsDAO tdao = new TopicsDAO();
            DataTable topics = tdao.TopicsList(connect);
            connect.Close();
            foreach (DataRow dr in topics.Rows)
            {
                // Column 0 is compared as the topic id, and column 1 is shown as its name.
                if ((long)dr[0] != topic_id)
                    TopicsListBox.Items.Add((string)dr[1]);
            }
        }

        public string GetSelectedTopic()
        {
            return ((string)TopicsListBox.SelectedItem);
        }

        private void TopicsListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            OKButton.Enabled = (TopicsListBox.SelectedIndex > -1);
        }
    }
}
