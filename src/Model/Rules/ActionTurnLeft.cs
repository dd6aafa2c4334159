/*
 * Turns the organism a quarter turn to the left by lowering its orientation, counting each
 * attempt, and each success when energy allows, in the universe's counters. The energy cost and
 * busy ticks are charged whether or not the turn happened, and an organism left with no energy is
 * removed from the map and killed.
 */
using System;


namespace Herbal.Model.Rules
{
    /// <summary>
    /// The mirror of ActionTurnRight.
    /// </summary>
    class ActionTurnLeft: Action
    {
        private static ActionTurnLeft instance = new ActionTurnLeft();

        private ActionTurnLeft()
        {
            name = "Turn left";
            energyCost = Config.actionTurnLeftEnergyCost;
            penalization = Config.actionTurnLeftPenalization;
            numberOfTicks = Config.actionTurnLeftNumberOfTicks;
        }

        internal static ActionTurnLeft Instance
        {
            get { return instance; }
        }   

        public override int Execute(Organism organism)
        {
            Control.universe.Counters[organism.Species + " all " + Name + " execution count"] = (float)Control.universe.Counters[organism.Species + " all " + Name + " execution count"] + 1;

            if (organism.Energy >= energyCost)
            {
                // Orientation cycles through 0 to 3; left turn steps downward and wraps 0 to 3.
                organism.Orientation -= 1;
                // Example: facing NORTH, the decrement falls below NORTH and wraps to WEST.
                if (organism.Orientation < Organism.NORTH) { organism.Orientation = Organism.WEST; }

                Control.universe.Counters[organism.Species + " successful " + Name + " execution count"] = (float)Control.universe.Counters[organism.Species + " successful " + Name + " execution count"] + 1;

            }
            
            // Charged even when energy was below the cost: with cost 2 and energy 1, the organism
            // keeps its orientation, drops to -1 and dies.
            organism.Energy -= energyCost;
            organism.BusyCounter += numberOfTicks;

            if (organism.Energy <= 0)
            {
                Control.universe.Map[organism.Row, organism.Column] = NullObject.Instance; //organism removed
                Control.universe.KillOrganism(organism);
                // Returning 1 makes RuleGene.Use skip the gene's remaining actions.
                return 1;
            }

            return 0;
        }

        protected override void ApplyEffect(Organism organism, int type)
        {
            organism.Energy -= energyCost;
            organism.BusyCounter += numberOfTicks;

        }
    }
}
