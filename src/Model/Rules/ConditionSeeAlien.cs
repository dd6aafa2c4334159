/*
 * Tests whether the cell directly ahead, found from the organism's orientation through
 * coordinateChanges, holds an organism of a different species. Each evaluation is counted in the
 * universe counters, whose entry must already exist.
 */
namespace Herbal.Model.Rules
{
    using System.Collections.Generic;

    internal class ConditionSeeAlien: Condition
    {
        private static ConditionSeeAlien instance = new ConditionSeeAlien();

        private ConditionSeeAlien()
        {
            this.name = "See member of other species";
        }

        public static ConditionSeeAlien Instance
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
            // The list holds exactly one cell, the one ahead. Empty cells, food and obstacles are
            // not Organism, so they give false.
            seen.Add((MapObject)Control.universe.Map.GetValue(organism.Row + coordinateChanges[organism.Orientation, 0], organism.Column + coordinateChanges[organism.Orientation, 1]));
            if (seen.Count > 0)
            {
                foreach (MapObject mapObject in seen)
                {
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
