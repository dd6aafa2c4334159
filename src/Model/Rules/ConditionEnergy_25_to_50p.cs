namespace Herbal.Model.Rules
{
    /// <summary>
    /// Singleton condition: holds from a quarter of the species'
    /// EnergyLimit up to half of it.
    /// </summary>
    class ConditionEnergy_25_to_50p : Condition
    {
        private static ConditionEnergy_25_to_50p instance = new ConditionEnergy_25_to_50p();
        private ConditionEnergy_25_to_50p()
        {
            name = "Energy 25% .. 50%";
        }

        public static ConditionEnergy_25_to_50p Instance
        {
            get { return instance; }
        }

        public override bool Evaluate(Organism organism)
        {
            Control.universe.Counters[organism.Species + " " + Name + " evaluation count"] = (float)Control.universe.Counters[organism.Species + " " + Name + " evaluation count"]+1;
            // Integer division, as in ConditionEnergy_0_to_25p.
            return organism.Energy >= organism.Species.EnergyLimit / 4 && organism.Energy < organism.Species.EnergyLimit / 2;
        }
    }
}
