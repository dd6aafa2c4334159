/*
 * Answers whether the map cell to the organism's left holds an organism of its own species. It
 * reads one cell whose row and column offsets are looked up by the organism's orientation. It adds
 * one to a per-species evaluation counter on each call, and is reached only through the shared
 * Instance.
 */
using System.Collections.Generic;

namespace Herbal.Model.Rules
{
    //singleton 
    class ConditionSeeFriendLeft : Condition
    {

        /// <summary>
        /// Created once when the class is first used; the private constructor means no other
        /// instance can exist.
        /// </summary>
        private static ConditionSeeFriendLeft instance = new ConditionSeeFriendLeft();

        private ConditionSeeFriendLeft()
        {
            name = "See member of my species to the left";
        }

        public static ConditionSeeFriendLeft Instance
        {
            get
            {
                return instance;
            }
        }


        public override bool Evaluate(Organism organism)
        {

            //#####
            //#RRO#
            //#####
            //
            //if R.species == O.species return true
            Control.universe.Counters[organism.Species + " " + Name + " evaluation count"] = (float)Control.universe.Counters[organism.Species + " " + Name + " evaluation count"] + 1;


            List<MapObject> view = new List<MapObject>();
            // coordinateChangesLeft is indexed by orientation, with column 0 giving the row offset
            // and column 1 the column offset.
            view.Add((MapObject)Control.universe.Map.GetValue(organism.Row + coordinateChangesLeft[organism.Orientation, 0], organism.Column + coordinateChangesLeft[organism.Orientation, 1]));

            if (view.Count > 0)
            {
                foreach (MapObject x in view)
                {
                    // An empty or non-organism cell fails the type test, so it yields false.
                    if ((x is Organism) && ((Organism)x).Species == organism.Species)
                    {
                        return true;
                    }
                }

            }

            return false;
        }


    }
}
