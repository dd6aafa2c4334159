/*
 * Reports whether the cell to the right, taken from coordinateChangesRight and the organism's
 * orientation, holds an Obstacle, after counting the evaluation. Obstacle has only a private
 * constructor, so any obstacle found is its single shared instance.
 */
namespace Herbal.Model.Rules
{
    class ConditionSeeObstacleRight : Condition
    {
        private static ConditionSeeObstacleRight instance = new ConditionSeeObstacleRight();

        private ConditionSeeObstacleRight()
        {
            this.name = "See obstacle to the right";
        }

        public static ConditionSeeObstacleRight Instance
        {
            get
            {
                return instance;
            }
        }

        public override bool Evaluate(Organism organism)
        {
            Control.universe.Counters[organism.Species + " " + this.Name + " evaluation count"] = (float)Control.universe.Counters[organism.Species + " " + this.Name + " evaluation count"] + 1F;

            if (Control.universe.Map.GetValue(organism.Row + coordinateChangesRight[organism.Orientation, 0], organism.Column + coordinateChangesRight[organism.Orientation, 1]) is Obstacle)
            {
                return true;
            }

            return false;
        }
    }
}
