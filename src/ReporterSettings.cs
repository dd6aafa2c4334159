/*
 * A Windows Forms dialog that copies the reporting options between the static Config class and one
 * period textbox plus 28 report checkboxes. On Load, every control is filled from Config. While
 * the user edits, handlers only recolour the period box, toggle the option panels or bulk-check a
 * panel, so Config stays untouched. When the form raises Leave, saveChanges validates the period.
 * If it passes, saveChanges writes the controls back to Config and then calls into
 * Control.reporter and Control.universe, so those objects see the new flags only after this save.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Herbal
{
    /** \brief Page for setting the reporting settings (set for the Reporter object) */
    public class ReporterSettings : System.Windows.Forms.Form
    {
        /// <summary>
        /// Designer container that Dispose releases. It stays null here because InitializeComponent
        /// never assigns it, so Dispose's null check is what keeps disposal from failing.
        /// </summary>
        private System.ComponentModel.IContainer components = null;    

        /// <summary>
        /// Holds the report period as text. It is parsed to an int only by numberControl and
        /// saveChanges, and only values of 1 or more are accepted.
        /// </summary>
        private TextBox tBoxReporterSetting;
        private Label label1;
        /// <summary>
        /// Master switch: when unchecked, both group boxes and the period box are disabled, and
        /// saving writes only Config.enabledReporting.
        /// </summary>
        private CheckBox cBoxEnableReporting;
        /// <summary>
        /// Panel of the 15 general report checkboxes plus its Enable all and Disable all buttons.
        /// Disabling the panel disables everything inside it.
        /// </summary>
        private GroupBox groupBox1;
        private CheckBox cBoxFoodConsumed;
        private CheckBox cBoxAverageAgeOfDeath;
        private CheckBox cBoxNatality;
        /// <summary>
        /// Panel of the 13 per-species report checkboxes plus its own Enable all and Disable all
        /// buttons.
        /// </summary>
        private GroupBox groupBox2;
        private CheckBox cBoxSpeciesAverageAge;
        private CheckBox cBoxSpeciesFoodConsumed;
        private CheckBox cBoxSpeciesAverageEnergy;
        private CheckBox cBoxSpeciesAverageAgeOfDeath;
        private CheckBox cBoxMortality;
        private CheckBox cBoxFoodCount;
        private CheckBox cBoxPopulationSize;
        private CheckBox cBoxAverageEnergy;
        private CheckBox cBoxSpeciesMortality;
        private CheckBox cBoxAverageAge;
        private CheckBox cBoxSpeciesNatality;
        private CheckBox cBoxSpeciesOrganismCount;
        private Button btnDisableAllGeneral;
        private Button btnEnableAllGeneral;
        private Button btnDisableAllSpecies;
        private Button btnEnableAllSpecies;
        private CheckBox cBoxActionsFrequency;
        private CheckBox cBoxConditionsFrequency;
        private CheckBox cBoxActionsExecutionsCountSuc;
        private CheckBox cBoxActionsExecutionsCount;
        private CheckBox cBoxConditionsEvaluationsCount;
        private CheckBox cBoxSpeciesActionsExecutionCountSuc;
        private CheckBox cBoxSpeciesActionsExecutionsCount;
        private CheckBox cBoxSpeciesConditionsEvaluationsCount;
        private CheckBox cBoxActionsSuccessful;
        private CheckBox cBoxSpeciesActionsFrequency;
        private CheckBox cBoxSpeciesConditionsFrequency;
        private CheckBox cBoxIntelligence;
        private CheckBox cBoxSpeciesIntelligence;

        /// <summary>
        /// Disposes the designer container when called through Dispose(), then lets the Form base
        /// class release its own handles and child controls.
        /// </summary>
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
        /// Builds the control tree and wires the handlers for TextChanged, CheckedChanged, the four
        /// button Clicks, Load and Leave. Every checkbox starts checked here, but
        /// ReporterSettings_Load overwrites those states from Config before the user sees them.
        /// Layout is suspended while the controls are added and positioned, then resumed, so the
        /// controls are laid out once rather than after each change.
        /// </summary>
        private void InitializeComponent()
        {
            this.tBoxReporterSetting = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cBoxEnableReporting = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cBoxIntelligence = new System.Windows.Forms.CheckBox();
            this.cBoxActionsSuccessful = new System.Windows.Forms.CheckBox();
            this.cBoxActionsExecutionsCountSuc = new System.Windows.Forms.CheckBox();
            this.cBoxActionsExecutionsCount = new System.Windows.Forms.CheckBox();
            this.cBoxConditionsEvaluationsCount = new System.Windows.Forms.CheckBox();
            this.cBoxActionsFrequency = new System.Windows.Forms.CheckBox();
            this.cBoxConditionsFrequency = new System.Windows.Forms.CheckBox();
            this.btnDisableAllGeneral = new System.Windows.Forms.Button();
            this.btnEnableAllGeneral = new System.Windows.Forms.Button();
            this.cBoxAverageAge = new System.Windows.Forms.CheckBox();
            this.cBoxMortality = new System.Windows.Forms.CheckBox();
            this.cBoxFoodCount = new System.Windows.Forms.CheckBox();
            this.cBoxPopulationSize = new System.Windows.Forms.CheckBox();
            this.cBoxAverageEnergy = new System.Windows.Forms.CheckBox();
            this.cBoxFoodConsumed = new System.Windows.Forms.CheckBox();
            this.cBoxAverageAgeOfDeath = new System.Windows.Forms.CheckBox();
            this.cBoxNatality = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cBoxSpeciesIntelligence = new System.Windows.Forms.CheckBox();
            this.cBoxSpeciesActionsFrequency = new System.Windows.Forms.CheckBox();
            this.cBoxSpeciesConditionsFrequency = new System.Windows.Forms.CheckBox();
            this.cBoxSpeciesActionsExecutionCountSuc = new System.Windows.Forms.CheckBox();
            this.btnDisableAllSpecies = new System.Windows.Forms.Button();
            this.btnEnableAllSpecies = new System.Windows.Forms.Button();
            this.cBoxSpeciesActionsExecutionsCount = new System.Windows.Forms.CheckBox();
            this.cBoxSpeciesNatality = new System.Windows.Forms.CheckBox();
            this.cBoxSpeciesOrganismCount = new System.Windows.Forms.CheckBox();
            this.cBoxSpeciesConditionsEvaluationsCount = new System.Windows.Forms.CheckBox();
            this.cBoxSpeciesMortality = new System.Windows.Forms.CheckBox();
            this.cBoxSpeciesAverageAge = new System.Windows.Forms.CheckBox();
            this.cBoxSpeciesFoodConsumed = new System.Windows.Forms.CheckBox();
            this.cBoxSpeciesAverageEnergy = new System.Windows.Forms.CheckBox();
            this.cBoxSpeciesAverageAgeOfDeath = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tBoxReporterSetting
            // 
            this.tBoxReporterSetting.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tBoxReporterSetting.Location = new System.Drawing.Point(324, 12);
            this.tBoxReporterSetting.Name = "tBoxReporterSetting";
            this.tBoxReporterSetting.Size = new System.Drawing.Size(40, 22);
            this.tBoxReporterSetting.TabIndex = 0;
            this.tBoxReporterSetting.TextChanged += new System.EventHandler(this.tBoxReporterSetting_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(247, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Report period";
            // 
            // cBoxEnableReporting
            // 
            this.cBoxEnableReporting.AutoSize = true;
            this.cBoxEnableReporting.Checked = true;
            this.cBoxEnableReporting.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxEnableReporting.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cBoxEnableReporting.Location = new System.Drawing.Point(22, 12);
            this.cBoxEnableReporting.Name = "cBoxEnableReporting";
            this.cBoxEnableReporting.Size = new System.Drawing.Size(142, 20);
            this.cBoxEnableReporting.TabIndex = 3;
            this.cBoxEnableReporting.Text = "Enable reporting";
            this.cBoxEnableReporting.UseVisualStyleBackColor = true;
            this.cBoxEnableReporting.CheckedChanged += new System.EventHandler(this.cBoxEnableReporting_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cBoxIntelligence);
            this.groupBox1.Controls.Add(this.cBoxActionsSuccessful);
            this.groupBox1.Controls.Add(this.cBoxActionsExecutionsCountSuc);
            this.groupBox1.Controls.Add(this.cBoxActionsExecutionsCount);
            this.groupBox1.Controls.Add(this.cBoxConditionsEvaluationsCount);
            this.groupBox1.Controls.Add(this.cBoxActionsFrequency);
            this.groupBox1.Controls.Add(this.cBoxConditionsFrequency);
            this.groupBox1.Controls.Add(this.btnDisableAllGeneral);
            this.groupBox1.Controls.Add(this.btnEnableAllGeneral);
            this.groupBox1.Controls.Add(this.cBoxAverageAge);
            this.groupBox1.Controls.Add(this.cBoxMortality);
            this.groupBox1.Controls.Add(this.cBoxFoodCount);
            this.groupBox1.Controls.Add(this.cBoxPopulationSize);
            this.groupBox1.Controls.Add(this.cBoxAverageEnergy);
            this.groupBox1.Controls.Add(this.cBoxFoodConsumed);
            this.groupBox1.Controls.Add(this.cBoxAverageAgeOfDeath);
            this.groupBox1.Controls.Add(this.cBoxNatality);
            this.groupBox1.Location = new System.Drawing.Point(15, 56);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(217, 413);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "General reports";
            // 
            // cBoxIntelligence
            // 
            this.cBoxIntelligence.AutoSize = true;
            this.cBoxIntelligence.Checked = true;
            this.cBoxIntelligence.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxIntelligence.Location = new System.Drawing.Point(7, 112);
            this.cBoxIntelligence.Name = "cBoxIntelligence";
            this.cBoxIntelligence.Size = new System.Drawing.Size(80, 17);
            this.cBoxIntelligence.TabIndex = 35;
            this.cBoxIntelligence.Text = "Intelligence";
            this.cBoxIntelligence.UseVisualStyleBackColor = true;
            // 
            // cBoxActionsSuccessful
            // 
            this.cBoxActionsSuccessful.AutoSize = true;
            this.cBoxActionsSuccessful.Checked = true;
            this.cBoxActionsSuccessful.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxActionsSuccessful.Location = new System.Drawing.Point(7, 321);
            this.cBoxActionsSuccessful.Name = "cBoxActionsSuccessful";
            this.cBoxActionsSuccessful.Size = new System.Drawing.Size(133, 17);
            this.cBoxActionsSuccessful.TabIndex = 34;
            this.cBoxActionsSuccessful.Text = "Actions (all successful)";
            this.cBoxActionsSuccessful.UseVisualStyleBackColor = true;
            // 
            // cBoxActionsExecutionsCountSuc
            // 
            this.cBoxActionsExecutionsCountSuc.AutoSize = true;
            this.cBoxActionsExecutionsCountSuc.Checked = true;
            this.cBoxActionsExecutionsCountSuc.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxActionsExecutionsCountSuc.Location = new System.Drawing.Point(7, 297);
            this.cBoxActionsExecutionsCountSuc.Name = "cBoxActionsExecutionsCountSuc";
            this.cBoxActionsExecutionsCountSuc.Size = new System.Drawing.Size(204, 17);
            this.cBoxActionsExecutionsCountSuc.TabIndex = 33;
            this.cBoxActionsExecutionsCountSuc.Text = "Actions executions count (successful)";
            this.cBoxActionsExecutionsCountSuc.UseVisualStyleBackColor = true;
            // 
            // cBoxActionsExecutionsCount
            // 
            this.cBoxActionsExecutionsCount.AutoSize = true;
            this.cBoxActionsExecutionsCount.Checked = true;
            this.cBoxActionsExecutionsCount.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxActionsExecutionsCount.Location = new System.Drawing.Point(7, 274);
            this.cBoxActionsExecutionsCount.Name = "cBoxActionsExecutionsCount";
            this.cBoxActionsExecutionsCount.Size = new System.Drawing.Size(164, 17);
            this.cBoxActionsExecutionsCount.TabIndex = 32;
            this.cBoxActionsExecutionsCount.Text = "Actions executions count (all)";
            this.cBoxActionsExecutionsCount.UseVisualStyleBackColor = true;
            // 
            // cBoxConditionsEvaluationsCount
            // 
            this.cBoxConditionsEvaluationsCount.AutoSize = true;
            this.cBoxConditionsEvaluationsCount.Checked = true;
            this.cBoxConditionsEvaluationsCount.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxConditionsEvaluationsCount.Location = new System.Drawing.Point(7, 251);
            this.cBoxConditionsEvaluationsCount.Name = "cBoxConditionsEvaluationsCount";
            this.cBoxConditionsEvaluationsCount.Size = new System.Drawing.Size(162, 17);
            this.cBoxConditionsEvaluationsCount.TabIndex = 31;
            this.cBoxConditionsEvaluationsCount.Text = "Conditions evaluations count";
            this.cBoxConditionsEvaluationsCount.UseVisualStyleBackColor = true;
            // 
            // cBoxActionsFrequency
            // 
            this.cBoxActionsFrequency.AutoSize = true;
            this.cBoxActionsFrequency.Checked = true;
            this.cBoxActionsFrequency.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxActionsFrequency.Location = new System.Drawing.Point(7, 227);
            this.cBoxActionsFrequency.Name = "cBoxActionsFrequency";
            this.cBoxActionsFrequency.Size = new System.Drawing.Size(111, 17);
            this.cBoxActionsFrequency.TabIndex = 30;
            this.cBoxActionsFrequency.Text = "Actions frequency";
            this.cBoxActionsFrequency.UseVisualStyleBackColor = true;
            // 
            // cBoxConditionsFrequency
            // 
            this.cBoxConditionsFrequency.AutoSize = true;
            this.cBoxConditionsFrequency.Checked = true;
            this.cBoxConditionsFrequency.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxConditionsFrequency.Location = new System.Drawing.Point(7, 204);
            this.cBoxConditionsFrequency.Name = "cBoxConditionsFrequency";
            this.cBoxConditionsFrequency.Size = new System.Drawing.Size(125, 17);
            this.cBoxConditionsFrequency.TabIndex = 29;
            this.cBoxConditionsFrequency.Text = "Conditions frequency";
            this.cBoxConditionsFrequency.UseVisualStyleBackColor = true;
            // 
            // btnDisableAllGeneral
            // 
            this.btnDisableAllGeneral.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDisableAllGeneral.Location = new System.Drawing.Point(94, 384);
            this.btnDisableAllGeneral.Name = "btnDisableAllGeneral";
            this.btnDisableAllGeneral.Size = new System.Drawing.Size(75, 23);
            this.btnDisableAllGeneral.TabIndex = 28;
            this.btnDisableAllGeneral.Text = "Disable all";
            this.btnDisableAllGeneral.UseVisualStyleBackColor = true;
            this.btnDisableAllGeneral.Click += new System.EventHandler(this.btnDisableAllGeneral_Click);
            // 
            // btnEnableAllGeneral
            // 
            this.btnEnableAllGeneral.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEnableAllGeneral.Location = new System.Drawing.Point(6, 384);
            this.btnEnableAllGeneral.Name = "btnEnableAllGeneral";
            this.btnEnableAllGeneral.Size = new System.Drawing.Size(75, 23);
            this.btnEnableAllGeneral.TabIndex = 27;
            this.btnEnableAllGeneral.Text = "Enable all";
            this.btnEnableAllGeneral.UseVisualStyleBackColor = true;
            this.btnEnableAllGeneral.Click += new System.EventHandler(this.btnEnableAllGeneral_Click);
            // 
            // cBoxAverageAge
            // 
            this.cBoxAverageAge.AutoSize = true;
            this.cBoxAverageAge.Checked = true;
            this.cBoxAverageAge.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxAverageAge.Location = new System.Drawing.Point(7, 43);
            this.cBoxAverageAge.Name = "cBoxAverageAge";
            this.cBoxAverageAge.Size = new System.Drawing.Size(87, 17);
            this.cBoxAverageAge.TabIndex = 25;
            this.cBoxAverageAge.Text = "Average age";
            this.cBoxAverageAge.UseVisualStyleBackColor = true;
            // 
            // cBoxMortality
            // 
            this.cBoxMortality.AutoSize = true;
            this.cBoxMortality.Checked = true;
            this.cBoxMortality.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxMortality.Location = new System.Drawing.Point(7, 181);
            this.cBoxMortality.Name = "cBoxMortality";
            this.cBoxMortality.Size = new System.Drawing.Size(65, 17);
            this.cBoxMortality.TabIndex = 19;
            this.cBoxMortality.Text = "Mortality";
            this.cBoxMortality.UseVisualStyleBackColor = true;
            // 
            // cBoxFoodCount
            // 
            this.cBoxFoodCount.AutoSize = true;
            this.cBoxFoodCount.Checked = true;
            this.cBoxFoodCount.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxFoodCount.Location = new System.Drawing.Point(7, 344);
            this.cBoxFoodCount.Name = "cBoxFoodCount";
            this.cBoxFoodCount.Size = new System.Drawing.Size(80, 17);
            this.cBoxFoodCount.TabIndex = 17;
            this.cBoxFoodCount.Text = "Food count";
            this.cBoxFoodCount.UseVisualStyleBackColor = true;
            // 
            // cBoxPopulationSize
            // 
            this.cBoxPopulationSize.AutoSize = true;
            this.cBoxPopulationSize.Checked = true;
            this.cBoxPopulationSize.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxPopulationSize.Location = new System.Drawing.Point(7, 20);
            this.cBoxPopulationSize.Name = "cBoxPopulationSize";
            this.cBoxPopulationSize.Size = new System.Drawing.Size(97, 17);
            this.cBoxPopulationSize.TabIndex = 14;
            this.cBoxPopulationSize.Text = "Population size";
            this.cBoxPopulationSize.UseVisualStyleBackColor = true;
            // 
            // cBoxAverageEnergy
            // 
            this.cBoxAverageEnergy.AutoSize = true;
            this.cBoxAverageEnergy.Checked = true;
            this.cBoxAverageEnergy.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxAverageEnergy.Location = new System.Drawing.Point(7, 66);
            this.cBoxAverageEnergy.Name = "cBoxAverageEnergy";
            this.cBoxAverageEnergy.Size = new System.Drawing.Size(101, 17);
            this.cBoxAverageEnergy.TabIndex = 12;
            this.cBoxAverageEnergy.Text = "Average energy";
            this.cBoxAverageEnergy.UseVisualStyleBackColor = true;
            // 
            // cBoxFoodConsumed
            // 
            this.cBoxFoodConsumed.AutoSize = true;
            this.cBoxFoodConsumed.Checked = true;
            this.cBoxFoodConsumed.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxFoodConsumed.Location = new System.Drawing.Point(7, 135);
            this.cBoxFoodConsumed.Name = "cBoxFoodConsumed";
            this.cBoxFoodConsumed.Size = new System.Drawing.Size(102, 17);
            this.cBoxFoodConsumed.TabIndex = 9;
            this.cBoxFoodConsumed.Text = "Food consumed";
            this.cBoxFoodConsumed.UseVisualStyleBackColor = true;
            // 
            // cBoxAverageAgeOfDeath
            // 
            this.cBoxAverageAgeOfDeath.AutoSize = true;
            this.cBoxAverageAgeOfDeath.Checked = true;
            this.cBoxAverageAgeOfDeath.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxAverageAgeOfDeath.Location = new System.Drawing.Point(7, 89);
            this.cBoxAverageAgeOfDeath.Name = "cBoxAverageAgeOfDeath";
            this.cBoxAverageAgeOfDeath.Size = new System.Drawing.Size(129, 17);
            this.cBoxAverageAgeOfDeath.TabIndex = 7;
            this.cBoxAverageAgeOfDeath.Text = "Average age of death";
            this.cBoxAverageAgeOfDeath.UseVisualStyleBackColor = true;
            // 
            // cBoxNatality
            // 
            this.cBoxNatality.AutoSize = true;
            this.cBoxNatality.Checked = true;
            this.cBoxNatality.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxNatality.Location = new System.Drawing.Point(7, 158);
            this.cBoxNatality.Name = "cBoxNatality";
            this.cBoxNatality.Size = new System.Drawing.Size(61, 17);
            this.cBoxNatality.TabIndex = 0;
            this.cBoxNatality.Text = "Natality";
            this.cBoxNatality.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cBoxSpeciesIntelligence);
            this.groupBox2.Controls.Add(this.cBoxSpeciesActionsFrequency);
            this.groupBox2.Controls.Add(this.cBoxSpeciesConditionsFrequency);
            this.groupBox2.Controls.Add(this.cBoxSpeciesActionsExecutionCountSuc);
            this.groupBox2.Controls.Add(this.btnDisableAllSpecies);
            this.groupBox2.Controls.Add(this.btnEnableAllSpecies);
            this.groupBox2.Controls.Add(this.cBoxSpeciesActionsExecutionsCount);
            this.groupBox2.Controls.Add(this.cBoxSpeciesNatality);
            this.groupBox2.Controls.Add(this.cBoxSpeciesOrganismCount);
            this.groupBox2.Controls.Add(this.cBoxSpeciesConditionsEvaluationsCount);
            this.groupBox2.Controls.Add(this.cBoxSpeciesMortality);
            this.groupBox2.Controls.Add(this.cBoxSpeciesAverageAge);
            this.groupBox2.Controls.Add(this.cBoxSpeciesFoodConsumed);
            this.groupBox2.Controls.Add(this.cBoxSpeciesAverageEnergy);
            this.groupBox2.Controls.Add(this.cBoxSpeciesAverageAgeOfDeath);
            this.groupBox2.Location = new System.Drawing.Point(250, 56);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(224, 413);
            this.groupBox2.TabIndex = 10;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Species reports";
            // 
            // cBoxSpeciesIntelligence
            // 
            this.cBoxSpeciesIntelligence.AutoSize = true;
            this.cBoxSpeciesIntelligence.Checked = true;
            this.cBoxSpeciesIntelligence.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxSpeciesIntelligence.Location = new System.Drawing.Point(9, 112);
            this.cBoxSpeciesIntelligence.Name = "cBoxSpeciesIntelligence";
            this.cBoxSpeciesIntelligence.Size = new System.Drawing.Size(80, 17);
            this.cBoxSpeciesIntelligence.TabIndex = 36;
            this.cBoxSpeciesIntelligence.Text = "Intelligence";
            this.cBoxSpeciesIntelligence.UseVisualStyleBackColor = true;
            // 
            // cBoxSpeciesActionsFrequency
            // 
            this.cBoxSpeciesActionsFrequency.AutoSize = true;
            this.cBoxSpeciesActionsFrequency.Checked = true;
            this.cBoxSpeciesActionsFrequency.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxSpeciesActionsFrequency.Location = new System.Drawing.Point(9, 228);
            this.cBoxSpeciesActionsFrequency.Name = "cBoxSpeciesActionsFrequency";
            this.cBoxSpeciesActionsFrequency.Size = new System.Drawing.Size(111, 17);
            this.cBoxSpeciesActionsFrequency.TabIndex = 38;
            this.cBoxSpeciesActionsFrequency.Text = "Actions frequency";
            this.cBoxSpeciesActionsFrequency.UseVisualStyleBackColor = true;
            // 
            // cBoxSpeciesConditionsFrequency
            // 
            this.cBoxSpeciesConditionsFrequency.AutoSize = true;
            this.cBoxSpeciesConditionsFrequency.Checked = true;
            this.cBoxSpeciesConditionsFrequency.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxSpeciesConditionsFrequency.Location = new System.Drawing.Point(9, 205);
            this.cBoxSpeciesConditionsFrequency.Name = "cBoxSpeciesConditionsFrequency";
            this.cBoxSpeciesConditionsFrequency.Size = new System.Drawing.Size(125, 17);
            this.cBoxSpeciesConditionsFrequency.TabIndex = 37;
            this.cBoxSpeciesConditionsFrequency.Text = "Conditions frequency";
            this.cBoxSpeciesConditionsFrequency.UseVisualStyleBackColor = true;
            // 
            // cBoxSpeciesActionsExecutionCountSuc
            // 
            this.cBoxSpeciesActionsExecutionCountSuc.AutoSize = true;
            this.cBoxSpeciesActionsExecutionCountSuc.Checked = true;
            this.cBoxSpeciesActionsExecutionCountSuc.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxSpeciesActionsExecutionCountSuc.Location = new System.Drawing.Point(9, 297);
            this.cBoxSpeciesActionsExecutionCountSuc.Name = "cBoxSpeciesActionsExecutionCountSuc";
            this.cBoxSpeciesActionsExecutionCountSuc.Size = new System.Drawing.Size(204, 17);
            this.cBoxSpeciesActionsExecutionCountSuc.TabIndex = 36;
            this.cBoxSpeciesActionsExecutionCountSuc.Text = "Actions executions count (successful)";
            this.cBoxSpeciesActionsExecutionCountSuc.UseVisualStyleBackColor = true;
            // 
            // btnDisableAllSpecies
            // 
            this.btnDisableAllSpecies.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDisableAllSpecies.Location = new System.Drawing.Point(94, 384);
            this.btnDisableAllSpecies.Name = "btnDisableAllSpecies";
            this.btnDisableAllSpecies.Size = new System.Drawing.Size(75, 23);
            this.btnDisableAllSpecies.TabIndex = 30;
            this.btnDisableAllSpecies.Text = "Disable all";
            this.btnDisableAllSpecies.UseVisualStyleBackColor = true;
            this.btnDisableAllSpecies.Click += new System.EventHandler(this.btnDisableAllSpecies_Click);
            // 
            // btnEnableAllSpecies
            // 
            this.btnEnableAllSpecies.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEnableAllSpecies.Location = new System.Drawing.Point(6, 384);
            this.btnEnableAllSpecies.Name = "btnEnableAllSpecies";
            this.btnEnableAllSpecies.Size = new System.Drawing.Size(75, 23);
            this.btnEnableAllSpecies.TabIndex = 29;
            this.btnEnableAllSpecies.Text = "Enable all";
            this.btnEnableAllSpecies.UseVisualStyleBackColor = true;
            this.btnEnableAllSpecies.Click += new System.EventHandler(this.btnEnableAllSpecies_Click);
            // 
            // cBoxSpeciesActionsExecutionsCount
            // 
            this.cBoxSpeciesActionsExecutionsCount.AutoSize = true;
            this.cBoxSpeciesActionsExecutionsCount.Checked = true;
            this.cBoxSpeciesActionsExecutionsCount.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxSpeciesActionsExecutionsCount.Location = new System.Drawing.Point(9, 274);
            this.cBoxSpeciesActionsExecutionsCount.Name = "cBoxSpeciesActionsExecutionsCount";
            this.cBoxSpeciesActionsExecutionsCount.Size = new System.Drawing.Size(164, 17);
            this.cBoxSpeciesActionsExecutionsCount.TabIndex = 35;
            this.cBoxSpeciesActionsExecutionsCount.Text = "Actions executions count (all)";
            this.cBoxSpeciesActionsExecutionsCount.UseVisualStyleBackColor = true;
            // 
            // cBoxSpeciesNatality
            // 
            this.cBoxSpeciesNatality.AutoSize = true;
            this.cBoxSpeciesNatality.Checked = true;
            this.cBoxSpeciesNatality.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxSpeciesNatality.Location = new System.Drawing.Point(9, 159);
            this.cBoxSpeciesNatality.Name = "cBoxSpeciesNatality";
            this.cBoxSpeciesNatality.Size = new System.Drawing.Size(61, 17);
            this.cBoxSpeciesNatality.TabIndex = 25;
            this.cBoxSpeciesNatality.Text = "Natality";
            this.cBoxSpeciesNatality.UseVisualStyleBackColor = true;
            // 
            // cBoxSpeciesOrganismCount
            // 
            this.cBoxSpeciesOrganismCount.AutoSize = true;
            this.cBoxSpeciesOrganismCount.Checked = true;
            this.cBoxSpeciesOrganismCount.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxSpeciesOrganismCount.Location = new System.Drawing.Point(9, 20);
            this.cBoxSpeciesOrganismCount.Name = "cBoxSpeciesOrganismCount";
            this.cBoxSpeciesOrganismCount.Size = new System.Drawing.Size(100, 17);
            this.cBoxSpeciesOrganismCount.TabIndex = 24;
            this.cBoxSpeciesOrganismCount.Text = "Organism count";
            this.cBoxSpeciesOrganismCount.UseVisualStyleBackColor = true;
            // 
            // cBoxSpeciesConditionsEvaluationsCount
            // 
            this.cBoxSpeciesConditionsEvaluationsCount.AutoSize = true;
            this.cBoxSpeciesConditionsEvaluationsCount.Checked = true;
            this.cBoxSpeciesConditionsEvaluationsCount.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxSpeciesConditionsEvaluationsCount.Location = new System.Drawing.Point(9, 251);
            this.cBoxSpeciesConditionsEvaluationsCount.Name = "cBoxSpeciesConditionsEvaluationsCount";
            this.cBoxSpeciesConditionsEvaluationsCount.Size = new System.Drawing.Size(162, 17);
            this.cBoxSpeciesConditionsEvaluationsCount.TabIndex = 34;
            this.cBoxSpeciesConditionsEvaluationsCount.Text = "Conditions evaluations count";
            this.cBoxSpeciesConditionsEvaluationsCount.UseVisualStyleBackColor = true;
            // 
            // cBoxSpeciesMortality
            // 
            this.cBoxSpeciesMortality.AutoSize = true;
            this.cBoxSpeciesMortality.Checked = true;
            this.cBoxSpeciesMortality.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxSpeciesMortality.Location = new System.Drawing.Point(9, 182);
            this.cBoxSpeciesMortality.Name = "cBoxSpeciesMortality";
            this.cBoxSpeciesMortality.Size = new System.Drawing.Size(65, 17);
            this.cBoxSpeciesMortality.TabIndex = 16;
            this.cBoxSpeciesMortality.Text = "Mortality";
            this.cBoxSpeciesMortality.UseVisualStyleBackColor = true;
            // 
            // cBoxSpeciesAverageAge
            // 
            this.cBoxSpeciesAverageAge.AutoSize = true;
            this.cBoxSpeciesAverageAge.Checked = true;
            this.cBoxSpeciesAverageAge.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxSpeciesAverageAge.Location = new System.Drawing.Point(9, 43);
            this.cBoxSpeciesAverageAge.Name = "cBoxSpeciesAverageAge";
            this.cBoxSpeciesAverageAge.Size = new System.Drawing.Size(87, 17);
            this.cBoxSpeciesAverageAge.TabIndex = 9;
            this.cBoxSpeciesAverageAge.Text = "Average age";
            this.cBoxSpeciesAverageAge.UseVisualStyleBackColor = true;
            // 
            // cBoxSpeciesFoodConsumed
            // 
            this.cBoxSpeciesFoodConsumed.AutoSize = true;
            this.cBoxSpeciesFoodConsumed.Checked = true;
            this.cBoxSpeciesFoodConsumed.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxSpeciesFoodConsumed.Location = new System.Drawing.Point(9, 135);
            this.cBoxSpeciesFoodConsumed.Name = "cBoxSpeciesFoodConsumed";
            this.cBoxSpeciesFoodConsumed.Size = new System.Drawing.Size(102, 17);
            this.cBoxSpeciesFoodConsumed.TabIndex = 8;
            this.cBoxSpeciesFoodConsumed.Text = "Food consumed";
            this.cBoxSpeciesFoodConsumed.UseVisualStyleBackColor = true;
            // 
            // cBoxSpeciesAverageEnergy
            // 
            this.cBoxSpeciesAverageEnergy.AutoSize = true;
            this.cBoxSpeciesAverageEnergy.Checked = true;
            this.cBoxSpeciesAverageEnergy.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxSpeciesAverageEnergy.Location = new System.Drawing.Point(9, 66);
            this.cBoxSpeciesAverageEnergy.Name = "cBoxSpeciesAverageEnergy";
            this.cBoxSpeciesAverageEnergy.Size = new System.Drawing.Size(101, 17);
            this.cBoxSpeciesAverageEnergy.TabIndex = 2;
            this.cBoxSpeciesAverageEnergy.Text = "Average energy";
            this.cBoxSpeciesAverageEnergy.UseVisualStyleBackColor = true;
            // 
            // cBoxSpeciesAverageAgeOfDeath
            // 
            this.cBoxSpeciesAverageAgeOfDeath.AutoSize = true;
            this.cBoxSpeciesAverageAgeOfDeath.Checked = true;
            this.cBoxSpeciesAverageAgeOfDeath.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxSpeciesAverageAgeOfDeath.Location = new System.Drawing.Point(9, 89);
            this.cBoxSpeciesAverageAgeOfDeath.Name = "cBoxSpeciesAverageAgeOfDeath";
            this.cBoxSpeciesAverageAgeOfDeath.Size = new System.Drawing.Size(129, 17);
            this.cBoxSpeciesAverageAgeOfDeath.TabIndex = 0;
            this.cBoxSpeciesAverageAgeOfDeath.Text = "Average age of death";
            this.cBoxSpeciesAverageAgeOfDeath.UseVisualStyleBackColor = true;
            // 
            // ReporterSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(533, 536);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cBoxEnableReporting);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tBoxReporterSetting);
            this.Name = "ReporterSettings";
            this.Text = "Reporter settings";
            this.Load += new System.EventHandler(this.ReporterSettings_Load);
            this.Leave += new System.EventHandler(this.ReporterSettings_Leave);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// The controls must exist before any handler runs, so InitializeComponent is called first.
        /// Values from Config arrive later, in the Load handler.
        /// </summary>
        public ReporterSettings()
        {
            InitializeComponent();
        }

        /** Load settings from the Config class
         *   
         *  \param sender         Object sending the method - Page for setting the reporting settings
         *  \param e              Additional information about the event
         */
        private void ReporterSettings_Load(object sender, EventArgs e)
        {
            // Assigning Text raises TextChanged, so numberControl colours the box immediately, for
            // example coral if Config.reportRate were 0.
            tBoxReporterSetting.Text = Config.reportRate.ToString();
            cBoxFoodCount.Checked = Config.foodCount;
            cBoxPopulationSize.Checked = Config.populationSize;
            cBoxSpeciesOrganismCount.Checked = Config.speciesOrganismCount;
            cBoxAverageAge.Checked = Config.averageAge;
            cBoxAverageAgeOfDeath.Checked = Config.averageAgeOfDeath;
            cBoxSpeciesAverageAge.Checked = Config.speciesAverageAge;
            cBoxSpeciesAverageAgeOfDeath.Checked = Config.speciesAverageAgeOfDeath;
            cBoxAverageEnergy.Checked = Config.averageEnergy;
            cBoxSpeciesAverageEnergy.Checked = Config.speciesAverageEnergy;
            cBoxMortality.Checked = Config.mortality;
            cBoxSpeciesMortality.Checked = Config.speciesMortality;
            cBoxNatality.Checked = Config.natality;
            cBoxSpeciesNatality.Checked = Config.speciesNatality;
            cBoxFoodConsumed.Checked = Config.foodConsumed;
            cBoxSpeciesFoodConsumed.Checked = Config.speciesFoodConsumed;
            cBoxActionsExecutionsCount.Checked = Config.allActionsExecutionsCount;
            cBoxActionsExecutionsCountSuc.Checked = Config.successfulActionsExecutionsCount;
            cBoxSpeciesActionsExecutionsCount.Checked = Config.speciesAllActionsExecutionsCount;
            cBoxSpeciesActionsExecutionCountSuc.Checked = Config.speciesSuccessfulActionsExecutionsCount;
            cBoxConditionsEvaluationsCount.Checked = Config.conditionsEvaluationsCount;
            cBoxSpeciesConditionsEvaluationsCount.Checked = Config.speciesConditionsEvaluationsCount;
            cBoxActionsFrequency.Checked = Config.actionsFrequency;
            cBoxConditionsFrequency.Checked = Config.conditionsFrequency;
            cBoxActionsSuccessful.Checked = Config.actionsSuccessful;
            cBoxSpeciesActionsFrequency.Checked = Config.speciesActionsFrequency;
            cBoxSpeciesConditionsFrequency.Checked = Config.speciesConditionsFrequency;
            cBoxIntelligence.Checked = Config.intelligence;
            cBoxSpeciesIntelligence.Checked = Config.speciesIntelligence;

            // This second assignment of the same text changes nothing visible, and it leaves the
            // box text equal to Config.reportRate just before the enabled state is set.
            tBoxReporterSetting.Text = Config.reportRate.ToString();
            // Setting Checked raises CheckedChanged only when the value actually changes. Because
            // the checkbox starts checked, nothing fires when Config.enabledReporting is true,
            // which is why the explicit branch below sets the panels' Enabled state itself.
            cBoxEnableReporting.Checked = Config.enabledReporting;
            if (Config.enabledReporting)
            {
                groupBox1.Enabled = true;
                groupBox2.Enabled = true;
                tBoxReporterSetting.Enabled = true;
            }
            else
            {
                groupBox1.Enabled = false;
                groupBox2.Enabled = false;
                tBoxReporterSetting.Enabled = false;
            }
        }

        /** Check the value of the textbox (integer, greater than zero)
         *  
         *  \param tBox          Checked textbox
         *  \param forced        True - value is FORCED to save, false - value repaint according to incorrect inserted value
         *   
         *  \return              True - value is correct, false - not correct value
         */
        public bool numberControl(TextBox tBox, bool forced)
        {
            // Checks that the text parses as an Int32 greater than zero and colours the box to
            // match. For example, "15" gives white and true, while "0" or "-3" gives coral and
            // false. "abc" or "99999999999" throw on conversion and are caught, giving coral and
            // false. Empty text always returns false, and forced only picks its colour.
            if (tBox.Text != string.Empty)
            {
                try
                {
                    // Convert.ToInt32 throws FormatException for non-numeric text and
                    // OverflowException for values outside the int range. Both land in the catch
                    // below.
                    int reportPeriod = Convert.ToInt32(tBox.Text);
                    if (reportPeriod <= 0)
                    {
                        tBox.BackColor = Color.Coral;
                        return false;
                    }
                    else
                    {
                        tBox.BackColor = Color.White;
                        return true;
                    }
                }
                catch (Exception)
                {
                    tBox.BackColor = Color.Coral;
                    return false;
                }
            }
            else
            {
                // While the user is typing, an empty box stays white so that clearing it is not
                // flagged. When saving, the same empty box is shown as an error.
                if (!forced)
                {
                    tBox.BackColor = Color.White;
                }
                else
                {
                    tBox.BackColor = Color.Coral;
                }
                return false;
            }
        }

        /** Save changes into the config class */
        internal void saveChanges()
        {
            // Unchecked reporting is saved whatever the period box holds. Otherwise, passing forced
            // = true makes an empty period box turn coral and abort the save. The same happens for
            // text that is not a number and for values of zero or less. In every such case Config
            // keeps its previous values, including enabledReporting.
            if (!cBoxEnableReporting.Checked || numberControl(tBoxReporterSetting, true))
            {
                try
                {
                    if (cBoxEnableReporting.Checked)
                    {
                        // Parsing again here cannot fail on format, because numberControl just
                        // accepted the same text.
                        Config.reportRate = Convert.ToInt32(tBoxReporterSetting.Text);
                        // Writing the parsed value back normalises the text, so "007" becomes "7".
                        // This raises TextChanged again, which repaints the box white.
                        tBoxReporterSetting.Text = Config.reportRate.ToString();
                        // The flags are copied only on this branch. If the save is rejected, or
                        // reporting is unchecked, the panels' checkbox states never reach Config.
                        Config.enabledReporting = true;
                        Config.foodCount = cBoxFoodCount.Checked;
                        Config.populationSize = cBoxPopulationSize.Checked;
                        Config.speciesOrganismCount = cBoxSpeciesOrganismCount.Checked;
                        Config.averageAge = cBoxAverageAge.Checked;
                        Config.speciesAverageAge = cBoxSpeciesAverageAge.Checked;
                        Config.speciesAverageAgeOfDeath = cBoxSpeciesAverageAgeOfDeath.Checked;
                        Config.averageAgeOfDeath = cBoxAverageAgeOfDeath.Checked;
                        Config.averageEnergy = cBoxAverageEnergy.Checked;
                        Config.speciesAverageEnergy = cBoxSpeciesAverageEnergy.Checked;
                        Config.mortality = cBoxMortality.Checked;
                        Config.speciesMortality = cBoxSpeciesMortality.Checked;
                        Config.natality = cBoxNatality.Checked;
                        Config.speciesNatality = cBoxSpeciesNatality.Checked;
                        Config.foodConsumed = cBoxFoodConsumed.Checked;
                        Config.speciesFoodConsumed = cBoxSpeciesFoodConsumed.Checked;
                        Config.allActionsExecutionsCount = cBoxActionsExecutionsCount.Checked;
                        Config.successfulActionsExecutionsCount = cBoxActionsExecutionsCountSuc.Checked;
                        Config.speciesAllActionsExecutionsCount = cBoxSpeciesActionsExecutionsCount.Checked;
                        Config.speciesSuccessfulActionsExecutionsCount = cBoxSpeciesActionsExecutionCountSuc.Checked;
                        Config.conditionsEvaluationsCount = cBoxConditionsEvaluationsCount.Checked;
                        Config.speciesConditionsEvaluationsCount = cBoxSpeciesConditionsEvaluationsCount.Checked;
                        Config.actionsFrequency = cBoxActionsFrequency.Checked;
                        Config.conditionsFrequency = cBoxConditionsFrequency.Checked;
                        Config.actionsSuccessful = cBoxActionsSuccessful.Checked;
                        Config.speciesConditionsFrequency = cBoxSpeciesConditionsFrequency.Checked;
                        Config.speciesActionsFrequency = cBoxSpeciesActionsFrequency.Checked;                        
                        Config.intelligence = cBoxIntelligence.Checked;
                        Config.speciesIntelligence = cBoxSpeciesIntelligence.Checked;

                        // These calls run only after every Config flag above has been assigned.
                        // The report is written first, and only then are the report list and the
                        // counters on Control.universe deleted, recreated and cleared.
                        Control.reporter.WriteReport();
                        Control.reporter.Names = true;
                        Control.universe.DeleteReportsList();
                        Control.universe.CreateReportList();
                        Control.universe.ClearCounters();
                    }
                    else
                    {
                        // Only the master flag changes. Config.reportRate and the per-report flags
                        // keep their previous values, so the next Load shows them again, greyed
                        // out until reporting is re-checked.
                        Config.enabledReporting = false;
                    }
                }
                catch
                { }
            }
        }

        /** Reset the value of the textbox (according to inserted value)
         *  
         *  \param sender         Object sending the method - Checked textbox
         *  \param e              Additional information about the event
         */
        private void tBoxReporterSetting_TextChanged(object sender, EventArgs e)
        {
            // Passes forced = false, so that only a wrong non-empty value turns the box coral
            // while typing.
            numberControl(tBoxReporterSetting, false);
        }

        /** Disable/Enable the settings panel according to checkbox state (enable reporting or disable)
         *  
         *  \param sender         Object sending the method - checkbox
         *  \param e              Additional information about the event
         */
        private void cBoxEnableReporting_CheckedChanged(object sender, EventArgs e)
        {
            // Runs on every change of the master checkbox, both from the user and from Load's
            // assignment. The period box is disabled along with the panels, so its value cannot be
            // edited while reporting is off.
            if (!cBoxEnableReporting.Checked)
            {
                groupBox1.Enabled = false;
                groupBox2.Enabled = false;
                tBoxReporterSetting.Enabled = false;
            }
            else
            {
                groupBox1.Enabled = true;
                groupBox2.Enabled = true;
                tBoxReporterSetting.Enabled = true;
            }
        }

        /** Check all general reports in ReporterSetting menu
         *  
         *  \param sender         Object sending the method - button
         *  \param e              Additional information about the event
         */
        private void btnEnableAllGeneral_Click(object sender, EventArgs e)
        {
            // Changes the 15 general checkboxes only; Config is not touched until saveChanges runs
            // on Leave. The list covers every checkbox in groupBox1, so adding a checkbox there
            // means adding it to this handler and to btnDisableAllGeneral_Click.
            cBoxNatality.Checked = true;
            cBoxMortality.Checked = true;
            cBoxPopulationSize.Checked = true;
            cBoxFoodCount.Checked = true;
            cBoxFoodConsumed.Checked = true;
            cBoxAverageAge.Checked = true;
            cBoxAverageAgeOfDeath.Checked = true;
            cBoxAverageEnergy.Checked = true;
            cBoxActionsExecutionsCountSuc.Checked = true;
            cBoxActionsExecutionsCount.Checked = true;
            cBoxConditionsEvaluationsCount.Checked = true;
            cBoxConditionsFrequency.Checked = true;
            cBoxActionsFrequency.Checked = true;
            cBoxActionsSuccessful.Checked = true;
            cBoxIntelligence.Checked = true;
        }

        /** Uncheck all general reports in ReporterSetting menu
         *  
         *  \param sender         Object sending the method - button
         *  \param e              Additional information about the event
         */
        private void btnDisableAllGeneral_Click(object sender, EventArgs e)
        {
            // The counterpart of btnEnableAllGeneral_Click, clearing the same 15 checkboxes. If
            // every box stays unchecked and reporting is still enabled, all general flags are
            // saved as false.
            cBoxNatality.Checked = false;
            cBoxMortality.Checked = false;
            cBoxPopulationSize.Checked = false;
            cBoxFoodCount.Checked = false;
            cBoxFoodConsumed.Checked = false;
            cBoxAverageAge.Checked = false;
            cBoxAverageAgeOfDeath.Checked = false;
            cBoxAverageEnergy.Checked = false;
            cBoxActionsExecutionsCountSuc.Checked = false;
            cBoxActionsExecutionsCount.Checked = false;
            cBoxConditionsEvaluationsCount.Checked = false;
            cBoxConditionsFrequency.Checked = false;
            cBoxActionsFrequency.Checked = false;
            cBoxActionsSuccessful.Checked = false;
            cBoxIntelligence.Checked = false;
        }

        /** Check all species reports in ReporterSetting menu
         *  
         *  \param sender         Object sending the method - button
         *  \param e              Additional information about the event
         */
        private void btnEnableAllSpecies_Click(object sender, EventArgs e)
        {
            // Checks the 13 checkboxes in groupBox2 on screen only. A species checkbox added to
            // that panel must also be listed here and in btnDisableAllSpecies_Click, or these
            // buttons will skip it.
            cBoxSpeciesAverageAge.Checked = true;
            cBoxSpeciesAverageAgeOfDeath.Checked = true;
            cBoxSpeciesAverageEnergy.Checked = true;
            cBoxSpeciesFoodConsumed.Checked = true;
            cBoxSpeciesMortality.Checked = true;
            cBoxSpeciesNatality.Checked = true;
            cBoxSpeciesOrganismCount.Checked = true;
            cBoxSpeciesConditionsEvaluationsCount.Checked = true;
            cBoxSpeciesActionsExecutionsCount.Checked = true;
            cBoxSpeciesActionsExecutionCountSuc.Checked = true;
            cBoxSpeciesConditionsFrequency.Checked = true;
            cBoxSpeciesActionsFrequency.Checked = true;
            cBoxSpeciesIntelligence.Checked = true;
        }

        /** Uncheck all species reports in ReporterSetting menu
         *  
         *  \param sender         Object sending the method - button
         *  \param e              Additional information about the event
         */
        private void btnDisableAllSpecies_Click(object sender, EventArgs e)
        {
            // Clears the same 13 species checkboxes. Like the other panel buttons, it changes
            // nothing in Config until the next save.
            cBoxSpeciesAverageAge.Checked = false;
            cBoxSpeciesAverageAgeOfDeath.Checked = false;
            cBoxSpeciesAverageEnergy.Checked = false;
            cBoxSpeciesFoodConsumed.Checked = false;
            cBoxSpeciesMortality.Checked = false;
            cBoxSpeciesNatality.Checked = false;
            cBoxSpeciesOrganismCount.Checked = false;
            cBoxSpeciesConditionsEvaluationsCount.Checked = false;
            cBoxSpeciesActionsExecutionsCount.Checked = false;
            cBoxSpeciesActionsExecutionCountSuc.Checked = false;
            cBoxSpeciesConditionsFrequency.Checked = false;
            cBoxSpeciesActionsFrequency.Checked = false;
            cBoxSpeciesIntelligence.Checked = false;
        }

        /** Save settings after leave the active panel (form)
         *  
         *  \param sender         Object sending the method - Page for setting the reporting settings
         *  \param e              Additional information about the event
         */
        private void ReporterSettings_Leave(object sender, EventArgs e)
        {
            // Leave is the only place in this form that calls saveChanges, so the options reach
            // Config only when this form raises Leave. An invalid period at that point silently
            // keeps the old Config values and just leaves the box coral.
            saveChanges();
        }
    }
}
