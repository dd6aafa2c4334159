using System.Collections.Generic;
using Herbal.Model.Rules;
using Action = Herbal.Model.Rules.Action;

namespace Herbal.Model
{
    /// <summary>
    /// A genome of rule genes.
    /// </summary>
    public class RuleBasedDNA : DNA
    {
        private List<RuleGene> genes;

        public List<RuleGene> Genes
        {
            get { return genes; }
        }

        /// <summary>
        /// A new genome of GeneCount random genes, drawn from the species' own conditions and
        /// actions.
        /// </summary>
        public RuleBasedDNA(Species species)
        {
            genes = new List<RuleGene>();
            for (int i = 1; i <= species.GeneCount; i++)
            {
                genes.Add(Program.DataSource.generateGene(species.ConditionCount, species.ActionCount, i, species.AvailableConditions, species.AvailableActions));
            }
        }

        /// <summary>
        /// A hero's genome: the genes are taken as they are.
        /// </summary>
        public RuleBasedDNA(List<RuleGene> genes)
        {
            this.genes = genes;
        }

        /// <summary>
        /// A clone's genome: mutated copies of the parent's genes.
        /// </summary>
        public RuleBasedDNA(List<RuleGene> parentGenes, Species species)
        {
            genes = new List<RuleGene>();
            foreach (RuleGene gene in parentGenes)
            {
                AddMutatedCopy(gene, species);
            }
        }

        public RuleBasedDNA(RuleBasedDNA parent, Species species)
            : this(parent.Genes, species)
        {
        }

        /// <summary>
        /// A crossed genome: gene by gene, the mother's or the father's, with equal chance, then
        /// mutated. The mother's gene count is kept.
        /// </summary>
        public RuleBasedDNA(RuleBasedDNA mother, RuleBasedDNA father, Species species)
        {
            genes = new List<RuleGene>();
            for (int i = 0; i < mother.Genes.Count; i++)
            {
                bool fromFather = i < father.Genes.Count && Universe.random.Next(2) == 1;
                AddMutatedCopy(fromFather ? father.Genes[i] : mother.Genes[i], species);
            }
        }

        private void AddMutatedCopy(RuleGene gene, Species species)
        {
            RuleGene copy = new RuleGene(new List<Condition>(gene.Conditions), new List<Action>(gene.Actions), genes.Count + 1);
            copy.Mutate(species);
            genes.Add(copy);
        }

        /// <summary>
        /// Uses the first gene whose conditions hold, in order for "Sequential" selection (1) and in
        /// a random order for "Random" selection (0), which picks any holding gene with equal
        /// chance. When no gene holds, the null action runs.
        /// </summary>
        public override void SelectGene(Organism organism)
        {
            List<RuleGene> order = genes;
            if (organism.Species.GeneSelectionMethod == 0)
            {
                order = new List<RuleGene>(genes);
                HerbalUtil.ShuffleList(order);
            }
            foreach (RuleGene gene in order)
            {
                if (gene.Use(organism))
                {
                    return;
                }
            }
            ActionNull.Instance.Execute(organism);
        }
    }
}
