/*
 * Tests rule genes in the model: whether a gene's actions run, how a DNA picks a gene, how copying
 * mutates genes and crossing mixes them, how a universe tick adds and removes organisms, which
 * per-species report keys appear, how a saved population loads back, and whether the graph keeps
 * report values. Each test starts from World.Build; most place organisms with World.Put and then
 * read named report counters through World.Counter or look at Control.universe. Several tests set
 * static Config fields. The assembly turns off parallel test runs, so tests do not race on these
 * shared settings.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Herbal.GUI;
using Herbal.Model;
using Herbal.Model.Rules;
using Xunit;
using Action = Herbal.Model.Rules.Action;

namespace Herbal.Tests
{
    /// <summary>
    /// Rule genes: using them, selecting them, mutating and crossing them, and keeping them in XML.
    /// </summary>
    public class GeneTests
    {
        /// <summary>
        /// Builds a gene from exactly one condition and the given actions, in the given order.
        /// </summary>
        private static RuleGene Gene(Condition condition, params Action[] actions)
        {
            return new RuleGene(new List<Condition> { condition }, actions.ToList(), 1);
        }

        [Fact]
        public void ARuleActsOnlyWhenAllItsConditionsHoldAndStopsAtDeath()
        {
            // Both conditions must hold for the gene to act. Always false fails, so Use returns
            // false and the organism keeps facing NORTH.
            Species species = World.Build()[0];
            Organism me = World.Put(species, 3, 3, Organism.NORTH);
            me.Energy = 1;
            RuleGene never = new RuleGene(new List<Condition> { ConditionAlwaysTrue.Instance, ConditionAlwaysFalse.Instance }, new List<Action> { ActionTurnLeft.Instance }, 1);
            Assert.False(never.Use(me));
            Assert.Equal(Organism.NORTH, me.Orientation);

            // Energy 1 should leave the organism dead after its first action. Turn left takes it
            // from NORTH to WEST, and Turn right, the second action, must never run, so its
            // counter stays 0.
            Assert.True(Gene(ConditionAlwaysTrue.Instance, ActionTurnLeft.Instance, ActionTurnRight.Instance).Use(me));
            Assert.Equal(Organism.WEST, me.Orientation);
            Assert.Equal(0f, World.Counter("Species_1 all Turn right execution count"));
        }

        [Fact]
        public void SelectionUsesTheFirstHoldingGeneOrAnyHoldingGeneOrTheNullAction()
        {
            Species species = World.Build()[0];
            Organism me = World.Put(species, 3, 3, Organism.NORTH);
            me.Energy = 10000;
            RuleBasedDNA dna = new RuleBasedDNA(new List<RuleGene> {
                Gene(ConditionAlwaysFalse.Instance, ActionTurnLeft.Instance),
                Gene(ConditionAlwaysTrue.Instance, ActionTurnRight.Instance),
                Gene(ConditionAlwaysTrue.Instance, ActionWait.Instance) });

            // Method 1 takes the first gene whose condition holds. Gene 0 fails, so gene 1 (Turn
            // right) is chosen on all 20 calls and Wait is never chosen.
            species.GeneSelectionMethod = 1;
            for (int i = 0; i < 20; i++) dna.SelectGene(me);
            Assert.Equal(20f, World.Counter("Species_1 all Turn right execution count"));
            Assert.Equal(0f, World.Counter("Species_1 all Wait execution count"));

            // Method 0 may pick any gene that holds. Across 200 calls Wait should appear at least
            // once but not every time; the range 1 to 199 allows for that. Turn left never runs
            // because its condition is always false.
            species.GeneSelectionMethod = 0;
            for (int i = 0; i < 200; i++) dna.SelectGene(me);
            Assert.InRange(World.Counter("Species_1 all Wait execution count"), 1f, 199f);
            Assert.Equal(0f, World.Counter("Species_1 all Turn left execution count"));

            // This DNA keeps only the always-false gene, so no gene holds and the null action is
            // counted once.
            new RuleBasedDNA(dna.Genes.Take(1).ToList()).SelectGene(me);
            Assert.Equal(1f, World.Counter("Species_1 all Null action execution count"));
        }

        [Fact]
        public void CopiesMutateAtTheMutationRateIntoTheSpeciesOwnRules()
        {
            Species species = World.Build()[0];
            // The species offers one condition and one action, and both differ from the parent's.
            // A mutated gene can therefore only become exactly this pair, so the result at rate
            // 100 can be checked exactly.
            species.AvailableConditions = new List<Condition> { ConditionAlwaysFalse.Instance };
            species.AvailableActions = new List<Action> { ActionWait.Instance };
            RuleBasedDNA parent = new RuleBasedDNA(Enumerable.Range(0, 10).Select(i => Gene(ConditionAlwaysTrue.Instance, ActionTurnLeft.Instance)).ToList());

            // At rate 0 every copied gene keeps its Turn left action.
            Config.mutationRate = 0;
            RuleBasedDNA copy = new RuleBasedDNA(parent, species);
            Assert.All(copy.Genes, gene => Assert.Equal(new Action[] { ActionTurnLeft.Instance }, gene.Actions));

            // At rate 100 every condition and action of the copy is replaced from the species'
            // lists. The last assert shows that the copy does not share gene lists with the
            // parent.
            Config.mutationRate = 100;
            copy = new RuleBasedDNA(parent, species);
            Assert.All(copy.Genes, gene => Assert.Equal(new Condition[] { ConditionAlwaysFalse.Instance }, gene.Conditions));
            Assert.All(copy.Genes, gene => Assert.Equal(new Action[] { ActionWait.Instance }, gene.Actions));
            Assert.All(parent.Genes, gene => Assert.Equal(new Action[] { ActionTurnLeft.Instance }, gene.Actions));
        }

        [Fact]
        public void CrossingTakesEveryGeneFromOneParentAndKeepsTheMothersLength()
        {
            Species species = World.Build()[0];
            // Rate 0 keeps each inherited action as it came, so a gene's action shows which parent
            // it came from.
            Config.mutationRate = 0;
            RuleBasedDNA mother = new RuleBasedDNA(Enumerable.Range(0, 100).Select(i => Gene(ConditionAlwaysTrue.Instance, ActionTurnLeft.Instance)).ToList());
            RuleBasedDNA father = new RuleBasedDNA(Enumerable.Range(0, 50).Select(i => Gene(ConditionAlwaysTrue.Instance, ActionTurnRight.Instance)).ToList());
            // The child has the mother's 100 genes. Positions 0 to 49 should mix both parents; the
            // chance that all 50 come from one parent is about 2 in 2^50. The father has no genes
            // past 49, so positions 50 to 99 must all come from the mother.
            RuleBasedDNA child = new RuleBasedDNA(mother, father, species);
            Assert.Equal(100, child.Genes.Count);
            Assert.Contains(child.Genes.Take(50), gene => gene.Actions[0] == ActionTurnRight.Instance);
            Assert.Contains(child.Genes.Take(50), gene => gene.Actions[0] == ActionTurnLeft.Instance);
            Assert.All(child.Genes.Skip(50), gene => Assert.Same(ActionTurnLeft.Instance, gene.Actions[0]));
        }

        [Fact]
        public void TickAddsTheBornAndRemovesTheDeadAfterAllActed()
        {
            Species species = World.Build()[0];
            // Method 1 makes each organism run its only gene: the parent clones itself and the
            // starving organism waits.
            species.GeneSelectionMethod = 1;
            Organism parent = World.Put(species, 3, 3, Organism.NORTH);
            parent.Age = 200;
            parent.Dna = new RuleBasedDNA(new List<RuleGene> { Gene(ConditionAlwaysTrue.Instance, ActionClone.Instance) });
            Organism starving = World.Put(species, 5, 5, Organism.NORTH);
            starving.Energy = 1;
            starving.Dna = new RuleBasedDNA(new List<RuleGene> { Gene(ConditionAlwaysTrue.Instance, ActionWait.Instance) });
            // The parent is marked as selected so the tick can be checked to keep that selection
            // on it.
            Control.universe.selectOrg.selectedOne = parent;
            Control.universe.selectOrg.isSel = true;

            // After one tick the starving organism must be gone, a second organism of the species
            // must exist, and the selection must still point to the parent.
            Assert.Equal(2, Control.universe.Tick());
            Assert.DoesNotContain(starving, Control.universe.Organisms);
            Assert.Contains(Control.universe.Organisms, organism => organism != parent && organism.Species == species);
            Assert.Same(parent, Control.universe.selectOrg.selectedOne);
        }

        [Fact]
        public void PerSpeciesFrequenciesCountTheGenesWithoutTheGlobalFlags()
        {
            Species species = World.Build()[0];
            Organism me = World.Put(species, 3, 3, Organism.NORTH);
            me.Dna = new RuleBasedDNA(new List<RuleGene> { Gene(ConditionAlwaysTrue.Instance, ActionWait.Instance) });
            // App.Reset does not set these two flags, so the finally block sets them back to true
            // for later tests.
            Config.actionsFrequency = false;
            Config.conditionsFrequency = false;
            try
            {
                Hashtable report = Control.universe.GetReportData();
                // One organism with one gene gives frequency 1 for its action and its condition,
                // even with the global frequency flags off.
                Assert.Equal(1f, (float)report["Species_1 Wait frequency"]);
                Assert.Equal(1f, (float)report["Species_1 Always true frequency"]);
            }
            finally
            {
                Config.actionsFrequency = true;
                Config.conditionsFrequency = true;
            }
        }

        [Fact]
        public void SavedPopulationLoadsBackAsANewSpeciesWithTheSameGenes()
        {
            Species species = World.Build()[0];
            species.Color = System.Drawing.Color.FromArgb(10, 20, 30);
            World.Put(species, 3, 3, Organism.NORTH);
            World.Put(species, 4, 4, Organism.NORTH);
            List<Organism> saved = Control.universe.Organisms.ToList();
            // A new GUID gives every run its own file.
            string path = Path.Combine(Path.GetTempPath(), "Herbal population " + System.Guid.NewGuid() + ".xml");
            // Constructing XMLHerb with organisms and a path writes them to that file; the lines
            // below read it back.
            new XMLHerb(saved, path);

            // As the tools window loads a population.
            XMLHerb xmlh = new XMLHerb();
            // The loaded species is added after the built one, so it sits at index 1 and is named
            // Species_2.
            Program.DataSource.ListOfSpecies.Add(xmlh.loadSpeciesFromFile(path));
            Species loaded = Program.DataSource.ListOfSpecies[1];
            Control.universe.AddPopulation(xmlh.loadOrganimsFromFile(path, loaded), loaded, "Entire map");

            Assert.Equal("Species_2", loaded.ToString());
            Assert.Equal(species.Color.ToArgb(), loaded.Color.ToArgb());
            List<Organism> copies = Control.universe.Organisms.Where(organism => organism.Species == loaded).ToList();
            Assert.Equal(2, copies.Count);
            // Each loaded organism must also be placed on the map at its own row and column.
            Assert.All(copies, copy => Assert.Same(copy, Control.universe.Map[copy.Row, copy.Column]));
            // The genes are compared by the names of the second condition and the first action,
            // from the second saved organism and the second copy.
            Assert.Equal(((RuleBasedDNA)saved[1].Dna).Genes.Select(gene => gene.Conditions[1].Name + gene.Actions[0].Name),
                         ((RuleBasedDNA)copies[1].Dna).Genes.Select(gene => gene.Conditions[1].Name + gene.Actions[0].Name));
        }

        [Fact]
        public void GraphKeepsACopyOfEveryReport()
        {
            World.Build();
            using (Graph graph = new Graph())
            {
                graph.Show();
                App.Find<ComboBox>(graph, "cBoxStatistic").SelectedItem = "Population size";
                // The same Hashtable is changed between the two AddData calls. The line must still
                // hold 5 and then 7, which it can only do if each call keeps its own copy of the
                // values.
                Hashtable report = new Hashtable();
                report["Tick number"] = 20f;
                report["Population size"] = 5f;
                graph.AddData(report);
                report["Tick number"] = 40f;
                report["Population size"] = 7f;
                graph.AddData(report);
                WebChart.LineChart line = App.Private<WebChart.LineChart>(graph, "line");
                // The wait processes window messages until both points reach the line's data.
                App.WaitFor(() => line.Data.Count == 2);
                Assert.Equal(new float[] { 5f, 7f }, line.Data.Select(point => point.YValue));
                // The tick numbers 20 and 40 come back as the X labels "20" and "40".
                Assert.Equal(new string[] { "20", "40" }, line.Data.Select(point => point.XValue));
            }
        }
    }
}
