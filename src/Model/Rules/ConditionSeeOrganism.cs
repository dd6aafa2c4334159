/*
 * Shared singleton condition that is true when the map cell directly in front of the organism
 * holds any Organism, of whatever species, counting each evaluation per species.
 */
using Herbal.Model;
using Herbal.Model.Rules;
using System.Runtime.CompilerServices;

namespace Herbal.Model.Rules
{
    class ConditionSeeOrganism : Condition
    {
        private static ConditionSeeOrganism instance = new ConditionSeeOrganism();
        
        private ConditionSeeOrganism()
        {
            name = "See organism";
        }

        public static ConditionSeeOrganism Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// The orientation selects a row of coordinateChanges; element 0 is added to Row and
        /// element 1 to Column to reach the front cell.
        /// </summary>
        public override bool Evaluate(Organism organism)
        {
            // Record evaluation for debug information
            Control.universe.Counters[organism.Species + " " + Name + " evaluation count"] =
                (float)Control.universe.Counters[organism.Species + " " + Name + " evaluation count"] + 1.0f;

            // Check if there is an organism in front of this organism
            if (Control.universe.Map.GetValue(organism.Row + coordinateChanges[organism.Orientation, 0], organism.Column + coordinateChanges[organism.Orientation, 1]) is Organism)
            {
                return true;
            }

            return false;
        }
    }
}
