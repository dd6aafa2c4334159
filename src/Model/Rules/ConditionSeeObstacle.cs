namespace Herbal.Model.Rules
{
    /*
     * The organism can see an obstacle, if there is an obstacle
     * in the square directly in front of it. 
     */
    class ConditionSeeObstacle : Condition
    {
        // Constructor
        private ConditionSeeObstacle()
        {
            name = "See obstacle";
        }

        /// <summary>
        /// Single shared instance built eagerly by the private constructor; the condition holds no
        /// per-organism state, so all organisms use it.
        /// </summary>
        private static ConditionSeeObstacle instance = new ConditionSeeObstacle();

        public static ConditionSeeObstacle Instance
        {
            get
            {
                return instance;
            }
        }

        /*
         * The condition evaluates to 'true', if
         * there is an obstacle, in the square 
         * directly in front of the organism,
         * that it calls this evaluate function.
         * 
         * Otherwise the condition will evaluate to false.
         */
        public override bool Evaluate(Organism organism)
        {
            // The counter key combines species, condition name and suffix, for example "A See
            // obstacle evaluation count", and must already exist in Counters, because its value is
            // read before being incremented.
            Control.universe.Counters[organism.Species + " " + Name + " evaluation count"] =
                1 + (float)Control.universe.Counters[organism.Species + " " + Name + " evaluation count"];

            // Looks at the cell one step along the organism's orientation, using coordinateChanges
            // as row and column offsets.
            if (Control.universe.Map.GetValue(
                organism.Row + coordinateChanges[organism.Orientation, 0],
                organism.Column + coordinateChanges[organism.Orientation, 1]) is Obstacle)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
