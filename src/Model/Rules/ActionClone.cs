/*
 * Implements cloning as one shared action instance. Execute charges the organism and places an
 * offspring on the first free neighbouring tile, using IsTileFreeAround to find the tile and PutOn
 * to place it. It also removes the parent from the map once its energy falls to zero. Per-species
 * counters in Control.universe record every attempt and each successful clone.
 */
using System;

namespace Herbal.Model.Rules
{
    class ActionClone : Action
    {
        private static ActionClone instance = new ActionClone();

        private ActionClone()
        {
            name = "Clone";
            energyCost = Config.actionCloneEnergyCost;
            penalization = Config.actionClonePenalization;
            numberOfTicks = Config.actionCloneNumberOfTicks;
        }

        internal static ActionClone Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Returns 1 when the organism dies during this action and 0 otherwise. The busy counter is
        /// extended whether or not cloning succeeds.
        /// </summary>
        public override int Execute(Organism organism)
        {
            Control.universe.Counters[organism.Species + " all " + Name + " execution count"] = (float)Control.universe.Counters[organism.Species + " all " + Name + " execution count"] + 1;

            // Cloning needs enough energy and an age of at least a third of the species' mean age
            // limit. Failing either test, or finding no free neighbour, costs the penalization
            // instead.
            if (organism.Energy >= energyCost && organism.Age >= (organism.Species.AgeLimitMean/3))
            {
                int[] okoli = new int[3];
                okoli = IsTileFreeAround(organism.Row, organism.Column);
                if (okoli[0] == 1)
                {
                    Organism o = Control.universe.createOrganism(organism);
                    //energia
                    o.Energy = ((organism.Energy - energyCost) / 2);
                    organism.Energy = organism.Energy - o.Energy;
                    organism.Energy -= energyCost;      //puvodni odecteni
                    PutOn(o, okoli[1], okoli[2]);
                    Control.universe.Counters[organism.Species + " successful " + Name + " execution count"] = (float)Control.universe.Counters[organism.Species + " successful " + Name + " execution count"] + 1;
                    organism.NumberOfOffsprings++;
                }
                else
                {
                    organism.Energy = organism.Energy - penalization;
                }
            }
            else
            {
                
                organism.Energy = organism.Energy - penalization;
            }
           



            organism.BusyCounter += numberOfTicks;

            if (organism.Energy <= 0)
            {
                Control.universe.Map[organism.Row, organism.Column] = NullObject.Instance; //organism removed
                Control.universe.KillOrganism(organism);
                return 1;
            }
            return 0;
        }


        /// <summary>
        /// Returns {1, row, column} for the first free neighbour in the listed order, or {0, 0, 0}
        /// when all eight are occupied, so callers must check index 0 first.
        /// </summary>
        public int[] IsTileFreeAround(int y, int x)
        {
            // Pairs of x,y for the eight neighbours, starting straight up and going round to the
            // upper-left one.
            int[] Around = { x, y - 1, x - 1, y, x - 1, y + 1, x, y + 1, x + 1, y + 1, x + 1, y, x + 1, y - 1, x - 1, y - 1 };
            int[] Result = new int[3];
            for (int i = 0; i < 8; i++)
            {
                if (IsTileFree(Around[2*i], Around[2*i+1]))
                {
                     Result[0]=1;
                     Result[1]=Around[2*i+1];
                     Result[2]=Around[2*i];
                   return Result;
                }
            }
            Result[0]=0;
            return Result;
        }

        /// <summary>
        /// Takes the column before the row, matching the x,y pairs in IsTileFreeAround. A tile
        /// counts as free only when it holds NullObject.
        /// </summary>
        public  bool IsTileFree(int x, int y)
        {
            if (Control.universe.Map.GetValue(y, x) is NullObject)
                return true;
            return false;
        }

        public void PutOn(Organism organism, int y, int x)
        {
            organism.Column = x;
            organism.Row = y;
            Control.universe.Map[y, x] = organism;
        }

        /// <summary>
        /// Type 0 charges the energy cost, type 1 the penalization and any other value nothing, but
        /// the busy time is always added.
        /// </summary>
        protected override void ApplyEffect(Organism organism, int type)
        {
            switch (type)
            {
                case (0): organism.Energy  -= energyCost; break;
                case (1): organism.Energy -= penalization; break;
                default: break;
            }
            organism.BusyCounter += numberOfTicks;
        }
    }
}
