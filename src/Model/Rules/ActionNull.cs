using System;

namespace Herbal.Model.Rules
{
    /// <summary>
    /// Null action is executed if no other action is executable.
    /// </summary>
    class ActionNull : Action
    {
        private static ActionNull instance = new ActionNull();

        //Private constructor.
        private ActionNull() {
            name = "Null action";
            // Cost, penalization and duration are read from Config once, when the singleton is
            // created. Changes made to Config afterwards do not affect this action.
            energyCost = Config.actionNullEnergyCost;
            penalization = Config.actionNullPenalization;
            numberOfTicks = Config.actionNullNumberOfTicks;
        }

        /// <summary>
        /// Method returns reference to the instance of the class. Class uses singleton design pattern.
        /// </summary>
        internal static ActionNull Instance {
            get {
                return instance;
            }
        }

        /// <summary>
        /// Method for execution of null action. In this case null action counters are updated.
        /// </summary>
        /// <param name="organism"></param>
        /// <returns>Method returns 0 - the action has no meaning because it is executed when other actions are not executable.</returns>
        public override int Execute(Organism organism) {
            // Both the "all" and "successful" counters are incremented, because the null action
            // always succeeds. Their keys must already be present in Counters.
            Control.universe.Counters[organism.Species + " all " + Name + " execution count"] = (float)Control.universe.Counters[organism.Species + " all " + Name + " execution count"] + 1;
            Control.universe.Counters[organism.Species + " successful " + Name + " execution count"] = (float)Control.universe.Counters[organism.Species + " successful " + Name + " execution count"] + 1;
            return 0;
        }

        /// <summary>
        /// Method makes no changes in the state of the universe.
        /// </summary>
        /// <param name="organism"></param>
        /// <param name="type">Type of the first cell in front of the organism.</param>
        protected override void ApplyEffect(Organism organism, int type) { }
    }
}
