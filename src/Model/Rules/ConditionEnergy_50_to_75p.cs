namespace Herbal.Model.Rules
{
    /// <summary>
    /// Singleton condition: holds from half of the species' EnergyLimit
    /// up to three quarters of it.
    /// </summary>
    class ConditionEnergy_50_to_75p : Condition
    {
        private static ConditionEnergy_50_to_75p instance = new ConditionEnergy_50_to_75p();
        private ConditionEnergy_50_to_75p()
        {
            name = "Energy 50% .. 75%";
        }

        public static ConditionEnergy_50_to_75p Instance
        {
            get { return instance; }
        }

        public override bool Evaluate(Organism organism)
        {
            Control.universe.Counters[organism.Species + " " + Name + " evaluation count"] = (float)Control.universe.Counters[organism.Species + " " + Name + " evaluation count"]+1;
            // Integer division, as in ConditionEnergy_0_to_25p.
            return organism.Energy >= organism.Species.EnergyLimit / 2 && organism.Energy < organism.Species.EnergyLimit * 3 / 4;
        }
    }
}
