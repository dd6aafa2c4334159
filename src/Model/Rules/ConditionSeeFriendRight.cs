/*
 * True only when the cell given by coordinateChangesRight for the current orientation holds an
 * organism of the same species. Each call first adds one to this condition's evaluation counter.
 */
namespace Herbal.Model.Rules
{
    using System.Collections.Generic;

    class ConditionSeeFriendRight : Condition
    {
        private static ConditionSeeFriendRight instance = new ConditionSeeFriendRight();

        private ConditionSeeFriendRight()
        {
            this.name = "See member of my species to the right";
        }

        public static ConditionSeeFriendRight Instance
        {
            get
            {
                return instance;
            }
        }

        public override bool Evaluate(Organism organism)
        {
            Control.universe.Counters[organism.Species + " " + this.Name + " evaluation count"] = (float)Control.universe.Counters[organism.Species + " " + this.Name + " evaluation count"] + 1F;

            List<MapObject> seen = new List<MapObject>();
            // Only one cell is read, so the list has a single entry. The loop returns on that
            // match or falls through to false.
            seen.Add((MapObject)Control.universe.Map.GetValue(organism.Row + coordinateChangesRight[organism.Orientation, 0], organism.Column + coordinateChangesRight[organism.Orientation, 1]));
            if (seen.Count > 0)
            {
                foreach (MapObject mapObject in seen)
                {
                    if (mapObject is Organism && ((Organism)mapObject).Species == organism.Species)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
