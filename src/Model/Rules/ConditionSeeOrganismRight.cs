/*
 * Tells a rule whether the cell on the organism's right holds an organism, counting every check
 * per species in the universe's counters. The single instance is shared by all organisms.
 */
namespace Herbal.Model.Rules
{
    /// <summary>
    /// Condition that holds when the cell to the organism's right holds another organism.
    /// </summary>
    class ConditionSeeOrganismRight : Condition
    {
        private static ConditionSeeOrganismRight instance = new ConditionSeeOrganismRight();

        private ConditionSeeOrganismRight()
        {
            name = "See organism to the right";
        }

        public static ConditionSeeOrganismRight Instance
        {
            get { return instance; }
        }

        public override bool Evaluate(Organism organism)
        {
            Control.universe.Counters[organism.Species + " " + Name + " evaluation count"] =
                (float)Control.universe.Counters[organism.Species + " " + Name + " evaluation count"] + 1.0f;

            MapObject mapObjectToSee = (MapObject)Control.universe.Map.GetValue(organism.Row + coordinateChangesRight[organism.Orientation, 0], organism.Column + coordinateChangesRight[organism.Orientation, 1]);
            // Any organism on that cell makes this true, whatever its species, while food,
            // obstacles and free cells make it false.
            return mapObjectToSee is Organism;
        }
    }
}
