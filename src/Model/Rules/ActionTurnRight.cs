/*
 * Implements the right turn as a single shared action that advances an organism's orientation by
 * one step, wrapping from WEST back to NORTH. It removes the organism from the map and universe
 * when the energy charge leaves it with none.
 */
using System;


namespace Herbal.Model.Rules
{
    class ActionTurnRight: Action
    {
        private static ActionTurnRight instance = new ActionTurnRight();

        private ActionTurnRight()
        {
            name = "Turn right";
            energyCost = Config.actionTurnRightEnergyCost;
            penalization = Config.actionTurnRightPenalization;
            numberOfTicks = Config.actionTurnRightNumberOfTicks;
        }

        internal static ActionTurnRight Instance
        {
            get { return instance; }
        }   

        public override int Execute(Organism organism)
        {
            Control.universe.Counters[organism.Species + " all " + Name + " execution count"] = (float)Control.universe.Counters[organism.Species + " all " + Name + " execution count"] + 1;

            // Only the turn and the success counter depend on this check. The energy cost below is
            // charged even when the check fails, so a low-energy organism still pays without
            // turning.
            if (organism.Energy >= energyCost)
            {
                //obrat - doprava
                organism.Orientation += 1;
                if (organism.Orientation > Organism.WEST) { organism.Orientation = Organism.NORTH; }

                Control.universe.Counters[organism.Species + " successful " + Name + " execution count"] = (float)Control.universe.Counters[organism.Species + " successful " + Name + " execution count"] + 1;

            }
            
            organism.Energy -= energyCost;
            organism.BusyCounter += numberOfTicks;

            if (organism.Energy <= 0)
            {
                Control.universe.Map[organism.Row, organism.Column] = NullObject.Instance; //organism removed
                Control.universe.KillOrganism(organism);
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// Charges the full cost and busy time without changing the orientation.
        /// </summary>
        protected override void ApplyEffect(Organism organism, int type)
        {
            organism.Energy -= energyCost;
            organism.BusyCounter += numberOfTicks;

        }
    }
}
