using System;
using System.Windows.Forms;

namespace StudyNotes
{
    // A window of its own for one card; CardControl adds the card to it.
    public partial class DetachForm : Form
    {
        public DetachForm()
        {
            InitializeComponent();
        }
    }
}
