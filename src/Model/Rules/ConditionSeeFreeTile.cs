namespace Herbal.Model.Rules
{
    /// <summary>
    /// This condition is true where there is a free tile in front of the organism.
    /// </summary>
    class ConditionSeeFreeTile : Condition
    {
        private static ConditionSeeFreeTile instance = new ConditionSeeFreeTile();

        //Private constructor.
        private ConditionSeeFreeTile() {
            name = "See free tile";
        }

        /// <summary>
        /// Method for accessing the instance of the condition. It implements singleton pattern.
        /// </summary>
        public static ConditionSeeFreeTile Instance {
            get {
                return instance;
            }
        }

        /// <summary>
        /// Method returns true whenever there is a free space in the right direction in front of the organism.
        /// </summary>
        /// <param name="organism">Observed organism.</param>
        /// <returns>True if the board square in front of the organism is free.</returns>
        public override bool Evaluate(Organism organism) {
            // The per-species counter key must already be present in Counters, because its value
            // is cast to float before it is incremented.
            Control.universe.Counters[organism.Species + " " + Name + " evaluation count"] = (float)Control.universe.Counters[organism.Species + " " + Name + " evaluation count"] + 1;

            // The tile in front of the organism is found by adding the row and column offsets for
            // its orientation. Only a NullObject on that tile counts as free.
            if (Control.universe.Map.GetValue(organism.Row + coordinateChanges[organism.Orientation, 0], organism.Column + coordinateChanges[organism.Orientation, 1]) is NullObject ) {
                return true;
            }

            return false;
        }
    }
}
