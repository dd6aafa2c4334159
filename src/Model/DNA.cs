namespace Herbal.Model
{
    /// <summary>
    /// Represents the genome of an organism.
    /// </summary>
    public abstract class DNA
    {
        /// <summary>
        /// Chooses the gene the organism follows in this tick and uses it.
        /// </summary>
        public abstract void SelectGene(Organism organism);
    }
}
