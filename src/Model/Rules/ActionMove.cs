/*
 * Moves an organism one cell in the direction it faces and settles what is found there: an empty
 * cell, food to eat, a prey species to fight, or a penalty when blocked or short of energy. One
 * shared instance serves every organism, so the column, row and energyGain fields are scratch
 * values overwritten on each call. Execute updates the map, the organism's position and energy,
 * and the universe counters, then removes the organism if its energy has dropped to zero or below.
 */
namespace Herbal.Model.Rules
{
    using System;
    using System.Linq;

    internal class ActionMove: Action
    {
        private const int SUCCESFUL_MOVE = 0;
        private const int SUCCESFUL_MOVE_PLUS_ENERGY_GAIN = 1;
        private const int UNSUCCESFUL_MOVE = 2;
        private const int FIGHT = 3;
        private const int ATTACK_SUCCESS_MODIFIER = 20;
        private const int FIGHT_COST_MULTIPLIER = 3;
        private int column;
        private int row;
        private int energyGain;
        private static ActionMove instance = new ActionMove();

        private ActionMove()
        {
            this.name = "Move forward";
            this.energyCost = Config.actionMoveEnergyCost;
            this.penalization = Config.actionMovePenalization;
            this.numberOfTicks = Config.actionMoveNumberOfTicks;
        }

        internal static ActionMove Instance
        {
            get
            {
                return instance;
            }
        }

