/*
 * Applies the same test as the check ahead, but to the cell given by coordinateChangesRight for
 * the organism's orientation. It is true only when that cell holds an organism whose species
 * differs from its own. Each call first adds one to this condition's evaluation counter, whose
 * entry must already exist.
 */
namespace Herbal.Model.Rules
{
    using System.Collections.Generic;

    class ConditionSeeAlienRight : Condition
    {
        private static ConditionSeeAlienRight instance = new ConditionSeeAlienRight();

        private ConditionSeeAlienRight()
        {
            this.name = "See member of other species to the right";
        }

        public static ConditionSeeAlienRight Instance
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
            seen.Add((MapObject)Control.universe.Map.GetValue(organism.Row + coordinateChangesRight[organism.Orientation, 0], organism.Column + coordinateChangesRight[organism.Orientation, 1]));

            if (seen.Count > 0)
            {
                foreach (MapObject mapObject in seen)
                {
                    // Species are compared with !=, and only Organism occupants are tested, so
                    // food, obstacles and empty cells never match.
                    if (mapObject is Organism && ((Organism)mapObject).Species != organism.Species)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
