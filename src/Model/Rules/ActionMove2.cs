namespace Herbal.Model.Rules
{
    /// <summary>
    /// The alternative move, with its own costs: one step forward onto a free cell; anything else in
    /// the way, or too little energy, costs the penalization.
    /// </summary>
    class ActionMove2 : Action
    {
        private static ActionMove2 instance = new ActionMove2();

        private ActionMove2()
        {
            name = "Alternative move";
            energyCost = Config.actionMoveAltEnergyCost;
            penalization = Config.actionMoveAltPenalization;
            numberOfTicks = Config.actionMoveAltNumberOfTicks;
        }

        internal static ActionMove2 Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Returns 1 when the mover died from this action and 0 otherwise.
        /// </summary>
        public override int Execute(Organism organism)
        {
            Control.universe.Counters[organism.Species + " all " + Name + " execution count"] = (float)Control.universe.Counters[organism.Species + " all " + Name + " execution count"] + 1;
            int row = organism.Row + coordinateChanges[organism.Orientation, 0];
            int column = organism.Column + coordinateChanges[organism.Orientation, 1];
            if (organism.Energy >= energyCost && Control.universe.Map.GetValue(row, column) is NullObject)
            {
                Control.universe.Map[row, column] = organism;
                Control.universe.Map[organism.Row, organism.Column] = NullObject.Instance;
                organism.Row = row;
                organism.Column = column;
                Control.universe.Counters[organism.Species + " successful " + Name + " execution count"] = (float)Control.universe.Counters[organism.Species + " successful " + Name + " execution count"] + 1;
                ApplyEffect(organism, 0);
            }
            else
            {
                ApplyEffect(organism, 1);
            }

            if (organism.Energy <= 0)
            {
                Control.universe.Map[organism.Row, organism.Column] = NullObject.Instance; //organism removed
                Control.universe.KillOrganism(organism);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Type 0 is a move, type 1 a failed one.
        /// </summary>
        protected override void ApplyEffect(Organism organism, int type)
        {
            switch (type)
            {
                case (0): organism.Energy -= energyCost; break;
                case (1): organism.Energy -= penalization; break;
                default: break;
            }
            organism.BusyCounter += numberOfTicks;
        }
    }
}
