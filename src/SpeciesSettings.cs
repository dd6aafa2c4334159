/*
 * Edits the species held in Program.DataSource through a Windows Forms panel. Selecting an entry
 * in lBoxAllSpecies fills the panel from that Species and from ListOfPopulationsSize and
 * ListOfSpawnAreas at the same index. Apply runs saveChanges, which validates the text boxes,
 * passes the values to changeSpecies and rebinds the list. Conditions, actions and prey are moved
 * between an "all" list box and a species list box. Species can be added with default values,
 * removed from the three parallel lists, written to XML, or read from XML into a newly added
 * species that saveChanges then stores.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Herbal.Model;
using Herbal.Model.Rules;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Reflection;
using WebChart;

namespace Herbal
{
    public partial class SpeciesSettings : Form
    {
        

        public SpeciesSettings()
        {
            InitializeComponent();
            // Index 0 is "Random", the first of the two items added in InitializeComponent.
            // SpeciesSettings_Load later replaces it with 1.
            cBoxGeneSelection.SelectedIndex = 0;
            lBoxAllSpecies.DataSource = null;
            // Rebinds after clearing, for the same reason as the rebind in btnAddNewSpecies_Click.
            lBoxAllSpecies.DataSource = Program.DataSource.getSpeciesList();
            // Calls the overload with no parameter. It shows DefaultValues and puts every existing
            // condition and action into the species lists.
            clearSpeciesInfo();

        }

        

        

        /// <summary>
        /// kontrola cisel
        /// </summary>
        /// <param name="forced">pokud je nastaveno na true tak pokud je textbox prazdny zbarvi ho na cerveno</param>
        public bool numberControl(TextBox tBox, bool forced)
        {
            if (tBox.Text != string.Empty)
            {
                try
                {
                    // Convert.ToInt32 throws FormatException on non-numeric text and
                    // OverflowException outside the int range. Both reach the catch below.
                    int a = Convert.ToInt32(tBox.Text);
                    if (a <= 0)
                    {
                        tBox.BackColor = Color.Coral;
                        return false;
                    }
                    tBox.BackColor = Color.White;
                    return true;
                }
                catch (Exception)
                {
                    tBox.BackColor = Color.Coral;
                    return false;
                }
            }
            else
            {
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


        /// <summary>
        /// Same rules as numberControl except that 0 is accepted. "0" returns true, "-1" returns
        /// false. Used for population size and age variance, where zero is a valid value.
        /// </summary>
        public bool numberControlZeroAllowed(TextBox tBox, bool forced)
        {
            if (tBox.Text != string.Empty)
            {
                try
                {
                    int a = Convert.ToInt32(tBox.Text);
                    // Only negatives are rejected here. This is where the method differs from
                    // numberControl's "<= 0" test.
                    if (a < 0)
                    {
                        tBox.BackColor = Color.Coral;
                        return false;
                    }
                    tBox.BackColor = Color.White;
                    return true;
                }
                catch (Exception)
                {
                    tBox.BackColor = Color.Coral;
                    return false;
                }
            }
            else
            {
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



        /// <summary>
        /// Nacte dostupne akce a podminky v pripade ze je vytvoren novy druh a jeste neni vybran
        /// </summary>
        private void loadConditionsAndActions()
        {
            lBoxAllConditions.Items.Clear();
            lBoxSpeciesConditions.Items.Clear();
            lBoxAllActions.Items.Clear();
            lBoxSpeciesActions.Items.Clear();

            for (int i = 0; i < Program.ExistingActions.Count; i++)
            {
                lBoxAllActions.Items.Add(Program.ExistingActions[i].Name);
            }


            for (int i = 0; i < Program.ExistingConditions.Count; i++)
            {
                lBoxAllConditions.Items.Add(Program.ExistingConditions[i].Name);
            }
        }

        /// <summary>
        /// Nacte dostupne akce a podminky v pripade ze jsou jiz druhy vybrany
        /// </summary>
        private void loadConditionsAndActionsAsSelected()
        {
            lBoxAllConditions.Items.Clear();
            lBoxSpeciesConditions.Items.Clear();
            lBoxAllActions.Items.Clear();
            lBoxSpeciesActions.Items.Clear();

            for (int i = 0; i < Program.ExistingActions.Count; i++)
            {
                lBoxSpeciesActions.Items.Add(Program.ExistingActions[i].Name);
            }


            for (int i = 0; i < Program.ExistingConditions.Count; i++)
            {
                lBoxSpeciesConditions.Items.Add(Program.ExistingConditions[i].Name);
            }
        }

        

        //Tlacitka

        /// <summary>
        /// Prida novy druh
        /// </summary>
        private void btnAddNewSpecies_Click(object sender, EventArgs e)
        {
            int i = Program.DataSource.getListIndex();
            Program.DataSource.addDefaultSpecies(i);
            // Control.universe can be null. The counters are cleared only when it exists.
            if (Control.universe != null)
            {
                Control.universe.ClearCounters();
            }
            lBoxAllSpecies.DataSource = null;
            lBoxAllSpecies.DataSource = Program.DataSource.getSpeciesList();
            // Items.Count - 1 is the last position in the list just rebound.
            lBoxAllSpecies.SelectedIndex = (lBoxAllSpecies.Items.Count - 1);
        }

        private void button10_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Odstrani druh
        /// </summary>
        private void btnRemoveSpecies_Click(object sender, EventArgs e)
        {
            int deletedIndex = lBoxAllSpecies.SelectedIndex;
            try
            {
                Program.DataSource.getSpeciesList().RemoveAt(deletedIndex);
                Program.DataSource.ListOfPopulationsSize.RemoveAt(deletedIndex);
                Program.DataSource.ListOfSpawnAreas.RemoveAt(deletedIndex);
            }
            catch
            {
            }
            // The species left are numbered 1..count again, as the report counter keys
            // ("Species_1" to "Species_<count>") assume.
            for (int i = 0; i < Program.DataSource.getSpeciesList().Count; i++)
            {
                // Example: ids 1, 2, 3 with index 1 removed leave two species, which get ids 1 and
                // 2.
                Program.DataSource.getSpeciesList()[i].Id = i + 1;
            }
            // A fresh binding context drops the list position kept from before the removal, which
            // Mono would select again, out of range.
            lBoxAllSpecies.BindingContext = new BindingContext();
            lBoxAllSpecies.DataSource = null;
            lBoxAllSpecies.DataSource = Program.DataSource.getSpeciesList();
        }


        /// <summary>
        /// defaultni hodnoty po stisknuti NEW
        /// </summary>
        private void clearSpeciesInfo()
        {
            tBoxSpeciesCount.Text = Program.DataSource.DefaultValues.populationCount.ToString();
            tBoxActionsCount.Text = Program.DataSource.DefaultValues.actionsCount.ToString();
            tBoxConditionsCount.Text = Program.DataSource.DefaultValues.conditionsCount.ToString();
            tBoxGeneCount.Text = Program.DataSource.DefaultValues.geneCount.ToString();
            tBoxMaxEnergy.Text = Program.DataSource.DefaultValues.maxEnergy.ToString();
            tBoxAgeVariance.Text = Program.DataSource.DefaultValues.ageVariance.ToString();
            tBoxAgeLimit.Text = Program.DataSource.DefaultValues.ageLimit.ToString();
            cBoxFood.Checked = false;
            loadConditionsAndActionsAsSelected();
        }

        /// <summary>
        /// Same defaults as clearSpeciesInfo(), except that conditions and actions all go to the
        /// "all" lists. The selection handler relies on this, because it then moves only the
        /// selected species' own items across.
        /// </summary>
        private void clearSpeciesInfoDefault()
        {
            tBoxSpeciesCount.Text = Program.DataSource.DefaultValues.populationCount.ToString();
            tBoxActionsCount.Text = Program.DataSource.DefaultValues.actionsCount.ToString();
            tBoxConditionsCount.Text = Program.DataSource.DefaultValues.conditionsCount.ToString();
            tBoxGeneCount.Text = Program.DataSource.DefaultValues.geneCount.ToString();
            tBoxMaxEnergy.Text = Program.DataSource.DefaultValues.maxEnergy.ToString();
            tBoxAgeVariance.Text = Program.DataSource.DefaultValues.ageVariance.ToString();
            tBoxAgeLimit.Text = Program.DataSource.DefaultValues.ageLimit.ToString();
            cBoxFood.Checked = false;
            loadConditionsAndActions();
        }

        /// <summary>
        /// vymazani vsech textboxu pro forced true
        /// </summary>
        private void clearSpeciesInfo(bool forced)
        {
            tBoxActionsCount.Text = string.Empty;
            tBoxConditionsCount.Text = string.Empty;
            tBoxGeneCount.Text = string.Empty;
            tBoxSpeciesCount.Text = string.Empty;
            tBoxMaxEnergy.Text = string.Empty;
            tBoxAgeVariance.Text = string.Empty;
            tBoxAgeLimit.Text = string.Empty;
            cBoxFood.Checked = false;
            loadConditionsAndActions();

        }

        

        /// <summary>
        /// pridat condition
        /// </summary>
        private void btnAddOneCondition_Click(object sender, EventArgs e)
        {
            if (lBoxAllConditions.SelectedItem != null)
            {
                lBoxSpeciesConditions.Items.Add(lBoxAllConditions.SelectedItem);
                lBoxAllConditions.Items.Remove(lBoxAllConditions.SelectedItem);
            }
        }

        /// <summary>
        /// pridat action
        /// </summary>
        private void btnAddOneAction_Click(object sender, EventArgs e)
        {
            if (lBoxAllActions.SelectedItem != null)
            {
                lBoxSpeciesActions.Items.Add(lBoxAllActions.SelectedItem);
                lBoxAllActions.Items.Remove(lBoxAllActions.SelectedItem);
            }
        }

        /// <summary>
        /// odebrat condition
        /// </summary>
        private void btnRemoveOneCondition_Click(object sender, EventArgs e)
        {
            if (lBoxSpeciesConditions.SelectedItem != null)
            {
                lBoxAllConditions.Items.Add(lBoxSpeciesConditions.SelectedItem);
                lBoxSpeciesConditions.Items.Remove(lBoxSpeciesConditions.SelectedItem);
            }
        }

        /// <summary>
        /// odebrat action
        /// </summary>
        private void btnRemoveOneAction_Click(object sender, EventArgs e)
        {
            if (lBoxSpeciesActions.SelectedItem != null)
            {
                lBoxAllActions.Items.Add(lBoxSpeciesActions.SelectedItem);
                lBoxSpeciesActions.Items.Remove(lBoxSpeciesActions.SelectedItem);
            }
        }

        /// <summary>
        /// Load
        /// </summary>
        private void btnLoadFromFile_Click(object sender, EventArgs e)
        {
            // Blanks the form before the dialog opens. Cancelling leaves FileName empty, and the
            // defaults are then shown again by clearSpeciesInfo below.
            clearSpeciesInfo(true);
            // A new dialog is created here. The designer's openFileDialog1 is not used.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "XML File|*.xml";
            ofd.Title = "Open species setting";
            ofd.InitialDirectory = Environment.CurrentDirectory;
            // The DialogResult is ignored. Whether a file was chosen is decided only by FileName
            // being non-empty.
            ofd.ShowDialog();
            if (ofd.FileName != "")
            {
                // Loading adds a new species rather than overwriting the selected one.
                loadSpeciesFromFile(ofd.FileName);
            }
            else
            {
                clearSpeciesInfo();
            }
        }




        /// <summary>
        /// Save
        /// </summary>
        private void btnSaveToFile_Click(object sender, EventArgs e)
        {
            //kontrola cisel a nebo prazdne textboxy
            if (numberControlZeroAllowed(tBoxSpeciesCount, true) & numberControl(tBoxGeneCount, true) & numberControl(tBoxMaxEnergy, true) &                 numberControl(tBoxConditionsCount, true) & numberControl(tBoxActionsCount, true) & numberControl(tBoxAgeLimit, true) &
                lBoxSpeciesConditions.Items.Count > 0 & lBoxSpeciesActions.Items.Count > 0 & numberControlZeroAllowed(tBoxAgeVariance, true))
            {
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Filter = "XML File|*.xml";
                sfd.Title = "Save species setting";
                sfd.InitialDirectory = Environment.CurrentDirectory;
                sfd.ShowDialog();

                // Cancelling the dialog leaves FileName empty and nothing is written.
                if (sfd.FileName != "")
                {
                    saveSpeciesToFile(sfd.FileName);
                }
            }
        }

        /// <summary>
        /// Close
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            Close();
        }








        /// <summary>
        /// Wired to tBoxSpeciesCount. It validates while typing with forced false, so an empty box
        /// stays white and zero is accepted.
        /// </summary>
        private void tBoxHerbCount_TextChanged(object sender, EventArgs e)
        {
            numberControlZeroAllowed(tBoxSpeciesCount, false);
        }

        /// <summary>
        /// With forced false, typing is checked without flagging an empty box. Empty or invalid
        /// values are caught later, when saveChanges or btnSaveToFile_Click call the checks with
        /// forced true.
        /// </summary>
        private void tBoxGeneCount_TextChanged(object sender, EventArgs e)
        {
            numberControl(tBoxGeneCount, false);
        }

        private void tBoxMaxEnergy_TextChanged(object sender, EventArgs e)
        {
            numberControl(tBoxMaxEnergy, false);
        }

        private void tBoxConditionsCount_TextChanged(object sender, EventArgs e)
        {
            numberControl(tBoxConditionsCount, false);
        }

        private void tBoxActionsCount_TextChanged(object sender, EventArgs e)
        {
            numberControl(tBoxActionsCount, false);
        }

        /// <summary>
        /// load Form
        /// </summary>
        private void SpeciesSettings_Load(object sender, EventArgs e)
        {
            // Fills the colour combo box with the names of Color's public static properties, so
            // Color.FromName can turn each entry back into a colour in drawColors and saveChanges.
            Type colorType = typeof(System.Drawing.Color);
            // Získání vlastností struktury Color, vyfiltrování pouze statických vlastností s public modifikátorem přístupu
            System.Reflection.PropertyInfo[] propInfoList = colorType.GetProperties(BindingFlags.Static | BindingFlags.DeclaredOnly | BindingFlags.Public);
            foreach (System.Reflection.PropertyInfo c in propInfoList)
            {
                // Names longer than 11 characters are skipped. "Red" or "AliceBlue" stay, and
                // "LightGoldenrodYellow" (20 characters) is left out.
                if (c.Name.Length <= 11)
                {
                    cBoxColors.Items.Add(c.Name);
                }
            }
            // Drops whichever name reflection returned first, then selects the new first entry.
            cBoxColors.Items.RemoveAt(0);
            cBoxColors.SelectedIndex = 0;
            // Selects "Sequential", overriding the index 0 set in the constructor.
            cBoxGeneSelection.SelectedIndex = 1;
            // These exact strings matter. loadSpeciesFromFile matches them by text, and
            // lBoxAllSpecies_SelectedIndexChanged selects by the string stored in
            // ListOfSpawnAreas, which must equal one of them.
            cBoxSpawnArea.Items.Add("Entire map");
            cBoxSpawnArea.Items.Add("Northern half");
            cBoxSpawnArea.Items.Add("Eastern half");
            cBoxSpawnArea.Items.Add("Southern half");
            cBoxSpawnArea.Items.Add("Western half");
            cBoxSpawnArea.SelectedIndex = 0;
            // The species selected by the constructor's binding is shown again, now that the
            // colours are there.
            lBoxAllSpecies_SelectedIndexChanged(this, EventArgs.Empty);
        }

        /**
         * Ulozi nastaveni druhu do XML souboru
         */
        private void saveSpeciesToFile(string FileName)
        {
            // The order of the AppendChild calls below is only for readability. loadSpeciesFromFile
            // looks up each element by tag name, so it does not depend on order.
            XmlDocument xmldoc = new XmlDocument();
            // Writes the form's current field values, not the stored species, as text elements
            // under a SpeciesDeclaration root. Numbers are written as the raw text box strings,
            // which btnSaveToFile_Click has already validated. Colour, gene selection and spawn
            // area are written as their display strings.
            XmlDeclaration xmldecl = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            XmlElement rootNode = xmldoc.CreateElement("SpeciesDeclaration");
            // DocumentElement is still null here, so InsertBefore appends the declaration. It
            // therefore lands ahead of the root, which is appended next.
            xmldoc.InsertBefore(xmldecl, xmldoc.DocumentElement);
            xmldoc.AppendChild(rootNode);

            XmlElement xePopSize = xmldoc.CreateElement("PopulationSize");
            XmlText xtPopSize = xmldoc.CreateTextNode(tBoxSpeciesCount.Text);
            xePopSize.AppendChild(xtPopSize);

            XmlElement xeSpeciesColor = xmldoc.CreateElement("SpeciesColor");
            XmlText xtSpeciesColor = xmldoc.CreateTextNode(cBoxColors.SelectedItem.ToString());
            xeSpeciesColor.AppendChild(xtSpeciesColor);

            XmlElement xeGeneCount = xmldoc.CreateElement("GeneCount");
            XmlText xtGeneCount = xmldoc.CreateTextNode(tBoxGeneCount.Text);
            xeGeneCount.AppendChild(xtGeneCount);

            XmlElement xeMaxEnergy = xmldoc.CreateElement("MaxEnergy");
            XmlText xtMaxEnergy = xmldoc.CreateTextNode(tBoxMaxEnergy.Text);
            xeMaxEnergy.AppendChild(xtMaxEnergy);

            XmlElement xeConditionCount = xmldoc.CreateElement("ConditionsCount");
            XmlText xtConditionCount = xmldoc.CreateTextNode(tBoxConditionsCount.Text);
            xeConditionCount.AppendChild(xtConditionCount);

            XmlElement xeActionCount = xmldoc.CreateElement("ActionsCount");
            XmlText xtActionCount = xmldoc.CreateTextNode(tBoxActionsCount.Text);
            xeActionCount.AppendChild(xtActionCount);

            XmlElement xeGeneSelection = xmldoc.CreateElement("GeneSelection");
            XmlText xtGeneSelection = xmldoc.CreateTextNode(cBoxGeneSelection.SelectedItem.ToString());
            xeGeneSelection.AppendChild(xtGeneSelection);

            XmlElement xeSpawnArea = xmldoc.CreateElement("SpawnArea");
            XmlText xtSpawnArea = xmldoc.CreateTextNode(cBoxSpawnArea.SelectedItem.ToString());
            xeSpawnArea.AppendChild(xtSpawnArea);

            XmlElement xeAgeLimit = xmldoc.CreateElement("AgeLimit");
            XmlText xtAgeLimit = xmldoc.CreateTextNode(tBoxAgeLimit.Text);
            xeAgeLimit.AppendChild(xtAgeLimit);

            XmlElement xeAgeVariance = xmldoc.CreateElement("AgeVariance");
            XmlText xtAgeVariance = xmldoc.CreateTextNode(tBoxAgeVariance.Text);
            xeAgeVariance.AppendChild(xtAgeVariance);

            XmlElement xeConditions = xmldoc.CreateElement("Conditions");
            for (int i = 0; i < lBoxSpeciesConditions.Items.Count; i++)
            {
                XmlElement xeCondition = xmldoc.CreateElement("Condition");
                // The species lists hold name strings, so the cast matches what the load handlers
                // and loadSpeciesFromFile put in.
                XmlText xtCondition = xmldoc.CreateTextNode((string)lBoxSpeciesConditions.Items[i]);
                xeCondition.AppendChild(xtCondition);
                xeConditions.AppendChild(xeCondition);
            }

            XmlElement xeActions = xmldoc.CreateElement("Actions");
            for (int i = 0; i < lBoxSpeciesActions.Items.Count; i++)
            {
                XmlElement xeAction = xmldoc.CreateElement("Action");
                XmlText xtAction = xmldoc.CreateTextNode((string)lBoxSpeciesActions.Items[i]);
                xeAction.AppendChild(xtAction);
                xeActions.AppendChild(xeAction);
            }

            rootNode.AppendChild(xePopSize);
            rootNode.AppendChild(xeSpeciesColor);
            rootNode.AppendChild(xeGeneCount);
            rootNode.AppendChild(xeMaxEnergy);
            rootNode.AppendChild(xeConditionCount);
            rootNode.AppendChild(xeActionCount);
            rootNode.AppendChild(xeGeneSelection);
            rootNode.AppendChild(xeSpawnArea);
            rootNode.AppendChild(xeAgeLimit);
            rootNode.AppendChild(xeAgeVariance);
            rootNode.AppendChild(xeConditions);
            rootNode.AppendChild(xeActions);

            // XmlDocument.Save writes the file with the UTF-8 declaration created above, replacing
            // an existing file of that name.
            xmldoc.Save(FileName);
        }
        
        /**
         * Nacte druh z XML souboru
         */
        private void loadSpeciesFromFile(string FileName)
        {
            // First adds a default species and selects it, the same way btnAddNewSpecies_Click
            // does. The file's values then overwrite the panel, and saveChanges at the end stores
            // them into that new species. If a tag is missing from the file, the panel keeps the
            // default species' value for it.
            int i = Program.DataSource.getListIndex();
            Program.DataSource.addDefaultSpecies(i);
            lBoxAllSpecies.DataSource = null;
            lBoxAllSpecies.DataSource = Program.DataSource.getSpeciesList();
            groupBox1.Visible = true;
            // Setting SelectedIndex runs lBoxAllSpecies_SelectedIndexChanged, which fills the
            // panel with the new default species before the file is read.
            lBoxAllSpecies.SelectedIndex = lBoxAllSpecies.Items.Count - 1;

            XmlDocument xmldoc = new XmlDocument();
            // With no resolver, external DTDs and entities referenced by the file are not fetched.
            xmldoc.XmlResolver = null;

            xmldoc.Load(FileName);
            XmlNodeList popsizenode = xmldoc.GetElementsByTagName("PopulationSize");
            // If a tag appears more than once, every match is visited and the last one wins.
            foreach (XmlNode node in popsizenode)
            {
                tBoxSpeciesCount.Text = node.ChildNodes[0].Value;
            }

            popsizenode = xmldoc.GetElementsByTagName("SpeciesColor");
            foreach (XmlNode node in popsizenode)
            {
                try
                {
                    int a = 0;
                    // Keeps the index of the last matching name. With no match, a stays 0 and the
                    // first colour is selected. If the element is empty, the lookup throws and the
                    // catch also selects index 0.
                    for (int j = 0; j < cBoxColors.Items.Count; j++)
                    {
                        if (cBoxColors.Items[j].ToString() == node.ChildNodes[0].Value.ToString())
                        {
                            a = j;
                        }
                    }
                    cBoxColors.SelectedIndex = a;
                }
                catch
                {
                    cBoxColors.SelectedIndex = 0;
                }
            }

            popsizenode = xmldoc.GetElementsByTagName("GeneCount");
            foreach (XmlNode node in popsizenode)
            {
                tBoxGeneCount.Text = node.ChildNodes[0].Value;
            }

            popsizenode = xmldoc.GetElementsByTagName("MaxEnergy");
            foreach (XmlNode node in popsizenode)
            {
                tBoxMaxEnergy.Text = node.ChildNodes[0].Value;
            }


            popsizenode = xmldoc.GetElementsByTagName("ConditionsCount");
            foreach (XmlNode node in popsizenode)
            {
                tBoxConditionsCount.Text = node.ChildNodes[0].Value;
            }

            popsizenode = xmldoc.GetElementsByTagName("ActionsCount");
            foreach (XmlNode node in popsizenode)
            {
                tBoxActionsCount.Text = node.ChildNodes[0].Value;
            }

            popsizenode = xmldoc.GetElementsByTagName("GeneSelection");
            foreach (XmlNode node in popsizenode)
            {
                try
                {
                    int a = 0;
                    // "Random" gives 0 and "Sequential" gives 1. Unknown text, or an empty element
                    // through the catch, gives 0.
                    for (int j = 0; j < cBoxGeneSelection.Items.Count; j++)
                    {
                        if (cBoxGeneSelection.Items[j].ToString() == node.ChildNodes[0].Value)
                        {
                            a = j;
                        }
                    }
                    cBoxGeneSelection.SelectedIndex = a;
                }
                catch
                {
                    cBoxGeneSelection.SelectedIndex = 0;
                }
            }

            popsizenode = xmldoc.GetElementsByTagName("SpawnArea");
            foreach (XmlNode node in popsizenode)
            {
                try
                {
                    int a = 0;
                    // Matched against the five area names added in SpeciesSettings_Load. Unknown
                    // text selects "Entire map".
                    for (int j = 0; j < cBoxSpawnArea.Items.Count; j++)
                    {
                        if (cBoxSpawnArea.Items[j].ToString() == node.ChildNodes[0].Value)
                        {
                            a = j;
                        }
                    }
                    cBoxSpawnArea.SelectedIndex = a;
                }
                catch
                {
                    cBoxSpawnArea.SelectedIndex = 0;
                }
            }

            popsizenode = xmldoc.GetElementsByTagName("AgeLimit");
            foreach (XmlNode node in popsizenode)
            {
                tBoxAgeLimit.Text = node.ChildNodes[0].Value;
            }

            popsizenode = xmldoc.GetElementsByTagName("AgeVariance");
            foreach (XmlNode node in popsizenode)
            {
                tBoxAgeVariance.Text = node.ChildNodes[0].Value;
            }

            // The default species' conditions and actions go back to the "all" lists, so the
            // species gets only those of the file.
            loadConditionsAndActions();
            // Collects the text of every child of every Conditions element, then moves each name
            // across. A name missing from lBoxAllConditions is still added to the species list,
            // and Remove simply finds nothing.
            List<string> conditionList = new List<string>();
            popsizenode = xmldoc.GetElementsByTagName("Conditions");
            {
                foreach (XmlNode node in popsizenode)
                {
                    if (node.HasChildNodes)
                    {
                        foreach (XmlNode node2 in node.ChildNodes)
                        {
                            conditionList.Add(node2.ChildNodes[0].Value);
                        }
                    }
                }

                foreach (string condition in conditionList)
                {
                    lBoxSpeciesConditions.Items.Add(condition);
                    lBoxAllConditions.Items.Remove(condition);
                }
            }

            List<string> actionList = new List<string>();
            popsizenode = xmldoc.GetElementsByTagName("Actions");
            {
                foreach (XmlNode node in popsizenode)
                {
                    if (node.HasChildNodes)
                    {
                        foreach (XmlNode node2 in node.ChildNodes)
                        {
                            actionList.Add(node2.ChildNodes[0].Value);
                        }
                    }
                }

                foreach (string action in actionList)
                {
                    lBoxSpeciesActions.Items.Add(action);
                    lBoxAllActions.Items.Remove(action);
                }
                // Stores the loaded values into the species added above. If any check in
                // saveChanges fails, the file's values stay only in the form and the added species
                // keeps its defaults until Apply succeeds.
                saveChanges();
            }
        }

        /// <summary>
        /// AddRange copies the items before Clear empties the source. Reversing the two calls would
        /// move nothing. The other three bulk move handlers follow the same order.
        /// </summary>
        private void btnAddAllConditions_Click(object sender, EventArgs e)
        {
            lBoxSpeciesConditions.Items.AddRange(lBoxAllConditions.Items);
            lBoxAllConditions.Items.Clear();
        }

        private void btnRemoveAllConditions_Click(object sender, EventArgs e)
        {
            lBoxAllConditions.Items.AddRange(lBoxSpeciesConditions.Items);
            lBoxSpeciesConditions.Items.Clear();
        }

        private void btnAddAllActions_Click(object sender, EventArgs e)
        {
            lBoxSpeciesActions.Items.AddRange(lBoxAllActions.Items);
            lBoxAllActions.Items.Clear();
        }

        private void btnRemoveAllActions_Click(object sender, EventArgs e)
        {
            lBoxAllActions.Items.AddRange(lBoxSpeciesActions.Items);
            lBoxSpeciesActions.Items.Clear();
        }

        private void groupBox2_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Owner-draws one entry of cBoxColors, whose DrawMode is OwnerDrawFixed. It paints a
        /// swatch of the named colour starting 60 px from the left and inset 3 px top and bottom,
        /// then draws the name in black over the item bounds. e.Index is -1 when there is no item
        /// to draw, and nothing is painted then.
        /// </summary>
        private void drawColors(object sender, DrawItemEventArgs e)
        {
            Graphics graphics = e.Graphics;

            // Get the bounds for the item that is being drawn.
            Rectangle rectangle = e.Bounds;

            // Draw the text for the current item.
            if (e.Index >= 0)
            {
                string colorName = ((ComboBox)sender).Items[e.Index].ToString();
                // A new Font and SolidBrush are created for every item that is drawn, and disposed
                // once it is drawn.
                Font font = new Font("Arial", 9, FontStyle.Regular);
                Color color = Color.FromName(colorName);

                Brush brush = new SolidBrush(color);

                e.DrawBackground();
                graphics.FillRectangle(brush, rectangle.X + 60, rectangle.Y + 3, rectangle.Width - 10, rectangle.Height - 6);
                graphics.DrawString(colorName, font, System.Drawing.Brushes.Black, rectangle);
                font.Dispose();
                brush.Dispose();
            }
        }


        private void cBoxColors_DrawItem(object sender, DrawItemEventArgs e)
        {
            drawColors(sender, e);
        }

        private void cBoxColors_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void tBoxAgeLimit_TextChanged(object sender, EventArgs e)
        {
            numberControl(tBoxAgeLimit, false);
        }

        /// <summary>
        /// Runs on each change of the species selection and directly from SpeciesSettings_Load. It
        /// shows the panel and resets it with clearSpeciesInfoDefault. If something is selected, it
        /// then fills the fields from the Species object and from ListOfPopulationsSize and
        /// ListOfSpawnAreas at the same index, and moves the species' own conditions, actions and
        /// prey across.
        /// </summary>
        private void lBoxAllSpecies_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!groupBox1.Visible) 
            {
                groupBox1.Visible = true;
            }
            clearSpeciesInfoDefault();
            lblSpieciesName.Visible = true;
            if (lBoxAllSpecies.SelectedItem != null)
            {
                int i = lBoxAllSpecies.SelectedIndex;
                int population = Program.DataSource.ListOfPopulationsSize[i];
                
                Species species = (Species)lBoxAllSpecies.SelectedItem;
                lblSpieciesName.Text = species.ToString();
                tBoxSpeciesCount.Text = population.ToString();
                tBoxGeneCount.Text = species.GeneCount.ToString();
                tBoxMaxEnergy.Text = species.EnergyLimit.ToString();
                tBoxConditionsCount.Text = species.ConditionCount.ToString();
                tBoxActionsCount.Text = species.ActionCount.ToString();
                tBoxAgeLimit.Text = species.AgeLimitMean.ToString();
                tBoxAgeVariance.Text = species.AgeLimitVariance.ToString();
                // GeneSelectionMethod is used directly as the index, so it must be 0 or 1, the two
                // entries of cBoxGeneSelection.
                cBoxGeneSelection.SelectedIndex = species.GeneSelectionMethod;
                cBoxFood.Checked = species.EatsBasicFood;
                
                try
                {
                    // Starts at index 1 and moves to the last entry whose name equals
                    // SpeciesColor, so with no match the second colour stays selected. If this
                    // runs before SpeciesSettings_Load has filled cBoxColors, index 1 is out of
                    // range, the catch takes it and the panel is hidden.
                    cBoxColors.SelectedIndex = 1;
                    for (int j = 0; j < cBoxColors.Items.Count; j++)
                    {
                        if ((string)cBoxColors.Items[j] == species.SpeciesColor)
                        {
                            cBoxColors.SelectedIndex = j;
                        }
                    }
                }
                catch
                {
                    groupBox1.Visible = false;
                }
                
                cBoxSpawnArea.SelectedItem = Program.DataSource.ListOfSpawnAreas[i];

                // Each stored condition name goes to the species list and is removed from the
                // "all" list that clearSpeciesInfoDefault just filled.
                foreach (Condition cond in species.AvailableConditions)
                {
                    lBoxSpeciesConditions.Items.Add(cond.Name);
                    lBoxAllConditions.Items.Remove(cond.Name);
                }

                foreach (Herbal.Model.Rules.Action action in species.AvailableActions)
                {
                    lBoxSpeciesActions.Items.Add(action.Name);
                    lBoxAllActions.Items.Remove(action.Name);
                }

                List<Species> ListSpecies = Program.DataSource.getSpeciesList();
                lBoxAllSpecies2.Items.Clear();
                lBoxPrey.Items.Clear();
                // The candidate list holds the Species objects themselves, including the selected
                // species. The prey entries are then taken out of it, matched by Equals.
                for (int j = 0; j < ListSpecies.Count; j++)
                {
                    lBoxAllSpecies2.Items.Add(ListSpecies[j]);
                }
                for (int j = 0; j < species.Food.Count; j++)
                {
                    lBoxPrey.Items.Add(species.Food[j]);
                    lBoxAllSpecies2.Items.Remove(species.Food[j]);
                }
            }
        }

        /// <summary>
        /// Moves the selected Species object from the candidate list to the prey list. The remove
        /// handler below does the reverse. Like the condition and action handlers, they do nothing
        /// when no item is selected.
        /// </summary>
        private void btnAddOnePrey_Click(object sender, EventArgs e)
        {
            if (lBoxAllSpecies2.SelectedItem != null)
            {
                lBoxPrey.Items.Add(lBoxAllSpecies2.SelectedItem);
                lBoxAllSpecies2.Items.Remove(lBoxAllSpecies2.SelectedItem);
            }
        }

        private void btnRemoveOnePrey_Click(object sender, EventArgs e)
        {
            if (lBoxPrey.SelectedItem != null)
            {
                lBoxAllSpecies2.Items.Add(lBoxPrey.SelectedItem);
                lBoxPrey.Items.Remove(lBoxPrey.SelectedItem);
            }
        }

        private void btnAddAllPrey_Click(object sender, EventArgs e)
        {
            lBoxPrey.Items.AddRange(lBoxAllSpecies2.Items);
            lBoxAllSpecies2.Items.Clear();
        }

        private void btnRemoveAllPrey_Click(object sender, EventArgs e)
        {
            lBoxAllSpecies2.Items.AddRange(lBoxPrey.Items);
            lBoxPrey.Items.Clear();
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            saveChanges();
        }

        /// <summary>
        /// Validates the panel and, if everything passes, writes it into the selected species
        /// through changeSpecies. The single &amp; runs every check, so each invalid box is
        /// coloured. Both species lists must be non-empty, and the selected colour text must not be
        /// an empty string.
        /// </summary>
        private void saveChanges()
        {
            if (numberControlZeroAllowed(tBoxSpeciesCount, true) & numberControl(tBoxGeneCount, true)
                & numberControl(tBoxMaxEnergy, true) & numberControl(tBoxConditionsCount, true) &
                numberControl(tBoxActionsCount, true) & numberControl(tBoxAgeLimit, true) & numberControlZeroAllowed(tBoxAgeVariance, true) &
                lBoxSpeciesConditions.Items.Count > 0 & lBoxSpeciesActions.Items.Count > 0 & (string)cBoxColors.SelectedItem != string.Empty)
            {
                // Reads the selected index before anything else, because the list rebind at the
                // end resets selection and the same index is restored afterwards.
                int selectedIndex = lBoxAllSpecies.SelectedIndex;
                // These conversions cannot throw here, because the checks above have just parsed
                // each of these texts successfully.
                int population = Convert.ToInt32(tBoxSpeciesCount.Text);
                int geneCount = Convert.ToInt32(tBoxGeneCount.Text);
                int maxEnergy = Convert.ToInt32(tBoxMaxEnergy.Text);
                int conditionCount = Convert.ToInt32(tBoxConditionsCount.Text);
                int actionCount = Convert.ToInt32(tBoxActionsCount.Text);
                int ageLimit = Convert.ToInt32(tBoxAgeLimit.Text);
                int ageVariance = Convert.ToInt32(tBoxAgeVariance.Text);
                int geneselection = cBoxGeneSelection.SelectedIndex;
                // Writes the selected colour name to the console output.
                Console.WriteLine(cBoxColors.SelectedItem.ToString());
                string speciesColor = (string)cBoxColors.SelectedItem;
                // The name and the Color built from it are both passed to changeSpecies.
                Color color = Color.FromName(speciesColor);
                List<string> conditions = new List<string>();
                for (int i = 0; i < lBoxSpeciesConditions.Items.Count; i++)
                {
                    conditions.Add((string)lBoxSpeciesConditions.Items[i]);
                }
                List<string> actions = new List<string>();
                for (int i = 0; i < lBoxSpeciesActions.Items.Count; i++)
                {
                    actions.Add((string)lBoxSpeciesActions.Items[i]);
                }
                string spawnArea = (string)cBoxSpawnArea.SelectedItem;
                bool food = cBoxFood.Checked;
                List<Species> foodSpeciesList = new List<Species>();
                // The prey list holds Species objects, not names, so these are the instances from
                // getSpeciesList added in lBoxAllSpecies_SelectedIndexChanged.
                foreach (Species spe in lBoxPrey.Items)
                {
                    foodSpeciesList.Add(spe);
                }

                Species checkedSpecies = Program.DataSource.ListOfSpecies[selectedIndex];

                // Only a change to the gene, condition or action count triggers this. The heroes
                // that belong to the species are found by comparing each hero's Species with
                // checkedSpecies using ==.
                if (geneCount != checkedSpecies.GeneCount || conditionCount != checkedSpecies.ConditionCount || actionCount != checkedSpecies.ActionCount)
                {
                    List<int> inCondition = new List<int>();
                    bool flag = false;
                    for (int i = 0; i < Program.DataSource.ListOfHeroes.Count; i++)
                    {
                        if (Program.DataSource.ListOfHeroes[i].Species == checkedSpecies)
                        {
                            inCondition.Add(i);
                            flag = true;
                        }
                    }

                    if (flag)
                    {
                        // Asks before deleting. Declining keeps every other edit but restores the
                        // three counts, so the heroes stay consistent with the species.
                        if (MessageBox.Show("This action will delete heroes belong to this species.\nProceed?", "Warning", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            // Removes from the highest index down, so earlier indices stay valid.
                            // With heroes at 2 and 5, index 5 goes first; removing 2 first would
                            // shift the other hero to 4.
                            for (int i = inCondition.Count - 1; i >= 0; i--)
                            {
                                Program.DataSource.ListOfHeroes.RemoveAt(inCondition[i]);
                            }
                        }
                        else
                        {
                            geneCount = checkedSpecies.GeneCount;
                            conditionCount = checkedSpecies.ConditionCount;
                            actionCount = checkedSpecies.ActionCount;
                        }
                    }
                }

                Program.DataSource.changeSpecies(selectedIndex, geneCount, maxEnergy, ageLimit, ageVariance, conditionCount, actionCount, geneselection, speciesColor, color,
                    conditions, actions, population, spawnArea, food, foodSpeciesList);
                // Rebinding resets the selection. Restoring selectedIndex runs
                // lBoxAllSpecies_SelectedIndexChanged, which reloads the panel from the updated
                // species.
                lBoxAllSpecies.DataSource = null;
                lBoxAllSpecies.DataSource = Program.DataSource.getSpeciesList();
                lBoxAllSpecies.SelectedIndex = selectedIndex;
            }
        }

        /// <summary>
        /// This is the handler the designer wires to the Apply button.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            saveChanges();
        }
    }
}
