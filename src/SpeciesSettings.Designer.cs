namespace Herbal
{
    partial class SpeciesSettings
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpeciesSettings));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnApply = new System.Windows.Forms.Button();
            this.cBoxFood = new System.Windows.Forms.CheckBox();
            this.btnRemoveAllPrey = new System.Windows.Forms.Button();
            this.btnAddAllPrey = new System.Windows.Forms.Button();
            this.btnRemoveOnePrey = new System.Windows.Forms.Button();
            this.btnAddOnePrey = new System.Windows.Forms.Button();
            this.lBoxPrey = new System.Windows.Forms.ListBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lBoxAllSpecies2 = new System.Windows.Forms.ListBox();
            this.cBoxSpawnArea = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.cBoxColors = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.tBoxAgeVariance = new System.Windows.Forms.TextBox();
            this.tBoxAgeLimit = new System.Windows.Forms.TextBox();
            this.lblSpieciesName = new System.Windows.Forms.Label();
            this.cBoxGeneSelection = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnRemoveAllActions = new System.Windows.Forms.Button();
            this.btnAddAllActions = new System.Windows.Forms.Button();
            this.btnRemoveAllCondtiions = new System.Windows.Forms.Button();
            this.btnAddAllConditions = new System.Windows.Forms.Button();
            this.btnRemoveOneAction = new System.Windows.Forms.Button();
            this.btnAddOneAction = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lBoxSpeciesActions = new System.Windows.Forms.ListBox();
            this.lBoxAllActions = new System.Windows.Forms.ListBox();
            this.btnRemoveOneCondition = new System.Windows.Forms.Button();
            this.btnAddOneCondition = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.lBoxSpeciesConditions = new System.Windows.Forms.ListBox();
            this.lBoxAllConditions = new System.Windows.Forms.ListBox();
            this.tBoxActionsCount = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tBoxConditionsCount = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tBoxMaxEnergy = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tBoxGeneCount = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tBoxSpeciesCount = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnSaveToFile = new System.Windows.Forms.Button();
            this.btnLoadFromFile = new System.Windows.Forms.Button();
            this.btnAddNewSpecies = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnRemoveSpecies = new System.Windows.Forms.Button();
            this.lBoxAllSpecies = new System.Windows.Forms.ListBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox1.Controls.Add(this.btnApply);
            this.groupBox1.Controls.Add(this.cBoxFood);
            this.groupBox1.Controls.Add(this.btnRemoveAllPrey);
            this.groupBox1.Controls.Add(this.btnAddAllPrey);
            this.groupBox1.Controls.Add(this.btnRemoveOnePrey);
            this.groupBox1.Controls.Add(this.btnAddOnePrey);
            this.groupBox1.Controls.Add(this.lBoxPrey);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.lBoxAllSpecies2);
            this.groupBox1.Controls.Add(this.cBoxSpawnArea);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.cBoxColors);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.tBoxAgeVariance);
            this.groupBox1.Controls.Add(this.tBoxAgeLimit);
            this.groupBox1.Controls.Add(this.lblSpieciesName);
            this.groupBox1.Controls.Add(this.cBoxGeneSelection);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.tBoxActionsCount);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.tBoxConditionsCount);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.tBoxMaxEnergy);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.tBoxGeneCount);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.tBoxSpeciesCount);
            this.groupBox1.Location = new System.Drawing.Point(167, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(687, 573);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Species settings";
            this.groupBox1.Visible = false;
            // 
            // btnApply
            // 
            this.btnApply.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnApply.Location = new System.Drawing.Point(6, 498);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(100, 67);
            this.btnApply.TabIndex = 81;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // cBoxFood
            // 
            this.cBoxFood.AutoSize = true;
            this.cBoxFood.Location = new System.Drawing.Point(9, 449);
            this.cBoxFood.Name = "cBoxFood";
            this.cBoxFood.Size = new System.Drawing.Size(99, 17);
            this.cBoxFood.TabIndex = 80;
            this.cBoxFood.Text = "Eats basic food";
            this.cBoxFood.UseVisualStyleBackColor = true;
            // 
            // btnRemoveAllPrey
            // 
            this.btnRemoveAllPrey.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnRemoveAllPrey.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRemoveAllPrey.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRemoveAllPrey.Image = ((System.Drawing.Image)(resources.GetObject("btnRemoveAllPrey.Image")));
            this.btnRemoveAllPrey.Location = new System.Drawing.Point(386, 510);
            this.btnRemoveAllPrey.Name = "btnRemoveAllPrey";
            this.btnRemoveAllPrey.Size = new System.Drawing.Size(34, 23);
            this.btnRemoveAllPrey.TabIndex = 79;
            this.btnRemoveAllPrey.UseVisualStyleBackColor = false;
            this.btnRemoveAllPrey.Click += new System.EventHandler(this.btnRemoveAllPrey_Click);
            // 
            // btnAddAllPrey
            // 
            this.btnAddAllPrey.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnAddAllPrey.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddAllPrey.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddAllPrey.Image = ((System.Drawing.Image)(resources.GetObject("btnAddAllPrey.Image")));
            this.btnAddAllPrey.Location = new System.Drawing.Point(386, 476);
            this.btnAddAllPrey.Name = "btnAddAllPrey";
            this.btnAddAllPrey.Size = new System.Drawing.Size(34, 23);
            this.btnAddAllPrey.TabIndex = 78;
            this.btnAddAllPrey.UseVisualStyleBackColor = false;
            this.btnAddAllPrey.Click += new System.EventHandler(this.btnAddAllPrey_Click);
            // 
            // btnRemoveOnePrey
            // 
            this.btnRemoveOnePrey.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnRemoveOnePrey.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRemoveOnePrey.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRemoveOnePrey.Image = ((System.Drawing.Image)(resources.GetObject("btnRemoveOnePrey.Image")));
            this.btnRemoveOnePrey.Location = new System.Drawing.Point(386, 539);
            this.btnRemoveOnePrey.Name = "btnRemoveOnePrey";
            this.btnRemoveOnePrey.Size = new System.Drawing.Size(34, 26);
            this.btnRemoveOnePrey.TabIndex = 77;
            this.btnRemoveOnePrey.UseVisualStyleBackColor = false;
            this.btnRemoveOnePrey.Click += new System.EventHandler(this.btnRemoveOnePrey_Click);
            // 
            // btnAddOnePrey
            // 
            this.btnAddOnePrey.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnAddOnePrey.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddOnePrey.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddOnePrey.Image = ((System.Drawing.Image)(resources.GetObject("btnAddOnePrey.Image")));
            this.btnAddOnePrey.Location = new System.Drawing.Point(386, 444);
            this.btnAddOnePrey.Name = "btnAddOnePrey";
            this.btnAddOnePrey.Size = new System.Drawing.Size(34, 26);
            this.btnAddOnePrey.TabIndex = 76;
            this.btnAddOnePrey.UseVisualStyleBackColor = false;
            this.btnAddOnePrey.Click += new System.EventHandler(this.btnAddOnePrey_Click);
            // 
            // lBoxPrey
            // 
            this.lBoxPrey.FormattingEnabled = true;
            this.lBoxPrey.Location = new System.Drawing.Point(426, 444);
            this.lBoxPrey.Name = "lBoxPrey";
            this.lBoxPrey.Size = new System.Drawing.Size(235, 121);
            this.lBoxPrey.TabIndex = 75;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(423, 428);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(28, 13);
            this.label15.TabIndex = 73;
            this.label15.Text = "Prey";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 399);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(64, 13);
            this.label13.TabIndex = 22;
            this.label13.Text = "Spawn area";
            // 
            // lBoxAllSpecies2
            // 
            this.lBoxAllSpecies2.FormattingEnabled = true;
            this.lBoxAllSpecies2.Location = new System.Drawing.Point(139, 444);
            this.lBoxAllSpecies2.Name = "lBoxAllSpecies2";
            this.lBoxAllSpecies2.Size = new System.Drawing.Size(241, 121);
            this.lBoxAllSpecies2.TabIndex = 74;
            // 
            // cBoxSpawnArea
            // 
            this.cBoxSpawnArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxSpawnArea.FormattingEnabled = true;
            this.cBoxSpawnArea.Location = new System.Drawing.Point(9, 415);
            this.cBoxSpawnArea.Name = "cBoxSpawnArea";
            this.cBoxSpawnArea.Size = new System.Drawing.Size(100, 21);
            this.cBoxSpawnArea.TabIndex = 21;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(140, 428);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(87, 13);
            this.label16.TabIndex = 72;
            this.label16.Text = "Set of all species";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 359);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(31, 13);
            this.label12.TabIndex = 20;
            this.label12.Text = "Color";
            // 
            // cBoxColors
            // 
            this.cBoxColors.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cBoxColors.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxColors.FormattingEnabled = true;
            this.cBoxColors.Location = new System.Drawing.Point(9, 375);
            this.cBoxColors.Name = "cBoxColors";
            this.cBoxColors.Size = new System.Drawing.Size(100, 21);
            this.cBoxColors.TabIndex = 19;
            this.cBoxColors.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cBoxColors_DrawItem);
            this.cBoxColors.SelectedIndexChanged += new System.EventHandler(this.cBoxColors_SelectedIndexChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 321);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(70, 13);
            this.label11.TabIndex = 18;
            this.label11.Text = "Age variance";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 281);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(46, 13);
            this.label10.TabIndex = 17;
            this.label10.Text = "Age limit";
            // 
            // tBoxAgeVariance
            // 
            this.tBoxAgeVariance.Location = new System.Drawing.Point(9, 336);
            this.tBoxAgeVariance.Name = "tBoxAgeVariance";
            this.tBoxAgeVariance.Size = new System.Drawing.Size(100, 20);
            this.tBoxAgeVariance.TabIndex = 16;
            // 
            // tBoxAgeLimit
            // 
            this.tBoxAgeLimit.Location = new System.Drawing.Point(9, 296);
            this.tBoxAgeLimit.Name = "tBoxAgeLimit";
            this.tBoxAgeLimit.Size = new System.Drawing.Size(100, 20);
            this.tBoxAgeLimit.TabIndex = 15;
            this.tBoxAgeLimit.TextChanged += new System.EventHandler(this.tBoxAgeLimit_TextChanged);
            // 
            // lblSpieciesName
            // 
            this.lblSpieciesName.AutoSize = true;
            this.lblSpieciesName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblSpieciesName.Location = new System.Drawing.Point(6, 19);
            this.lblSpieciesName.Name = "lblSpieciesName";
            this.lblSpieciesName.Size = new System.Drawing.Size(72, 16);
            this.lblSpieciesName.TabIndex = 14;
            this.lblSpieciesName.Text = "HerbKind";
            this.lblSpieciesName.Visible = false;
            // 
            // cBoxGeneSelection
            // 
            this.cBoxGeneSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxGeneSelection.FormattingEnabled = true;
            this.cBoxGeneSelection.Items.AddRange(new object[] {
            "Random",
            "Sequential"});
            this.cBoxGeneSelection.Location = new System.Drawing.Point(9, 255);
            this.cBoxGeneSelection.Name = "cBoxGeneSelection";
            this.cBoxGeneSelection.Size = new System.Drawing.Size(100, 21);
            this.cBoxGeneSelection.TabIndex = 13;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 239);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(116, 13);
            this.label6.TabIndex = 12;
            this.label6.Text = "Gene selection method";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnRemoveAllActions);
            this.groupBox2.Controls.Add(this.btnAddAllActions);
            this.groupBox2.Controls.Add(this.btnRemoveAllCondtiions);
            this.groupBox2.Controls.Add(this.btnAddAllConditions);
            this.groupBox2.Controls.Add(this.btnRemoveOneAction);
            this.groupBox2.Controls.Add(this.btnAddOneAction);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.lBoxSpeciesActions);
            this.groupBox2.Controls.Add(this.lBoxAllActions);
            this.groupBox2.Controls.Add(this.btnRemoveOneCondition);
            this.groupBox2.Controls.Add(this.btnAddOneCondition);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.lBoxSpeciesConditions);
            this.groupBox2.Controls.Add(this.lBoxAllConditions);
            this.groupBox2.Location = new System.Drawing.Point(128, 11);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(548, 401);
            this.groupBox2.TabIndex = 10;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Chromosome settings";
            this.groupBox2.Enter += new System.EventHandler(this.groupBox2_Enter);
            // 
            // btnRemoveAllActions
            // 
            this.btnRemoveAllActions.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnRemoveAllActions.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRemoveAllActions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRemoveAllActions.Image = ((System.Drawing.Image)(resources.GetObject("btnRemoveAllActions.Image")));
            this.btnRemoveAllActions.Location = new System.Drawing.Point(258, 338);
            this.btnRemoveAllActions.Name = "btnRemoveAllActions";
            this.btnRemoveAllActions.Size = new System.Drawing.Size(34, 23);
            this.btnRemoveAllActions.TabIndex = 71;
            this.btnRemoveAllActions.UseVisualStyleBackColor = false;
            this.btnRemoveAllActions.Click += new System.EventHandler(this.btnRemoveAllActions_Click);
            // 
            // btnAddAllActions
            // 
            this.btnAddAllActions.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnAddAllActions.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddAllActions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddAllActions.Image = ((System.Drawing.Image)(resources.GetObject("btnAddAllActions.Image")));
            this.btnAddAllActions.Location = new System.Drawing.Point(258, 304);
            this.btnAddAllActions.Name = "btnAddAllActions";
            this.btnAddAllActions.Size = new System.Drawing.Size(34, 23);
            this.btnAddAllActions.TabIndex = 70;
            this.btnAddAllActions.UseVisualStyleBackColor = false;
            this.btnAddAllActions.Click += new System.EventHandler(this.btnAddAllActions_Click);
            // 
            // btnRemoveAllCondtiions
            // 
            this.btnRemoveAllCondtiions.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnRemoveAllCondtiions.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRemoveAllCondtiions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRemoveAllCondtiions.Image = ((System.Drawing.Image)(resources.GetObject("btnRemoveAllCondtiions.Image")));
            this.btnRemoveAllCondtiions.Location = new System.Drawing.Point(258, 166);
            this.btnRemoveAllCondtiions.Name = "btnRemoveAllCondtiions";
            this.btnRemoveAllCondtiions.Size = new System.Drawing.Size(34, 23);
            this.btnRemoveAllCondtiions.TabIndex = 69;
            this.btnRemoveAllCondtiions.UseVisualStyleBackColor = false;
            this.btnRemoveAllCondtiions.Click += new System.EventHandler(this.btnRemoveAllConditions_Click);
            // 
            // btnAddAllConditions
            // 
            this.btnAddAllConditions.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnAddAllConditions.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddAllConditions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddAllConditions.Image = ((System.Drawing.Image)(resources.GetObject("btnAddAllConditions.Image")));
            this.btnAddAllConditions.Location = new System.Drawing.Point(258, 88);
            this.btnAddAllConditions.Name = "btnAddAllConditions";
            this.btnAddAllConditions.Size = new System.Drawing.Size(34, 23);
            this.btnAddAllConditions.TabIndex = 68;
            this.btnAddAllConditions.UseVisualStyleBackColor = false;
            this.btnAddAllConditions.Click += new System.EventHandler(this.btnAddAllConditions_Click);
            // 
            // btnRemoveOneAction
            // 
            this.btnRemoveOneAction.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnRemoveOneAction.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRemoveOneAction.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRemoveOneAction.Image = ((System.Drawing.Image)(resources.GetObject("btnRemoveOneAction.Image")));
            this.btnRemoveOneAction.Location = new System.Drawing.Point(258, 367);
            this.btnRemoveOneAction.Name = "btnRemoveOneAction";
            this.btnRemoveOneAction.Size = new System.Drawing.Size(34, 26);
            this.btnRemoveOneAction.TabIndex = 67;
            this.btnRemoveOneAction.UseVisualStyleBackColor = false;
            this.btnRemoveOneAction.Click += new System.EventHandler(this.btnRemoveOneAction_Click);
            // 
            // btnAddOneAction
            // 
            this.btnAddOneAction.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnAddOneAction.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddOneAction.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddOneAction.Image = ((System.Drawing.Image)(resources.GetObject("btnAddOneAction.Image")));
            this.btnAddOneAction.Location = new System.Drawing.Point(258, 272);
            this.btnAddOneAction.Name = "btnAddOneAction";
            this.btnAddOneAction.Size = new System.Drawing.Size(34, 26);
            this.btnAddOneAction.TabIndex = 66;
            this.btnAddOneAction.UseVisualStyleBackColor = false;
            this.btnAddOneAction.Click += new System.EventHandler(this.btnAddOneAction_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(295, 256);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(111, 13);
            this.label9.TabIndex = 65;
            this.label9.Text = "Set of species actions";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 256);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(85, 13);
            this.label8.TabIndex = 64;
            this.label8.Text = "Set of all actions";
            // 
            // lBoxSpeciesActions
            // 
            this.lBoxSpeciesActions.FormattingEnabled = true;
            this.lBoxSpeciesActions.Location = new System.Drawing.Point(298, 272);
            this.lBoxSpeciesActions.Name = "lBoxSpeciesActions";
            this.lBoxSpeciesActions.Size = new System.Drawing.Size(235, 121);
            this.lBoxSpeciesActions.TabIndex = 63;
            // 
            // lBoxAllActions
            // 
            this.lBoxAllActions.FormattingEnabled = true;
            this.lBoxAllActions.Location = new System.Drawing.Point(11, 272);
            this.lBoxAllActions.Name = "lBoxAllActions";
            this.lBoxAllActions.Size = new System.Drawing.Size(241, 121);
            this.lBoxAllActions.TabIndex = 62;
            // 
            // btnRemoveOneCondition
            // 
            this.btnRemoveOneCondition.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnRemoveOneCondition.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRemoveOneCondition.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRemoveOneCondition.Image = ((System.Drawing.Image)(resources.GetObject("btnRemoveOneCondition.Image")));
            this.btnRemoveOneCondition.Location = new System.Drawing.Point(258, 205);
            this.btnRemoveOneCondition.Name = "btnRemoveOneCondition";
            this.btnRemoveOneCondition.Size = new System.Drawing.Size(34, 26);
            this.btnRemoveOneCondition.TabIndex = 61;
            this.btnRemoveOneCondition.UseVisualStyleBackColor = false;
            this.btnRemoveOneCondition.Click += new System.EventHandler(this.btnRemoveOneCondition_Click);
            // 
            // btnAddOneCondition
            // 
            this.btnAddOneCondition.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnAddOneCondition.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddOneCondition.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddOneCondition.Image = ((System.Drawing.Image)(resources.GetObject("btnAddOneCondition.Image")));
            this.btnAddOneCondition.Location = new System.Drawing.Point(258, 49);
            this.btnAddOneCondition.Name = "btnAddOneCondition";
            this.btnAddOneCondition.Size = new System.Drawing.Size(34, 26);
            this.btnAddOneCondition.TabIndex = 60;
            this.btnAddOneCondition.UseVisualStyleBackColor = false;
            this.btnAddOneCondition.Click += new System.EventHandler(this.btnAddOneCondition_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(295, 25);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(125, 13);
            this.label7.TabIndex = 59;
            this.label7.Text = "Set of species conditions";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(12, 25);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(99, 13);
            this.label14.TabIndex = 58;
            this.label14.Text = "Set of all conditions";
            // 
            // lBoxSpeciesConditions
            // 
            this.lBoxSpeciesConditions.FormattingEnabled = true;
            this.lBoxSpeciesConditions.Location = new System.Drawing.Point(298, 41);
            this.lBoxSpeciesConditions.Name = "lBoxSpeciesConditions";
            this.lBoxSpeciesConditions.Size = new System.Drawing.Size(235, 199);
            this.lBoxSpeciesConditions.TabIndex = 57;
            // 
            // lBoxAllConditions
            // 
            this.lBoxAllConditions.FormattingEnabled = true;
            this.lBoxAllConditions.Location = new System.Drawing.Point(11, 41);
            this.lBoxAllConditions.Name = "lBoxAllConditions";
            this.lBoxAllConditions.Size = new System.Drawing.Size(241, 199);
            this.lBoxAllConditions.TabIndex = 56;
            // 
            // tBoxActionsCount
            // 
            this.tBoxActionsCount.Location = new System.Drawing.Point(9, 216);
            this.tBoxActionsCount.Name = "tBoxActionsCount";
            this.tBoxActionsCount.Size = new System.Drawing.Size(100, 20);
            this.tBoxActionsCount.TabIndex = 9;
            this.tBoxActionsCount.TextChanged += new System.EventHandler(this.tBoxActionsCount_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 200);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(93, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Number of actions";
            // 
            // tBoxConditionsCount
            // 
            this.tBoxConditionsCount.Location = new System.Drawing.Point(9, 177);
            this.tBoxConditionsCount.Name = "tBoxConditionsCount";
            this.tBoxConditionsCount.Size = new System.Drawing.Size(100, 20);
            this.tBoxConditionsCount.TabIndex = 7;
            this.tBoxConditionsCount.TextChanged += new System.EventHandler(this.tBoxConditionsCount_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 161);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(107, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Number of conditions";
            // 
            // tBoxMaxEnergy
            // 
            this.tBoxMaxEnergy.Location = new System.Drawing.Point(9, 138);
            this.tBoxMaxEnergy.Name = "tBoxMaxEnergy";
            this.tBoxMaxEnergy.Size = new System.Drawing.Size(100, 20);
            this.tBoxMaxEnergy.TabIndex = 5;
            this.tBoxMaxEnergy.TextChanged += new System.EventHandler(this.tBoxMaxEnergy_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 122);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Maximal energy";
            // 
            // tBoxGeneCount
            // 
            this.tBoxGeneCount.Location = new System.Drawing.Point(9, 99);
            this.tBoxGeneCount.Name = "tBoxGeneCount";
            this.tBoxGeneCount.Size = new System.Drawing.Size(100, 20);
            this.tBoxGeneCount.TabIndex = 3;
            this.tBoxGeneCount.TextChanged += new System.EventHandler(this.tBoxGeneCount_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 83);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Number of genes";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 44);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Initial population size";
            // 
            // tBoxSpeciesCount
            // 
            this.tBoxSpeciesCount.Location = new System.Drawing.Point(9, 60);
            this.tBoxSpeciesCount.Name = "tBoxSpeciesCount";
            this.tBoxSpeciesCount.Size = new System.Drawing.Size(100, 20);
            this.tBoxSpeciesCount.TabIndex = 0;
            this.tBoxSpeciesCount.TextChanged += new System.EventHandler(this.tBoxHerbCount_TextChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnSaveToFile);
            this.groupBox3.Controls.Add(this.btnLoadFromFile);
            this.groupBox3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.groupBox3.Location = new System.Drawing.Point(18, 9);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(143, 87);
            this.groupBox3.TabIndex = 11;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Options";
            // 
            // btnSaveToFile
            // 
            this.btnSaveToFile.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnSaveToFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSaveToFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaveToFile.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.btnSaveToFile.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveToFile.Image")));
            this.btnSaveToFile.Location = new System.Drawing.Point(76, 18);
            this.btnSaveToFile.Name = "btnSaveToFile";
            this.btnSaveToFile.Size = new System.Drawing.Size(60, 60);
            this.btnSaveToFile.TabIndex = 1;
            this.btnSaveToFile.UseVisualStyleBackColor = false;
            this.btnSaveToFile.Click += new System.EventHandler(this.btnSaveToFile_Click);
            // 
            // btnLoadFromFile
            // 
            this.btnLoadFromFile.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnLoadFromFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLoadFromFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLoadFromFile.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.btnLoadFromFile.Image = ((System.Drawing.Image)(resources.GetObject("btnLoadFromFile.Image")));
            this.btnLoadFromFile.Location = new System.Drawing.Point(8, 18);
            this.btnLoadFromFile.Name = "btnLoadFromFile";
            this.btnLoadFromFile.Size = new System.Drawing.Size(60, 60);
            this.btnLoadFromFile.TabIndex = 0;
            this.btnLoadFromFile.UseVisualStyleBackColor = false;
            this.btnLoadFromFile.Click += new System.EventHandler(this.btnLoadFromFile_Click);
            // 
            // btnAddNewSpecies
            // 
            this.btnAddNewSpecies.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnAddNewSpecies.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddNewSpecies.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddNewSpecies.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnAddNewSpecies.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.btnAddNewSpecies.Image = ((System.Drawing.Image)(resources.GetObject("btnAddNewSpecies.Image")));
            this.btnAddNewSpecies.Location = new System.Drawing.Point(6, 19);
            this.btnAddNewSpecies.Name = "btnAddNewSpecies";
            this.btnAddNewSpecies.Size = new System.Drawing.Size(35, 35);
            this.btnAddNewSpecies.TabIndex = 2;
            this.btnAddNewSpecies.UseVisualStyleBackColor = false;
            this.btnAddNewSpecies.Click += new System.EventHandler(this.btnAddNewSpecies_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.btnAddNewSpecies);
            this.groupBox4.Controls.Add(this.btnRemoveSpecies);
            this.groupBox4.Controls.Add(this.lBoxAllSpecies);
            this.groupBox4.Location = new System.Drawing.Point(18, 111);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(143, 474);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "List of species";
            // 
            // btnRemoveSpecies
            // 
            this.btnRemoveSpecies.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnRemoveSpecies.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRemoveSpecies.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRemoveSpecies.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.btnRemoveSpecies.Image = ((System.Drawing.Image)(resources.GetObject("btnRemoveSpecies.Image")));
            this.btnRemoveSpecies.Location = new System.Drawing.Point(101, 19);
            this.btnRemoveSpecies.Name = "btnRemoveSpecies";
            this.btnRemoveSpecies.Size = new System.Drawing.Size(35, 35);
            this.btnRemoveSpecies.TabIndex = 1;
            this.btnRemoveSpecies.UseVisualStyleBackColor = false;
            this.btnRemoveSpecies.Click += new System.EventHandler(this.btnRemoveSpecies_Click);
            // 
            // lBoxAllSpecies
            // 
            this.lBoxAllSpecies.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lBoxAllSpecies.FormattingEnabled = true;
            this.lBoxAllSpecies.ItemHeight = 20;
            this.lBoxAllSpecies.Location = new System.Drawing.Point(6, 62);
            this.lBoxAllSpecies.Name = "lBoxAllSpecies";
            this.lBoxAllSpecies.Size = new System.Drawing.Size(128, 404);
            this.lBoxAllSpecies.TabIndex = 0;
            this.lBoxAllSpecies.SelectedIndexChanged += new System.EventHandler(this.lBoxAllSpecies_SelectedIndexChanged);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // SpeciesSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(989, 701);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox3);
            this.Name = "SpeciesSettings";
            this.Text = "Species settings";
            this.Load += new System.EventHandler(this.SpeciesSettings_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox tBoxActionsCount;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tBoxConditionsCount;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tBoxMaxEnergy;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tBoxGeneCount;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tBoxSpeciesCount;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnRemoveOneCondition;
        private System.Windows.Forms.Button btnAddOneCondition;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ListBox lBoxSpeciesConditions;
        private System.Windows.Forms.ListBox lBoxAllConditions;
        private System.Windows.Forms.Button btnRemoveOneAction;
        private System.Windows.Forms.Button btnAddOneAction;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ListBox lBoxSpeciesActions;
        private System.Windows.Forms.ListBox lBoxAllActions;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnAddNewSpecies;
        private System.Windows.Forms.Button btnSaveToFile;
        private System.Windows.Forms.Button btnLoadFromFile;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.ListBox lBoxAllSpecies;
        private System.Windows.Forms.Button btnRemoveSpecies;
        private System.Windows.Forms.ComboBox cBoxGeneSelection;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Label lblSpieciesName;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox tBoxAgeVariance;
        private System.Windows.Forms.TextBox tBoxAgeLimit;
        private System.Windows.Forms.Button btnRemoveAllActions;
        private System.Windows.Forms.Button btnAddAllActions;
        private System.Windows.Forms.Button btnRemoveAllCondtiions;
        private System.Windows.Forms.Button btnAddAllConditions;
        private System.Windows.Forms.ComboBox cBoxColors;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox cBoxSpawnArea;
        private System.Windows.Forms.ListBox lBoxPrey;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ListBox lBoxAllSpecies2;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Button btnRemoveAllPrey;
        private System.Windows.Forms.Button btnAddAllPrey;
        private System.Windows.Forms.Button btnRemoveOnePrey;
        private System.Windows.Forms.Button btnAddOnePrey;
        private System.Windows.Forms.CheckBox cBoxFood;
        private System.Windows.Forms.Button btnApply;
    }
}
