/*
 * Shows each topic as a tab holding a CardSetControl and keeps the tabs, a local DataTable and the
 * database in step. The constructor loads all topics into dt once, over a single connection that
 * stays open for the form's life. It then restores the saved sort choice into the five Order menu
 * items and builds the tabs. Add, edit and remove write to the database through TopicsDAO first;
 * only when that succeeds do they patch dt and rebuild or remove tabs. The checked Order item is
 * the only record of the current sort, and closing the form closes the connection and saves that
 * choice to settings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;

namespace StudyNotes
{
    // Main application form. ResearchNotes application.
    public partial class MainForm : Form
    {        
        DataBase db;        
        SQLiteConnection connect;
        TopicsDAO tdao;
        DataTable dt;
        /// <summary>
        /// Stays false while the constructor sets the Order items' Checked values. Each of those
        /// changes raises MenuItem_CheckedChanged, which does nothing until this flag is true, so
        /// no partial redisplay happens during start-up.
        /// </summary>
        private bool initialized = false;

        public MainForm()
        {
            InitializeComponent();            
            db = DataBase.GetInstance();
            connect = db.Connection();            
            tdao = new TopicsDAO();      
            dt = tdao.TopicsList(connect);
            // read schema from properties file.
            string sortSchema = StudyNotes.Properties.Settings.Default.TopicSort;            
            string sortStr;
            // Any stored value other than these five names, including an empty one, falls through
            // to the final else and uses the default order.
            if( sortSchema == "DEFAULT" )
            {
                sortStr = TopicsDAO.DEFAULT;
                DefaultMenuItem.Checked = true;
                DateDescendingMenuItem.Checked = false;
                DateAscendingMenuItem.Checked = false;
                NameDescendingMenuItem.Checked = false;
                NameAscendingMenuItem.Checked = false;
            }
            else if( sortSchema == "DATE_DSC" )
            {
                sortStr = TopicsDAO.DATE_DSC;
                DefaultMenuItem.Checked = false;
                DateDescendingMenuItem.Checked = true;
                DateAscendingMenuItem.Checked = false;
                NameDescendingMenuItem.Checked = false;
                NameAscendingMenuItem.Checked = false;
            }
            else if( sortSchema == "DATE_ASC" )
            {
                sortStr = TopicsDAO.DATE_ASC;
                DefaultMenuItem.Checked = false;
                DateDescendingMenuItem.Checked = false;
                DateAscendingMenuItem.Checked = true;
                NameDescendingMenuItem.Checked = false;
                NameAscendingMenuItem.Checked = false;
            }
            else if( sortSchema == "NAME_DSC" )
            {
                sortStr = TopicsDAO.NAME_DSC;
                DefaultMenuItem.Checked = false;
                DateDescendingMenuItem.Checked = false;
                DateAscendingMenuItem.Checked = false;
                NameDescendingMenuItem.Checked = true;
                NameAscendingMenuItem.Checked = false;
            } 
            else if( sortSchema == "NAME_ASC" )
            {
                sortStr = TopicsDAO.NAME_ASC;
                DefaultMenuItem.Checked = false;
                DateDescendingMenuItem.Checked = false;
                DateAscendingMenuItem.Checked = false;
                NameDescendingMenuItem.Checked = false;
                NameAscendingMenuItem.Checked = true;
            }
            else
            {
                sortStr = TopicsDAO.DEFAULT;
                DefaultMenuItem.Checked = true;
                DateDescendingMenuItem.Checked = false;
                DateAscendingMenuItem.Checked = false;
                NameDescendingMenuItem.Checked = false;
                NameAscendingMenuItem.Checked = false;
            }            
            // Topic display.
            initialized = true;
            // All the Checked changes above happened while initialized was still false, so this is
            // the first display of the tabs.
            DisplayTopics( sortStr );
            // hide edit & remove items if tabs are empty.
            if (MainTabControl.TabPages.Count == 0)
            {
                // With no tabs there is no selected tab, and the Edit and Remove handlers read
                // SelectedTab without checking it for null.
                EditMenuItem.Enabled = false;
                RemoveMenuItem.Enabled = false;
            }
        }

        private void AddTopicMenuItem_Click(object sender, EventArgs e)
        {
            TopicForm cf = new TopicForm();                        
            if (cf.ShowDialog() == DialogResult.OK)
            {
                // check for a duplicate entry.
                bool unique = true;
                // Compares against tab texts, which mirror every name in dt after DisplayTopics.
                // The comparison is exact and case-sensitive, so "Math" and "math" both pass.
                for( int i = 0; i < MainTabControl.TabCount; i++ )
                {
                    if( MainTabControl.TabPages[i].Text == cf.TopicName() )
                    {
                        unique = false;
                        MessageBox.Show("Duplicates existing topic name.", "Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                    }
                }
                // add new topic to topic table.
                if( unique == true )
                {                    
                    // The returned id is taken as a failure when it is zero or negative. In that
                    // case nothing changes in dt or in the tabs.
                    long _id = tdao.Add(connect, cf.TopicName());
                    if (_id > 0)
                    {   
                        // update local topics data table.                        
                        DataRow np = dt.NewRow();
                        // The values are written by position and must match the column order of
                        // the table TopicsList returned: id, name, a field set to 0, then the
                        // current time in ticks.
                        np[0] = _id;
                        np[1] = cf.TopicName();
                        np[2] = 0;
                        np[3] = DateTime.Now.Ticks;
                        dt.Rows.Add(np);
                        // find sort schema
                        string sortStr;
                        // The handler keeps at most one item checked. If none is checked, the
                        // final else picks the default order.
                        if (DefaultMenuItem.Checked == true)
                            sortStr = TopicsDAO.DEFAULT;
                        else if (DateDescendingMenuItem.Checked == true)
                            sortStr = TopicsDAO.DATE_DSC;
                        else if (DateAscendingMenuItem.Checked == true)
                            sortStr = TopicsDAO.DATE_ASC;
                        else if (NameDescendingMenuItem.Checked == true)
                            sortStr = TopicsDAO.NAME_DSC;
                        else if (NameAscendingMenuItem.Checked == true)
                            sortStr = TopicsDAO.NAME_ASC;
                        else
                            sortStr = TopicsDAO.DEFAULT;
                        // display topics tabs.
                        DisplayTopics(sortStr);
                        // The first added topic creates the first tab, so Edit and Remove,
                        // disabled for an empty list, become usable again.
                        EditMenuItem.Enabled = true;
                        RemoveMenuItem.Enabled = true;
                    }
                }
            }
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The connection is closed here and never reopened, so nothing after this point may
            // touch the database.
            connect.Close();
            // save sort schema to properties file.
            if (DefaultMenuItem.Checked == true)
                StudyNotes.Properties.Settings.Default.TopicSort = "DEFAULT";
            else if( DateDescendingMenuItem.Checked == true )
                StudyNotes.Properties.Settings.Default.TopicSort = "DATE_DSC";
            else if( DateAscendingMenuItem.Checked == true )
                StudyNotes.Properties.Settings.Default.TopicSort = "DATE_ASC";
            else if( NameDescendingMenuItem.Checked == true )
                StudyNotes.Properties.Settings.Default.TopicSort = "NAME_DSC";
            else if (NameAscendingMenuItem.Checked == true)
                StudyNotes.Properties.Settings.Default.TopicSort = "NAME_ASC";
            else
                StudyNotes.Properties.Settings.Default.TopicSort = "DEFAULT";
            // Persists the chosen name so the constructor's branches can restore it on the next
            // start.
            StudyNotes.Properties.Settings.Default.Save();
        }

        private void RemoveMenuItem_Click(object sender, EventArgs e)
        {
            // user must confirm action.
            if (MessageBox.Show("Are you sure?", "Remove Current Topic",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // An active tab is assumed a topic name.
                // tab.tag -> topic._id.
                TabPage tp = MainTabControl.SelectedTab;
                // Tag holds the boxed topic id set in DisplayTopics, and the cast needs that id
                // column to be long. SelectedTab is non-null here only because Remove is disabled
                // whenever there are no tabs.
                if (tdao.RemoveTopic(connect, (long)tp.Tag))
                {                    
                    // update local topics data table.
                    DataRow dr = dt.Rows.Find((long)tp.Tag);
                    if( dr != null )                    
                        dt.Rows.Remove(dr);
                    // Under Mono removing a focused tab fails, and the tab that takes the removed
                    // one's place is left hidden.
                    MainTabControl.Focus();
                    // Unlike DisplayTopics, this removes only one tab without rebuilding the
                    // others. Dispose then releases the page and the CardSetControl inside it.
                    MainTabControl.TabPages.Remove(tp);
                    tp.Dispose();
                    if (MainTabControl.SelectedTab != null)
                        MainTabControl.SelectedTab.Show();
                    if (MainTabControl.TabPages.Count == 0)
                    {
                        EditMenuItem.Enabled = false;
                        RemoveMenuItem.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Clears and rebuilds every tab, so each call disposes the old CardSetControl instances and
        /// makes new ones. An empty sort string keeps the table's own row order.
        /// </summary>
        private void DisplayTopics(string sort)
        {
            // dt is null when the topic list could not be loaded. In that case the existing tabs
            // are left untouched.
            if (dt != null)
            {
                // clear all tabs; focus leaves them first, as Mono fails on removing a focused tab.
                MainTabControl.Focus();
                // The pages are copied to a list before Clear so they can still be disposed
                // afterwards, since Clear only detaches them.
                List<TabPage> old = MainTabControl.TabPages.Cast<TabPage>().ToList();
                MainTabControl.TabPages.Clear();
                foreach (TabPage page in old)
                    page.Dispose();
                // display topics in sorted order.
                DataView dv = dt.DefaultView;
                // Sorting the shared DefaultView changes the row order that later readers of that
                // view will see as well.
                dv.Sort = sort;         
                for( int i = 0; i < dv.Count; i++ ) 
                {                    
                    // Column 1, the name, becomes the tab text. Column 0, the id, is stored in Tag
                    // and passed to the new CardSetControl.
                    TabPage tp = new TabPage((string)dv[i][1]);
                    tp.Tag = dv[i][0];
                    CardSetControl csc = 
                        new CardSetControl((long)dv[i][0]);            
                    tp.Controls.Add(csc);
                    MainTabControl.TabPages.Add(tp);
                }               
            }
        }

        /// <summary>
        /// Unchecking the other items inside this handler raises it again for each of them, but
        /// those calls see Checked false and return. Clicking the item that is already checked
        /// unchecks it through CheckOnClick, so no item stays checked and later lookups fall back
        /// to the default order.
        /// </summary>
        private void MenuItem_CheckedChanged(object sender, EventArgs e)
        {            
            if (initialized == true)
            {                
                ToolStripMenuItem mi = (ToolStripMenuItem)sender;
                // only "true" state need apply.
                if( mi.Checked == true )
                {
                    string sortStr;
                    if( mi.Equals(DefaultMenuItem) )
                    {
                        sortStr = TopicsDAO.DEFAULT;
                        DateDescendingMenuItem.Checked = false;
                        DateAscendingMenuItem.Checked = false;
                        NameDescendingMenuItem.Checked = false;
                        NameAscendingMenuItem.Checked = false;
                    }
                    else if (mi.Equals(DateDescendingMenuItem))
                    {
                        sortStr = TopicsDAO.DATE_DSC;
                        DefaultMenuItem.Checked = false;
                        DateAscendingMenuItem.Checked = false;
                        NameDescendingMenuItem.Checked = false;
                        NameAscendingMenuItem.Checked = false;
                    }
                    else if (mi.Equals(DateAscendingMenuItem))
                    {
                        sortStr = TopicsDAO.DATE_ASC;
                        DefaultMenuItem.Checked = false;
                        DateDescendingMenuItem.Checked = false;
                        NameDescendingMenuItem.Checked = false;
                        NameAscendingMenuItem.Checked = false;
                    }
                    else if (mi.Equals(NameDescendingMenuItem))
                    {
                        sortStr = TopicsDAO.NAME_DSC;
                        DefaultMenuItem.Checked = false;
                        DateDescendingMenuItem.Checked = false;
                        DateAscendingMenuItem.Checked = false;
                        NameAscendingMenuItem.Checked = false;
                    }
                    else if (mi.Equals(NameAscendingMenuItem))
                    {
                        sortStr = TopicsDAO.NAME_ASC;
                        DefaultMenuItem.Checked = false;
                        DateDescendingMenuItem.Checked = false;
                        DateAscendingMenuItem.Checked = false;
                        NameDescendingMenuItem.Checked = false;
                    }
                    else
                    {
                        // Reached only if a menu item other than the five Order items is wired to
                        // this handler.
                        sortStr = TopicsDAO.DEFAULT;
                        DateDescendingMenuItem.Checked = false;
                        DateAscendingMenuItem.Checked = false;
                        NameDescendingMenuItem.Checked = false;
                        NameAscendingMenuItem.Checked = false;
                    }
                    DisplayTopics(sortStr);
                }
            }
        }

        /// <summary>
        /// Returns the CardSetControl of the first tab whose text equals name, or null when no tab
        /// matches. Any reference returned here stops being valid after the next DisplayTopics,
        /// because every tab and control is disposed and rebuilt.
        /// </summary>
        public CardSetControl GetCSC(string name)
        {
            CardSetControl csc = null;
            
            for( int i = 0; i < MainTabControl.TabCount; i++ )
            {                
                if (MainTabControl.TabPages[i].Text == name)
                {
                    TabPage tp = MainTabControl.TabPages[i];                    
                    // Relies on DisplayTopics adding the CardSetControl as the page's first and
                    // only control.
                    csc = (CardSetControl)tp.Controls[0];
                    break;
                }
            }            
            return (csc);
        }

        private void AboutMenuItem_Click(object sender, EventArgs e)
        {
            About ab = new About();
            ab.ShowDialog(this);
        }

        private void ContentsMenuItem_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, "researchnotes.chm");
        }

        private void EditMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog opens with the current name filled in.
            TopicForm cf = new TopicForm(MainTabControl.SelectedTab.Text);                        
            if (cf.ShowDialog() == DialogResult.OK)
            {
                // check for a duplicate entry.
                bool unique = true;
                // The selected tab's own text is compared too. Example: saving "Physics" unchanged
                // while editing "Physics" is reported as a duplicate.
                for (int i = 0; i < MainTabControl.TabCount; i++)
                {
                    if (MainTabControl.TabPages[i].Text == cf.TopicName())
                    {
                        unique = false;
                        MessageBox.Show("Duplicates existing topic name.", "Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                    }
                }
                // modify topic table record.
                if (unique == true)
                {
                    // The id comes from the tab's Tag, as in RemoveMenuItem_Click. The local row
                    // and the tabs change only when ChangeTopic reports success.
                    if( tdao.ChangeTopic(connect, (long)MainTabControl.SelectedTab.Tag, cf.TopicName()) )
                    {                        
                        // modify record in local data table.
                        DataRow dr = dt.Rows.Find((long)MainTabControl.SelectedTab.Tag);
                        // Only the name column changes, so a date sort keeps the topic's place
                        // while a name sort may move its tab.
                        if( dr != null )
                            dr[1] = cf.TopicName();
                        // find active sort schema.
                        string sortStr = TopicsDAO.DEFAULT;
                        if (DefaultMenuItem.Checked == true)
                            sortStr = TopicsDAO.DEFAULT;
                        else if (DateDescendingMenuItem.Checked == true)
                            sortStr = TopicsDAO.DATE_DSC;
                        else if (DateAscendingMenuItem.Checked == true)
                            sortStr = TopicsDAO.DATE_ASC;
                        else if (NameDescendingMenuItem.Checked == true)
                            sortStr = TopicsDAO.NAME_DSC;
                        else if (NameAscendingMenuItem.Checked == true)
                            sortStr = TopicsDAO.NAME_ASC;
                        else
                            sortStr = TopicsDAO.DEFAULT;
                        // display sorted topics.
                        DisplayTopics(sortStr);
                        RemoveMenuItem.Enabled = true;
                    }             
                }
            }
        }
    }
}
