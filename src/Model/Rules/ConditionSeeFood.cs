namespace Herbal.Model.Rules
{
    /// <summary>
    /// Condition that holds when the cell in front of the organism holds food its species eats, as
    /// ConditionSeeFoodLeft defines food.
    /// </summary>
    class ConditionSeeFood : Condition
    {
        private static ConditionSeeFood instance = new ConditionSeeFood();

        private ConditionSeeFood()
        {
            name = "See food";
        }

        public static ConditionSeeFood Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Each call also bumps a per-species counter, so the counter key must already exist in
        /// Counters.
        /// </summary>
        public override bool Evaluate(Organism organism)
        {
            Control.universe.Counters[organism.Species + " " + Name + " evaluation count"] =
                (float)Control.universe.Counters[organism.Species + " " + Name + " evaluation count"] + 1.0f;

            MapObject mapObjectToSee = (MapObject)Control.universe.Map.GetValue(organism.Row + coordinateChanges[organism.Orientation, 0], organism.Column + coordinateChanges[organism.Orientation, 1]);
            return mapObjectToSee is BasicFood && organism.Species.EatsBasicFood || mapObjectToSee is Organism && organism.Species.Food.Contains(((Organism)mapObjectToSee).Species);
        }
    }
}