        public override int Execute(Organism organism)
        {
            // The counter entry must already exist, because a missing entry cannot be unboxed to
            // float.
            Control.universe.Counters[organism.Species + " all " + this.Name + " execution count"] = (float)Control.universe.Counters[organism.Species + " all " + this.Name + " execution count"] + 1F;
            if (organism.Energy >= this.energyCost)
            {
                this.column = organism.Column;
                this.row = organism.Row;
                // The target cell is the current position plus the row and column offsets stored
                // for the organism's orientation.
                this.row += Action.coordinateChanges[organism.Orientation, 0];
                this.column += Action.coordinateChanges[organism.Orientation, 1];
                if (Control.universe.Map.GetValue(this.row, this.column) is NullObject)
                {
                    // The organism is placed in the new cell before the old one is cleared, and
                    // Row and Column change only afterwards, because the clearing step reads them
                    // as the old position; reversing the order would blank the cell just entered.
                    Control.universe.Map[this.row, this.column] = organism;
                    Control.universe.Map[organism.Row, organism.Column] = NullObject.Instance;
                    organism.Column = this.column;
                    organism.Row = this.row;
                    Control.universe.Counters[organism.Species + " successful " + this.Name + " execution count"] = (float)Control.universe.Counters[organism.Species + " successful " + this.Name + " execution count"] + 1F;
                    organism.Energy = organism.Energy - this.energyCost;
                }
                else if (Control.universe.Map.GetValue(this.row, this.column) is BasicFood)
                {
                    // Reset here because the field is shared. A species that does not eat basic
                    // food still destroys the food and moves in, but gains nothing.
                    this.energyGain = 0;
                    Control.universe.RemoveFood((BasicFood)Control.universe.Map.GetValue(this.row, this.column));
                    Control.universe.FoodCount -= 1;
                    if (organism.Species.EatsBasicFood)
                    {
                        Control.universe.SimulationStatistics["consumed food"] = (float)Control.universe.SimulationStatistics["consumed food"] + 1F;
                        Control.universe.Counters[organism.Species + " food consumed"] = (float)Control.universe.Counters[organism.Species + " food consumed"] + 1F;
                        this.energyGain = ((BasicFood)Control.universe.Map.GetValue(this.row, this.column)).Energy;
                    }

                    Control.universe.Map[this.row, this.column] = organism;
                    Control.universe.Map[organism.Row, organism.Column] = NullObject.Instance;
                    organism.Column = this.column;
                    organism.Row = this.row;
                    Control.universe.Counters[organism.Species + " successful " + this.Name + " execution count"] = (float)Control.universe.Counters[organism.Species + " successful " + this.Name + " execution count"] + 1F;
                    // The gain is added after the move cost and the sum is capped at the species
                    // limit: energy 90, cost 5, food 30 and limit 100 give min(115, 100) = 100.
                    organism.Energy = Math.Min(organism.Energy - this.energyCost + this.energyGain, organism.Species.EnergyLimit);
                }
                else if (Control.universe.Map.GetValue(this.row, this.column) is Organism)
                {
                    Organism target = (Organism)Control.universe.Map.GetValue(this.row, this.column);
                    if (organism.Species.Food.Contains(target.Species))
                    {
                        this.energyGain = 0;
                        double attackRank, defenseRank;
                        double combatScore;
                        double resultModifier;

                        // Ranks are energy as a fraction of each species' limit, so fights compare
                        // relative condition rather than raw energy.
                        attackRank = (double)organism.Energy / organism.Species.EnergyLimit;
                        defenseRank = (double)target.Energy / target.Species.EnergyLimit;
                        combatScore = attackRank - defenseRank;
                        // Next(40) returns 0 to 39, so the modifier adds between -0.20 and +0.19.
                        // At 80/100 against 50/100 the difference is 0.3 and every roll wins. With
                        // equal ranks, only rolls above 20 win, which is 19 of the 40 values. A
                        // score of exactly zero loses.
                        resultModifier = Universe.random.Next(40) - ATTACK_SUCCESS_MODIFIER;
                        combatScore += resultModifier / 100.0;

                        if (combatScore > 0.0)
                        {
                            Control.universe.Map[this.row, this.column] = organism;
                            Control.universe.Map[organism.Row, organism.Column] = NullObject.Instance;
                            organism.Column = this.column;
                            organism.Row = this.row;
                            target.BusyCounter = 2;
                            // The winner gains the prey's energy less the fight cost, clamped at
                            // zero. The prey is then left just enough energy to outlive its own
                            // act in this tick, so it cannot starve and clear the winner's cell.
                            target.Energy -= this.energyCost * FIGHT_COST_MULTIPLIER;
                            this.energyGain = Math.Max(target.Energy, 0);
                            target.Energy = Config.dailyEnergyLoss + 1;
                            Control.universe.KillOrganism(target);
                            // The attacker pays three times the move cost. With cost 5, attacker
                            // energy 60 and prey energy 40, the prey drops to 25 and the gain is
                            // 25. The attacker ends with min(60 - 15 + 25, limit) = 70.
                            organism.Energy = Math.Min(organism.Energy - (this.energyCost * FIGHT_COST_MULTIPLIER) + this.energyGain, organism.Species.EnergyLimit);
                        }
                        else
                        {
                            // A lost fight costs both sides three times the move cost, and the
                            // attacker stays where it is.
                            target.Energy -= this.energyCost * FIGHT_COST_MULTIPLIER;
                            organism.Energy -= this.energyCost * FIGHT_COST_MULTIPLIER;
                        }
                    }
                    else
                    {
                        // An organism of a species it does not eat blocks the move and costs the
                        // penalty instead of the move cost.
                        organism.Energy -= penalization;
                    }
                }
                else
                {
                    // Any other occupant, such as an obstacle, also costs only the penalty.
                    organism.Energy -= this.penalization;
                }
            }
            else
            {
                // Too little energy to pay the move cost means no move is tried and the penalty is
                // charged.
                organism.Energy -= this.penalization;
            }

            organism.BusyCounter += this.numberOfTicks;
            // Returning 1 signals that the acting organism died; its cell is cleared before
            // KillOrganism. Returning 0 means it survived.
            if(organism.Energy <= 0)
            {
                Control.universe.Map[organism.Row, organism.Column] = NullObject.Instance;
                Control.universe.KillOrganism(organism);
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// Applies the energy change for a type code without touching the map, then adds the busy
        /// ticks. The gain case reads the energyGain field, so it uses whatever the latest Execute
        /// left there.
        /// </summary>
        protected override void ApplyEffect(Organism organism, int type)
        {
            switch (type)
            {
                //successfull move
                case SUCCESFUL_MOVE:
                    organism.Energy = organism.Energy - this.energyCost;
                    break;
                //successfull move plus energy gain
                case SUCCESFUL_MOVE_PLUS_ENERGY_GAIN:
                    organism.Energy = Math.Min(organism.Energy - this.energyCost + this.energyGain, organism.Species.EnergyLimit);
                    break;
                //unsuccesful move
                case UNSUCCESFUL_MOVE:
                    organism.Energy = organism.Energy - this.penalization;
                    break;
                //fight
                case FIGHT:
                    organism.Energy = Math.Min(organism.Energy - this.energyCost * FIGHT_COST_MULTIPLIER, organism.Species.EnergyLimit);
                    break;
            }

            organism.BusyCounter += this.numberOfTicks;
        }
    }
}
