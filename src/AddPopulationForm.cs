/*
 * Lets the user pick a species from the shared species list and a count from 1 to 100000, default
 * 100, then has the universe add that many random organisms of it over the entire map and redraws
 * the visualization. The list is bound again whenever the form's visibility changes, so it shows
 * the data source's list as it is at that moment.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Herbal.Model;

namespace Herbal
{
    /// <summary>
    /// Lets the user pick one species and add a number of new random organisms of it, spread over
    /// the entire map.
    /// </summary>
    public class AddPopulationForm : Form
    {
        private IContainer components;
        private GroupBox groupBox1;
        private NumericUpDown numericUpDown1;
        private ComboBox cBoxSpecies;
        private Button button3;

        public AddPopulationForm()
        {
            this.InitializeComponent();
            this.cBoxSpecies.DataSource = Program.DataSource.ListOfSpecies;
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // The drop-down list style allows no typed text, so null here means nothing was
            // chosen.
            if (this.cBoxSpecies.SelectedItem != null)
            {
                Control.universe.AddPopulation(Convert.ToInt32(this.numericUpDown1.Value), (Species)this.cBoxSpecies.SelectedItem, "Entire map");
                Program.visualization.loadMap2();
                Program.visualization.initDraw();
            }
            else
                MessageBox.Show("You must select species first!");
        }

        private void AddPopulationForm_VisibleChanged(object sender, EventArgs e)
        {
            this.cBoxSpecies.DataSource = Program.DataSource.ListOfSpecies;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            groupBox1 = new GroupBox();
            numericUpDown1 = new NumericUpDown();
            cBoxSpecies = new ComboBox();
            button3 = new Button();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDown1).BeginInit();
            SuspendLayout();
            groupBox1.Controls.Add(numericUpDown1);
            groupBox1.Controls.Add(cBoxSpecies);
            groupBox1.Controls.Add(button3);
            groupBox1.Location = new System.Drawing.Point(12, 12);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(549, 79);
            groupBox1.TabIndex = 12;
            groupBox1.TabStop = false;
            groupBox1.Text = "Add random population";
            numericUpDown1.Location = new System.Drawing.Point(239, 20);
            numericUpDown1.Maximum = new Decimal(new int[] { 100000, 0, 0, 0 });
            numericUpDown1.Minimum = new Decimal(new int[] { 1, 0, 0, 0 });
            numericUpDown1.Name = "numericUpDown1";
            numericUpDown1.Size = new System.Drawing.Size(120, 20);
            numericUpDown1.TabIndex = 13;
            numericUpDown1.Value = new Decimal(new int[] { 100, 0, 0, 0 });
            cBoxSpecies.DropDownStyle = ComboBoxStyle.DropDownList;
            cBoxSpecies.FormattingEnabled = true;
            cBoxSpecies.Location = new System.Drawing.Point(6, 19);
            cBoxSpecies.Name = "cBoxSpecies";
            cBoxSpecies.Size = new System.Drawing.Size(226, 21);
            cBoxSpecies.TabIndex = 12;
            button3.Location = new System.Drawing.Point(6, 46);
            button3.Name = "button3";
            button3.Size = new System.Drawing.Size(226, 23);
            button3.TabIndex = 14;
            button3.Text = "Add random population";
            button3.UseVisualStyleBackColor = true;
            button3.Click += new EventHandler(button3_Click);
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(572, 103);
            Controls.Add(groupBox1);
            Name = "AddPopulationForm";
            Text = "AddPopulationForm";
            VisibleChanged += new EventHandler(AddPopulationForm_VisibleChanged);
            groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)numericUpDown1).EndInit();
            ResumeLayout(false);
        }
    }
}
