namespace Herbal.Model
{
    /// <summary>
    /// Represents a generic gene.
    /// </summary>
    public abstract class Gene
    {
        /// <summary>
        /// Applies the gene to the organism; the returned flag is the gene's result for that
        /// organism.
        /// </summary>
        public abstract bool Use(Organism organism);

        /// <summary>
        /// Does all the necessary mutations to a gene.
        /// </summary>
        /// <param name="species">The species to which the gene belongs.</param>
        public abstract void Mutate(Species species);

        protected Gene() { }
    }
}
