namespace Herbal.Model.Rules
{
    /// <summary>
    /// Sexual reproduction: as ActionClone, but with a partner of the organism's own species on the
    /// cell in front; the child crosses both parents' genes.
    /// </summary>
    class ActionCross : Action
    {
        private static ActionCross instance = new ActionCross();

        private ActionCross()
        {
            name = "Cross";
            energyCost = Config.actionCrossEnergyCost;
            penalization = Config.actionCrossPenalization;
            numberOfTicks = Config.actionCrossNumberOfTicks;
        }

        internal static ActionCross Instance
        {
            get { return instance; }
        }

        public override int Execute(Organism organism)
        {
            Control.universe.Counters[organism.Species + " all " + Name + " execution count"] = (float)Control.universe.Counters[organism.Species + " all " + Name + " execution count"] + 1;

            Organism partner = Control.universe.Map.GetValue(organism.Row + coordinateChanges[organism.Orientation, 0], organism.Column + coordinateChanges[organism.Orientation, 1]) as Organism;
            // The same energy and age rule as cloning; the child goes on the first free
            // neighbour of the mother that ActionClone finds.
            int[] around = ActionClone.Instance.IsTileFreeAround(organism.Row, organism.Column);
            if (organism.Energy >= energyCost && organism.Age >= (organism.Species.AgeLimitMean / 3)
                && partner != null && partner.Species == organism.Species && around[0] == 1)
            {
                Organism child = Control.universe.createOrganism(organism, partner);
                child.Energy = ((organism.Energy - energyCost) / 2);
                organism.Energy = organism.Energy - child.Energy;
                ApplyEffect(organism, 0);
                ActionClone.Instance.PutOn(child, around[1], around[2]);
                Control.universe.Counters[organism.Species + " successful " + Name + " execution count"] = (float)Control.universe.Counters[organism.Species + " successful " + Name + " execution count"] + 1;
                organism.NumberOfOffsprings++;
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
        /// Type 0 is a birth, type 1 a failed attempt.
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
