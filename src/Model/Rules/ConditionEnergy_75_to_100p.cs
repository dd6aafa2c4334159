namespace Herbal.Model.Rules
{
    /// <summary>
    /// Singleton condition: holds from three quarters of the species'
    /// EnergyLimit up.
    /// </summary>
    class ConditionEnergy_75_to_100p : Condition
    {
        private static ConditionEnergy_75_to_100p instance = new ConditionEnergy_75_to_100p();
        private ConditionEnergy_75_to_100p()
        {
            name = "Energy 75% .. 100%";
        }

        public static ConditionEnergy_75_to_100p Instance
        {
            get { return instance; }
        }

        public override bool Evaluate(Organism organism)
        {
            Control.universe.Counters[organism.Species + " " + Name + " evaluation count"] = (float)Control.universe.Counters[organism.Species + " " + Name + " evaluation count"]+1;
            // Integer division, as in ConditionEnergy_0_to_25p.
            return organism.Energy >= organism.Species.EnergyLimit * 3 / 4;
        }
    }
}
