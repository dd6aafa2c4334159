/*
 * Writes organism populations and single DNA strands to XML files, and reads species and organisms
 * back from such files. The population constructor builds a document rooted at Organisms. It adds
 * one SpeciesDeclaration taken from the first organism's species, then one Organism element per
 * member, each holding its gene count, per-gene condition and action counts, and a DNA list of
 * LineOfDNA entries. The organism field tells addSpecies and addGenes whether to attach under the
 * Organisms root or at the document root. The two load methods each parse a file on their own,
 * matching saved condition and action names against existing objects to rebuild Species and
 * Organism instances.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Herbal.Model;
using System.Xml;
using System.Windows.Forms;
using Herbal.Model.Rules;
using Action = Herbal.Model.Rules.Action;

namespace Herbal.GUI
{
    class XMLHerb
    {
        /// <summary>
        /// Document built by a saving constructor; the load methods use their own local document
        /// instead.
        /// </summary>
        private XmlDocument xmlDoc;
        private XmlDeclaration xmlDeclaration;
        /// <summary>
        /// Placement selector read by addSpecies and addGenes: 2 appends SpeciesDeclaration and
        /// Organism under organismNode, 1 appends a Hero under organismNode, and any other value (0
        /// in the DNA constructor) appends straight to the document root.
        /// </summary>
        private int organism;
        /// <summary>
        /// Organisms root element; set only by the population constructor, so it stays null in the
        /// DNA constructor.
        /// </summary>
        private XmlElement organismNode;

        /// <summary>
        /// Creates an instance with no document, for calling loadOrganimsFromFile and
        /// loadSpeciesFromFile.
        /// </summary>
        public XMLHerb()
        {
        }
        /// <summary>
        /// An empty list returns without building a document or writing the file. Only
        /// population[0].Species is written, so every organism is saved under that one species
        /// declaration.
        /// </summary>
        public XMLHerb(List<Organism> population, String FileName)
        {
            if (population.Count> 0)
            {
                xmlDoc = new XmlDocument();
                xmlDeclaration = xmlDoc.CreateXmlDeclaration("1.0", "utf-8", null);
                // The document has no root yet, so DocumentElement is null and the declaration
                // becomes the first node, ahead of the root appended next.
                xmlDoc.InsertBefore(xmlDeclaration, xmlDoc.DocumentElement);
                organismNode = xmlDoc.CreateElement("Organisms");
                xmlDoc.AppendChild(organismNode);
                // Must be set before addSpecies and addGenes run, since it makes both append under
                // organismNode.
                organism = 2;
                addSpecies(population[0].Species);
                foreach (Organism organ in population)
                {
                    addGenes(organ.Dna);
                }
                // XmlDocument.Save replaces any existing file at that path.
                xmlDoc.Save(FileName);
            }
        }
        /// <summary>
        /// Saves one DNA strand with no species declaration; organism stays 0, so addGenes makes a
        /// Hero element the document root, a tag loadOrganimsFromFile does not search for.
        /// </summary>
        public XMLHerb(DNA dna, String filename)
        {
            xmlDoc = new XmlDocument();
            xmlDeclaration = xmlDoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmlDoc.InsertBefore(xmlDeclaration, xmlDoc.DocumentElement);
            addGenes(dna);
            xmlDoc.Save(filename);
        }
        /// <summary>
        /// Writes the species settings as SpeciesDeclaration children in a fixed order, ending with
        /// the names of the available conditions and actions. Some element names differ from the
        /// properties they come from, and loadSpeciesFromFile matches the element names:
        /// EnergyLimit is saved as MaxEnergy, AgeLimitMean as AgeLimit, AgeLimitVariance as
        /// AgeVariance.
        /// </summary>
        void addSpecies(Species species)
        {
            XmlElement speciesNode;
            if (organism > 0)
            {
                speciesNode = xmlDoc.CreateElement("SpeciesDeclaration");
                organismNode.AppendChild(speciesNode);
            }
            else
            {
                speciesNode = xmlDoc.CreateElement("SpeciesDeclaration");
                xmlDoc.AppendChild(speciesNode);

            }

            XmlElement colorNode = xmlDoc.CreateElement("SpeciesColor");
            // Saved by color name, or by ARGB value in hexadecimal for a colour that has no name,
            // so loading with HerbalUtil.ColorFromName gives the same color back.
            XmlText textColor = xmlDoc.CreateTextNode(species.Color.Name);
            colorNode.AppendChild(textColor);

            XmlElement geneCountNode = xmlDoc.CreateElement("GeneCount");
            XmlText textGeneCount = xmlDoc.CreateTextNode(species.GeneCount.ToString());
            geneCountNode.AppendChild(textGeneCount);

            XmlElement maxEnergyNode = xmlDoc.CreateElement("MaxEnergy");
            XmlText textMaxEnergy = xmlDoc.CreateTextNode(species.EnergyLimit.ToString());
            maxEnergyNode.AppendChild(textMaxEnergy);

            XmlElement conditionCountNode = xmlDoc.CreateElement("ConditionsCount");
            XmlText textconditionCount = xmlDoc.CreateTextNode(species.ConditionCount.ToString());
            conditionCountNode.AppendChild(textconditionCount);

            XmlElement actionsCountNode = xmlDoc.CreateElement("ActionsCount");
            XmlText textActionsCount = xmlDoc.CreateTextNode(species.ActionCount.ToString());
            actionsCountNode.AppendChild(textActionsCount);

            XmlElement geneSelectionNode = xmlDoc.CreateElement("GeneSelection");
            XmlText textGeneSelectionMethod = xmlDoc.CreateTextNode(species.GeneSelectionMethod.ToString());
            geneSelectionNode.AppendChild(textGeneSelectionMethod);

            XmlElement ageLimitNode = xmlDoc.CreateElement("AgeLimit");
            XmlText textAgeLimit = xmlDoc.CreateTextNode(species.AgeLimitMean.ToString());
            ageLimitNode.AppendChild(textAgeLimit);

            XmlElement ageLimitVarianceNode = xmlDoc.CreateElement("AgeVariance");
            XmlText textAgeLimitVariance = xmlDoc.CreateTextNode(species.AgeLimitVariance.ToString());
            ageLimitVarianceNode.AppendChild(textAgeLimitVariance);

            XmlElement conditionsNode = xmlDoc.CreateElement("Conditions");
            int i;
            XmlElement conditionNode;
            XmlText textCondition;
            // One Condition element per available condition, holding only its Name; loading
            // rebuilds the objects from these names.
            for (i = 0; i < species.AvailableConditions.Count; i++)
            {
                conditionNode = xmlDoc.CreateElement("Condition");
                textCondition = xmlDoc.CreateTextNode(species.AvailableConditions[i].Name);
                conditionNode.AppendChild(textCondition);
                conditionsNode.AppendChild(conditionNode);


            }

            XmlElement actionsNode = xmlDoc.CreateElement("Actions");
            int j;
            XmlElement actionNode;
            XmlText textAction;
            for (j = 0; j < species.AvailableActions.Count; j++)
            {
                actionNode = xmlDoc.CreateElement("Action");
                textAction = xmlDoc.CreateTextNode(species.AvailableActions[j].Name);
                actionNode.AppendChild(textAction);
                actionsNode.AppendChild(actionNode);
            }


            speciesNode.AppendChild(colorNode);
            speciesNode.AppendChild(geneCountNode);
            speciesNode.AppendChild(maxEnergyNode);
            speciesNode.AppendChild(conditionCountNode);
            speciesNode.AppendChild(actionsCountNode);
            speciesNode.AppendChild(geneSelectionNode);
            speciesNode.AppendChild(ageLimitNode);
            speciesNode.AppendChild(ageLimitVarianceNode);
            speciesNode.AppendChild(conditionsNode);
            speciesNode.AppendChild(actionsNode);
        }
        /// <summary>
        /// Writes one organism's rule genes under a Hero or Organism element chosen by the organism
        /// field. Dna must be a RuleBasedDNA, or the cast throws InvalidCastException.
        /// </summary>
        void addGenes(DNA Dna)
        {
            XmlElement dna;
            List<RuleGene> genes = ((RuleBasedDNA)Dna).Genes;
            if (organism == 1)
            {
                dna = xmlDoc.CreateElement("Hero");
                organismNode.AppendChild(dna);
            }
            else if (organism == 2)
            {
                dna = xmlDoc.CreateElement("Organism");
                organismNode.AppendChild(dna);
            }
            else
            {
                dna = xmlDoc.CreateElement("Hero");
                xmlDoc.AppendChild(dna);

            }

            // GeneCount is always written; with zero genes it is the only child, and the count and
            // DNA elements below are skipped.
            XmlElement dnaCount = xmlDoc.CreateElement("GeneCount");
            XmlText textdna = xmlDoc.CreateTextNode(genes.Count.ToString());
            dnaCount.AppendChild(textdna);
            dna.AppendChild(dnaCount);
            if (genes.Count > 0)
            {
                // Both counts come from the first gene alone; a first gene with 2 conditions and 1
                // action writes 2 and 1, whatever later genes hold.
                XmlElement conditionCount = xmlDoc.CreateElement("ConditionsCount");
                XmlText textCondition = xmlDoc.CreateTextNode(genes[0].Conditions.Count.ToString());
                conditionCount.AppendChild(textCondition);

                XmlElement actionCount = xmlDoc.CreateElement("ActionsCount");
                XmlText textAction = xmlDoc.CreateTextNode(genes[0].Actions.Count.ToString());
                actionCount.AppendChild(textAction);

                XmlElement dnaDeclaration = xmlDoc.CreateElement("DNA");
                // Each gene becomes a LineOfDNA with a Conditions list followed by an Actions
                // list, each entry only a name, in the gene's own order.
                for (int i = 0; i < genes.Count; i++)
                {
                    XmlElement lineOfDNA = xmlDoc.CreateElement("LineOfDNA");
                    XmlElement conditions = xmlDoc.CreateElement("Conditions");
                    for (int k = 0; k < genes[i].Conditions.Count; k++)
                    {
                        XmlElement valueOfCondition = xmlDoc.CreateElement("Condition");
                        XmlText condName = xmlDoc.CreateTextNode(genes[i].Conditions[k].Name);
                        valueOfCondition.AppendChild(condName);
                        conditions.AppendChild(valueOfCondition);
                    }
                    lineOfDNA.AppendChild(conditions);
                    XmlElement actions = xmlDoc.CreateElement("Actions");
                    for (int j = 0; j < genes[i].Actions.Count; j++)
                    {
                        XmlElement valueOfAction = xmlDoc.CreateElement("Action");
                        XmlText ActionName = xmlDoc.CreateTextNode(genes[i].Actions[j].Name);
                        valueOfAction.AppendChild(ActionName);
                        actions.AppendChild(valueOfAction);
                    }

                    lineOfDNA.AppendChild(actions);
                    dnaDeclaration.AppendChild(lineOfDNA);
                }

                // Appended after GeneCount, giving the child order GeneCount, ConditionsCount,
                // ActionsCount, DNA.
                dna.AppendChild(conditionCount);
                dna.AppendChild(actionCount);
                dna.AppendChild(dnaDeclaration);
            }

        }
        /// <summary>
        /// Rebuilds organisms from every Organism element in the file, at any depth, all assigned
        /// the species passed in rather than one read from the file. Only DNA children produce
        /// results, one Organism per DNA element, so an Organism element without DNA adds nothing.
        /// </summary>
        public List<Organism> loadOrganimsFromFile(String FileName, Species species)
        {
            List<Organism> population = new List<Organism>();
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(FileName);
            XmlNodeList nodes = xmlDoc.GetElementsByTagName("Organism");
            List<RuleGene> genes;
            int geneCount = 0;
            foreach (XmlNode organismInfo in nodes)
            {
                foreach (XmlNode info in organismInfo)
                {
                    if (info.Name == "GeneCount")
                        Convert.ToInt32(info.ChildNodes[0].Value);
                    if (info.Name == "ConditionsCount")
                        Convert.ToInt32(info.ChildNodes[0].Value);
                    if (info.Name == "ActionsCount")
                        Convert.ToInt32(info.ChildNodes[0].Value);
                    if (info.Name == "DNA")
                    {
                        // genes and geneCount restart for each DNA element, so numbering begins
                        // again at 1 for every organism.
                        genes = new List<RuleGene>();
                        geneCount = 0;
                        List<string> conditionNames = new List<string>();
                        List<string> actionNames = new List<string>();
                        // Each child of DNA (a LineOfDNA as written by addGenes) yields one
                        // RuleGene; a child with no content gives a gene with empty condition and
                        // action lists.
                        foreach (XmlNode gene in info)
                        {
                            if (gene.HasChildNodes)
                            {
                                foreach (XmlNode line in gene.ChildNodes)
                                {
                                    if (line.Name == "Conditions")
                                    {
                                        if (line.HasChildNodes)
                                        {
                                            foreach (XmlNode condition in line.ChildNodes)
                                            {
                                                // Every Condition and Action element is expected to
                                                // hold a text node, as ChildNodes[0].Value is read
                                                // directly.
                                                conditionNames.Add(condition.ChildNodes[0].Value);
                                            }
                                        }
                                    }
                                    else if (line.Name == "Actions")
                                    {
                                        if (line.HasChildNodes)
                                        {
                                            foreach (XmlNode action in line.ChildNodes)
                                            {
                                                actionNames.Add(action.ChildNodes[0].Value);
                                            }
                                        }
                                    }
                                }
                            }


                            List<Condition> conditions = new List<Condition>();
                            List<Action> actions = new List<Action>();
                            // Names are compared exactly against Program.ExistingConditions: a
                            // name with no match is dropped, and a name matched by several entries
                            // adds each of them, keeping the saved order.
                            for (int i = 0; i < conditionNames.Count; i++)
                            {
                                foreach (Condition cond in Program.ExistingConditions)
                                {
                                    if (cond.Name == conditionNames[i])
                                    {
                                        conditions.Add(cond);
                                    }
                                }
                            }
                            for (int i = 0; i < actionNames.Count; i++)
                            {
                                foreach (Action act in Program.ExistingActions)
                                {
                                    if (act.Name == actionNames[i])
                                    {
                                        actions.Add(act);
                                    }
                                }
                            }
                            // Incremented before use, so the first gene gets 1, the second 2, and
                            // so on.
                            geneCount++;
                            genes.Add(new RuleGene(conditions, actions, geneCount));
                            // Both name lists live across the whole gene loop, so clearing them
                            // keeps this gene's names out of the next one.
                            conditionNames.Clear();
                            actionNames.Clear();
                        }
                        population.Add(new Organism(species, genes));
                    }
                }

            }
            return population;
        }

        /// <summary>
        /// Builds a Species from the SpeciesDeclaration children, taking its index from
        /// Program.DataSource before the file is read. Missing elements keep the defaults set here:
        /// green, with zero counts, energy and age values.
        /// </summary>
        public Species loadSpeciesFromFile(string FileName)
        {
            int index = Program.DataSource.getListIndex();
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(FileName);
            XmlNodeList nodes = xmlDoc.GetElementsByTagName("SpeciesDeclaration");
            Color color = Color.Green;
            int geneCount = 0;
            int maxEnergy = 0;
            int conditionsCount = 0;
            int actionsCount = 0;
            int ageLimit = 0;
            int ageVariance = 0;
            List<string> actionName = new List<string>();
            List<string> conditionName = new List<string>();
            // With several SpeciesDeclaration elements, later scalar values overwrite earlier
            // ones, while condition and action names from all of them accumulate.
            foreach (XmlNode speciesInfo in nodes)
            {
                foreach (XmlNode info in speciesInfo)
                {
                    if (info.Name == "GeneCount")
                    {
                        geneCount = Convert.ToInt32(info.ChildNodes[0].Value);
                    }
                    if (info.Name == "PopulationSize")
                    {
                        Convert.ToInt32(info.ChildNodes[0].Value);
                    }
                    if (info.Name == "SpeciesColor")
                    {
                        color = HerbalUtil.ColorFromName(info.ChildNodes[0].Value);
                    }
                    if (info.Name == "MaxEnergy")
                    {
                        maxEnergy = Convert.ToInt32(info.ChildNodes[0].Value);
                    }
                    if (info.Name == "ConditionsCount")
                    {
                        conditionsCount = Convert.ToInt32(info.ChildNodes[0].Value);
                    }
                    if (info.Name == "ActionsCount")
                    {
                        actionsCount = Convert.ToInt32(info.ChildNodes[0].Value);
                    }
                    if (info.Name == "GeneSelection")
                    {
                        Convert.ToInt32(info.ChildNodes[0].Value);
                    }
                    if (info.Name == "AgeLimit")
                    {
                        ageLimit = Convert.ToInt32(info.ChildNodes[0].Value);
                    }
                    if (info.Name == "AgeVariance")
                    {
                        ageVariance = Convert.ToInt32(info.ChildNodes[0].Value);
                    }
                    if (info.Name == "Conditions")
                    {
                        // Empty Condition elements fail the HasChildNodes check and add no name.
                        foreach (XmlNode gene in info)
                        {
                            if (gene.HasChildNodes)
                            {
                                conditionName.Add(gene.ChildNodes[0].Value);
                            }
                        }
                    }
                    if (info.Name == "Actions")
                    {
                        foreach (XmlNode gene in info)
                        {
                            if (gene.HasChildNodes)
                            {
                                actionName.Add(gene.ChildNodes[0].Value);
                            }
                        }
                    }
                }
            }
            // Names become objects through Program.DataSource rather than the ExistingConditions
            // scan used when loading organisms.
            List<Condition> conditions = Program.DataSource.getConditionsList(conditionName);
            List<Action> actions = Program.DataSource.getActionsList(actionName);
            return new Species(index,color,geneCount,maxEnergy,ageLimit,ageVariance,actionsCount,conditionsCount,conditions,actions,true,new List<Species>());

        }

    }
}
