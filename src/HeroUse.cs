/*
 * Lets the user pick hero organisms, each with a copy count, and add, save or load populations in
 * the running universe. The form reads and changes shared lists on Program.DataSource. The
 * available box is filled from ListOfHeroes, skipping heroes whose gene count differs from their
 * species' GeneCount and heroes already selected. The two selected boxes are bound to
 * ListOfSelectedHeroes and ListOfSelectedHeroesCount, which are kept in step index for index.
 * Adding heroes, adding a random population or loading one from XML changes Control.universe and
 * then calls loadMap2 and initDraw on the visualization.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Xml.Schema;
using System.Xml;
using Herbal.Model;
using Herbal.Model.Rules;
using Herbal.GUI;

namespace Herbal
{
    /// <summary>
    /// groupBox1, groupBox3 and button5 are created hidden, and nothing in this class sets them
    /// visible.
    /// </summary>
    public class HeroUse : Form
    {
        private IContainer components = null;
        private ListBox lBoxHeroes;
        private Label label1;
        /// <summary>
        /// Copies for the next hero added: from 0 to 100000, starting at 1; button1_Click ignores
        /// 0.
        /// </summary>
        private NumericUpDown numericUpDownCount;
        private Label label2;
        private Button button1;
        private ListBox lBoxSelectedHeroes;
        /// <summary>
        /// Disabled so it cannot be picked directly; its highlighted row follows
        /// lBoxSelectedHeroes.
        /// </summary>
        private ListBox lBoxSelectedHeroesCount;
        private Label label3;
        private Label label4;
        private Button button2;
        private Button button3;
        private GroupBox groupBox1;
        private ComboBox cBoxSpecies;
        private GroupBox groupBox2;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        /// <summary>
        /// Upper bound on organisms saved when "Fraction" is checked: from 1 to 100000, default
        /// 100.
        /// </summary>
        private NumericUpDown numericUpDown1;
        private SaveFileDialog saveFileDialog1;
        private GroupBox groupBox3;
        private Button button4;
        /// <summary>
        /// Size of the random population added by button4: from 1 to 100000, default 100.
        /// </summary>
        private NumericUpDown numericUpDown2;
        private ComboBox cBoxSpecies2;
        private OpenFileDialog openFileDialog1;
        private Button button5;

        /// <summary>
        /// Releases the component container only when disposing from code, then lets Form release
        /// its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places every control and wires the Load, VisibleChanged and click handlers.
        /// The BeginInit/EndInit and SuspendLayout/ResumeLayout pairs hold back validation and
        /// layout until all properties are set.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(HeroUse));
            this.lBoxHeroes = new ListBox();
            this.label1 = new Label();
            this.numericUpDownCount = new NumericUpDown();
            this.label2 = new Label();
            this.button1 = new Button();
            this.lBoxSelectedHeroes = new ListBox();
            this.lBoxSelectedHeroesCount = new ListBox();
            this.label3 = new Label();
            this.label4 = new Label();
            this.button2 = new Button();
            this.button3 = new Button();
            this.groupBox1 = new GroupBox();
            this.groupBox2 = new GroupBox();
            this.numericUpDown1 = new NumericUpDown();
            this.radioButton1 = new RadioButton();
            this.radioButton2 = new RadioButton();
            this.cBoxSpecies = new ComboBox();
            this.saveFileDialog1 = new SaveFileDialog();
            this.groupBox3 = new GroupBox();
            this.button4 = new Button();
            this.numericUpDown2 = new NumericUpDown();
            this.cBoxSpecies2 = new ComboBox();
            this.openFileDialog1 = new OpenFileDialog();
            this.button5 = new Button();
            this.numericUpDownCount.BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.numericUpDown1.BeginInit();
            this.groupBox3.SuspendLayout();
            this.numericUpDown2.BeginInit();
            this.SuspendLayout();
            this.lBoxHeroes.FormattingEnabled = true;
            this.lBoxHeroes.Location = new Point(12, 36);
            this.lBoxHeroes.Name = "lBoxHeroes";
            this.lBoxHeroes.Size = new Size(165, 264);
            this.lBoxHeroes.TabIndex = 0;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(9, 20);
            this.label1.Name = "label1";
            this.label1.Size = new Size(85, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Available heroes";
            this.numericUpDownCount.Location = new Point(183, 36);
            this.numericUpDownCount.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.numericUpDownCount.Name = "numericUpDownCount";
            this.numericUpDownCount.Size = new Size(61, 20);
            this.numericUpDownCount.TabIndex = 2;
            this.numericUpDownCount.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.label2.AutoSize = true;
            this.label2.Location = new Point(180, 20);
            this.label2.Name = "label2";
            this.label2.Size = new Size(39, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Copies";
            this.button1.Location = new Point(250, 34);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 4;
            this.button1.Text = "Add";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.lBoxSelectedHeroes.FormattingEnabled = true;
            this.lBoxSelectedHeroes.Location = new Point(331, 34);
            this.lBoxSelectedHeroes.Name = "lBoxSelectedHeroes";
            this.lBoxSelectedHeroes.Size = new Size(163, 264);
            this.lBoxSelectedHeroes.TabIndex = 5;
            this.lBoxSelectedHeroes.SelectedIndexChanged += new EventHandler(this.lBoxSelectedHeroes_SelectedIndexChanged);
            this.lBoxSelectedHeroesCount.Enabled = false;
            this.lBoxSelectedHeroesCount.FormattingEnabled = true;
            this.lBoxSelectedHeroesCount.Location = new Point(500, 34);
            this.lBoxSelectedHeroesCount.Name = "lBoxSelectedHeroesCount";
            this.lBoxSelectedHeroesCount.Size = new Size(61, 264);
            this.lBoxSelectedHeroesCount.TabIndex = 6;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(328, 18);
            this.label3.Name = "label3";
            this.label3.Size = new Size(84, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Selected heroes";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(497, 18);
            this.label4.Name = "label4";
            this.label4.Size = new Size(35, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Count";
            this.button2.Location = new Point(331, 304);
            this.button2.Name = "button2";
            this.button2.Size = new Size(230, 23);
            this.button2.TabIndex = 9;
            this.button2.Text = "Remove selected hero";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            this.button3.Location = new Point(6, 56);
            this.button3.Name = "button3";
            this.button3.Size = new Size(226, 23);
            this.button3.TabIndex = 10;
            this.button3.Text = "Save selected population";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.button3_Click);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.cBoxSpecies);
            this.groupBox1.Controls.Add(this.button3);
            this.groupBox1.Location = new Point(12, 333);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(549, 100);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Save population";
            this.groupBox1.Visible = false;
            this.groupBox2.Controls.Add(this.numericUpDown1);
            this.groupBox2.Controls.Add(this.radioButton1);
            this.groupBox2.Controls.Add(this.radioButton2);
            this.groupBox2.Location = new Point(290, 19);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(253, 70);
            this.groupBox2.TabIndex = 14;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Save options";
            this.numericUpDown1.Location = new Point(96, 42);
            this.numericUpDown1.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.numericUpDown1.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new Size(120, 20);
            this.numericUpDown1.TabIndex = 14;
            this.numericUpDown1.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new Point(6, 19);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new Size(93, 17);
            this.radioButton1.TabIndex = 12;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "Full population";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new Point(6, 42);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new Size(63, 17);
            this.radioButton2.TabIndex = 13;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "Fraction";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.cBoxSpecies.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cBoxSpecies.FormattingEnabled = true;
            this.cBoxSpecies.Location = new Point(6, 19);
            this.cBoxSpecies.Name = "cBoxSpecies";
            this.cBoxSpecies.Size = new Size(226, 21);
            this.cBoxSpecies.TabIndex = 11;
            this.groupBox3.Controls.Add(this.button4);
            this.groupBox3.Controls.Add(this.numericUpDown2);
            this.groupBox3.Controls.Add(this.cBoxSpecies2);
            this.groupBox3.Location = new Point(12, 439);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(549, 79);
            this.groupBox3.TabIndex = 12;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Add random population";
            this.groupBox3.Visible = false;
            this.button4.Location = new Point(6, 46);
            this.button4.Name = "button4";
            this.button4.Size = new Size(226, 23);
            this.button4.TabIndex = 14;
            this.button4.Text = "Add random population";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new EventHandler(this.button4_Click);
            this.numericUpDown2.Location = new Point(239, 20);
            this.numericUpDown2.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.numericUpDown2.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown2.Name = "numericUpDown2";
            this.numericUpDown2.Size = new Size(120, 20);
            this.numericUpDown2.TabIndex = 13;
            this.numericUpDown2.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.cBoxSpecies2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cBoxSpecies2.FormattingEnabled = true;
            this.cBoxSpecies2.Location = new Point(6, 19);
            this.cBoxSpecies2.Name = "cBoxSpecies2";
            this.cBoxSpecies2.Size = new Size(226, 21);
            this.cBoxSpecies2.TabIndex = 12;
            this.openFileDialog1.FileName = "openFileDialog1";
            this.button5.Location = new Point(19, 527);
            this.button5.Name = "button5";
            this.button5.Size = new Size(225, 23);
            this.button5.TabIndex = 13;
            this.button5.Text = "Load population";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Visible = false;
            this.button5.Click += new EventHandler(this.button5_Click);
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(574, 562);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lBoxSelectedHeroesCount);
            this.Controls.Add(this.lBoxSelectedHeroes);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numericUpDownCount);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lBoxHeroes);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "HeroUse";
            this.Text = "HeroUse";
            this.Load += new EventHandler(this.HeroUse_Load);
            this.VisibleChanged += new EventHandler(this.HeroUse_VisibleChanged);
            this.numericUpDownCount.EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.numericUpDown1.EndInit();
            this.groupBox3.ResumeLayout(false);
            this.numericUpDown2.EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public HeroUse()
        {
            // Controls must exist before the binding context of cBoxSpecies2 can be replaced.
            this.InitializeComponent();
            // The two species boxes show the same list; a binding context of its own keeps the
            // second box's choice apart from the first's.
            this.cBoxSpecies2.BindingContext = new BindingContext();
        }

        private void HeroUse_Load(object sender, EventArgs e)
        {
            // Binds the boxes to the shared lists themselves, so later Add and RemoveAt calls on
            // those lists change what they show once the boxes are rebound.
            this.lBoxSelectedHeroesCount.DataSource = Program.DataSource.ListOfSelectedHeroesCount;
            this.lBoxSelectedHeroes.DataSource = Program.DataSource.ListOfSelectedHeroes;
            foreach (Organism o in Program.DataSource.ListOfHeroes)
            {
                // The cast throws InvalidCastException for an organism whose Dna is not a
                // RuleBasedDNA. Heroes whose gene count is not their species' GeneCount are never
                // offered.
                if (o.Species.GeneCount == ((RuleBasedDNA)o.Dna).Genes.Count)
                {
                    // An organism counts as already selected when any selected one has the same
                    // hash code, not when it is the same reference or Equals it.
                    if (Program.DataSource.ListOfSelectedHeroes.Find(fo => fo.GetHashCode() == o.GetHashCode()) == null)
                        this.lBoxHeroes.Items.Add(o);
                }
            }
            // Both boxes show the same species list; the constructor's separate binding context
            // lets each keep its own choice.
            this.cBoxSpecies.DataSource = Program.DataSource.ListOfSpecies;
            this.cBoxSpecies2.DataSource = Program.DataSource.ListOfSpecies;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Needs a hero picked and a nonzero copy count; otherwise the click does nothing.
            if (this.lBoxHeroes.SelectedItem != null && this.numericUpDownCount.Value > 0)
            {
                // Hero and count are appended together, so index i in both lists always describes
                // the same selection.
                Program.DataSource.ListOfSelectedHeroes.Add((Organism)this.lBoxHeroes.SelectedItem);
                Program.DataSource.ListOfSelectedHeroesCount.Add(Convert.ToInt32(this.numericUpDownCount.Value));
                // A selected hero leaves the available list, as it does when the form is shown.
                this.lBoxHeroes.Items.Remove(this.lBoxHeroes.SelectedItem);
                // Without a universe, only the lists change. With one, the heroes go in at once.
                if (Control.universe != null && Program.DataSource.ListOfSelectedHeroes.Count > 0)
                {
                    // Passes the whole selected list, not just the new hero, together with the
                    // species of the first entry.
                    Control.universe.AddHeroes(Program.DataSource.ListOfSelectedHeroes, Program.DataSource.ListOfSelectedHeroes[0].Species);
                    Program.visualization.loadMap2();
                    Program.visualization.initDraw();
                }
                // Setting DataSource to the list it already holds would not refresh the box, so it
                // is cleared first.
                this.lBoxSelectedHeroesCount.DataSource = null;
                this.lBoxSelectedHeroesCount.DataSource = Program.DataSource.ListOfSelectedHeroesCount;
                this.lBoxSelectedHeroes.DataSource = null;
                this.lBoxSelectedHeroes.DataSource = Program.DataSource.ListOfSelectedHeroes;
            }
        }

        private void lBoxSelectedHeroes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips the sync whenever the two boxes show different row counts, as while only one
            // has been rebound. Without this check, SelectedIndex could point past the end of the
            // count box.
            if (this.lBoxSelectedHeroes.SelectedItem == null || this.lBoxSelectedHeroes.Items.Count != this.lBoxSelectedHeroesCount.Items.Count)
                return;
            this.lBoxSelectedHeroesCount.SelectedIndex = this.lBoxSelectedHeroes.SelectedIndex;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // With nothing selected, both lists stay as they are.
            if (this.lBoxSelectedHeroes.SelectedItem == null)
                return;
            // The hero returns to the available box; nothing here touches the universe.
            this.lBoxHeroes.Items.Add(this.lBoxSelectedHeroes.SelectedItem);
            // Both removals read SelectedIndex before either box is rebound, so the hero and its
            // count leave the same position.
            Program.DataSource.ListOfSelectedHeroes.RemoveAt(this.lBoxSelectedHeroes.SelectedIndex);
            Program.DataSource.ListOfSelectedHeroesCount.RemoveAt(this.lBoxSelectedHeroes.SelectedIndex);
            // A fresh binding context drops the list positions kept from before the removal, which
            // Mono would select again, out of range.
            this.lBoxSelectedHeroes.BindingContext = new BindingContext();
            this.lBoxSelectedHeroesCount.BindingContext = new BindingContext();
            this.lBoxSelectedHeroes.DataSource = null;
            this.lBoxSelectedHeroes.DataSource = Program.DataSource.ListOfSelectedHeroes;
            this.lBoxSelectedHeroesCount.DataSource = null;
            this.lBoxSelectedHeroesCount.DataSource = Program.DataSource.ListOfSelectedHeroesCount;
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // Number of organisms taken so far, checked against numericUpDown1 in Fraction mode.
            int count = 0;
            if (this.cBoxSpecies.SelectedItem != null)
            {
                List<Organism> list = new List<Organism>();
                foreach (Organism o in Control.universe.Organisms)
                {
                    // SelectedItem is typed object, so this compares references: only organisms
                    // holding this exact Species instance match.
                    if (o.Species == this.cBoxSpecies.SelectedItem)
                    {
                        if (this.radioButton1.Checked)
                        {
                            ++count;
                            list.Add(o);
                        }
                        else if (this.radioButton2.Checked && this.numericUpDown1.Value > count)
                        {
                            ++count;
                            list.Add(o);
                        }
                    }
                }
                using (SaveFileDialog saveFileDialog = new SaveFileDialog())
                {
                    saveFileDialog.Filter = "XML File|*.xml";
                    saveFileDialog.Title = "Save DNA";
                    saveFileDialog.InitialDirectory = Environment.CurrentDirectory;
                    // The dialog result is not checked; only the file name decides whether to go
                    // on.
                    saveFileDialog.ShowDialog();
                    // When no file name was chosen, nothing is handed on.
                    if (string.Compare(saveFileDialog.FileName, "") == 0)
                        return;
                    Console.WriteLine(list.Count);
                    // The list and the chosen path go to XMLHerb's constructor; no reference to
                    // the new object is kept.
                    new XMLHerb(list, saveFileDialog.FileName);
                }
            }
            else
            {
                MessageBox.Show("You must select species first!");
            }
        }

        private void button4_Click(object sender, EventArgs e)
        {
            // The species comes from the second box; with nothing chosen, the cast yields null.
            // The population spreads over the spawn area "Entire map".
            Control.universe.AddPopulation(Convert.ToInt32(this.numericUpDown2.Value), (Species)this.cBoxSpecies2.SelectedItem, "Entire map");
            Program.visualization.loadMap2();
            Program.visualization.initDraw();
        }

        /// <summary>
        /// Builds one Organism per "Organism" element, each given the species passed in rather than
        /// one read from the file.
        /// </summary>
        private List<Organism> loadOrganimsFromFile(string FileName, Species species)
        {
            List<Organism> organismList = new List<Organism>();
            XmlDocument xmlDocument = new XmlDocument();
            // With no resolver, the document loads without fetching external DTDs or entities.
            xmlDocument.XmlResolver = null;
            xmlDocument.Load(FileName);
            foreach (XmlNode organismInfo in xmlDocument.GetElementsByTagName("Organism"))
            {
                foreach (XmlNode info in organismInfo)
                {
                    if (string.Compare(info.Name, "GeneCount") == 0)
                        Convert.ToInt32(info.ChildNodes[0].Value);
                    if (string.Compare(info.Name, "ConditionsCount") == 0)
                        Convert.ToInt32(info.ChildNodes[0].Value);
                    if (string.Compare(info.Name, "ActionsCount") == 0)
                        Convert.ToInt32(info.ChildNodes[0].Value);
                    // Each child of a DNA element is one gene. Its Conditions and Actions children
                    // give names, read as the text of each entry's first child node.
                    if (string.Compare(info.Name, "DNA") == 0)
                    {
                        List<RuleGene> genes = new List<RuleGene>();
                        int geneCount = 0;
                        List<string> conditionNames = new List<string>();
                        List<string> actionNames = new List<string>();
                        foreach (XmlNode gene in info)
                        {
                            // A gene node without children still yields a RuleGene, with empty
                            // condition and action lists.
                            if (gene.HasChildNodes)
                            {
                                foreach (XmlNode line in gene.ChildNodes)
                                {
                                    if (string.Compare(line.Name, "Conditions") == 0)
                                    {
                                        if (line.HasChildNodes)
                                        {
                                            foreach (XmlNode condition in line.ChildNodes)
                                                conditionNames.Add(condition.ChildNodes[0].Value);
                                        }
                                    }
                                    else if (string.Compare(line.Name, "Actions") == 0 && line.HasChildNodes)
                                    {
                                        foreach (XmlNode action in line.ChildNodes)
                                            actionNames.Add(action.ChildNodes[0].Value);
                                    }
                                }
                            }
                            List<Condition> conditionList = new List<Condition>();
                            List<Model.Rules.Action> actionList = new List<Model.Rules.Action>();
                            for (int index = 0; index < conditionNames.Count; ++index)
                            {
                                // Names are matched by Name against Program.ExistingConditions. A
                                // name with no match is dropped, and a name matching several
                                // entries adds each of them.
                                foreach (Condition condition in Program.ExistingConditions)
                                {
                                    if (condition.Name == conditionNames[index])
                                        conditionList.Add(condition);
                                }
                            }
                            for (int index = 0; index < actionNames.Count; ++index)
                            {
                                foreach (Model.Rules.Action action in Program.ExistingActions)
                                {
                                    if (action.Name == actionNames[index])
                                        actionList.Add(action);
                                }
                            }
                            // Gene numbers start at 1. A DNA element with three gene nodes gives
                            // genes 1, 2 and 3.
                            ++geneCount;
                            genes.Add(new RuleGene(conditionList, actionList, geneCount));
                            // Cleared so that the next gene starts with no names from this one.
                            conditionNames.Clear();
                            actionNames.Clear();
                        }
                        organismList.Add(new Organism(species, genes));
                    }
                }
            }
            return organismList;
        }

        private Species loadSpeciesFromFile(string FileName)
        {
            // The index is read before the new species is added to ListOfSpecies by the caller.
            int listIndex = Program.DataSource.getListIndex();
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.XmlResolver = null;
            xmlDocument.Load(FileName);
            XmlNodeList nodes = xmlDocument.GetElementsByTagName("SpeciesDeclaration");
            // If the file lacks a field, it keeps this default: green, or 0 for the numbers.
            Color speciesColor = Color.Green;
            int geneCount = 0;
            int maxEnergy = 0;
            int ageLimit = 0;
            int ageVariance = 0;
            int conditionsCount = 0;
            int actionsCount = 0;
            List<string> actionNames = new List<string>();
            List<string> conditionNames = new List<string>();
            // If there are several SpeciesDeclaration elements, later scalar values overwrite
            // earlier ones. Condition and action names gather across all of them.
            foreach (XmlNode speciesInfo in nodes)
            {
                foreach (XmlNode info in speciesInfo)
                {
                    if (string.Compare(info.Name, "GeneCount") == 0)
                        geneCount = Convert.ToInt32(info.ChildNodes[0].Value);
                    if (string.Compare(info.Name, "PopulationSize") == 0)
                        Convert.ToInt32(info.ChildNodes[0].Value);
                    if (string.Compare(info.Name, "SpeciesColor") == 0)
                        speciesColor = HerbalUtil.ColorFromName(info.ChildNodes[0].Value);
                    if (string.Compare(info.Name, "MaxEnergy") == 0)
                        maxEnergy = Convert.ToInt32(info.ChildNodes[0].Value);
                    if (string.Compare(info.Name, "ConditionsCount") == 0)
                        conditionsCount = Convert.ToInt32(info.ChildNodes[0].Value);
                    if (string.Compare(info.Name, "ActionsCount") == 0)
                        actionsCount = Convert.ToInt32(info.ChildNodes[0].Value);
                    if (string.Compare(info.Name, "GeneSelection") == 0)
                        Convert.ToInt32(info.ChildNodes[0].Value);
                    if (string.Compare(info.Name, "AgeLimit") == 0)
                        ageLimit = Convert.ToInt32(info.ChildNodes[0].Value);
                    if (string.Compare(info.Name, "AgeVariance") == 0)
                        ageVariance = Convert.ToInt32(info.ChildNodes[0].Value);
                    if (string.Compare(info.Name, "Conditions") == 0)
                    {
                        foreach (XmlNode condition in info)
                        {
                            if (condition.HasChildNodes)
                                conditionNames.Add(condition.ChildNodes[0].Value);
                        }
                    }
                    if (string.Compare(info.Name, "Actions") == 0)
                    {
                        foreach (XmlNode action in info)
                        {
                            if (action.HasChildNodes)
                                actionNames.Add(action.ChildNodes[0].Value);
                        }
                    }
                }
            }
            // Names are turned into Condition and Action objects by DataSource.
            List<Condition> conditionsList = Program.DataSource.getConditionsList(conditionNames);
            List<Model.Rules.Action> actionsList = Program.DataSource.getActionsList(actionNames);
            // The argument order puts actionsCount before conditionsCount.
            return new Species(listIndex, speciesColor, geneCount, maxEnergy, ageLimit, ageVariance, actionsCount, conditionsCount, conditionsList, actionsList, true, new List<Species>());
        }

        private void button5_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = "XML File|*.xml";
                openFileDialog.Title = "Load DNA";
                openFileDialog.InitialDirectory = Environment.CurrentDirectory;
                openFileDialog.ShowDialog();
                if (string.Compare(openFileDialog.FileName, "") == 0)
                    return;
                // The file is read first for its SpeciesDeclaration and then for its Organism
                // elements.
                Program.DataSource.ListOfSpecies.Add(this.loadSpeciesFromFile(openFileDialog.FileName));
                // The element just appended, so the organisms get the species loaded from this
                // file.
                Species species = Program.DataSource.ListOfSpecies[Program.DataSource.ListOfSpecies.Count - 1];
                this.loadOrganimsFromFile(openFileDialog.FileName, species);
                Control.universe.AddPopulation(this.loadOrganimsFromFile(openFileDialog.FileName, species), species, "Entire map");
                // One entry each is appended to the population-size and spawn-area lists alongside
                // the new species.
                Program.DataSource.ListOfPopulationsSize.Add(0);
                Program.DataSource.ListOfSpawnAreas.Add("Entire map");
                Program.visualization.loadMap2();
                Program.visualization.initDraw();
            }
        }

        private void HeroUse_VisibleChanged(object sender, EventArgs e)
        {
            // Unbinding first makes the boxes read the lists again, and fresh binding contexts drop
            // the list positions kept from before, which Mono would select again, out of range.
            this.lBoxSelectedHeroes.BindingContext = new BindingContext();
            // Runs both when the form is shown and when it is hidden.
            this.lBoxSelectedHeroesCount.BindingContext = new BindingContext();
            this.lBoxSelectedHeroesCount.DataSource = null;
            this.lBoxSelectedHeroesCount.DataSource = Program.DataSource.ListOfSelectedHeroesCount;
            this.lBoxSelectedHeroes.DataSource = null;
            this.lBoxSelectedHeroes.DataSource = Program.DataSource.ListOfSelectedHeroes;
            // Emptied before refilling, so no hero is listed twice. Heroes selected or added
            // elsewhere since the last showing are taken into account.
            this.lBoxHeroes.Items.Clear();
            foreach (Organism o in Program.DataSource.ListOfHeroes)
            {
                if (o.Species.GeneCount == ((RuleBasedDNA)o.Dna).Genes.Count)
                {
                    if (Program.DataSource.ListOfSelectedHeroes.Find(fo => fo.GetHashCode() == o.GetHashCode()) == null)
                        this.lBoxHeroes.Items.Add(o);
                }
            }
            // Rebinding picks up species added while the form was hidden, such as those loaded by
            // button5_Click.
            this.cBoxSpecies.DataSource = Program.DataSource.ListOfSpecies;
            this.cBoxSpecies2.DataSource = Program.DataSource.ListOfSpecies;
        }
    }
}
