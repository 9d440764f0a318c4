/*
 * Dialog that shows the program name and, set when it is built, the product version the running
 * application reports.
 */
using System;
using System.Windows.Forms;

namespace StudyNotes
{
    // The program's name and version.
    public partial class About : Form
    {
        public About()
        {
            InitializeComponent();
            VersionLabel.Text = "Version " + Application.ProductVersion;
        }
    }
}
