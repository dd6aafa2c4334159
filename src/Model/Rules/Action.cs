namespace Herbal.Model.Rules
{
    /// <summary>
    /// \brief An abstract class for the actions an organism executes when the conditions of a rule hold
    /// </summary>
    public abstract class Action
    {
        /// <summary>
        /// \brief A string with the name of the action
        /// </summary>
        protected string name;
        /// <summary>
        /// \brief Energy the action costs when it can be executed
        /// </summary>
        protected int energyCost;
        /// <summary>
        /// \brief Energy the organism loses when the action cannot be executed
        /// </summary>
        protected int penalization;
        /// <summary>
        /// \brief Number of ticks the organism stays busy after the action
        /// </summary>
        protected int numberOfTicks;
        /// <summary>
        /// \brief Utility matrix for handling the different orientations of an organisms, the same
        /// as the one of Condition
        /// </summary>
        protected static int[,] coordinateChanges = { { -1, 0 }, { 0, 1 }, { 1, 0 }, { 0, -1 } };

        public string Name
        {
            get { return this.name; }
        }

        public int EnergyCost
        {
            get { return this.energyCost; }
            set { this.energyCost = value; }
        }

        public int Penalization
        {
            get { return this.penalization; }
            set { this.penalization = value; }
        }

        public int NumberOfTicks
        {
            get { return this.numberOfTicks; }
            set { this.numberOfTicks = value; }
        }

        /// <summary>
        /// \brief Executes the action for the given organism
        /// </summary>
        /// <param name="organism">The organism that acts</param>
        /// <returns>1 if the organism died of the action, else 0</returns>
        public abstract int Execute(Organism organism);

        /// <summary>
        /// \brief Applies the energy and busy effects of the action of the given type
        /// </summary>
        protected abstract void ApplyEffect(Organism organism, int type);

        /// <summary>
        /// \brief A string representation of the action; Universe keys its counters with it
        /// </summary>
        public override string ToString()
        {
            return this.name;
        }
    }
}
