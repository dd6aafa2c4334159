/*
 * Tells a rule whether the cell on the organism's right is empty, and adds one to its species'
 * evaluation counter on each check. One shared instance is used for all organisms.
 */
namespace Herbal.Model.Rules
{
    /// <summary>
    /// Condition that holds when the cell to the organism's right is free.
    /// </summary>
    class ConditionSeeFreeTileRight : Condition
    {
        private static ConditionSeeFreeTileRight instance = new ConditionSeeFreeTileRight();

        private ConditionSeeFreeTileRight()
        {
            name = "See free tile to the right";
        }

        public static ConditionSeeFreeTileRight Instance
        {
            get { return instance; }
        }

        public override bool Evaluate(Organism organism)
        {
            Control.universe.Counters[organism.Species + " " + Name + " evaluation count"] =
                (float)Control.universe.Counters[organism.Species + " " + Name + " evaluation count"] + 1.0f;

            // The offsets chosen by the organism's orientation give the neighbouring cell on the
            // right. Only a NullObject there counts as free, so food and obstacles make it false.
            MapObject mapObjectToSee = (MapObject)Control.universe.Map.GetValue(organism.Row + coordinateChangesRight[organism.Orientation, 0], organism.Column + coordinateChangesRight[organism.Orientation, 1]);
            return mapObjectToSee is NullObject;
        }
    }
}
