using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Herbal.Model;
using Herbal.Model.Rules;
using Herbal.Visualization;
using Action = Herbal.Model.Rules.Action;

namespace Herbal
{
    /// <summary>
    /// MAIN ENTRY POINT
    /// </summary>
    static class Program
    {
        public static VVisualization visualization;

        static private List<Condition> existingConditions = new List<Condition>();
        static public List<Condition> ExistingConditions
        {
            get { return Program.existingConditions; }
        }

        static private List<Action> existingActions = new List<Action>();
        static public List<Action> ExistingActions
        {
            get { return Program.existingActions; }
        }

        static private DataSource dataSource = new DataSource();
        public static DataSource DataSource
        {
            get { return Program.dataSource; }
            set { Program.dataSource = value; }
        }

        /// <summary>
        /// Runs before Main, so the condition and action registries are full before the default
        /// species resolves its names against them.
        /// </summary>
        static Program()
        {
            // Registration order is the index space generateGene draws from; adding or removing an
            // entry changes which rule a given random number picks.
            existingConditions.Add(ConditionAlwaysTrue.Instance);
            existingConditions.Add(ConditionAlwaysFalse.Instance);
            existingConditions.Add(ConditionSeeAlien.Instance);
            existingConditions.Add(ConditionSeeAlienLeft.Instance);
            existingConditions.Add(ConditionSeeAlienRight.Instance);
            existingConditions.Add(ConditionSeeFood.Instance);
            existingConditions.Add(ConditionSeeFoodLeft.Instance);
            existingConditions.Add(ConditionSeeFoodRight.Instance);
            existingConditions.Add(ConditionSeeFreeTile.Instance);
            existingConditions.Add(ConditionSeeFreeTileLeft.Instance);
            existingConditions.Add(ConditionSeeFreeTileRight.Instance);
            existingConditions.Add(ConditionSeeFriend.Instance);
            existingConditions.Add(ConditionSeeFriendLeft.Instance);
            existingConditions.Add(ConditionSeeFriendRight.Instance);
            existingConditions.Add(ConditionSeeObstacle.Instance);
            existingConditions.Add(ConditionSeeObstacleLeft.Instance);
            existingConditions.Add(ConditionSeeObstacleRight.Instance);
            existingConditions.Add(ConditionSeeOrganism.Instance);
            existingConditions.Add(ConditionSeeOrganismLeft.Instance);
            existingConditions.Add(ConditionSeeOrganismRight.Instance);
            existingConditions.Add(ConditionEnergy_0_to_25p.Instance);
            existingConditions.Add(ConditionEnergy_25_to_50p.Instance);
            existingConditions.Add(ConditionEnergy_50_to_75p.Instance);
            existingConditions.Add(ConditionEnergy_75_to_100p.Instance);

            existingActions.Add(ActionMove.Instance);
            existingActions.Add(ActionMove2.Instance);
            existingActions.Add(ActionWait.Instance);
            existingActions.Add(ActionClone.Instance);
            existingActions.Add(ActionCross.Instance);
            existingActions.Add(ActionTurnLeft.Instance);
            existingActions.Add(ActionTurnRight.Instance);
            existingActions.Add(ActionNull.Instance);

            // Must stay after both registries are filled, since addDefaultSpecies copies every
            // registered name and looks it up again.
            dataSource.addDefaultSpecies(1);
        }
        /// <summary>
        ///   The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The window handle exists only after the game object is built, so the icon is set
            // between construction and Run.
            visualization= new VVisualization();
            ((Form)System.Windows.Forms.Control.FromHandle(visualization.Window.Handle)).Icon = new Icon("Content\\DNA_icon_blk-256x.ico");
            // Blocks on the game loop until the window closes.
            visualization.Run();
            
        }
    }

    /// <summary>
    /// Holds species setup before a run; listOfSpecies, listOfPopulationsSize and listOfSpawnAreas
    /// are parallel lists and must grow and change together, index for index.
    /// </summary>
    class DataSource
    {
        public struct DefaultSpecies
        {
            public int geneCount;
            public int maxEnergy;
            public int conditionsCount;
            public int actionsCount;
            public int ageLimit;
            public int ageVariance;
            public int populationCount;
            public bool eatsBasicFood;

            /// <summary>
            /// Konstruktor struktury
            /// </summary>
            /// <param name="geneCount">int geneCount- pocet Genów na DNA</param>
            /// <param name="maxEnergy">int maxEnergy - celková Energia Organizmu</param>
            /// <param name="conditionsCount">int conditionsCount</param>
            /// <param name="actionsCount">int actionsCount</param>
            /// <param name="ageLimit">int ageLimit</param>
            /// <param name="ageVariance">int ageVariance</param>
            /// <param name="populationCount">int populationCount</param>
            /// <param name="eatsBasicFood">bool eatsBasicFood</param>
            public DefaultSpecies(int geneCount, int maxEnergy, int conditionsCount, int actionsCount, int ageLimit, int ageVariance, int populationCount, bool eatsBasicFood)
            {
                this.geneCount = geneCount;
                this.maxEnergy = maxEnergy;
                this.conditionsCount = conditionsCount;
                this.actionsCount = actionsCount;
                this.ageLimit = ageLimit;
                this.ageVariance = ageVariance;
                this.populationCount = populationCount;
                this.eatsBasicFood = eatsBasicFood;
            }
        }       
        
        DefaultSpecies defaultValues;
        internal DefaultSpecies DefaultValues
        {
            get { return defaultValues; }
        }
        List<Species> listOfSpecies;
        List<Organism> listOfHeroes;
        List<Organism> listOfSelectedHeroes;
        List<int> listOfSelectedHeroesCount;
        List<int> listOfPopulationsSize;
        List<string> listOfSpawnAreas; 
        public System.DateTime start;
        public System.DateTime stop;

        Random random;

        public List<Species> ListOfSpecies{
            get { return listOfSpecies; }
            set { listOfSpecies = value; }
        }
        public List<Organism> ListOfHeroes
        {
            get { return listOfHeroes; }
            set { listOfHeroes = value; }
        }
        public List<Organism> ListOfSelectedHeroes
        {
            get { return listOfSelectedHeroes; }
            set { listOfSelectedHeroes = value; }
        }
        public List<int> ListOfSelectedHeroesCount
        {
            get { return listOfSelectedHeroesCount; }
            set { listOfSelectedHeroesCount = value; }
        }
        public List<int> ListOfPopulationsSize
        {
            get { return listOfPopulationsSize; }
            set { listOfPopulationsSize = value; }
        }

        public List<string> ListOfSpawnAreas
        {
            get { return listOfSpawnAreas; }
            set { listOfSpawnAreas = value; }
        }
        /// <summary>
        /// Inicializuje zoznam druhov a organizmov
        /// </summary>
        public DataSource()
        {
            listOfSpecies = new List<Species>();
            listOfHeroes = new List<Organism>();
            listOfSelectedHeroes = new List<Organism>();
            listOfSelectedHeroesCount = new List<int>();
            listOfPopulationsSize = new List<int>();
            listOfSpawnAreas= new List<string>();
            // Defaults: 100 genes, 450 max energy, 2 conditions and 2 actions per gene, age limit
            // 300 with variance 30, 400 organisms, eats basic food.
            defaultValues = new DefaultSpecies(100,
                                                450,
                                                2,
                                                2,
                                                300,
                                                30,
                                                400,
                                                true);
            random = new Random();
        }

        /// <summary>
        /// vytvori a prida druh do zoznamu SPECIES
        /// </summary>
        /// <param name="id">identifikátor v poli druhov</param>
        /// <param name="geneCount">počet genov v genóme</param>
        /// <param name="maxEnergy">maximálna zásoba energie jedinca</param>
        /// <param name="ageLimit">preemerny vek dozitia jedinca</param>
        /// <param name="ageVariance">maximálnou odchylka od limitu a veku</param>
        /// <param name="conditionsCount">počet podmienok v genóme jedinca</param>
        /// <param name="actionsCount">počet akcíí v genóme jedinca</param>
        /// <param name="geneSelection">metóda známu z algoritmu genetického selection equals 0 stand for Roulette method/, 1 stand for Tournament method</param>
        /// <param name="speciesColor">farba druhu pre vizualizaciu</param>
        /// <param name="color">mozna nebude potrebny</param>
        /// <param name="Conditions">moznnosti podmienok dostupne pre jedincov daneho druhu</param>
        /// <param name="Actions">moznosti akcie dostupne pre jedincov daneho druhu</param>
        /// <param name="speciesCount">pocet organizmov daneho druhu na mape na zaciatku</param>
        public void addSpecies(int id, int geneCount, int maxEnergy, int ageLimit, int ageVariance, int conditionsCount, int actionsCount, int geneSelection, string speciesColor, System.Drawing.Color color, List<string> Conditions, List<string> Actions, int speciesCount, string spawnArea)
        {
            // geneSelection and speciesColor are not passed on here, and the species always eats
            // basic food regardless of caller input.
            listOfSpecies.Add(new Species(id, color, geneCount, maxEnergy, ageLimit, ageVariance, actionsCount, conditionsCount, getConditionsList(Conditions), getActionsList(Actions), true, new List<Species>()));
            // Same index as the species just added; changeSpecies relies on this alignment.
            listOfPopulationsSize.Add(speciesCount);
            listOfSpawnAreas.Add(spawnArea);
        }

        /// <summary>
        /// Gives the default species every registered condition and action, red colour and a spawn
        /// area over the entire map.
        /// </summary>
        public void addDefaultSpecies(int id)
        {
            Color col = Color.Red;
            List<string> Conditions = new List<string>();
            for (int i = 0; i < Program.ExistingConditions.Count; i++ ) 
            {
                Conditions.Add(Program.ExistingConditions[i].Name); 
            }
            List<string> Actions = new List<string>();
            for (int i = 0; i < Program.ExistingActions.Count; i++)
            {
                Actions.Add(Program.ExistingActions[i].Name);
            }
            listOfSpecies.Add(new Species(id, col, defaultValues.geneCount, defaultValues.maxEnergy, defaultValues.ageLimit, defaultValues.ageVariance, defaultValues.actionsCount, defaultValues.conditionsCount, getConditionsList(Conditions), getActionsList(Actions), defaultValues.eatsBasicFood, new List<Species>()));
            listOfPopulationsSize.Add(defaultValues.populationCount);
            listOfSpawnAreas.Add("Entire map");
        }

        /// <summary>
        /// Returns the smallest positive id not yet used, assuming ids start at 1. Example: ids
        /// {1,2,4} give 3; ids {1,2,3} give 4; an empty list gives 1.
        /// </summary>
        public int getListIndex()
        {
            int index = 0;
            bool found = false;
            int[] pole = new int[ListOfSpecies.Count];
            for (int i = 0; i < ListOfSpecies.Count; i++)
            {
                pole[i] = ListOfSpecies[i].Id;
            }
            // Sorting lets the gap be found with one pass comparing each slot against 1, 2, 3 and
            // so on.
            Array.Sort(pole);
            for (int i = 0; i < pole.Length; i++)
            {
                index++;
                if (index != pole[i]) {
                    found = true;
                    break;
                }
            }
            if (found)
            {
                return index;
            }
            else {
                // No gap found, so index equals the count and the next free id is one past it.
                return index+1;
            }
        }

        /// <summary>
        /// vráti zoznam druhov na simuláciu
        /// </summary>
        /// <returns></returns>
        public List<Species> getSpeciesList()
        {
            return listOfSpecies;
        }

        /// <summary>
        /// Vráti počet druhov
        /// </summary>
        /// <returns></returns>
        public int getSpeciesCount()
        {
            return listOfSpecies.Count;
        }

        public List<int> getSpeciesSizes()
        {
            return listOfPopulationsSize;
        }
        /// <summary>
        /// Vráti zoznam dostupných tried (enum-tov) s podmienkami s ktorého sa náhodne generujú 
        /// podmienky pre genóm organizmu
        /// </summary>
        /// <returns></returns>
        public List<Condition> getConditionsList(List<string> Conditions)
        {
            // Names are matched exactly; an unknown name is dropped silently and a repeated name
            // adds the same instance again, so the result can be shorter or longer than the input.
            List<Condition> ConditionsList = new List<Condition>();
            for (int i = 0; i < Conditions.Count; i++)
            {
                foreach (Condition condition in Program.ExistingConditions)
                {
                    if (condition.Name == Conditions[i])
                    {
                        ConditionsList.Add(condition);
                    }
                }
            }
            return ConditionsList;
           
        }
        
        /// <summary>
        /// Vráti zoznam dostupných tried (enum-tov) s akciami, s ktorýh sa náhodne generujú
        /// akcie pre genóm organizmu
        /// </summary>
        /// <returns></returns>
        public List<Action> getActionsList(List<string> Actions)
        {
            // Same matching rules as getConditionsList: exact names, unknown ones dropped,
            // duplicates kept.
            List<Action> ActionsList = new List<Action>();
            for (int i = 0; i < Actions.Count; i++)
            {
                foreach (Action action in Program.ExistingActions)
                {
                    if (action.Name == Actions[i])
                    {
                        ActionsList.Add(action);
                    }
                }
            }
            return ActionsList;
        }
          

        /// <summary>
        /// Zmena vlastností druhu
        /// </summary>
        /// <param name="id">identifikátor v poli druhov</param>
        /// <param name="geneCount">počet genov v genóme</param>
        /// <param name="maxEnergy">maximálna zásoba energie jedinca</param>
        /// <param name="ageLimit">preemerny vek dozitia jedinca</param>
        /// <param name="ageVariance">maximálnou odchylka od limitu a veku</param>
        /// <param name="conditionsCount">počet podmienok v genóme jedinca</param>
        /// <param name="actionsCount">počet akcíí v genóme jedinca</param>
        /// <param name="geneSelection">metóda známu z algoritmu genetického selection equals 0 stand for Roulette method/, 1 stand for Tournament method</param>
        /// <param name="speciesColor">farba druhu pre vizualizaciu</param>
        /// <param name="color">mozna nebude potrebny</param>
        /// <param name="Conditions">moznnosti podmienok dostupne pre jedincov daneho druhu</param>
        /// <param name="Actions">moznosti akcie dostupne pre jedincov daneho druhu</param>
        /// <param name="speciesCount">pocet organizmov daneho druhu na mape na zaciatku</param>
        public void changeSpecies(int id, int geneCount, int maxEnergy, int ageLimit, int ageVariance, int conditionsCount, int actionsCount, int geneSelection, string speciesColor, System.Drawing.Color color, List<string> Conditions, List<string> Actions, int speciesCount, string spawnArea, bool eatsBasicFood, List<Species> Food)
        {
            // id is used as a list index here, not as Species.Id; the two agree only while ids run
            // 1.. with no gaps and lists are offset accordingly, so the caller must pass the
            // position.
            ListOfSpecies[id].GeneCount = geneCount;
            ListOfSpecies[id].EnergyLimit = maxEnergy;
            ListOfSpecies[id].AgeLimitMean = ageLimit;
            ListOfSpecies[id].AgeLimitVariance = ageVariance;
            ListOfSpecies[id].ConditionCount = conditionsCount;
            ListOfSpecies[id].ActionCount = actionsCount;
            ListOfSpecies[id].GeneSelectionMethod = geneSelection;
            ListOfSpecies[id].Color = color; 
            ListOfSpecies[id].SpeciesColor = speciesColor;
            ListOfSpecies[id].AvailableConditions = getConditionsList(Conditions);
            ListOfSpecies[id].AvailableActions = getActionsList(Actions);
            ListOfSpecies[id].EatsBasicFood = eatsBasicFood;
            ListOfSpecies[id].Food = Food;
            // Keeps the parallel population and spawn-area lists in step with the species at the
            // same position.
            listOfPopulationsSize[id] = speciesCount;
            listOfSpawnAreas[id] = spawnArea;
        }

        /// <summary>
        /// Vytvorí náhodný rule-based gen organizmu (z dostupného zoznamu môžných enum-podmienok a akcíí)
        /// <para>Používa sa pri inicializácií nového druhu</para>
        /// </summary>
        /// <returns></returns>
        public RuleGene generateGene(int conditionCount, int actionCount, int gene_id)
        {
            // Draws from all registered rules, not a species' own subset; conditions and actions
            // may repeat within a gene.
            List<Condition> temp_conditions = new List<Condition>();
            for (int i = 0; i < conditionCount; i++)
            {
                temp_conditions.Add(Program.ExistingConditions[random.Next(Program.ExistingConditions.Count)]);
            }
            List<Action> temp_actions = new List<Action>();
            for (int i = 0; i < actionCount; i++)
            {
                temp_actions.Add(Program.ExistingActions[random.Next(Program.ExistingActions.Count)]);
            }

            return new RuleGene(temp_conditions, temp_actions, gene_id);
        }

        /// <summary>
        /// Throws if either list is empty while the matching count is above zero, since
        /// Random.Next(0) yields 0 and indexing an empty list fails.
        /// </summary>
        public RuleGene generateGene(int conditionCount, int actionCount, int gene_id, List<Condition> conditions, List<Action> actions)
        {
            List<Condition> temp_conditions = new List<Condition>();
            for (int i = 0; i < conditionCount; i++)
            {
                temp_conditions.Add(conditions[random.Next(conditions.Count)]);
            }
            List<Action> temp_actions = new List<Action>();
            for (int i = 0; i < actionCount; i++)
            {
                temp_actions.Add(actions[random.Next(actions.Count)]);
            }

            return new RuleGene(temp_conditions, temp_actions, gene_id);
        }

        /// <summary>
        /// Sets both stamps to now so a later showPerformanceResult without a stop update reports 0
        /// ms.
        /// </summary>
        public void nullTime()
        {
            start = System.DateTime.Now;
            stop = System.DateTime.Now;
        }
        
        public void showPerformanceResult()
        {
            System.Console.WriteLine("START " + start.ToString());
            System.Console.WriteLine("FINIS " + stop.ToString());
            TimeSpan time = stop - start;
            System.Console.WriteLine("ROZDIEL " + time.TotalMilliseconds.ToString() + " ms");
        }
    }
}
