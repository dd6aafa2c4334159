using System;
using System.Collections.Generic;
using System.Linq;

namespace Herbal.Model.Rules
{
    /// <summary>
    /// \brief An abstract class for defining the requirements for an organism to execute an action
    /// </summary>
    public abstract class Condition
    {
        /// <summary>
        /// \brief A string with the name of the condition
        /// </summary>
        protected string name;
        /// <summary>
        /// \brief A string with the name of the condition
        /// </summary>
        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }
        /// <summary>
        /// \brief Utility matrix for handling the different orientations of an organisms
        /// </summary>
        protected int[,] coordinateChanges = { { -1, 0 }, { 0, 1 }, { 1, 0 }, { 0, -1 } };
        /// <summary>
        /// \brief Utility matrix for handling the different orientations of an organisms
        /// </summary>
        protected int[,] coordinateChangesLeft = { { 0, -1 }, { -1, 0 }, { 0, 1 }, { 1, 0 } };
        /// <summary>
        /// \brief Utility matrix for handling the different orientations of an organisms
        /// </summary>
        protected int[,] coordinateChangesRight = { { 0, 1 }, { 1, 0 }, { 0, -1 }, { -1, 0 } };
        /// <summary>
        /// \brief Evaluates the condition for a given organism if it is fullfilled or not
        /// </summary>
        /// <param name="organism">The organism for which the condition is evaluated</param>
        /// <returns>true if the organism fullfills the condition</returns>
        public abstract bool Evaluate(Organism organism);
        /// <summary>
        /// \brief A string representation of the condition
        /// </summary>
        /// <returns>A string representation of the condition</returns>
        public override string ToString()
        {
            return this.name;
        }
    }

    /// <summary>
    /// \brief Condition for fullfilled if the organism sees a member of its own species
    /// </summary>
    class ConditionSeeFriend : Condition
    {
        /// <summary>
        /// Created once when the class is first used; the private constructor means every rule
        /// shares this one instance and its name.
        /// </summary>
        private static ConditionSeeFriend instance = new ConditionSeeFriend();

        private ConditionSeeFriend()
        {
            name = "See member of my species";
        }
        /// <summary>
        /// \brief The singleton instance of the condition
        /// </summary>
        public static ConditionSeeFriend Instance { get { return instance; } }
        /// <summary>
        /// \brief Evaluates the condition for a given organism if it is fullfilled or not
        /// </summary>
        /// <param name="organism">The organism for which the condition is evaluated</param>
        /// <returns>true if the organism fullfills the condition</returns>
        public override bool Evaluate(Organism organism)
        {
            // The counter entry for this species and condition must already exist; the indexer
            // read is cast to float, so a missing key or a non-float value fails here instead of
            // starting at zero.
            Control.universe.Counters[organism.Species+" "+Name+" evaluation count"] =
                (float)Control.universe.Counters[organism.Species + " " + Name + " evaluation count"] + 1;
            List<MapObject> mapObjectsAround = new List<MapObject>();
            // Looks only at the single cell in front of the organism, one row and column step
            // taken from coordinateChanges by orientation, so the list always holds exactly one
            // entry, possibly null.
            mapObjectsAround.Add((MapObject)Control.universe.Map.GetValue
                (organism.Row + coordinateChanges[organism.Orientation, 0], organism.Column + coordinateChanges[organism.Orientation, 1]));
            if (mapObjectsAround.Count > 0)
            {
                foreach (MapObject m in mapObjectsAround)
                {
                    // A null cell or a non-organism object fails the type test and falls through
                    // to false.
                    if (m is Organism)
                    {
                        if (((Organism)m).Species == organism.Species)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }
    }
    /// <summary>
    /// \brief Condition for fullfilled if the organism sees food to its left
    /// </summary>
    class ConditionSeeFoodLeft : Condition
    {
        /// <summary>
        /// Created once when the class is first used; the private constructor means every rule
        /// shares this one instance and its name.
        /// </summary>
        private static ConditionSeeFoodLeft instance = new ConditionSeeFoodLeft();

        private ConditionSeeFoodLeft()
        {
            name = "See food to the left";
        }/// <summary>
        /// \brief The singleton instance of the condition
        /// </summary>
        public static ConditionSeeFoodLeft Instance { get { return instance; } }
        /// <summary>
        /// \brief Evaluates the condition for a given organism if it is fullfilled or not
        /// </summary>
        /// <param name="organism">The organism for which the condition is evaluated</param>
        /// <returns>true if the organism fullfills the condition</returns>
        public override bool Evaluate(Organism organism)
        {
            Control.universe.Counters[organism.Species + " " + Name + " evaluation count"] =
                (float)Control.universe.Counters[organism.Species + " " + Name + " evaluation count"] + 1;
            // Reads the cell to the organism's left for its current orientation; an organism on
            // the map edge makes the index fall outside the map.
            MapObject mapObjectToSee = (MapObject)Control.universe.Map.GetValue
                (organism.Row + coordinateChangesLeft[organism.Orientation, 0], organism.Column + coordinateChangesLeft[organism.Orientation, 1]);
            // Food is either plain food, if the species eats it, or an organism whose species is
            // on this species' food list; && binds tighter than ||, so each test pairs with its
            // own kind of object.
            if (mapObjectToSee is BasicFood && organism.Species.EatsBasicFood || mapObjectToSee is Organism && organism.Species.Food.Contains(((Organism)mapObjectToSee).Species))  
            {
                return true;
            }
            return false;
        }
    }
}
