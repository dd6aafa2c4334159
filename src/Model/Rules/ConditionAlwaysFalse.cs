using System.Collections;

namespace Herbal.Model.Rules
{
    /// <summary>
    /// A condition that never holds. Only one shared instance exists, reached through Instance.
    /// </summary>
    public class ConditionAlwaysFalse : Condition
    {
        private static ConditionAlwaysFalse instance = new ConditionAlwaysFalse();

        private ConditionAlwaysFalse()
        {
            this.name = "Always false";
        }

        public static ConditionAlwaysFalse Instance
        {
            get
            {
                return instance;
            }
        }

        /// <summary>
        /// Adds one to this species' evaluation counter and returns false.
        /// </summary>
        public override bool Evaluate(Organism organism)
        {
            Hashtable Counters = Control.universe.Counters;
            string key = organism.Species + " " + this.Name + " evaluation count";
            Counters[key] = ((float)Counters[key] + 1);
            return false;
        }
    }
}
