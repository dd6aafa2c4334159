/*
 * Shows one species' statistics in a window: seven read-only text boxes and four pie charts that
 * WebChart engines draw into picture boxes. The constructor builds the controls, then the charts,
 * then registers the form with Control. On load the combo box is filled from Program.DataSource,
 * and its selection sets speciesString. RefreshForm, called with a counter table, reads keys built
 * from that string and redraws each chart from the chosen species' conditions and actions. Closing
 * the form sets delete.
 */
namespace Herbal
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
    using WebChart;
    using Herbal.Model;
    using Herbal.Model.Rules;
    using Action = Herbal.Model.Rules.Action;

	public class SpeciesReports : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set once the form is closed, or by Control.RemoveSpeciesReport; the form registers itself
        /// with Control in its constructor, so this flag is the only sign the form is gone.
        /// </summary>
        public bool delete = false;

        /// <summary>
        /// One engine per picture box; each gets one pie chart and renders it to a bitmap sized to
        /// that box.
        /// </summary>
        ChartEngine enginePcCond = null;
        ChartEngine enginePcCond2 = null;
        ChartEngine enginePcAct = null;
        ChartEngine enginePcAct2 = null;

        /// <summary>
        /// The pies whose Data lists RefreshForm clears and refills on every call.
        /// </summary>
        PieChart pcCond = null;
        PieChart pcCond2 = null;
        PieChart pcAct = null;
        PieChart pcAct2 = null;

        /// <summary>
        /// Display text of the chosen species, null until a selection is made; it prefixes every
        /// key RefreshForm reads and must equal some Species' ToString for the lookup there to
        /// succeed.
        /// </summary>
        string speciesString = null;

        /// <summary>
        /// This one array of 24 colors is assigned to the Colors of all four pies.
        /// </summary>
        Color[] chartColors = { Color.Blue, Color.Red, Color.Green, Color.Purple, Color.Yellow,
                                    Color.Tomato, Color.PowderBlue, Color.PaleGreen, Color.Orange, Color.OliveDrab,
                                    Color.MediumPurple, Color.Maroon, Color.Lime, Color.Lavender, Color.Goldenrod,
                                    Color.Gainsboro, Color.Turquoise, Color.Plum, Color.Maroon, Color.PapayaWhip,
                                    Color.PaleVioletRed, Color.OrangeRed, Color.OldLace, Color.MistyRose};

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox cBoxSpecies;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtBoxOrganismCount;
        private System.Windows.Forms.TextBox txtBoxMortality;
        private System.Windows.Forms.TextBox txtBoxFoodConsumed;
        private System.Windows.Forms.TextBox txtBoxAverageAgeOfDeath;
        private System.Windows.Forms.TextBox txtBoxAverageEnergy;
        private System.Windows.Forms.TextBox txtBoxAverageAge;
        private System.Windows.Forms.TextBox txtBoxNatality;
        private System.Windows.Forms.CheckBox cBoxOnTop;
        private PictureBox pbPieCond;
        private PictureBox pbPieAct;
        private PictureBox pbPieCond2;
        private PictureBox pbPieAct2;
    
        public SpeciesReports()
		{
			InitializeComponent();

            // InitializeCharts reads the picture boxes' sizes, so it must run after
            // InitializeComponent has created them.
            InitializeCharts();

            // Registration comes only after the charts exist.
            Control.AddSpeciesReports(this);
		}

        private void SpeciesReports_FormClosed(object sender, FormClosedEventArgs e)
        {
            delete = true;
        }

        /// <summary>
        /// Builds all four engines the same way: a title, vertical grid lines, a right-aligned
        /// line-limited Y-axis font and one pie each. Only the two frequency engines get a 300-wide
        /// legend on the right; the two count engines have none. Each engine renders an empty first
        /// bitmap into its box, so RefreshForm always has a former image to dispose.
        /// </summary>
        private void InitializeCharts()
        {
            enginePcCond = new ChartEngine();
            enginePcCond.Title = new ChartText();
            enginePcCond.Title.Text = "Condition frequency";
            enginePcCond.Charts = new ChartCollection(enginePcCond);
            enginePcCond.GridLines = GridLines.Vertical;
            enginePcCond.Legend.Position = LegendPosition.Right;
            enginePcCond.Legend.Width = 300;
            enginePcCond.HasChartLegend = true;
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Far;
            format.FormatFlags = StringFormatFlags.LineLimit;
            enginePcCond.YAxisFont = new ChartText(format);
            pcCond = new PieChart();
            pcCond.Colors = this.chartColors;
            enginePcCond.Charts.Add(pcCond);

            // Sizing the engine to the box makes the bitmap fill it, for example 299 by 510 for
            // this box as set in InitializeComponent.
            enginePcCond.Size = pbPieCond.Size;
            pbPieCond.Image = enginePcCond.GetBitmap();

            enginePcCond2 = new ChartEngine();
            enginePcCond2.Title = new ChartText();
            enginePcCond2.Title.Text = "Condition evaluations count";
            enginePcCond2.Charts = new ChartCollection(enginePcCond2);
            enginePcCond2.GridLines = GridLines.Vertical;
            enginePcCond2.HasChartLegend = false;
            format = new StringFormat();
            format.Alignment = StringAlignment.Far;
            format.FormatFlags = StringFormatFlags.LineLimit;
            enginePcCond2.YAxisFont = new ChartText(format);
            pcCond2 = new PieChart();
            pcCond2.Colors = this.chartColors;
            enginePcCond2.Charts.Add(pcCond2);
            
            enginePcCond2.Size = pbPieCond2.Size;
            pbPieCond2.Image = enginePcCond2.GetBitmap();

            enginePcAct = new ChartEngine();
            enginePcAct.Title = new ChartText();
            enginePcAct.Title.Text = "Action frequency";
            enginePcAct.Charts = new ChartCollection(enginePcAct);
            enginePcAct.GridLines = GridLines.Vertical;
            enginePcAct.Legend.Position = LegendPosition.Right;
            enginePcAct.Legend.Width = 300;            
            enginePcAct.HasChartLegend = true;
            format = new StringFormat();
            format.Alignment = StringAlignment.Far;
            format.FormatFlags = StringFormatFlags.LineLimit;
            enginePcAct.YAxisFont = new ChartText(format);
            pcAct = new PieChart();
            pcAct.Colors = this.chartColors;
            enginePcAct.Charts.Add(pcAct);

            enginePcAct.Size = pbPieAct.Size;
            pbPieAct.Image = enginePcAct.GetBitmap();

            enginePcAct2 = new ChartEngine();
            enginePcAct2.Title = new ChartText();
            enginePcAct2.Title.Text = "Action executions count";
            enginePcAct2.Charts = new ChartCollection(enginePcAct2);
            enginePcAct2.GridLines = GridLines.Vertical;
            enginePcAct2.HasChartLegend = false;
            format = new StringFormat();
            format.Alignment = StringAlignment.Far;
            format.FormatFlags = StringFormatFlags.LineLimit;
            enginePcAct2.YAxisFont = new ChartText(format);
            pcAct2 = new PieChart();
            pcAct2.Colors = this.chartColors;
            enginePcAct2.Charts.Add(pcAct2);

            enginePcAct2.Size = pbPieAct2.Size;
            pbPieAct2.Image = enginePcAct2.GetBitmap();
        }

        /// <summary>
        /// Fills the combo box from the data source and selects the first item, which sets
        /// speciesString through the SelectedIndexChanged handler. With an empty species list,
        /// nothing is selected.
        /// </summary>
        private void SpeciesReports_Load(object sender, System.EventArgs e)
        {
            for(int i=0; i<Program.DataSource.ListOfSpecies.Count;i++)
            {
                this.cBoxSpecies.Items.Add(Program.DataSource.ListOfSpecies[i]);
            }
            if (cBoxSpecies.Items.Count > 0)
            {
                cBoxSpecies.SelectedIndex = 0;
            }
        }

        private void cBoxSpecies_SelectedIndexChanged(object sender, EventArgs e)
        {
            // GetItemText returns the item's displayed text, which RefreshForm compares with each
            // Species' ToString.
            this.speciesString = cBoxSpecies.GetItemText(cBoxSpecies.SelectedItem);
        }

        /// <summary>
        /// Copies one species' counters into the text boxes and redraws all four charts. Every key
        /// read here must exist in reportData, because ToString and the float unboxing throw on a
        /// missing entry. Each chart value must be boxed as a float, not a double or an int.
        /// </summary>
        public void RefreshForm(Hashtable reportData)
        {
            // Each text box shows its counter through ToString, so the text's format follows
            // whatever type the table holds for that key.
            this.txtBoxNatality.Text = reportData[speciesString + " natality"].ToString();
            this.txtBoxMortality.Text = reportData[speciesString + " mortality"].ToString();
            this.txtBoxAverageAge.Text = reportData[speciesString + " average age"].ToString();
            this.txtBoxOrganismCount.Text = reportData[speciesString + " organism count"].ToString();
            this.txtBoxAverageEnergy.Text = reportData[speciesString + " average energy"].ToString();
            this.txtBoxFoodConsumed.Text = reportData[speciesString + " food consumed"].ToString();
            this.txtBoxAverageAgeOfDeath.Text = reportData[speciesString + " average age of death"].ToString();

            
            // Refresh Conditions frequency
            Species oneSpecie = null;
            // Linear search for the Species whose ToString equals the selected text. If none
            // matches, oneSpecie stays null and the first loop below throws.
            foreach (Species specie in Control.universe.Species)
            {
                if (specie.ToString().Equals(speciesString)) { oneSpecie = specie; break; }
            }

            pcCond.Data.Clear();
            foreach (Condition c in oneSpecie.AvailableConditions)
            {
                // For a species shown as "A" and a condition named "Always true", the key read is
                // "A Always true frequency".
                pcCond.Data.Add(new ChartPoint(c.Name, (float)reportData[speciesString + " " + c.Name + " frequency"]));
            }

            // Each chart's former bitmap is disposed once the new one is in its picture box.
            Image oldPieCond = pbPieCond.Image;
            pbPieCond.Image = this.enginePcCond.GetBitmap();
            oldPieCond.Dispose();


            // Refresh Conditions evaluations count

            pcCond2.Data.Clear();
            // Walks the same AvailableConditions list as the frequency pie, so both condition
            // charts list the conditions in the same order.
            foreach (Condition c in oneSpecie.AvailableConditions)
            {
                pcCond2.Data.Add(new ChartPoint(c.Name, (float)reportData[speciesString + " " + c.Name + " evaluations count"]));
            }

            Image oldPieCond2 = pbPieCond2.Image;
            pbPieCond2.Image = this.enginePcCond2.GetBitmap();
            oldPieCond2.Dispose();


            // Refresh Actions frequency

            pcAct.Data.Clear();
            foreach (Action a in oneSpecie.AvailableActions)
            {
                pcAct.Data.Add(new ChartPoint(a.Name, (float)reportData[speciesString + " " + a.Name + " frequency"]));
            }

            Image oldPieAct = pbPieAct.Image;
            pbPieAct.Image = this.enginePcAct.GetBitmap();
            oldPieAct.Dispose();

            
            // Refresh Actions executions count

            pcAct2.Data.Clear();
            foreach (Action a in oneSpecie.AvailableActions)
            {
                // Unlike the other keys, action execution keys put " all " after the species; for
                // an action named Move on species "A", the key is "A all Move executions count".
                pcAct2.Data.Add(new ChartPoint(a.Name, (float)reportData[speciesString + " all " + a.Name + " executions count"]));
            }

            Image oldPieAct2 = pbPieAct2.Image;
            pbPieAct2.Image = this.enginePcAct2.GetBitmap();
            oldPieAct2.Dispose();
        }

        private void cBoxOnTop_CheckedChanged(object sender, EventArgs e)
        {
            // While checked, the window stays above windows that are not topmost.
            this.TopMost = cBoxOnTop.Checked;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Close raises FormClosed, whose handler sets delete.
            this.Close();
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer's components container is released, and only on an explicit
			// Dispose call.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpeciesReports));
            this.cBoxSpecies = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtBoxOrganismCount = new System.Windows.Forms.TextBox();
            this.txtBoxMortality = new System.Windows.Forms.TextBox();
            this.txtBoxFoodConsumed = new System.Windows.Forms.TextBox();
            this.txtBoxAverageAgeOfDeath = new System.Windows.Forms.TextBox();
            this.txtBoxAverageEnergy = new System.Windows.Forms.TextBox();
            this.txtBoxAverageAge = new System.Windows.Forms.TextBox();
            this.txtBoxNatality = new System.Windows.Forms.TextBox();
            this.cBoxOnTop = new System.Windows.Forms.CheckBox();
            this.pbPieCond = new System.Windows.Forms.PictureBox();
            this.pbPieAct = new System.Windows.Forms.PictureBox();
            this.pbPieCond2 = new System.Windows.Forms.PictureBox();
            this.pbPieAct2 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbPieCond)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPieAct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPieCond2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPieAct2)).BeginInit();
            this.SuspendLayout();
            // 
            // cBoxSpecies
            // 
            this.cBoxSpecies.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxSpecies.FormattingEnabled = true;
            this.cBoxSpecies.Location = new System.Drawing.Point(145, 15);
            this.cBoxSpecies.Name = "cBoxSpecies";
            this.cBoxSpecies.Size = new System.Drawing.Size(121, 21);
            this.cBoxSpecies.TabIndex = 0;
            this.cBoxSpecies.SelectedIndexChanged += new System.EventHandler(this.cBoxSpecies_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Species:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(84, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Organism count:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(11, 83);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Average age:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 113);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(85, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "Average energy:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(11, 143);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(113, 13);
            this.label5.TabIndex = 5;
            this.label5.Text = "Average age of death:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(11, 203);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(45, 13);
            this.label6.TabIndex = 6;
            this.label6.Text = "Natality:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(11, 233);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(49, 13);
            this.label7.TabIndex = 7;
            this.label7.Text = "Mortality:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(11, 173);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(86, 13);
            this.label8.TabIndex = 8;
            this.label8.Text = "Food consumed:";
            // 
            // txtBoxOrganismCount
            // 
            this.txtBoxOrganismCount.BackColor = System.Drawing.Color.White;
            this.txtBoxOrganismCount.Location = new System.Drawing.Point(145, 50);
            this.txtBoxOrganismCount.Name = "txtBoxOrganismCount";
            this.txtBoxOrganismCount.ReadOnly = true;
            this.txtBoxOrganismCount.Size = new System.Drawing.Size(121, 20);
            this.txtBoxOrganismCount.TabIndex = 12;
            // 
            // txtBoxMortality
            // 
            this.txtBoxMortality.BackColor = System.Drawing.Color.White;
            this.txtBoxMortality.Location = new System.Drawing.Point(145, 230);
            this.txtBoxMortality.Name = "txtBoxMortality";
            this.txtBoxMortality.ReadOnly = true;
            this.txtBoxMortality.Size = new System.Drawing.Size(121, 20);
            this.txtBoxMortality.TabIndex = 13;
            // 
            // txtBoxFoodConsumed
            // 
            this.txtBoxFoodConsumed.BackColor = System.Drawing.Color.White;
            this.txtBoxFoodConsumed.Location = new System.Drawing.Point(145, 170);
            this.txtBoxFoodConsumed.Name = "txtBoxFoodConsumed";
            this.txtBoxFoodConsumed.ReadOnly = true;
            this.txtBoxFoodConsumed.Size = new System.Drawing.Size(121, 20);
            this.txtBoxFoodConsumed.TabIndex = 17;
            // 
            // txtBoxAverageAgeOfDeath
            // 
            this.txtBoxAverageAgeOfDeath.BackColor = System.Drawing.Color.White;
            this.txtBoxAverageAgeOfDeath.Location = new System.Drawing.Point(145, 140);
            this.txtBoxAverageAgeOfDeath.Name = "txtBoxAverageAgeOfDeath";
            this.txtBoxAverageAgeOfDeath.ReadOnly = true;
            this.txtBoxAverageAgeOfDeath.Size = new System.Drawing.Size(121, 20);
            this.txtBoxAverageAgeOfDeath.TabIndex = 18;
            // 
            // txtBoxAverageEnergy
            // 
            this.txtBoxAverageEnergy.BackColor = System.Drawing.Color.White;
            this.txtBoxAverageEnergy.Location = new System.Drawing.Point(145, 110);
            this.txtBoxAverageEnergy.Name = "txtBoxAverageEnergy";
            this.txtBoxAverageEnergy.ReadOnly = true;
            this.txtBoxAverageEnergy.Size = new System.Drawing.Size(121, 20);
            this.txtBoxAverageEnergy.TabIndex = 19;
            // 
            // txtBoxAverageAge
            // 
            this.txtBoxAverageAge.BackColor = System.Drawing.Color.White;
            this.txtBoxAverageAge.Location = new System.Drawing.Point(145, 80);
            this.txtBoxAverageAge.Name = "txtBoxAverageAge";
            this.txtBoxAverageAge.ReadOnly = true;
            this.txtBoxAverageAge.Size = new System.Drawing.Size(121, 20);
            this.txtBoxAverageAge.TabIndex = 20;
            // 
            // txtBoxNatality
            // 
            this.txtBoxNatality.BackColor = System.Drawing.Color.White;
            this.txtBoxNatality.Location = new System.Drawing.Point(145, 200);
            this.txtBoxNatality.Name = "txtBoxNatality";
            this.txtBoxNatality.ReadOnly = true;
            this.txtBoxNatality.Size = new System.Drawing.Size(121, 20);
            this.txtBoxNatality.TabIndex = 21;
            // 
            // cBoxOnTop
            // 
            this.cBoxOnTop.AutoSize = true;
            this.cBoxOnTop.Location = new System.Drawing.Point(14, 687);
            this.cBoxOnTop.Name = "cBoxOnTop";
            this.cBoxOnTop.Size = new System.Drawing.Size(80, 17);
            this.cBoxOnTop.TabIndex = 23;
            this.cBoxOnTop.Text = "Stay on top";
            this.cBoxOnTop.UseVisualStyleBackColor = true;
            this.cBoxOnTop.CheckedChanged += new System.EventHandler(this.cBoxOnTop_CheckedChanged);
            // 
            // pbPieCond
            // 
            this.pbPieCond.Location = new System.Drawing.Point(296, 194);
            this.pbPieCond.Name = "pbPieCond";
            this.pbPieCond.Size = new System.Drawing.Size(299, 510);
            this.pbPieCond.TabIndex = 24;
            this.pbPieCond.TabStop = false;
            // 
            // pbPieAct
            // 
            this.pbPieAct.Location = new System.Drawing.Point(612, 194);
            this.pbPieAct.Name = "pbPieAct";
            this.pbPieAct.Size = new System.Drawing.Size(288, 510);
            this.pbPieAct.TabIndex = 25;
            this.pbPieAct.TabStop = false;
            // 
            // pbPieCond2
            // 
            this.pbPieCond2.Location = new System.Drawing.Point(296, 14);
            this.pbPieCond2.Name = "pbPieCond2";
            this.pbPieCond2.Size = new System.Drawing.Size(299, 172);
            this.pbPieCond2.TabIndex = 26;
            this.pbPieCond2.TabStop = false;
            // 
            // pbPieAct2
            // 
            this.pbPieAct2.Location = new System.Drawing.Point(612, 14);
            this.pbPieAct2.Name = "pbPieAct2";
            this.pbPieAct2.Size = new System.Drawing.Size(288, 171);
            this.pbPieAct2.TabIndex = 27;
            this.pbPieAct2.TabStop = false;
            // 
            // SpeciesReports
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(913, 716);
            this.Controls.Add(this.pbPieAct2);
            this.Controls.Add(this.pbPieCond2);
            this.Controls.Add(this.pbPieAct);
            this.Controls.Add(this.pbPieCond);
            this.Controls.Add(this.cBoxOnTop);
            this.Controls.Add(this.txtBoxNatality);
            this.Controls.Add(this.txtBoxAverageAge);
            this.Controls.Add(this.txtBoxAverageEnergy);
            this.Controls.Add(this.txtBoxAverageAgeOfDeath);
            this.Controls.Add(this.txtBoxFoodConsumed);
            this.Controls.Add(this.txtBoxMortality);
            this.Controls.Add(this.txtBoxOrganismCount);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cBoxSpecies);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SpeciesReports";
            this.Text = "Species Reports";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SpeciesReports_FormClosed);
            this.Load += new System.EventHandler(this.SpeciesReports_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbPieCond)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPieAct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPieCond2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPieAct2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
    }
}
