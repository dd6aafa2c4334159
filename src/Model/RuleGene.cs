using System.Collections.Generic;
using Herbal.Model.Rules;
using Action = Herbal.Model.Rules.Action;

namespace Herbal.Model
{
    /// <summary>
    /// A rule: when all its conditions hold, its actions are executed in order.
    /// </summary>
    public class RuleGene : Gene
    {
        private List<Condition> conditions;
        private List<Action> actions;
        private int id;

        public RuleGene(List<Condition> conditions, List<Action> actions, int id)
        {
            this.conditions = conditions;
            this.actions = actions;
            this.id = id;
        }

        public List<Condition> Conditions
        {
            get { return conditions; }
        }

        public List<Action> Actions
        {
            get { return actions; }
        }

        /// <summary>
        /// Evaluates the conditions in order, stopping at the first that fails; when all hold, the
        /// actions run in order until one reports the organism dead.
        /// </summary>
        /// <returns>true when the conditions held and the actions ran</returns>
        public override bool Use(Organism organism)
        {
            foreach (Condition condition in conditions)
            {
                if (!condition.Evaluate(organism))
                {
                    return false;
                }
            }
            foreach (Action action in actions)
            {
                if (action.Execute(organism) == 1)
                {
                    break;
                }
            }
            return true;
        }

        /// <summary>
        /// Each condition and action slot is replaced, with a chance of Config.mutationRate
        /// percent, by a random one of those available to the species.
        /// </summary>
        public override void Mutate(Species species)
        {
            for (int i = 0; i < conditions.Count; i++)
            {
                if (Universe.random.Next(100) < Config.mutationRate)
                {
                    conditions[i] = species.AvailableConditions[Universe.random.Next(species.AvailableConditions.Count)];
                }
            }
            for (int i = 0; i < actions.Count; i++)
            {
                if (Universe.random.Next(100) < Config.mutationRate)
                {
                    actions[i] = species.AvailableActions[Universe.random.Next(species.AvailableActions.Count)];
                }
            }
        }
    }
}
