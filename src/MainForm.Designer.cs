namespace StudyNotes
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.MainTabControl = new System.Windows.Forms.TabControl();
            this.TopMenuStrip = new System.Windows.Forms.MenuStrip();
            this.topicToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AddTopicMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RemoveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.orderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DefaultMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DateDescendingMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DateAscendingMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NameDescendingMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NameAscendingMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ContentsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EditMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TopMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainTabControl
            // 
            this.MainTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainTabControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MainTabControl.Location = new System.Drawing.Point(0, 29);
            this.MainTabControl.Name = "MainTabControl";
            this.MainTabControl.SelectedIndex = 0;
            this.MainTabControl.Size = new System.Drawing.Size(917, 586);
            this.MainTabControl.TabIndex = 0;
            // 
            // TopMenuStrip
            // 
            this.TopMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.topicToolStripMenuItem,
            this.HelpMenuItem});
            this.TopMenuStrip.Location = new System.Drawing.Point(0, 0);
            this.TopMenuStrip.Name = "TopMenuStrip";
            this.TopMenuStrip.Size = new System.Drawing.Size(917, 29);
            this.TopMenuStrip.TabIndex = 1;
            this.TopMenuStrip.Text = "menuStrip1";
            // 
            // topicToolStripMenuItem
            // 
            this.topicToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddTopicMenuItem,
            this.EditMenuItem,
            this.RemoveMenuItem,
            this.orderToolStripMenuItem});
            this.topicToolStripMenuItem.Name = "topicToolStripMenuItem";
            this.topicToolStripMenuItem.Size = new System.Drawing.Size(62, 25);
            this.topicToolStripMenuItem.Text = "Topic";
            // 
            // AddTopicMenuItem
            // 
            this.AddTopicMenuItem.Name = "AddTopicMenuItem";
            this.AddTopicMenuItem.Size = new System.Drawing.Size(157, 26);
            this.AddTopicMenuItem.Text = "Add";
            this.AddTopicMenuItem.Click += new System.EventHandler(this.AddTopicMenuItem_Click);
            // 
            // RemoveMenuItem
            // 
            this.RemoveMenuItem.Name = "RemoveMenuItem";
            this.RemoveMenuItem.Size = new System.Drawing.Size(157, 26);
            this.RemoveMenuItem.Text = "Remove";
            this.RemoveMenuItem.Click += new System.EventHandler(this.RemoveMenuItem_Click);
            // 
            // orderToolStripMenuItem
            // 
            this.orderToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DefaultMenuItem,
            this.DateDescendingMenuItem,
            this.DateAscendingMenuItem,
            this.NameDescendingMenuItem,
            this.NameAscendingMenuItem});
            this.orderToolStripMenuItem.Name = "orderToolStripMenuItem";
            this.orderToolStripMenuItem.Size = new System.Drawing.Size(157, 26);
            this.orderToolStripMenuItem.Text = "Order";
            // 
            // DefaultMenuItem
            // 
            this.DefaultMenuItem.Checked = true;
            this.DefaultMenuItem.CheckOnClick = true;
            this.DefaultMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.DefaultMenuItem.Name = "DefaultMenuItem";
            this.DefaultMenuItem.Size = new System.Drawing.Size(242, 26);
            this.DefaultMenuItem.Text = "Default";
            this.DefaultMenuItem.CheckedChanged += new System.EventHandler(this.MenuItem_CheckedChanged);
            // 
            // DateDescendingMenuItem
            // 
            this.DateDescendingMenuItem.CheckOnClick = true;
            this.DateDescendingMenuItem.Name = "DateDescendingMenuItem";
            this.DateDescendingMenuItem.Size = new System.Drawing.Size(242, 26);
            this.DateDescendingMenuItem.Text = "Date (descending)";
            this.DateDescendingMenuItem.CheckedChanged += new System.EventHandler(this.MenuItem_CheckedChanged);
            // 
            // DateAscendingMenuItem
            // 
            this.DateAscendingMenuItem.CheckOnClick = true;
            this.DateAscendingMenuItem.Name = "DateAscendingMenuItem";
            this.DateAscendingMenuItem.Size = new System.Drawing.Size(242, 26);
            this.DateAscendingMenuItem.Text = "Date (ascending)";
            this.DateAscendingMenuItem.CheckedChanged += new System.EventHandler(this.MenuItem_CheckedChanged);
            // 
            // NameDescendingMenuItem
            // 
            this.NameDescendingMenuItem.CheckOnClick = true;
            this.NameDescendingMenuItem.Name = "NameDescendingMenuItem";
            this.NameDescendingMenuItem.Size = new System.Drawing.Size(242, 26);
            this.NameDescendingMenuItem.Text = "Name (descending)";
            this.NameDescendingMenuItem.CheckedChanged += new System.EventHandler(this.MenuItem_CheckedChanged);
            // 
            // NameAscendingMenuItem
            // 
            this.NameAscendingMenuItem.CheckOnClick = true;
            this.NameAscendingMenuItem.Name = "NameAscendingMenuItem";
            this.NameAscendingMenuItem.Size = new System.Drawing.Size(242, 26);
            this.NameAscendingMenuItem.Text = "Name (ascending)";
            this.NameAscendingMenuItem.CheckedChanged += new System.EventHandler(this.MenuItem_CheckedChanged);
            // 
            // HelpMenuItem
            // 
            this.HelpMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AboutMenuItem,
            this.ContentsMenuItem});
            this.HelpMenuItem.Name = "HelpMenuItem";
            this.HelpMenuItem.Size = new System.Drawing.Size(55, 25);
            this.HelpMenuItem.Text = "Help";
            // 
            // AboutMenuItem
            // 
            this.AboutMenuItem.Name = "AboutMenuItem";
            this.AboutMenuItem.Size = new System.Drawing.Size(163, 26);
            this.AboutMenuItem.Text = "About";
            this.AboutMenuItem.Click += new System.EventHandler(this.AboutMenuItem_Click);
            // 
            // ContentsMenuItem
            // 
            this.ContentsMenuItem.Name = "ContentsMenuItem";
            this.ContentsMenuItem.Size = new System.Drawing.Size(163, 26);
            this.ContentsMenuItem.Text = "Contents";
            this.ContentsMenuItem.Click += new System.EventHandler(this.ContentsMenuItem_Click);
            // 
            // EditMenuItem
            // 
            this.EditMenuItem.Name = "EditMenuItem";
            this.EditMenuItem.Size = new System.Drawing.Size(157, 26);
            this.EditMenuItem.Text = "Edit";
            this.EditMenuItem.Click += new System.EventHandler(this.EditMenuItem_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(917, 615);
            this.Controls.Add(this.MainTabControl);
            this.Controls.Add(this.TopMenuStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.ShowIcon = false;
            this.Text = "Research Notes";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.TopMenuStrip.ResumeLayout(false);
            this.TopMenuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TabControl MainTabControl;
        private System.Windows.Forms.MenuStrip TopMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem topicToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AddTopicMenuItem;
        private System.Windows.Forms.ToolStripMenuItem RemoveMenuItem;
        private System.Windows.Forms.ToolStripMenuItem orderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DefaultMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DateDescendingMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DateAscendingMenuItem;
        private System.Windows.Forms.ToolStripMenuItem NameDescendingMenuItem;
        private System.Windows.Forms.ToolStripMenuItem NameAscendingMenuItem;
        private System.Windows.Forms.ToolStripMenuItem HelpMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AboutMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ContentsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem EditMenuItem;
    }
}
