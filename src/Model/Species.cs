/*
 * Holds the settings of one species: its id, colour, energy and age limits, gene and rule counts,
 * and the conditions, actions and food species its organisms may use. Two constructors fill
 * different subsets. The culture constructor sets the genetic and diet settings. The hero
 * constructor marks the species as a hero and stores a fixed list of rule genes, leaving the
 * counts, lists and diet flag at their default values. The hero flag only changes the text that
 * ToString returns.
 */
using System.Collections.Generic;
using System.Drawing;
using Herbal.Model.Rules;

namespace Herbal.Model
{
    public class Species
    {
        private int id;
        /// <summary>
        /// Stays 0 for species built by the culture constructor and is 1 for hero species; ToString
        /// chooses its prefix from this value.
        /// </summary>
        private int hero;
        private Color color;
        private int geneCount;
        private int energyLimit;
        private int ageLimitMean;
        private int ageLimitVariance;

        private int actionCount;
        private int conditionCount;
        /// <summary>
        /// Both constructors copy the colour's Name here, but assigning Color later through its
        /// setter leaves this string unchanged.
        /// </summary>
        private string speciesColor;
        
        /// <summary>
        /// Neither constructor sets this, so it is null until it is assigned through SpawnArea.
        /// </summary>
        private Universe.MapArea spawnArea;
        private List<Condition> availableConditions;
        private List<Action> availableActions;
        /// <summary>
        /// Only the hero constructor fills this list, and no property of this class exposes it.
        /// </summary>
        private List<RuleGene> heroGenes;
        /// <summary>
        /// Holds the other species this one's organisms can feed on; the constructor stores the
        /// list object it receives, so later changes to that list show here.
        /// </summary>
        private List<Species> food;
        private bool eatsBasicFood;


        /// <summary>
        /// Neither constructor sets this, so it starts at 0.
        /// </summary>
        private int geneSelectionMethod;

        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        public Universe.MapArea SpawnArea
        {
            get { return spawnArea; }
            set { spawnArea = value; }
        }
        public string SpeciesColor
        {
            get { return speciesColor; }
            set { speciesColor = value; }
        }
        public Color Color
        {
            get { return color; }
            set { color = value; }
        }   
        public int GeneCount
        {
            get { return geneCount; }
            set { geneCount = value; }
        }
        public int EnergyLimit
        {
            get { return energyLimit; }
            set { energyLimit = value; }
        }
        public int AgeLimitMean
        {
            get { return ageLimitMean; }
            set { ageLimitMean = value; }
        }
        public int AgeLimitVariance
        {
            get { return ageLimitVariance; }
            set { ageLimitVariance = value; }
        }

        public int ActionCount
        {
            get { return actionCount; }
            set { actionCount = value; }
        }

        public int ConditionCount
        {
            get { return conditionCount; }
            set { conditionCount = value; }
        }
        public List<Condition> AvailableConditions
        {
            get { return availableConditions; }
            set { availableConditions = value; }
        }

        public List<Action> AvailableActions
        {
            get { return availableActions; }
            set { availableActions = value; }
        }
        public int GeneSelectionMethod
        {
            get { return geneSelectionMethod; }
            set { geneSelectionMethod = value; }
        }

        public List<Species> Food
        {
            get { return food; }
            set { food = value; }
        }

        public bool EatsBasicFood
        {
            get { return eatsBasicFood; }
            set { eatsBasicFood = value; }
        }


        //culture constructor
        public Species(int id, Color color, int geneCount, int energyLimit, int ageLimitMean, int ageLimitVariance, int actionCount, int conditionCount, List<Condition> conditions, List<Action> actions, bool eatsBasicFood, List<Species> food)
        {
            this.id = id;
            this.color = color;
            speciesColor = color.Name;
            this.geneCount = geneCount;
            this.energyLimit = energyLimit;
            this.ageLimitMean = ageLimitMean;
            this.ageLimitVariance = ageLimitVariance;

            this.actionCount = actionCount;
            this.conditionCount = conditionCount;

            this.availableConditions = conditions;
            this.availableActions = actions;

            this.eatsBasicFood = eatsBasicFood;
            this.food = food;
        }
        //hero constructor
        public Species(int id, Color color, int energyLimit, int ageLimitMean, int ageLimitVariance, List<RuleGene> heroGenes)
        {
            this.id = id;
            // Any species built here counts as a hero for ToString, whatever its id.
            this.hero = 1;
            this.color = color;
            speciesColor = color.Name;
            this.energyLimit = energyLimit;
            this.ageLimitMean = ageLimitMean;
            this.ageLimitVariance= ageLimitVariance;
            this.heroGenes = heroGenes;
        }

        public override string ToString()
        {
            // A culture species with id 3 prints as Species_3, while a hero species with id 3
            // prints as Hero3, with no underscore.
            if (hero == 0)
            {
                return "Species_" + id.ToString();
            }
            else return "Hero" + id.ToString();
        }
    }
}
