/*
 * Shared singleton condition that is true when the map cell beside the organism, on its left for
 * its current orientation, holds an Obstacle, counting each evaluation per species.
 */
using Herbal.Model;
using Herbal.Model.Rules;

namespace Herbal.Model.Rules
{
    class ConditionSeeObstacleLeft : Condition
    {
        private static ConditionSeeObstacleLeft instance = new ConditionSeeObstacleLeft();
        
        private ConditionSeeObstacleLeft()
        {
            name = "See obstacle to the left";
        }

        public static ConditionSeeObstacleLeft Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// The orientation selects a row of coordinateChangesLeft; element 0 is added to Row and
        /// element 1 to Column.
        /// </summary>
        public override bool Evaluate(Organism organism)
        {
            // Record evaluation for debug information
            Control.universe.Counters[organism.Species + " " + Name + " evaluation count"] =
                (float)Control.universe.Counters[organism.Species + " " + Name + " evaluation count"] + 1.0f;

            // Check if there is an obstacle to the left of this organism
            if (Control.universe.Map.GetValue(organism.Row + coordinateChangesLeft[organism.Orientation, 0], organism.Column + coordinateChangesLeft[organism.Orientation, 1]) is Obstacle)
            {
                return true;
            }

            return false;
        }
    }
}
