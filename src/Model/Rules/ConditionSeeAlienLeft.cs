/*
 * Condition that is true when the single tile to the organism's left, relative to its orientation,
 * holds an organism of a different species. Every evaluation increments a per-species counter.
 */
using System.Collections.Generic;


namespace Herbal.Model.Rules
{
    class ConditionSeeAlienLeft : Condition
    {
        private static ConditionSeeAlienLeft instance = new ConditionSeeAlienLeft();

        private ConditionSeeAlienLeft()
        {
            name = "See member of other species to the left";
        }

        public static ConditionSeeAlienLeft Instance
        {
            get { return ConditionSeeAlienLeft.instance; }
        }

        public override bool Evaluate(Organism organism)
        {
            Control.universe.Counters[organism.Species + " " + Name + " evaluation count"] = (float)Control.universe.Counters[organism.Species + " " + Name + " evaluation count"] + 1;

            List<MapObject> list = new List<MapObject>();

            // coordinateChangesLeft gives the row and column offset of the left tile for each
            // orientation. The list only ever holds this one object.
            list.Add((MapObject)Control.universe.Map.GetValue(organism.Row + coordinateChangesLeft[organism.Orientation,0], organism.Column + coordinateChangesLeft[organism.Orientation, 1]));




            if (list.Count > 0)
            {
                foreach (MapObject mapObject in list)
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
