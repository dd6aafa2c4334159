/*
 * A singleton rule condition that counts each of its evaluations per species and reports whether
 * an organism's energy lies in the lowest quarter of its species' energy limit.
 */
namespace Herbal.Model.Rules
{
    class ConditionEnergy_0_to_25p : Condition
    {
        private static ConditionEnergy_0_to_25p instance = new ConditionEnergy_0_to_25p();
        private ConditionEnergy_0_to_25p()
        {
            name = "Energy 0% .. 25%";
        }
         
        public static ConditionEnergy_0_to_25p Instance
        {
            get { return instance; }
        }
                  

        public override bool Evaluate(Organism organism)
        {
            Control.universe.Counters[organism.Species + " " + Name + " evaluation count"] = (float)Control.universe.Counters[organism.Species + " " + Name + " evaluation count"]+1;
            // EnergyLimit/4 uses integer division, so a limit of 10 gives 2 and only energies
            // below 2 pass.
            if (organism.Energy < (organism.Species.EnergyLimit)/4)
            {
                return true;
            }
            return false;
        }
    }
}
