/*
 * Tells a rule whether the cell on the organism's left holds an organism, and tallies each check
 * under the organism's species. All organisms use the one shared instance.
 */
namespace Herbal.Model.Rules
{
    /// <summary>
    /// Condition that holds when the cell to the organism's left holds another organism.
    /// </summary>
    class ConditionSeeOrganismLeft : Condition
    {
        private static ConditionSeeOrganismLeft instance = new ConditionSeeOrganismLeft();

        private ConditionSeeOrganismLeft()
        {
            name = "See organism to the left";
        }

        public static ConditionSeeOrganismLeft Instance
        {
            get { return instance; }
        }

        public override bool Evaluate(Organism organism)
        {
            Control.universe.Counters[organism.Species + " " + Name + " evaluation count"] =
                (float)Control.universe.Counters[organism.Species + " " + Name + " evaluation count"] + 1.0f;

            MapObject mapObjectToSee = (MapObject)Control.universe.Map.GetValue(organism.Row + coordinateChangesLeft[organism.Orientation, 0], organism.Column + coordinateChangesLeft[organism.Orientation, 1]);
            // Any organism counts here, of this species or another, whether food to it or not.
            return mapObjectToSee is Organism;
        }
    }
}
