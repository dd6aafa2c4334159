/*
 * Form for saving organisms of one chosen species to an XML file. The combo box is bound to
 * Program.DataSource.ListOfSpecies and rebound whenever visibility changes. The save button
 * gathers matching organisms from Control.universe.Organisms and passes them to the XMLHerb
 * population constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Herbal.Model;
using Herbal.GUI;
 

namespace Herbal
{
    public class SavePopulationForm : Form
    {
        private IContainer components;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private NumericUpDown numericUpDown1;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private ComboBox cBoxSpecies;
        private Button button3;

        public SavePopulationForm()
        {
            this.InitializeComponent();
            this.cBoxSpecies.DataSource = Program.DataSource.ListOfSpecies;
        }

        /// <summary>
        /// Full population takes every match; Fraction takes the first N matches in universe order,
        /// N being the spinner value (1 to 100000, default 100). With N = 3 and 10 matches, count
        /// reaches 3 and the rest are skipped. SelectedItem is an object, so species are compared
        /// by reference.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            int count = 0;
            if (this.cBoxSpecies.SelectedItem != null)
            {
                List<Organism> list = new List<Organism>();
                foreach (Organism organism in Control.universe.Organisms)
                {
                    if (organism.Species == this.cBoxSpecies.SelectedItem)
                    {
                        if (this.radioButton1.Checked)
                        {
                            ++count;
                            list.Add(organism);
                        }
                        else if (this.radioButton2.Checked && this.numericUpDown1.Value > count)
                        {
                            ++count;
                            list.Add(organism);
                        }
                    }
                }
                using (SaveFileDialog saveFileDialog = new SaveFileDialog())
                {
                    saveFileDialog.Filter = "XML File|*.xml";
                    saveFileDialog.Title = "Save DNA";
                    saveFileDialog.InitialDirectory = Environment.CurrentDirectory;
                    saveFileDialog.ShowDialog();
                    // Cancelling leaves FileName empty and nothing is written; an empty list also
                    // writes nothing, since XMLHerb skips an empty population.
                    if (saveFileDialog.FileName != "")
                    {
                        Console.WriteLine(list.Count);
                        new XMLHerb(list, saveFileDialog.FileName);
                    }
                }
            }
            else
                MessageBox.Show("You must select species first!");
        }

        private void SavePopulationForm_VisibleChanged(object sender, EventArgs e)
        {
            // Rebinding picks up species added to the data source while the form was hidden.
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
            groupBox2 = new GroupBox();
            numericUpDown1 = new NumericUpDown();
            radioButton1 = new RadioButton();
            radioButton2 = new RadioButton();
            cBoxSpecies = new ComboBox();
            button3 = new Button();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDown1).BeginInit();
            SuspendLayout();
            groupBox1.Controls.Add(groupBox2);
            groupBox1.Controls.Add(cBoxSpecies);
            groupBox1.Controls.Add(button3);
            groupBox1.Location = new System.Drawing.Point(12, 12);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(549, 100);
            groupBox1.TabIndex = 12;
            groupBox1.TabStop = false;
            groupBox1.Text = "Save population";
            groupBox2.Controls.Add(numericUpDown1);
            groupBox2.Controls.Add(radioButton1);
            groupBox2.Controls.Add(radioButton2);
            groupBox2.Location = new System.Drawing.Point(290, 19);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(253, 70);
            groupBox2.TabIndex = 14;
            groupBox2.TabStop = false;
            groupBox2.Text = "Save options";
            numericUpDown1.Location = new System.Drawing.Point(96, 42);
            numericUpDown1.Maximum = new Decimal(new int[] { 100000, 0, 0, 0 });
            numericUpDown1.Minimum = new Decimal(new int[] { 1, 0, 0, 0 });
            numericUpDown1.Name = "numericUpDown1";
            numericUpDown1.Size = new System.Drawing.Size(120, 20);
            numericUpDown1.TabIndex = 14;
            numericUpDown1.Value = new Decimal(new int[] { 100, 0, 0, 0 });
            radioButton1.AutoSize = true;
            radioButton1.Checked = true;
            radioButton1.Location = new System.Drawing.Point(6, 19);
            radioButton1.Name = "radioButton1";
            radioButton1.Size = new System.Drawing.Size(93, 17);
            radioButton1.TabIndex = 12;
            radioButton1.TabStop = true;
            radioButton1.Text = "Full population";
            radioButton1.UseVisualStyleBackColor = true;
            radioButton2.AutoSize = true;
            radioButton2.Location = new System.Drawing.Point(6, 42);
            radioButton2.Name = "radioButton2";
            radioButton2.Size = new System.Drawing.Size(63, 17);
            radioButton2.TabIndex = 13;
            radioButton2.TabStop = true;
            radioButton2.Text = "Fraction";
            radioButton2.UseVisualStyleBackColor = true;
            cBoxSpecies.DropDownStyle = ComboBoxStyle.DropDownList;
            cBoxSpecies.FormattingEnabled = true;
            cBoxSpecies.Location = new System.Drawing.Point(6, 19);
            cBoxSpecies.Name = "cBoxSpecies";
            cBoxSpecies.Size = new System.Drawing.Size(226, 21);
            cBoxSpecies.TabIndex = 11;
            button3.Location = new System.Drawing.Point(6, 56);
            button3.Name = "button3";
            button3.Size = new System.Drawing.Size(226, 23);
            button3.TabIndex = 10;
            button3.Text = "Save selected population";
            button3.UseVisualStyleBackColor = true;
            button3.Click += new EventHandler(button3_Click);
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(572, 127);
            Controls.Add(groupBox1);
            Name = "SavePopulationForm";
            Text = "SavePopulationForm";
            VisibleChanged += new EventHandler(SavePopulationForm_VisibleChanged);
            groupBox1.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDown1).EndInit();
            ResumeLayout(false);
        }
    }
}
