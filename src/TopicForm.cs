using System;
using System.Windows.Forms;

namespace StudyNotes
{
    // Asks for the name of a topic, new or renamed.
    public partial class TopicForm : Form
    {
        public TopicForm()
        {
            InitializeComponent();
        }

        public TopicForm(string name)
        {
            InitializeComponent();
            NameTextBox.Text = name;
        }

        public string TopicName()
        {
            return (NameTextBox.Text);
        }
    }
}
