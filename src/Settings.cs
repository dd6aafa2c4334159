using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Herbal
{
    /// <summary>
    /// The settings dialog: hosts the species, reporting and action parameters pages. Each page is
    /// a form of its own; the reporting and action parameters pages save their changes when the
    /// user leaves them, for another page or by closing the dialog.
    /// </summary>
    public class Settings : Form
    {
        private IContainer components = null;
        private TabControl tabControl1;
        private TabPage tabSpecies;
        private TabPage tabReporting;
        private TabPage tabActionsParameters;
        private Button btnClose;

        public Settings()
        {
            InitializeComponent();
            embed(new SpeciesSettings(), tabSpecies);
            embed(new ReporterSettings(), tabReporting);
            embed(new ActionsParametersSettings(), tabActionsParameters);
        }

        private static void embed(Form page, TabPage tabPage)
        {
            page.TopLevel = false;
            page.FormBorderStyle = FormBorderStyle.None;
            page.Dock = DockStyle.Fill;
            tabPage.Controls.Add(page);
            page.Show();
        }

        private void Settings_Load(object sender, EventArgs e)
        {
            // A modal dialog disables the program's other forms; under Mono these include the
            // pages embedded here, which are forms too.
            foreach (TabPage tabPage in tabControl1.TabPages)
            {
                tabPage.Controls[0].Enabled = true;
            }
        }

        /// <summary>
        /// Mono raises no Leave for a form embedded in another, so the page that is left saves here.
        /// </summary>
        private void savePage(TabPage tabPage)
        {
            if (tabPage == tabReporting)
            {
                ((ReporterSettings)tabPage.Controls[0]).saveChanges();
            }
            else if (tabPage == tabActionsParameters)
            {
                ((ActionsParametersSettings)tabPage.Controls[0]).saveChanges();
            }
        }

        private void tabControl1_Deselecting(object sender, TabControlCancelEventArgs e)
        {
            savePage(e.TabPage);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The Close button and the window's own close both end here.
        /// </summary>
        private void Settings_FormClosing(object sender, FormClosingEventArgs e)
        {
            savePage(tabControl1.SelectedTab);
        }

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
            this.tabControl1 = new TabControl();
            this.tabSpecies = new TabPage();
            this.tabReporting = new TabPage();
            this.tabActionsParameters = new TabPage();
            this.btnClose = new Button();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabSpecies);
            this.tabControl1.Controls.Add(this.tabReporting);
            this.tabControl1.Controls.Add(this.tabActionsParameters);
            this.tabControl1.Location = new Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(1000, 730);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.Deselecting += new TabControlCancelEventHandler(this.tabControl1_Deselecting);
            // 
            // tabSpecies
            // 
            this.tabSpecies.Name = "tabSpecies";
            this.tabSpecies.TabIndex = 0;
            this.tabSpecies.Text = "Species";
            // 
            // tabReporting
            // 
            this.tabReporting.Name = "tabReporting";
            this.tabReporting.TabIndex = 1;
            this.tabReporting.Text = "Reporting";
            // 
            // tabActionsParameters
            // 
            this.tabActionsParameters.Name = "tabActionsParameters";
            this.tabActionsParameters.TabIndex = 2;
            this.tabActionsParameters.Text = "Action parameters";
            // 
            // btnClose
            // 
            this.btnClose.Location = new Point(937, 748);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // Settings
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1024, 780);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.tabControl1);
            this.Name = "Settings";
            this.Text = "Settings";
            this.Load += new EventHandler(this.Settings_Load);
            this.FormClosing += new FormClosingEventHandler(this.Settings_FormClosing);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
