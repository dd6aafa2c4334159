namespace Herbal
{
    partial class PanelForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelForm));
            this.txtBoxPopulationSize = new System.Windows.Forms.TextBox();
            this.txtBoxTickNumber = new System.Windows.Forms.TextBox();
            this.txtBoxFoodCount = new System.Windows.Forms.TextBox();
            this.trbVisualizationPeriod = new System.Windows.Forms.TrackBar();
            this.label4 = new System.Windows.Forms.Label();
            this.txtBoxVisualizationPeriod = new System.Windows.Forms.TextBox();
            this.txtBoxSimulationDelay = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.trbSimulationDelay = new System.Windows.Forms.TrackBar();
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnVisualization = new System.Windows.Forms.Button();
            this.btnSpecies = new System.Windows.Forms.Button();
            this.food = new System.Windows.Forms.Label();
            this.time = new System.Windows.Forms.Label();
            this.population = new System.Windows.Forms.Label();
            this.btnSettings = new System.Windows.Forms.Button();
            this.btnexit = new System.Windows.Forms.Button();
            this.btnHero = new System.Windows.Forms.Button();
            this.btnGraph = new System.Windows.Forms.Button();
            this.btnInit = new System.Windows.Forms.Button();
            this.btnStart = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.trbVisualizationPeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbSimulationDelay)).BeginInit();
            this.SuspendLayout();
            // 
            // txtBoxPopulationSize
            // 
            this.txtBoxPopulationSize.BackColor = System.Drawing.SystemColors.HighlightText;
            this.txtBoxPopulationSize.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBoxPopulationSize.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txtBoxPopulationSize.Location = new System.Drawing.Point(441, 32);
            this.txtBoxPopulationSize.Name = "txtBoxPopulationSize";
            this.txtBoxPopulationSize.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtBoxPopulationSize.Size = new System.Drawing.Size(50, 19);
            this.txtBoxPopulationSize.TabIndex = 10;
            // 
            // txtBoxTickNumber
            // 
            this.txtBoxTickNumber.BackColor = System.Drawing.SystemColors.HighlightText;
            this.txtBoxTickNumber.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBoxTickNumber.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txtBoxTickNumber.Location = new System.Drawing.Point(382, 32);
            this.txtBoxTickNumber.Name = "txtBoxTickNumber";
            this.txtBoxTickNumber.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtBoxTickNumber.Size = new System.Drawing.Size(50, 19);
            this.txtBoxTickNumber.TabIndex = 11;
            // 
            // txtBoxFoodCount
            // 
            this.txtBoxFoodCount.BackColor = System.Drawing.SystemColors.HighlightText;
            this.txtBoxFoodCount.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBoxFoodCount.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txtBoxFoodCount.Location = new System.Drawing.Point(500, 31);
            this.txtBoxFoodCount.Name = "txtBoxFoodCount";
            this.txtBoxFoodCount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtBoxFoodCount.Size = new System.Drawing.Size(50, 19);
            this.txtBoxFoodCount.TabIndex = 12;
            // 
            // trbVisualizationPeriod
            // 
            this.trbVisualizationPeriod.Cursor = System.Windows.Forms.Cursors.VSplit;
            this.trbVisualizationPeriod.LargeChange = 10;
            this.trbVisualizationPeriod.Location = new System.Drawing.Point(560, 24);
            this.trbVisualizationPeriod.Maximum = 100;
            this.trbVisualizationPeriod.Minimum = 1;
            this.trbVisualizationPeriod.Name = "trbVisualizationPeriod";
            this.trbVisualizationPeriod.Size = new System.Drawing.Size(140, 45);
            this.trbVisualizationPeriod.TabIndex = 13;
            this.trbVisualizationPeriod.TickFrequency = 5;
            this.trbVisualizationPeriod.Value = 1;
            this.trbVisualizationPeriod.Scroll += new System.EventHandler(this.trbVisualizationPeriod_Scroll);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.SystemColors.InfoText;
            this.label4.Location = new System.Drawing.Point(565, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(97, 13);
            this.label4.TabIndex = 14;
            this.label4.Text = "Visualization period";
            // 
            // txtBoxVisualizationPeriod
            // 
            this.txtBoxVisualizationPeriod.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txtBoxVisualizationPeriod.Location = new System.Drawing.Point(662, 3);
            this.txtBoxVisualizationPeriod.Name = "txtBoxVisualizationPeriod";
            this.txtBoxVisualizationPeriod.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtBoxVisualizationPeriod.Size = new System.Drawing.Size(29, 23);
            this.txtBoxVisualizationPeriod.TabIndex = 15;
            this.txtBoxVisualizationPeriod.TextChanged += new System.EventHandler(this.txtBoxVisualizationPeriod_TextChanged);
            // 
            // txtBoxSimulationDelay
            // 
            this.txtBoxSimulationDelay.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txtBoxSimulationDelay.Location = new System.Drawing.Point(805, 3);
            this.txtBoxSimulationDelay.Name = "txtBoxSimulationDelay";
            this.txtBoxSimulationDelay.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtBoxSimulationDelay.Size = new System.Drawing.Size(29, 23);
            this.txtBoxSimulationDelay.TabIndex = 23;
            this.txtBoxSimulationDelay.Text = "0";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.InfoText;
            this.label1.Location = new System.Drawing.Point(708, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 13);
            this.label1.TabIndex = 22;
            this.label1.Text = "Simulation delay";
            // 
            // trbSimulationDelay
            // 
            this.trbSimulationDelay.Cursor = System.Windows.Forms.Cursors.VSplit;
            this.trbSimulationDelay.LargeChange = 10;
            this.trbSimulationDelay.Location = new System.Drawing.Point(703, 24);
            this.trbSimulationDelay.Maximum = 500;
            this.trbSimulationDelay.Name = "trbSimulationDelay";
            this.trbSimulationDelay.Size = new System.Drawing.Size(140, 45);
            this.trbSimulationDelay.SmallChange = 10;
            this.trbSimulationDelay.TabIndex = 21;
            this.trbSimulationDelay.TickFrequency = 5;
            this.trbSimulationDelay.Scroll += new System.EventHandler(this.trackBarSimulationDelay);
            // 
            // btnSelect
            // 
            this.btnSelect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelect.Image = global::Herbal.Properties.Resources.selectOn;
            this.btnSelect.Location = new System.Drawing.Point(856, 12);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(32, 32);
            this.btnSelect.TabIndex = 20;
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Visible = false;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.Image = global::Herbal.Properties.Resources.add;
            this.btnAdd.Location = new System.Drawing.Point(892, 12);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(32, 32);
            this.btnAdd.TabIndex = 19;
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Visible = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.Image = global::Herbal.Properties.Resources.delete;
            this.btnDelete.Location = new System.Drawing.Point(928, 12);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(32, 32);
            this.btnDelete.TabIndex = 18;
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Visible = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnVisualization
            // 
            this.btnVisualization.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnVisualization.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnVisualization.Image = ((System.Drawing.Image)(resources.GetObject("btnVisualization.Image")));
            this.btnVisualization.Location = new System.Drawing.Point(282, 3);
            this.btnVisualization.Name = "btnVisualization";
            this.btnVisualization.Size = new System.Drawing.Size(45, 45);
            this.btnVisualization.TabIndex = 17;
            this.btnVisualization.UseVisualStyleBackColor = true;
            this.btnVisualization.Click += new System.EventHandler(this.visualization_Click);
            // 
            // btnSpecies
            // 
            this.btnSpecies.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSpecies.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSpecies.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSpecies.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btnSpecies.Image = ((System.Drawing.Image)(resources.GetObject("btnSpecies.Image")));
            this.btnSpecies.Location = new System.Drawing.Point(231, 3);
            this.btnSpecies.Name = "btnSpecies";
            this.btnSpecies.Size = new System.Drawing.Size(45, 45);
            this.btnSpecies.TabIndex = 16;
            this.btnSpecies.UseVisualStyleBackColor = true;
            this.btnSpecies.Click += new System.EventHandler(this.btnSpecies_Click);
            // 
            // food
            // 
            this.food.Cursor = System.Windows.Forms.Cursors.Default;
            this.food.Image = ((System.Drawing.Image)(resources.GetObject("food.Image")));
            this.food.Location = new System.Drawing.Point(525, 9);
            this.food.Name = "food";
            this.food.Size = new System.Drawing.Size(25, 20);
            this.food.TabIndex = 9;
            // 
            // time
            // 
            this.time.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.time.Image = ((System.Drawing.Image)(resources.GetObject("time.Image")));
            this.time.Location = new System.Drawing.Point(407, 9);
            this.time.Name = "time";
            this.time.Size = new System.Drawing.Size(25, 20);
            this.time.TabIndex = 8;
            // 
            // population
            // 
            this.population.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.population.Image = ((System.Drawing.Image)(resources.GetObject("population.Image")));
            this.population.Location = new System.Drawing.Point(464, 9);
            this.population.Name = "population";
            this.population.Size = new System.Drawing.Size(25, 20);
            this.population.TabIndex = 7;
            // 
            // btnSettings
            // 
            this.btnSettings.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSettings.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSettings.Image = ((System.Drawing.Image)(resources.GetObject("btnSettings.Image")));
            this.btnSettings.Location = new System.Drawing.Point(333, 4);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(45, 45);
            this.btnSettings.TabIndex = 6;
            this.btnSettings.UseVisualStyleBackColor = true;
            this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
            // 
            // btnexit
            // 
            this.btnexit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnexit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnexit.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btnexit.Image = ((System.Drawing.Image)(resources.GetObject("btnexit.Image")));
            this.btnexit.Location = new System.Drawing.Point(978, 2);
            this.btnexit.Name = "btnexit";
            this.btnexit.Size = new System.Drawing.Size(45, 45);
            this.btnexit.TabIndex = 5;
            this.btnexit.UseVisualStyleBackColor = true;
            this.btnexit.Click += new System.EventHandler(this.btnexit_Click);
            // 
            // btnHero
            // 
            this.btnHero.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnHero.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHero.Image = ((System.Drawing.Image)(resources.GetObject("btnHero.Image")));
            this.btnHero.Location = new System.Drawing.Point(180, 2);
            this.btnHero.Name = "btnHero";
            this.btnHero.Size = new System.Drawing.Size(45, 45);
            this.btnHero.TabIndex = 4;
            this.btnHero.UseVisualStyleBackColor = true;
            this.btnHero.Click += new System.EventHandler(this.btnHero_Click);
            // 
            // btnGraph
            // 
            this.btnGraph.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGraph.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGraph.Image = ((System.Drawing.Image)(resources.GetObject("btnGraph.Image")));
            this.btnGraph.Location = new System.Drawing.Point(129, 2);
            this.btnGraph.Name = "btnGraph";
            this.btnGraph.Size = new System.Drawing.Size(45, 45);
            this.btnGraph.TabIndex = 3;
            this.btnGraph.UseVisualStyleBackColor = true;
            this.btnGraph.Click += new System.EventHandler(this.btnGraph_Click);
            // 
            // btnInit
            // 
            this.btnInit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnInit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnInit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInit.Image = ((System.Drawing.Image)(resources.GetObject("btnInit.Image")));
            this.btnInit.Location = new System.Drawing.Point(12, 2);
            this.btnInit.Name = "btnInit";
            this.btnInit.Size = new System.Drawing.Size(45, 45);
            this.btnInit.TabIndex = 2;
            this.btnInit.UseVisualStyleBackColor = true;
            this.btnInit.Click += new System.EventHandler(this.btnInit_Click);
            // 
            // btnStart
            // 
            this.btnStart.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStart.Image = ((System.Drawing.Image)(resources.GetObject("btnStart.Image")));
            this.btnStart.Location = new System.Drawing.Point(63, 2);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(45, 45);
            this.btnStart.TabIndex = 0;
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStartStop_Click);
            // 
            // PanelForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(1035, 56);
            this.Controls.Add(this.txtBoxSimulationDelay);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.trbSimulationDelay);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnVisualization);
            this.Controls.Add(this.btnSpecies);
            this.Controls.Add(this.txtBoxVisualizationPeriod);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.trbVisualizationPeriod);
            this.Controls.Add(this.txtBoxFoodCount);
            this.Controls.Add(this.txtBoxTickNumber);
            this.Controls.Add(this.txtBoxPopulationSize);
            this.Controls.Add(this.food);
            this.Controls.Add(this.time);
            this.Controls.Add(this.population);
            this.Controls.Add(this.btnSettings);
            this.Controls.Add(this.btnexit);
            this.Controls.Add(this.btnHero);
            this.Controls.Add(this.btnGraph);
            this.Controls.Add(this.btnInit);
            this.Controls.Add(this.btnStart);
            this.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.Name = "PanelForm";
            this.Text = "Species";
            this.Load += new System.EventHandler(this.PanelForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.trbVisualizationPeriod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbSimulationDelay)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Button btnInit;
        private System.Windows.Forms.Button btnGraph;
        private System.Windows.Forms.Button btnHero;
        private System.Windows.Forms.Button btnexit;
        private System.Windows.Forms.Button btnSettings;
        private System.Windows.Forms.Label population;
        private System.Windows.Forms.Label time;
        private System.Windows.Forms.Label food;
        private System.Windows.Forms.TextBox txtBoxPopulationSize;
        private System.Windows.Forms.TextBox txtBoxTickNumber;
        private System.Windows.Forms.TextBox txtBoxFoodCount;
        private System.Windows.Forms.TrackBar trbVisualizationPeriod;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtBoxVisualizationPeriod;
        private System.Windows.Forms.Button btnSpecies;
        private System.Windows.Forms.Button btnVisualization;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.TextBox txtBoxSimulationDelay;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TrackBar trbSimulationDelay;
    }
}
