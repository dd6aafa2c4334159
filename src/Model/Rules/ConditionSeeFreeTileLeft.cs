/*
 * Tells a rule whether the cell on the organism's left is empty, and counts each check per
 * species. A single shared instance serves every organism.
 */
namespace Herbal.Model.Rules
{
    /// <summary>
    /// Condition that holds when the cell to the organism's left is free.
    /// </summary>
    class ConditionSeeFreeTileLeft : Condition
    {
        private static ConditionSeeFreeTileLeft instance = new ConditionSeeFreeTileLeft();

        private ConditionSeeFreeTileLeft()
        {
            name = "See free tile to the left";
        }

        public static ConditionSeeFreeTileLeft Instance
        {
            get { return instance; }
        }

        public override bool Evaluate(Organism organism)
        {
            Control.universe.Counters[organism.Species + " " + Name + " evaluation count"] =
                (float)Control.universe.Counters[organism.Species + " " + Name + " evaluation count"] + 1.0f;

            // The left cell is found by adding the row and column offsets that the organism's
            // orientation selects. A free cell is marked by the NullObject, so only that object
            // makes the answer true.
            MapObject mapObjectToSee = (MapObject)Control.universe.Map.GetValue(organism.Row + coordinateChangesLeft[organism.Orientation, 0], organism.Column + coordinateChangesLeft[organism.Orientation, 1]);
            return mapObjectToSee is NullObject;
        }
    }
}
