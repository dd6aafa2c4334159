/*
 * One shared condition, reached through Instance, that passes for every organism after adding one
 * to that species' evaluation counter in the universe's counter table.
 */
namespace Herbal.Model.Rules
{
    public class ConditionAlwaysTrue : Condition
    {
        private static ConditionAlwaysTrue instance = new ConditionAlwaysTrue();

        private ConditionAlwaysTrue()
        {
            this.name = "Always true";
        }

        public static ConditionAlwaysTrue Instance
        {
            get 
            {
                return instance;
            }
        }

        public override bool Evaluate(Organism organism)
        {
            string key = organism.Species + " " + this.Name + " evaluation count";
            // The key must already hold a boxed float, or the unboxing cast throws.
            Control.universe.Counters[key] = (float)Control.universe.Counters[key] + 1;
            return true;
        }
    }
}
