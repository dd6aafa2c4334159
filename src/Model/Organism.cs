/*
 * Models one creature on the simulation map, holding species, rule-based DNA, energy, age,
 * orientation and position. Organisms are built from a species, from an explicit gene list, by
 * cloning or by crossing two parents. Every constructor picks a random orientation from one shared
 * Random, and all but the gene-list constructor bump a counter in
 * Control.universe.SimulationStatistics. Each tick Act checks old-age death, ages the organism,
 * lets the DNA pick a gene when the busy counter runs out, and then deducts daily energy. On death
 * it clears or replaces its map cell and calls KillOrganism. calculateIntelligence scores the
 * rules into Intelligence.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Herbal.Model.Rules;
using System.Drawing;

namespace Herbal.Model
{
    public class Organism : MapObject
    {
        // Logic return values
        public const int ORGANISM_OK = 0;
        public const int ORGANISM_CANNOT_CONTINUE = 1;

        // Orientations (they are in clockwise "order", that's just a coincidence)
        public const int NORTH = 0;
        public const int EAST = 1;
        public const int SOUTH = 2;
        public const int WEST = 3;

        // Random number generator
        static private Random random = new Random();

        private Species species;
        public int selected=0;
        /// <summary>
        /// Flag compared against 1 by ToString and the clone constructor; the gene-list constructor
        /// sets it to 1 and the (Organism, int) constructor copies its argument.
        /// </summary>
        public int hero = 0;

        /// <summary>
        /// Assigned here only by the hero branch of the clone constructor and by the (Organism,
        /// int) constructor; otherwise it stays Color.Empty unless set through Color.
        /// </summary>
        private System.Drawing.Color color;

        // How many more turns until at least one gene is periodically
        // activated
        private int busyCounter = 0;

        // DNA - contains the genes
        private DNA dna;

        // Where the organism is looking into
        private int orientation;

        // Current energy the organism has
        private int energy;

        // Count of offsprings the organism has parented
        private int numberOfOffsprings;

        /// <summary>
        /// Percentage score written by calculateIntelligence, which constructors call only when the
        /// intelligence settings allow; otherwise it stays 0 unless set through the property.
        /// </summary>
        private float intelligence;

        //
        // Attributes defining the current state of an organism
        //
        private int column;
        private int row;
        private int age;
        /// <summary>
        /// Act kills the organism once Age reaches this value, but only while
        /// Config.deathOfOldAgeON is set.
        /// </summary>
        private int ageLimit;

        /// <summary>
        /// Display name for heroes, returned by ToString when not empty and changed only through
        /// rename.
        /// </summary>
        private string name = "";

        ////////////////////////////////////////////////////////////////////
        // Getters and setters
        ////////////////////////////////////////////////////////////////////

        #region Getters_and_Setters

        public int AgeLimit
        {
            get  { return ageLimit; }
            set  { ageLimit = value; }
        }

        public int Age
        {
            get { return age; }
            set { age = value; }
        }

        public int BusyCounter
        {
            get { return busyCounter; }
            set { busyCounter = value; }
        }

        public Species Species
        {
            get { return species; }
            set { species = value; }
        }

        public DNA Dna
        {
            get { return dna; }
            set { dna = value; }
        }

        public int Row
        {
            get { return row; }
            set { row = value; }
        }

        public int Column
        {
            get { return column; }
            set { column = value; }
        }

        public int Energy
        {
            get { return energy; }
            set { energy = value; }
        }

        public int Orientation
        {
            get { return orientation; }
            set { orientation = value; }
        }
        public System.Drawing.Color Color
        {
            get { return color; }
            set { color = value; }
        }

        public int NumberOfOffsprings
        {
            get { return numberOfOffsprings; }
            set { numberOfOffsprings = value; }
        }

        public float Intelligence
        {
            get { return intelligence; }
            set { intelligence = value; }
        }

        #endregion Getters_and_Setters

        ////////////////////////////////////////////////////////////////////
        // Constructors
        ////////////////////////////////////////////////////////////////////

        public Organism(Species species)
        {
            // The entry must already exist and hold a boxed float, because the value is unboxed
            // with a float cast before one is added.
            Control.universe.SimulationStatistics["initial organism count"] = (float)Control.universe.SimulationStatistics["initial organism count"] + 1f;

            this.selected = 0;
            this.species = species;
            this.dna = new RuleBasedDNA(species);
            this.orientation = GetRandomOrientation();
            this.energy = species.EnergyLimit;
            // Draws a uniform integer in [mean - variance, mean + variance]: with mean 100 and
            // variance 10, Next(21) returns 0 to 20, giving 90 to 110. A variance of 0 gives
            // exactly the mean, and a variance that makes 2V+1 negative makes Random.Next throw.
            this.ageLimit = species.AgeLimitMean + random.Next(2 * species.AgeLimitVariance + 1) - species.AgeLimitVariance;
            this.numberOfOffsprings = 0;
            // Scoring runs for every organism when Config.intelligence is on, or, with
            // Config.speciesIntelligence, only for species with at most two actions and at most
            // two conditions.
            if(Config.intelligence || (Config.speciesIntelligence && this.Species.ActionCount <= 2 && this.Species.ConditionCount <= 2))
            {
                this.calculateIntelligence(this);
            }
        }

        /// <summary>
        /// Builds a hero straight from a gene list: the age limit is exactly AgeLimitMean with no
        /// random spread, energy starts full, and no statistics counter changes.
        /// </summary>
        public Organism(Species species, List<RuleGene> ruleGene)
        {
            this.species = species;
            this.dna = new RuleBasedDNA(ruleGene);
            this.orientation = GetRandomOrientation();
            this.ageLimit = species.AgeLimitMean;
            this.energy = species.EnergyLimit;
            this.hero = 1;
            if (Config.intelligence || (Config.speciesIntelligence && this.Species.ActionCount <= 2 && this.Species.ConditionCount <= 2))
            {
                this.calculateIntelligence(this);
            }
        }

        /// <summary>
        /// Blends two colors channel by channel: take the larger value, subtract a tenth of the gap
        /// rounded down, then subtract 30 and clamp at 0. Example for red 200 and 100: the gap 100
        /// gives 10, 200 - 10 = 190, and 190 - 30 = 160. For 20 and 10 the value 19 - 30 falls to
        /// 0. FromArgb with three values gives a fully opaque color.
        /// </summary>
        private Color colorMixing(Color color1, Color color2)
        {
            decimal R = new decimal();
            decimal G = new decimal();
            decimal B = new decimal();
            R = Math.Abs(color1.R - color2.R);
            R = Math.Floor(R/10);
            if (color1.R >= color2.R)
            {
                R = Convert.ToDecimal(color1.R) - R;
            }
            else
            {
                R = Convert.ToDecimal(color2.R) - R;
            }
            G = Math.Abs(color1.G - color2.G);
            G = Math.Floor(G / 10);
            if (color1.G >= color2.G)
            {
                G = Convert.ToDecimal(color1.G) - G;
            }
            else
            {
                G = Convert.ToDecimal(color2.G) - G;
            }
            B = Math.Abs(color1.B - color2.B);
            B = Math.Floor(B / 10);
            if (color1.B >= color2.B)
            {
                B = Convert.ToDecimal(color1.B) - B;
            }
            else
            {
                B = Convert.ToDecimal(color2.B) - B;
            }
            // The darkening comes after mixing, so any channel that mixes to below 30 ends at 0.
            R = R - 30;
            G  = G - 30;
            B = B - 30;

            if(R < 0)
            {
                R = 0;
            }
            if (G < 0)
            {
                G = 0;
            }
            if (B < 0)
            {
                B = 0;
            }
            if (R > 255)
            {
                R = 255;
            }
            if (G > 255)
            {
                G = 255;
            }
            if (B > 255)
            {
                B = 255;
            }
            return Color.FromArgb(Convert.ToInt32(R), Convert.ToInt32(G), Convert.ToInt32(B));
        }

        // Clone constructor
        public Organism(Organism organism)
        {
            // Same unboxing rule as in the species constructor: the counter must already hold a
            // float.
            Control.universe.SimulationStatistics["cloned organism count"] = (float)Control.universe.SimulationStatistics["cloned organism count"] + 1f;

            this.species = organism.Species;
            // Hero parents pass their gene list to a new RuleBasedDNA and their color, blended
            // with the species color, or the plain species color when the parent's color is empty.
            // Other parents go through the RuleBasedDNA copy constructor with the species.
            if (organism.hero == 1)
            {
                hero = 1;
                // The casts require the parent's Dna to be a RuleBasedDNA; anything else raises
                // InvalidCastException.
                this.Dna = new RuleBasedDNA(((RuleBasedDNA)organism.dna).Genes, organism.species);
                if (!organism.color.IsEmpty)
                {
                    this.color = colorMixing(organism.color, organism.species.Color);
                }
                else
                {
                    this.color = organism.species.Color;
                }
            }
            else
            {
                this.Dna = new RuleBasedDNA((RuleBasedDNA) organism.Dna, organism.Species);
            }
            this.orientation = GetRandomOrientation();
            // Energy is not assigned in this constructor and keeps its default of 0 unless the
            // caller sets Energy; age also starts at 0.
            this.ageLimit = species.AgeLimitMean + random.Next(2 * species.AgeLimitVariance + 1) - species.AgeLimitVariance;
            if (Config.intelligence || (Config.speciesIntelligence && this.Species.ActionCount <= 2 && this.Species.ConditionCount <= 2))
            {
                this.calculateIntelligence(this);
            }
        }

        /// <summary>
        /// Copies an organism into a new object with the given hero flag. It assigns the parent's
        /// dna field directly instead of building a new RuleBasedDNA, takes the parent's energy,
        /// age limit and color, resets age to 0, and picks a new orientation. Intelligence is
        /// scored only when Config.intelligence is on, without the species-size option.
        /// </summary>
        public Organism(Organism organism , int hero)
        {
            Control.universe.SimulationStatistics["cloned organism count"] = (float)Control.universe.SimulationStatistics["cloned organism count"] + 1f;

            this.species = organism.Species;
            this.dna = organism.dna;
            // Either branch sets energy to the parent's current energy, because the else branch
            // runs only when that equals EnergyLimit; the age-limit check below resolves the same
            // way.
            if(organism.species.EnergyLimit != organism.energy)
            this.energy = organism.energy;
            else
            this.energy = organism.species.EnergyLimit;
            this.age = 0;
            if(organism.species.AgeLimitMean != organism.ageLimit)
            this.ageLimit = organism.ageLimit;
            else
            this.ageLimit = organism.species.AgeLimitMean;
            this.hero = hero;
            Color = organism.Color;
            this.orientation = GetRandomOrientation();
            if (Config.intelligence)
            {
                this.calculateIntelligence(this);
            }
        }

        // Crossing constructor
        public Organism(Organism organism1, Organism organism2)
        {
            Control.universe.SimulationStatistics["crossed organism count"] = (float)Control.universe.SimulationStatistics["crossed organism count"] + 1f;

            this.species = organism1.Species;
            this.orientation = GetRandomOrientation();
            // Both parents' Dna must be RuleBasedDNA for these casts. The child takes organism1's
            // species, and neither energy nor color is set here, so energy starts at 0 unless the
            // caller sets it.
            this.Dna = new RuleBasedDNA((RuleBasedDNA)organism1.Dna, (RuleBasedDNA)organism2.Dna, organism1.Species);
            this.ageLimit = species.AgeLimitMean + random.Next(2 * species.AgeLimitVariance + 1) - species.AgeLimitVariance;
            if (Config.intelligence || (Config.speciesIntelligence && this.Species.ActionCount <= 2 && this.Species.ConditionCount<=2))
            {
                this.calculateIntelligence(this);
            }
        }

        ////////////////////////////////////////////////////////////////////
        // Other methods
        ////////////////////////////////////////////////////////////////////

        // Generates a random orientation for the organism when spawned etc..
        private int GetRandomOrientation()
        {
            // Random.Next(4) yields 0 to 3, which map to NORTH, EAST, SOUTH and WEST, whose values
            // are the same numbers; only 3 reaches the default branch.
            int orientation = random.Next(4);
            switch (orientation)
            {
                case 0:  return NORTH;
                case 1:  return EAST;
                case 2:  return SOUTH;
                default: return WEST;
            }
        }

        public override string ToString()
        {
            // Heroes show their custom name if one was given, else "Hero (species)"; other
            // organisms fall back to the base implementation.
            if (hero == 1)
            {
                if (name != "") return name;
                return "Hero" + " (" + this.species.ToString() + ")";
            }  
            return base.ToString();
        }
        public void rename(string new_name)
        {
            // Empty strings are ignored, so a blank rename keeps the current name.
            if (new_name != "") name = new_name;
        }

        // Performs a "tick" of organism in its life ...
        // Organism "lives" according to DNA.
        public void Act()
        {
            //////////////////////////////////////////////////////////////////
            // Organism dies of old age
            //////////////////////////////////////////////////////////////////
            if (this.Age >= this.AgeLimit && Config.deathOfOldAgeON)
            {
                // The check runs before Age++, so an organism whose Age already equals AgeLimit
                // dies at the start of this call. If its energy is at least Config.cropEnergy, its
                // cell becomes BasicFood carrying that energy and FoodCount grows by one;
                // otherwise the cell is emptied. Example: with cropEnergy 20, an organism with
                // energy 35 leaves food worth 35.
                if (this.Energy >= (Config.cropEnergy))
                {
                    Control.universe.Map[this.Row, this.Column] = new Model.BasicFood(this.Energy, this.Row, this.Column);
                    Control.universe.FoodCount++;
                }
                else
                {
                    Control.universe.Map[this.Row, this.Column] = Model.NullObject.Instance;
                }
                Control.universe.KillOrganism(this);
                // Returning here skips aging, gene selection and energy loss for the dead
                // organism.
                return;
            }

            //////////////////////////////////////////////////////////////////
            // One tick - increase his age
            //////////////////////////////////////////////////////////////////
            this.Age++;

            //////////////////////////////////////////////////////////////////
            // Select random activateble gene
            //////////////////////////////////////////////////////////////////
            busyCounter--;
            // busyCounter drops by one each tick, and once it reaches 0 or less it is reset to 0
            // and the DNA selects a gene. From a counter of 3, selection happens again on the
            // third following tick. Daily energy loss is applied only after this selection.
            if (busyCounter <= 0)
            {
                busyCounter = 0;
                dna.SelectGene(this);
            }

            //////////////////////////////////////////////////////////////////
            // Update current energy
            //////////////////////////////////////////////////////////////////
            energy -= Config.dailyEnergyLoss;
            // Starvation clears the cell and, when this organism is the selected one, also resets
            // the map selection, so a selected organism that dies is no longer held.
            if (energy <= 0)
            {
                Control.universe.Map[this.Row, this.Column] = NullObject.Instance;
                Control.universe.KillOrganism(this);
                if (Control.universe.selectOrg.selectedOne == this)
                {
                    Control.universe.selectOrg.isSel = false;
                    Control.universe.selectOrg.x = 0;
                    Control.universe.selectOrg.y = 0;
                    Control.universe.selectOrg.selectedOne = NullObject.Instance;
                }
            }
        }

        /// <summary>
        /// Scores each rule of the organism's RuleBasedDNA by matching its conditions and actions
        /// against the shared Instance objects with Contains. It adds or subtracts points per
        /// pattern and stores the total over the species GeneCount as a percentage. Example: one
        /// rule with ConditionSeeFood and ActionMove earns 3, and with GeneCount 4 that gives 3 / 4
        /// * 100 = 75. A rule can match several patterns, so SeeFood with both Move and TurnLeft
        /// nets 3 - 5 = -2.
        /// </summary>
        public void calculateIntelligence(Organism organism)
        {
            int intelligence = 0;
            // The cast requires the organism's Dna to be a RuleBasedDNA, or InvalidCastException
            // is raised.
            foreach (Model.RuleGene rule in ((RuleBasedDNA)organism.Dna).Genes)
            {
                if (rule.Conditions.Contains(ConditionSeeFood.Instance))
                {
                    if (rule.Actions.Contains(ActionMove.Instance) || rule.Actions.Contains(ActionMove2.Instance))
                    {
                        intelligence += 3;
                    }
                }
                if (rule.Conditions.Contains(ConditionSeeObstacle.Instance))
                {
                    if (rule.Actions.Contains(ActionTurnLeft.Instance) || rule.Actions.Contains(ActionTurnRight.Instance))
                    {
                        intelligence += 3;
                    }
                }
                // Rules that fire at 50 to 100 percent energy earn 3 for cloning or crossing, and
                // the next check adds 1 more if they also wait.
                if (rule.Conditions.Contains(ConditionEnergy_75_to_100p.Instance) || rule.Conditions.Contains(ConditionEnergy_50_to_75p.Instance))
                {
                    if (rule.Actions.Contains(ActionClone.Instance) || rule.Actions.Contains(ActionCross.Instance))
                    {
                        intelligence += 3;
                    }
                }
                if (rule.Conditions.Contains(ConditionEnergy_75_to_100p.Instance) || rule.Conditions.Contains(ConditionEnergy_50_to_75p.Instance))
                {
                    if (rule.Actions.Contains(ActionWait.Instance))
                    {
                        intelligence += 1;
                    }
                }
                if (rule.Conditions.Contains(ConditionSeeFoodLeft.Instance) && rule.Actions.Contains(ActionTurnLeft.Instance))
                {
                    intelligence += 3;
                }
                // A rule with ConditionSeeFoodRight and ActionTurnRight passes both this check and
                // the identical next one, so it gains 6 here.
                if (rule.Conditions.Contains(ConditionSeeFoodRight.Instance) && rule.Actions.Contains(ActionTurnRight.Instance))
                {
                    intelligence += 3;
                }
                if (rule.Conditions.Contains(ConditionSeeFoodRight.Instance) && rule.Actions.Contains(ActionTurnRight.Instance))
                {
                    intelligence += 3;
                }
                if (rule.Conditions.Contains(ConditionSeeFriend.Instance) || rule.Conditions.Contains(ConditionSeeFriendLeft.Instance) || rule.Conditions.Contains(ConditionSeeFriendRight.Instance))
                {
                    if (rule.Actions.Contains(ActionCross.Instance))
                    {
                        intelligence += 3;
                    }
                }
                // Penalties start here: turning when food is seen, moving at an obstacle and
                // breeding at 0 to 25 percent energy cost 5 each.
                if (rule.Conditions.Contains(ConditionSeeFood.Instance))
                {
                    if (rule.Actions.Contains(ActionTurnLeft.Instance) || rule.Actions.Contains(ActionTurnRight.Instance))
                    {
                        intelligence -= 5 ;
                    }
                }
                if (rule.Conditions.Contains(ConditionSeeObstacle.Instance))
                {
                    if (rule.Actions.Contains(ActionMove.Instance) || rule.Actions.Contains(ActionMove2.Instance))
                    {
                        intelligence -= 5;
                    }
                }
                if (rule.Conditions.Contains(ConditionEnergy_0_to_25p.Instance))
                {
                    if (rule.Actions.Contains(ActionClone.Instance) || rule.Actions.Contains(ActionCross.Instance))
                    {
                        intelligence -= 5;
                    }
                }
                // Turning left when food is seen on the right costs 2.
                if (rule.Conditions.Contains(ConditionSeeFoodRight.Instance) && rule.Actions.Contains(ActionTurnLeft.Instance))
                {
                    intelligence -= 2;
                }
                // Always-true rules that move or cross lose 1 point.
                if (rule.Conditions.Contains(ConditionAlwaysTrue.Instance))
                {
                    if (rule.Actions.Contains(ActionMove.Instance) || rule.Actions.Contains(ActionMove2.Instance) || rule.Actions.Contains(ActionCross.Instance))
                    {
                        intelligence -= 1;
                    }
                }
                // These bonuses stack on earlier checks: SeeFoodLeft with TurnLeft and Move totals
                // 3 + 2 = 5, and SeeFoodRight with TurnRight and Move totals 3 + 3 + 2 = 8.
                if (rule.Conditions.Contains(ConditionSeeFoodLeft.Instance) && rule.Actions.Contains(ActionTurnLeft.Instance))
                {
                    if (rule.Actions.Contains(ActionMove.Instance) || rule.Actions.Contains(ActionMove2.Instance))
                    {
                        intelligence += 2;
                    }
                }
                if (rule.Conditions.Contains(ConditionSeeFoodRight.Instance) && rule.Actions.Contains(ActionTurnRight.Instance))
                {
                    if (rule.Actions.Contains(ActionMove.Instance) || rule.Actions.Contains(ActionMove2.Instance))
                    {
                        intelligence += 2;
                    }
                }
                // A crossing rule that sees a friend at 50 to 100 percent energy collects 3 from
                // the friend check, 3 from the high-energy breeding check and 2 here, for 8 in
                // all.
                if ((rule.Conditions.Contains(ConditionSeeFriend.Instance) || rule.Conditions.Contains(ConditionSeeFriendLeft.Instance) || rule.Conditions.Contains(ConditionSeeFriendRight.Instance)) && ((rule.Conditions.Contains(ConditionEnergy_75_to_100p.Instance) || rule.Conditions.Contains(ConditionEnergy_50_to_75p.Instance))))
                {
                    if (rule.Actions.Contains(ActionCross.Instance))
                    {
                        intelligence += 2;
                    }
                }
                // A rule holding both turn actions loses 1 point.
                if (rule.Actions.Contains(ActionTurnLeft.Instance) && rule.Actions.Contains(ActionTurnRight.Instance))
                {
                    intelligence--;
                }
            }
            // The division is done in float, so a GeneCount of 0 gives infinity or NaN instead of
            // throwing. Negative totals carry through, for example -5 over 2 genes gives -250.
            organism.Intelligence = ((float)intelligence / (float)organism.Species.GeneCount) * 100;
        }
    }
}
