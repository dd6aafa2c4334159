using Herbal.Model;
using Herbal.Model.Rules;
using System;
using System.Runtime.CompilerServices;

namespace Herbal.Model.Rules
{
    /// <summary>
    /// Action that only spends energy and keeps the organism busy for a configured number of ticks.
    /// </summary>
    class ActionWait : Action
    {
        private static ActionWait instance = new ActionWait();
        
        /// <summary>
        /// Costs come from Config once, when the static instance is built, so later changes to
        /// Config are not seen.
        /// </summary>
        private ActionWait()
        {
            name = "Wait";
            energyCost = Config.actionWaitEnergyCost;
            penalization = Config.actionWaitPenalization;
            numberOfTicks = Config.actionWaitNumberOfTicks;
        }

        internal static ActionWait Instance
        {
            get { return instance; }
        }
        
        /// <summary>
        /// Returns 1 when the organism died from the cost, otherwise 0.
        /// </summary>
        public override int Execute(Organism organism)
        {
            // Record action execution for debug info
            Control.universe.Counters[organism.Species + " all " + Name + " execution count"] =
                (float)Control.universe.Counters[organism.Species + " all " + Name + " execution count"] + 1.0f;

            // The success counter only tells whether energy covered the cost; the cost is taken
            // either way.
            if (organism.Energy >= energyCost)
            {
                // Record action execution for debug info
                Control.universe.Counters[organism.Species + " successful " + Name + " execution count"] =
                    (float)Control.universe.Counters[organism.Species + " successful " + Name + " execution count"] + 1.0f;
            }

            // Deduct energy cost for action
            organism.Energy -= energyCost;
            
            // Make organism busy for the specified amount of time
            organism.BusyCounter += numberOfTicks;

            // Check if organism is dead
            if (organism.Energy <= 0)
            {
                // The map cell is cleared before the organism is removed from the universe so
                // nothing is left pointing at it.
                Control.universe.Map[organism.Row, organism.Column] = NullObject.Instance;
                Control.universe.KillOrganism(organism);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Same cost and delay as Execute, but with no death check and no counters.
        /// </summary>
        protected override void ApplyEffect(Organism organism, int type)
        {
            // Deduct energy cost for action
            organism.Energy -= energyCost;

            // Make organism busy for the specified amount of time
            organism.BusyCounter += numberOfTicks;
        }
    }
}
