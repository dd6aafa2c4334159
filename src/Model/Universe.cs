/*
 * Holds the simulation world: a grid of map objects ringed by obstacle cells, the organisms and
 * food on it, and string-keyed float counters used for reports. The constructor loads or generates
 * the grid, then sets up report names, tick state, counters, named spawn areas and statistics, in
 * that order because later steps read the map size and species list. Each Tick lets every organism
 * act while births and deaths queued by createOrganism and KillOrganism wait in buffers, then
 * reshuffles the order, grows food and applies the buffered changes. GetReportData turns the
 * counters gathered since its last call into a table keyed by CreateReportList's names, then
 * zeroes them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Herbal.Model.Rules;
using System.Collections;

namespace Herbal.Model
{
    /// <summary>
    /// Universe in which all the organisms live. Universe class corresponds
    /// to the environment class in MASON toolkit.
    /// </summary>
    public class Universe
    {
        /// <summary>
        /// Random number generator
        /// </summary>
        public static Random random;

        /// <summary>
        /// Runs once before first use of Universe, so every instance and every caller of
        /// Universe.random shares one generator seeded from the clock; spawn positions, food
        /// placement, offspring cells and reproduction chances all draw from it.
        /// </summary>
        static Universe()
        {
            // A single shared Random avoids creating several generators in quick succession, which
            // on .NET Framework could get the same time-based seed and repeat the same sequence.
            random = new Random();
        }
                
        /// <summary>
        /// Represents organisms that currently populates the map
        /// </summary>
        private List<Organism> organisms;

        /// <summary>
        /// Temporary list of organisms that should be killed
        /// </summary>
        private List<Organism> tempOrganismsToKill;

        /// <summary>
        /// Temporary list of organisms that should be added
        /// </summary>
        private List<Organism> tempOrganismsToAdd;

        /// <summary>
        /// Food objects currently alive on the map, kept alongside the grid so HandleLivingFood can
        /// age and breed each piece without scanning every cell. PlaceBasicFood and living-food
        /// offspring append to it; RemoveFood and aged-out food leave it.
        /// </summary>
        public List<BasicFood> foodList;

        /// <summary>
        /// Species in universe
        /// </summary>
        private List<Species> species;
        
        /// <summary>
        /// Reporters
        /// </summary>
        private Hashtable counters;

        /// <summary>
        /// Exposes the counter table that createOrganism, KillOrganism and GetReportData read and
        /// write. The setter swaps the whole table, so a replacement must already hold every key
        /// that ClearCounters seeds, or the unboxing reads later throw.
        /// </summary>
        public Hashtable Counters
        {
            get { return counters; }
            set { counters = value; }
        }

        /// <summary>
        /// Statistics of current world configuration
        /// </summary>
        private Hashtable simulationStatistics;

        /// <summary>
        /// Replaces or reads the statistics table that InitSimulationStatistics builds fresh with
        /// five zeroed keys.
        /// </summary>
        public Hashtable SimulationStatistics
        {
            get { return simulationStatistics; }
            set { simulationStatistics = value; }
        }
        
        /// <summary>
        /// 2D map for storing map objects like obstacles, basic food or organisms
        /// </summary>
        private MapObject[,] map;
        
        /// <summary>
        /// Map areas used in initial population spawning
        /// </summary>
        private List<MapArea> mapAreas;
        
        /// <summary>
        /// A named rectangle in full map coordinates, border included. Both corners are inclusive:
        /// PlaceOrganisms loops with &lt;= on the bottom-right row and column.
        /// </summary>
        public struct MapArea
        {
            public String name;
            public int topLeftRow;
            public int topLeftCol;
            public int bottomRightRow;
            public int bottomRightCol;
        }
        
        /// <summary>
        /// Statistics for organism/simulation configuration
        /// </summary>
        public struct ReportData
        {
            /// <summary>
            /// Holds one reported value together with its column name.
            /// </summary>
            public float value;
            public string name;
        }

        /// <summary>
        /// Loaded map width
        /// </summary>
        private int mapWidth;

        /// <summary>
        /// Loaded map height
        /// </summary>
        private int mapHeight;

        /// <summary>
        /// Select organism
        /// </summary>
        public SelOrg selectOrg;

        /// <summary>
        /// Selection state; LoadMap resets it to nothing selected at cell (0, 0).
        /// </summary>
        public struct SelOrg
        {
            public int x;
            public int y;
            public MapObject selectedOne;
            public bool isSel;
        }

        /// <summary>
        /// Number of ticks from the start of current simulation run
        /// </summary>
        private int ticks;

        /// <summary>
        /// Number of ticks remaining till next visualization
        /// </summary>
        private int ticksTillNextVisualization;

        /// <summary>
        /// Counter for crop-period evaluation
        /// </summary>
        private int cropPeriodCounter;

        /// <summary>
        /// Number of basic food pieces placed on map
        /// </summary>
        private int foodCount;

        /// <summary>
        /// Constructs new Universe class - initiates organisms population
        /// </summary>
        /// <param name="mapFilepath">Path to simulation map file</param>
        /// <param name="species">Species list to use in simulation</param>
        public Universe(String mapFilepath, List<Species> species)
        {
            // Created before the map is loaded so that the lists exist even if LoadMap throws
            // partway through.
            organisms = new List<Organism>();

            counters = new Hashtable();

            tempOrganismsToAdd = new List<Organism>();
            tempOrganismsToKill = new List<Organism>();
            foodList = new List<BasicFood>();

            mapAreas = new List<MapArea>();

            // The species list is kept by reference, so the AddPopulation and AddHeroes methods
            // that append to this.species also change the caller's list.
            this.species = species;

            // Map creation must come first: InitMapAreas reads mapHeight and mapWidth, and
            // placement methods later index into Map.
            if (Config.loadMapFromFile)
            {
                try
                {
                    // LoadMap logs the error, sets Map to null and rethrows with the file path
                    // appended. Each handler below passes the exception on to the caller, so a bad
                    // map file means no Universe is constructed.
                    LoadMap(mapFilepath);
                }
                catch (FileNotFoundException fnfE)
                {
                    throw fnfE;
                }
                catch (FormatException fE)
                {
                    throw fE;
                }
                catch (IOException ioE)
                {
                    throw ioE;
                }
            }
            else
            {
                GenerateMap();
            }

            // CreateReportList and ClearCounters loop over this.Species, so species must be
            // non-null here. InitVariables reads Program.visualization, which must already exist
            // when the constructor runs.
            CreateReportList();
            InitVariables();
            ClearCounters();
            InitMapAreas();
            InitSimulationStatistics();
            
        }

        /// <summary>
        /// List with reportTable names
        /// </summary>
        private List<string> reports = new List<string>();

        /// <summary>
        /// Last computed value for each report name. GetReportData rewrites only the entries whose
        /// Config flags are on, so values from earlier calls stay until DeleteReportsList clears
        /// the table.
        /// </summary>
        private Hashtable reportTable = new Hashtable();

        public List<string> Reports
        {
            get { return reports; }
            set { reports = value; }
        }

        public int Ticks
        {
            get { return ticks; }
            set { ticks = value; }
        }

        public int TicksTillNextVisualization
        {
            get { return ticksTillNextVisualization; }
            set { ticksTillNextVisualization = value; }
        }

        public List<Organism> Organisms
        {
            get { return organisms; }
            set { organisms = value; }
        }

        public List<Species> Species
        {
            get { return species; }
            set { species = value; }
        }

        public MapObject[,] Map
        {
            get { return map; }
            set { map = value; }
        }

        /// <summary>
        /// Returns maxColumns of map
        /// </summary>
        /// <returns></returns>
        public int getMapWidth()
        {
            return mapWidth;
        }

        /// <summary>
        /// Returns maxRows of map
        /// </summary>
        /// <returns></returns>
        public int getMapHeight()
        {
            return mapHeight;
        }

        public int FoodCount
        {
            get { return foodCount; }
            set { foodCount = value; }
        }

        public void removeFromOrganisms(Organism org)
        {
            // Drops only the first matching entry from the organism list; the organism's cell on
            // the map is left unchanged.
            organisms.Remove(org);
        }

        /// <summary>
        /// Loads map from file
        /// </summary>
        /// <param name="mapFilepath"></param>
        private void LoadMap(String mapFilepath)
        {
            // Stays true until the first non-comment line, which holds the row count; the line
            // directly after it is parsed as the column count without the comment check.
            bool dataStart = true;

            int dataRows = 0;
            int dataCols = 0;

            StreamReader reader = null;

            selectOrg.isSel = false;
            selectOrg.x = 0;
            selectOrg.y = 0;

            try
            {
                reader = new StreamReader(mapFilepath);

                String line;

                while (dataStart)
                {
                    line = reader.ReadLine();

                    // Header lines beginning with "//" are skipped; any other line must parse as
                    // an integer or Int32.Parse throws FormatException, which the handler below
                    // reports.
                    if (!line.StartsWith("//"))
                    {
                        dataStart = false;

                        dataRows = Int32.Parse(line);
                        dataCols = Int32.Parse(reader.ReadLine());
                    }
                }

                // Two extra rows and columns hold the obstacle border. A header of 3 and 5 gives a
                // 5 by 7 array whose cells [1..3, 1..5] come from the file.
                mapHeight = dataRows + 2;
                mapWidth = dataCols + 2;

                Map = new MapObject[dataRows + 2, dataCols + 2];

                int mapRow = 0;

                while ((line = reader.ReadLine()) != null)
                {
                    // Reading stops once dataRows data lines have been taken, so any later lines
                    // in the file are ignored.
                    if (mapRow == dataRows)
                    {
                        break;
                    }

                    // Comment lines may appear between data lines; they are skipped and do not
                    // count toward mapRow.
                    if (!line.StartsWith("//"))
                    {
                        // Lines longer than dataCols are accepted and their extra characters
                        // ignored; only short lines are rejected.
                        if (line.Length < dataCols)
                        {
                            throw new FormatException("Incorrect map file format! " +
                                "Data line " + (mapRow + 1) + " too short. (" +
                                line.Length + "; " + dataCols + " expected)" +
                                "\nInput file: " + mapFilepath);
                        }

                        char[] currentRow = line.ToCharArray();

                        for (int j = 0; j < dataCols; j++)
                        {
                            // '#' marks an obstacle and every other character becomes an empty
                            // cell. The file row and column are shifted by one to leave room for
                            // the border.
                            if (currentRow[j].Equals('#'))
                            {
                                Map.SetValue(Obstacle.Instance, mapRow + 1, j + 1);
                            }
                            else
                            {
                                Map.SetValue(NullObject.Instance, mapRow + 1, j + 1);
                            }
                        }

                        mapRow++;
                    }
                }

                // Reaching end of file before dataRows data lines were read is reported as a
                // format error rather than leaving rows of the array unset.
                if (mapRow != dataRows)
                {
                    throw new FormatException("Incorrect map file format! "
                        + "Insufficient number of map lines. " + "(" + mapRow +
                        "; " + dataRows + " expected)" +
                        "\nInput file: " + mapFilepath);
                }

                // The border is written after the data so the outer ring is always obstacles.
                // Movement and the 3x3 offspring search in HandleLivingFood can then look one cell
                // out from any interior cell without leaving the array.
                for (int i = 0; i < mapWidth; i++)
                {
                    Map.SetValue(Obstacle.Instance, 0, i);
                    Map.SetValue(Obstacle.Instance, mapHeight - 1, i);
                }

                for (int j = 0; j < mapHeight; j++)
                {
                    Map.SetValue(Obstacle.Instance, j, 0);
                    Map.SetValue(Obstacle.Instance, j, mapWidth - 1);
                }
            }
            catch (FileNotFoundException fnfE)
            {
                Console.WriteLine("ERROR: Map file not found: {0}\n{1}", mapFilepath, fnfE.Message);

                Map = null;

                throw fnfE;
            }
            catch (FormatException fE)
            {
                Console.WriteLine("ERROR: Incorrect map input file format: {0}", fE.Message);

                Map = null;

                FormatException fErethrow = new FormatException(fE.Message + "\nFile: " + mapFilepath);

                throw fErethrow;
            }
            catch (IOException ioE)
            {
                Console.WriteLine("ERROR: {0}", ioE.Message);

                Map = null;

                IOException ioEethrow = new IOException(ioE.Message + "\nFile: " + mapFilepath);

                throw ioEethrow;
            }
            finally
            {
                // Runs on success and on every error path. reader stays null only when the
                // StreamReader could not be opened.
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// Generates map
        /// </summary>
        private void GenerateMap()
        {
            // Same layout as a loaded map without obstacles inside. With 10 rows and 20 columns
            // configured, the array is 12 by 22 and cells [1..10, 1..20] start empty.
            mapHeight = Config.mapRowCount + 2;
            mapWidth = Config.mapColCount + 2;

            Map = new MapObject[mapHeight, mapWidth];

            for (int row = 1; row <= Config.mapRowCount; row++)
            {
                for (int col = 1; col <= Config.mapColCount; col++)
                {
                    Map.SetValue(NullObject.Instance, row, col);
                }
            }

            for (int i = 0; i < mapWidth; i++)
            {
                Map.SetValue(Obstacle.Instance, 0, i);
                Map.SetValue(Obstacle.Instance, mapHeight - 1, i);
            }

            for (int j = 0; j < mapHeight; j++)
            {
                Map.SetValue(Obstacle.Instance, j, 0);
                Map.SetValue(Obstacle.Instance, j, mapWidth - 1);
            }
        }

        /// <summary>
        /// Prints map to console
        /// </summary>
        private void printMapToConsole()
        {
            // Writes every cell, border included, one map row per console line. Organisms show
            // their facing (A, >, V, <, or O for any other value), and everything that is not an
            // obstacle or an organism, food included, prints as a space.
            for (int row = 0; row < mapHeight; row++)
            {
                for (int col = 0; col < mapWidth; col++)
                {
                    // Print map cells
                    if (Map.GetValue(row, col) is Obstacle)
                    {
                        Console.Write('#');
                    }
                    else
                    {
                        if (Map.GetValue(row, col) is Organism)
                        {
                            switch (((Organism)Map.GetValue(row, col)).Orientation)
                            {
                                case Organism.NORTH:
                                    Console.Write('A');
                                    break;
                                case Organism.EAST:
                                    Console.Write('>');
                                    break;
                                case Organism.SOUTH:
                                    Console.Write('V');
                                    break;
                                case Organism.WEST:
                                    Console.Write('<');
                                    break;
                                default:
                                    Console.Write('O');
                                    break;
                            }
                        }
                        else
                        {
                            Console.Write(' ');
                        }
                    }
                }
                Console.WriteLine();
            }
        }

        /// <summary>
        /// Sets needed variables to initial values
        /// </summary>
        private void InitVariables()
        {
            foodCount = 0;
            ticks = 0;
            // The visualization countdown starts from the visualizer's period; Tick decrements it
            // unless it holds the DO_NOT_WAIT_FOR_SIMULATION value.
            ticksTillNextVisualization = Program.visualization.VisualizationPeriod;
            // Starting the counter at cropPeriod makes the first SpawnBasicFood call raise it to
            // cropPeriod + 1, which is greater than cropPeriod, so periodic food appears on the
            // very first tick.
            cropPeriodCounter = Config.cropPeriod;

        }

        /// <summary>
        /// Initializes MapArea's list with default areas
        /// </summary>
        private void InitMapAreas()
        {
            // Whole map
            MapArea whole = new MapArea();
            // "Entire map" must stay first: FindMapAreaByName returns mapAreas[0] for any name it
            // does not know.
            whole.name = "Entire map";
            whole.topLeftRow = 0;
            whole.topLeftCol = 0;
            whole.bottomRightRow = mapHeight - 1;
            whole.bottomRightCol = mapWidth - 1;

            mapAreas.Add(whole);

            // Western half
            MapArea westHalf = new MapArea();
            westHalf.name = "Western half";
            westHalf.topLeftRow = 0;
            westHalf.topLeftCol = 0;
            westHalf.bottomRightRow = mapHeight - 1;
            // Halves are split by integer division and share the middle line. With mapWidth 22,
            // the west half spans columns 0..11 and the east half 11..21, so column 11 belongs to
            // both.
            westHalf.bottomRightCol = mapWidth / 2;

            mapAreas.Add(westHalf);

            // Southern half
            MapArea southHalf = new MapArea();
            southHalf.name = "Southern half";
            // With mapHeight 12, the south half covers rows 6..11 and the north half rows 0..6,
            // sharing row 6.
            southHalf.topLeftRow = mapHeight / 2;
            southHalf.topLeftCol = 0;
            southHalf.bottomRightRow = mapHeight - 1;
            southHalf.bottomRightCol = mapWidth - 1;

            mapAreas.Add(southHalf);
            
            // Eastern half
            MapArea eastHalf = new MapArea();
            eastHalf.name = "Eastern half";
            eastHalf.topLeftRow = 0;
            eastHalf.topLeftCol = mapWidth / 2;
            eastHalf.bottomRightRow = mapHeight - 1;
            eastHalf.bottomRightCol = mapWidth - 1;

            mapAreas.Add(eastHalf);

            // Northern half
            MapArea northHalf = new MapArea();
            northHalf.name = "Northern half";
            northHalf.topLeftRow = 0;
            northHalf.topLeftCol = 0;
            northHalf.bottomRightRow = mapHeight / 2;
            northHalf.bottomRightCol = mapWidth - 1;

            mapAreas.Add(northHalf);
        }

        /// <summary>
        /// Finds map area by search key
        /// </summary>
        /// <param name="name">MapArea's name</param>
        /// <returns>MapArea</returns>
        private MapArea FindMapAreaByName(String name)
        {
            // The comparison is an exact, case-sensitive string match. It needs InitMapAreas to
            // have run, or the fallback index below throws on an empty list.
            foreach (MapArea ma in mapAreas)
            {
                if (ma.name == name)
                {
                    return ma;
                }
            }

            return mapAreas[0];
        }

        /// <summary>
        /// Main engine for this environment. Executes step for every organism
        /// (agent) added in universe and increments number of processed ticks
        /// </summary>
        public int Tick()
        {
            // The buffers are emptied at the start of each tick, so anything queued between ticks,
            // such as from AddPopulation, is dropped rather than applied.
            tempOrganismsToAdd.Clear();
            tempOrganismsToKill.Clear();

            ticks++;

            // Equality makes this run on exactly one tick per run, stopping the timer and showing
            // the performance result once the run reaches ten thousand ticks.
            if (ticks == 10000)
            {
                Program.DataSource.stop = System.DateTime.Now;
                Program.DataSource.showPerformanceResult();
            }

            if (ticksTillNextVisualization != Config.DO_NOT_WAIT_FOR_SIMULATION)
            {
                ticksTillNextVisualization--;
            }

            // Act can call createOrganism or KillOrganism, which only append to the buffers.
            // Changing organisms itself inside this foreach would make the enumerator throw
            // InvalidOperationException.
            foreach (Organism each in organisms)
            {
                each.Act();
            }

            // Shuffling after all organisms have acted means next tick's order is random, so no
            // organism always moves before the others.
            HerbalUtil.ShuffleList(organisms);

            // Food grows before births and deaths are applied, so newborns are not yet in the list
            // during this step.
            SpawnBasicFood();

            // Births are appended before deaths are removed. List.Remove drops one occurrence per
            // call, so an organism queued twice is removed once and the second call does nothing.
            organisms.AddRange(tempOrganismsToAdd);

            foreach (Organism each in tempOrganismsToKill)
            {
                organisms.Remove(each);
            }

            // The count already includes this tick's births and excludes this tick's deaths.
            return organisms.Count;
        }

        public void PlaceOrganisms(List<Organism> organisms, List<Species> species)
        {
            // Holds [row, column] pairs of free cells and is rebuilt for each species, so cells
            // taken by an earlier species are already occupied on the map and are not offered
            // again.
            ArrayList freePositions = new ArrayList();

            foreach (Species s in species)
            {
                // Only empty cells inside the species' inclusive spawn rectangle are candidates.
                // Obstacles, food and already placed organisms are skipped.
                for (int i = s.SpawnArea.topLeftRow; i <= s.SpawnArea.bottomRightRow; i++)
                {
                    for (int j = s.SpawnArea.topLeftCol; j <= s.SpawnArea.bottomRightCol; j++)
                    {
                        if (Map.GetValue(i, j) is NullObject)
                        {
                            int[] position = new int[2];
                            position[0] = i;
                            position[1] = j;

                            freePositions.Add(position);
                        }
                    }
                }

                foreach (Organism each in organisms)
                {
                    // Matches organisms to the species being placed using ==; an organism whose
                    // species is not in the list passed in is never placed by this method.
                    if (each.Species == s)
                    {
                        // When a species' area fills up, its remaining organisms go to the free
                        // cells of the rest of the map. Only when the whole map is full do they
                        // keep their default Row and Column and are never put on the map.
                        if (freePositions.Count == 0)
                        {
                            for (int i = 0; i < mapHeight; i++)
                            {
                                for (int j = 0; j < mapWidth; j++)
                                {
                                    if (Map.GetValue(i, j) is NullObject)
                                    {
                                        freePositions.Add(new int[] { i, j });
                                    }
                                }
                            }
                        }
                        if (freePositions.Count == 0)
                        {
                            break;
                        }
                        else
                        {
                            // Drawing a random index and removing it samples without replacement,
                            // so no two organisms get the same cell. With 40 free cells, the first
                            // pick is uniform over 40 and the next over 39.
                            int pick = random.Next(freePositions.Count);
                            int[] position = (int[])freePositions[pick];

                            freePositions.RemoveAt(pick);

                            each.Row = position[0];
                            each.Column = position[1];

                            // Organism fields and the grid are both updated so the organism's
                            // coordinates and its map cell agree.
                            map[position[0], position[1]] = each;
                            // For organisms whose hero field is 1, the chosen coordinates are
                            // written to the console.
                            if (each.hero == 1)
                            {
                                Console.WriteLine(each.Row + " " + each.Column);
                            }
                        }
                    }
                }

                // Cleared so the next species starts from its own spawn area instead of reusing
                // this species' leftover or whole-map cells.
                freePositions.Clear();
            }
        }

        public void SpawnBasicFood()
        {
            // Stays 0 on ticks when the crop counter has not run out and for the living-food
            // method, which grows food on its own.
            int toCreate = 0; // number of new BasicFood objects

            switch (Config.cropSpawnMethod)
            {
                case Config.FIXED_AMOUNT_EVERY_PERIOD:
                    // food grows every cropPeriod rounds
                    if (++cropPeriodCounter > Config.cropPeriod)
                    {
                        cropPeriodCounter = 0;
                        toCreate = Config.cropSize;
                    }
                    break;
                case Config.BASED_ON_CURRENT_FOOD_COUNT:
                    // food grows every cropPeriod rounds
                    // amount of new food depends on number of BasicFood remaining on map
                    if (++cropPeriodCounter > Config.cropPeriod)
                    {
                        cropPeriodCounter = 0;
                        // let new food grow by percentage
                        toCreate = Control.universe.FoodCount * Config.cropGrowthRate / 100;
                    }
                    break;
                case Config.CONSTANT_AMOUNT:
                    // food grows every cropPeriod rounds
                    if (++cropPeriodCounter > Config.cropPeriod)
                    {
                        cropPeriodCounter = 0;
                        // Tops food back up to cropSize. If more food than cropSize remains, the
                        // result is zero or negative and the check below places nothing.
                        toCreate = Config.cropSize - Control.universe.FoodCount;
                    }
                    break;
                case Config.LIVING_FOOD:
                    // Living food ages, gains energy and breeds every tick without using
                    // cropPeriodCounter, and toCreate stays 0 for this case.
                    HandleLivingFood();
                    break;
            }

            if (toCreate > 0)
            {
                PlaceBasicFood(toCreate);
            }
        }

        public void HandleLivingFood()
        {
            int row, col;
            double numFrees = 0;
            int[] reproductionNewFoodPosition = new int[2];
            BasicFood newBasicFood;
            List<BasicFood> newFood = new List<BasicFood>();
            List<BasicFood> deadFood = new List<BasicFood>();
            
            // New offspring and dead food are collected in local lists and applied after the loop,
            // because changing foodList while iterating it would make the enumerator throw.
            foreach (BasicFood food in foodList)
            {
                food.Age += 1;

                // Kill the old food
                if (food.Age > Config.maxLivingFoodAge)
                {
                    map[food.Row, food.Col] = NullObject.Instance;

                    deadFood.Add(food);

                    FoodCount--;
                    // Dead food neither gains energy nor reproduces.
                    continue;
                }

                // Increase foods daily energy and handle its reproduction when ready
                if (food.Energy < Config.livingFoodMaxEnergy)
                {
                    food.Energy += Config.livingFoodDailyEnergyGain;
                }
                else if (random.NextDouble() < Config.livingFoodReproductionChance)
                {
                    // Reset parents energy
                    food.Energy -= Config.livingFoodInitialEnergy;
                    // The parent pays the offspring's starting energy and then keeps half the
                    // rest. With energy 100 and an initial energy of 20, it drops to 80 and then
                    // to 40.
                    food.Energy /= 2;

                    numFrees = 0;

                    // -1 means no free neighbour has been chosen yet. Real cells are never
                    // negative, so the check before adding offspring can tell the two cases apart.
                    reproductionNewFoodPosition[0] = -1;
                    reproductionNewFoodPosition[1] = -1;

                    // Select place for offspring
                    for (int i = -1; i <= 1; i++)
                    {
                        for (int j = -1; j <= 1; j++)
                        {
                            row = food.Row + i;
                            col = food.Col + j;

                            if (map[row, col] is NullObject)
                            {
                                numFrees++;

                                // The k-th free cell replaces the current choice with probability
                                // 1/k, so each free cell ends up equally likely. With three free
                                // cells, the first is kept with probability 1 x 1/2 x 2/3 = 1/3,
                                // and the others get 1/3 as well.
                                if (random.NextDouble() <= (1.0 / numFrees))
                                {
                                    reproductionNewFoodPosition[0] = row;
                                    reproductionNewFoodPosition[1] = col;
                                }
                            }
                        }
                    }
                    
                    // Add offspring
                    if (reproductionNewFoodPosition[0] != -1 && reproductionNewFoodPosition[1] != -1)
                    {
                        newBasicFood = new BasicFood(Config.livingFoodInitialEnergy,
                                reproductionNewFoodPosition[0], reproductionNewFoodPosition[1]);
                        
                        newFood.Add(newBasicFood);

                        // The offspring is written to the grid at once, so food handled later in
                        // this same pass sees the cell as taken. It joins foodList only after the
                        // loop, so it neither ages nor breeds this tick.
                        map[reproductionNewFoodPosition[0], reproductionNewFoodPosition[1]] = newBasicFood;

                        FoodCount++;
                    }
                }
            }

            // Delete dead food
            foreach (BasicFood food in deadFood)
            {
                // Dead food is removed after the loop so that foodList is not changed during the
                // foreach above.
                foodList.Remove(food);
            }

            // Add new food
            foodList.AddRange(newFood);
        }

        /// <summary>
        /// Places specified amount of new BasicFood pieces on map
        /// </summary>
        /// <param name="amount">Desired number of new pieces of food</param>
        public void PlaceBasicFood(int amount)
        {
            // Every empty cell on the whole map is a candidate; the border never qualifies because
            // it holds obstacles.
            ArrayList freePositions = new ArrayList();

            for (int i = 0; i < mapHeight; i++)
            {
                for (int j = 0; j < mapWidth; j++)
                {
                    if (Map.GetValue(i, j) is NullObject)
                    {
                        int[] position = new int[2];
                        position[0] = i;
                        position[1] = j;

                        freePositions.Add(position);
                    }
                }
            }

            int freesCount = freePositions.Count;
            // At most as many pieces as there are free cells are placed, so a full map gets
            // nothing and no error is raised.
            int min = Math.Min(amount, freesCount);
            int[] tempPosition;
            int pick;
            BasicFood food;

            for (int n = 0; n < min; n++)
            {
                // Random index with removal, so each piece lands on a distinct cell. Each piece
                // starts with Config.cropEnergy.
                pick = random.Next(freePositions.Count);
                tempPosition = (int[])freePositions[pick];

                freePositions.RemoveAt(pick);

                food = new BasicFood(Config.cropEnergy, tempPosition[0], tempPosition[1]);
                map[tempPosition[0], tempPosition[1]] = food;

                foodList.Add(food);

                // The count is increased through Control.universe, so it matches this instance's
                // FoodCount only when this instance is the one that Control.universe holds.
                Control.universe.FoodCount++;
            }
        }

        /// <summary>
        /// Creates list of columns names used in CSV file and as axises names in charts
        /// </summary>
        public void CreateReportList()
        {
            // Names are only appended, so a second call without DeleteReportsList first lists each
            // name twice. Every name must equal a key that GetReportData writes into reportTable,
            // because the two lists share the same strings.
            if (Config.foodCount)
            {
                reports.Add("Food count");
            }
            if (Config.populationSize)
            {
                reports.Add("Population size");
            }
            if (Config.speciesOrganismCount)
            {
                // Species are numbered from 1 in list order. With two species this adds "Species_1
                // organism count" and then "Species_2 organism count".
                for (int i = 1; i <= this.Species.Count; i++)
                    reports.Add("Species_" + i + " organism count");
            }
            if (Config.averageAge)
            {
                reports.Add("Average age");
            }
            if (Config.speciesAverageAge)
            {
                for (int i = 1; i <= this.Species.Count; i++)
                    reports.Add("Species_" + i + " average age");
            }
            if (Config.averageAgeOfDeath)
            {
                reports.Add("Average age of death");
            }
            if (Config.speciesAverageAgeOfDeath)
            {
                for (int i = 1; i <= this.Species.Count; i++)
                    reports.Add("Species_" + i + " average age of death");
            }
            if (Config.averageEnergy)
            {
                reports.Add("Average energy");
            }
            if (Config.speciesAverageEnergy)
            {
                for (int i = 1; i <= this.Species.Count; i++)
                    reports.Add("Species_" + i + " average energy");
            }
            if (Config.mortality)
            {
                reports.Add("Mortality");
            }
            if (Config.speciesMortality)
            {
                for (int i = 1; i <= this.Species.Count; i++)
                    reports.Add("Species_" + i + " mortality");
            }
            if (Config.natality)
            {
                reports.Add("Natality");
            }
            if (Config.speciesNatality)
            {
                for (int i = 1; i <= this.Species.Count; i++)
                    reports.Add("Species_" + i + " natality");
            }
            if (Config.foodConsumed)
            {
                reports.Add("Food consumed");
            }
            if (Config.speciesFoodConsumed)
            {
                for (int i = 1; i <= this.Species.Count; i++)
                    reports.Add("Species_" + i + " food consumed");
            }
            if (Config.actionsSuccessful)
            {
                reports.Add("Actions successful");
            }
            if (Config.allActionsExecutionsCount || Config.successfulActionsExecutionsCount || Config.speciesAllActionsExecutionsCount || Config.speciesSuccessfulActionsExecutionsCount)
            {
                // Names are grouped by action, with the per-species names nested inside. For
                // actions A and B and two species, with all flags on, A's global all and
                // successful names come first, then Species_1 and Species_2 entries for A, then
                // the same for B.
                foreach (Rules.Action action in Program.ExistingActions)
                {
                    if (Config.allActionsExecutionsCount)
                    {
                        reports.Add("All " + action.Name + " executions count");
                    }
                    if (Config.successfulActionsExecutionsCount)
                    {
                        reports.Add("Successful " + action.Name + " executions count");
                    }
                    if (Config.speciesAllActionsExecutionsCount || Config.speciesSuccessfulActionsExecutionsCount)
                    {
                        for (int j = 1; j <= this.Species.Count; j++)
                        {
                            if (Config.speciesAllActionsExecutionsCount)
                            {
                                reports.Add("Species_" + j + " all " + action.Name + " executions count");
                            }
                            if (Config.speciesSuccessfulActionsExecutionsCount)
                            {
                                reports.Add("Species_" + j + " successful " + action.Name + " executions count");
                            }
                        }
                    }
                }
            }
            if (Config.conditionsEvaluationsCount || Config.speciesConditionsEvaluationsCount)
            {
                foreach (Rules.Condition condition in Program.ExistingConditions)
                {
                    if (Config.conditionsEvaluationsCount)
                    {
                        reports.Add(condition.Name + " evaluations count");
                    }
                    if (Config.speciesConditionsEvaluationsCount)
                    {
                        for (int j = 1; j <= this.Species.Count; j++)
                            reports.Add("Species_" + j + " " + condition.Name + " evaluations count");
                    }
                }
            }
            if (Config.actionsFrequency || Config.speciesActionsFrequency)
            {
                foreach (Rules.Action action in Program.ExistingActions)
                {
                    if (Config.actionsFrequency)
                    {
                        reports.Add(action.Name + " frequency");
                    }
                    if (Config.speciesActionsFrequency)
                    {
                        for (int j = 1; j <= this.Species.Count; j++)
                            reports.Add("Species_" + j + " " + action.Name + " frequency");
                    }
                }
            }
            if (Config.conditionsFrequency || Config.speciesConditionsFrequency)
            {
                foreach (Rules.Condition condition in Program.ExistingConditions)
                {
                    if (Config.conditionsFrequency)
                    {
                        reports.Add(condition.Name + " frequency");
                    }
                    if (Config.speciesConditionsFrequency)
                    {
                        for (int j = 1; j <= this.Species.Count; j++)
                            reports.Add("Species_" + j + " " + condition.Name + " frequency");
                    }
                }
            }
            if (Config.intelligence)
            {
                reports.Add("Intelligence");
            }
            if (Config.speciesIntelligence)
            {
                for (int i = 1; i <= this.Species.Count; i++)
                    reports.Add("Species_" + i + " intelligence");
            }
        }

        /// <summary>
        /// Function to collect data from counters and return them in desired format
        /// </summary>
        /// <returns>List of data</returns>
        public Hashtable GetReportData()
        {
            // "Tick number" is written on every call, although CreateReportList never adds it to
            // the report names.
            reportTable["Tick number"] = (float)Control.universe.Ticks;
            if (Config.foodCount)
            {
                reportTable["Food count"] = (float)Control.universe.FoodCount;
            }
            if (Config.speciesOrganismCount || Config.speciesAverageAge || Config.speciesAverageEnergy || Config.speciesMortality
                || Config.speciesNatality || Config.speciesIntelligence)
            {
                // Organisms are counted per species only when a per-species average needs the
                // count as its divisor; otherwise the organism count counters stay at zero from
                // the last reset.
                foreach (Organism org in organisms)
                {
                    // Counter keys are built from the Species string form, "Species_" followed
                    // by the species number, the keys that ClearCounters seeds.
                    counters[org.Species + " organism count"] = (float)counters[org.Species + " organism count"] + 1;
                }
            }
            if (Config.populationSize)
            {
                reportTable["Population size"] = (float)organisms.Count;
            }
            if (Config.speciesOrganismCount)
            {
                for (int i = 1; i <= Control.universe.Species.Count; i++)
                    reportTable["Species_" + i + " organism count"] = counters["Species_" + i + " organism count"];
            }
            if (Config.averageAge || Config.speciesAverageAge)
            {
                foreach (Organism org in organisms)
                {
                    counters[org.Species + " age"] = (float)counters[org.Species + " age"] + org.Age;
                }
            }
            if (Config.averageAge)
            {
                if (organisms.Count == 0)
                {
                    reportTable["Average age"] = 0.0f;
                }
                else
                {
                    // Count sums each species' age total, so the result is the mean age over all
                    // living organisms: ages adding to 150 across 30 organisms give 5.
                    reportTable["Average age"] = (Count("Species_", " age") / organisms.Count);
                }
            }
            if (Config.speciesAverageAge)
            {
                for (int i = 1; i <= Control.universe.Species.Count; i++)
                {
                    // Species with no living organisms report 0 instead of dividing by zero.
                    if ((float)counters["Species_" + i + " organism count"] == 0)
                    {
                        reportTable["Species_" + i + " average age"] = 0.0f;
                    }
                    else
                    {
                        reportTable["Species_" + i + " average age"] = ((float)counters["Species_" + i + " age"]
                            / (float)counters["Species_" + i + " organism count"]);
                    }
                }
            }
            if (Config.averageAgeOfDeath)
            {
                if (Count("Species_", " death count") == 0)
                {
                    reportTable["Average age of death"] = 0.0f;
                }
                else
                {
                    // Deaths recorded since the last report are averaged by age: two deaths at
                    // ages 10 and 30 give (10 + 30) / 2 = 20.
                    reportTable["Average age of death"] = (Count("Species_", " death age") / Count("Species_", " death count"));
                }
            }
            if (Config.speciesAverageAgeOfDeath)
            {
                for (int i = 1; i <= Control.universe.Species.Count; i++)
                {
                    if ((float)counters["Species_" + i + " death count"] == 0)
                    {
                        reportTable["Species_" + i + " average age of death"] = 0.0f;
                    }
                    else
                    {
                        reportTable["Species_" + i + " average age of death"] = ((float)counters["Species_" + i + " death age"]
                            / (float)counters["Species_" + i + " death count"]);
                    }
                }
            }
            if (Config.averageEnergy || Config.speciesAverageEnergy)
            {
                foreach (Organism org in organisms)
                {
                    // Energy is added per species, and the averages below divide these sums by
                    // organism counts.
                    counters[org.Species + " energy"] = (float)counters[org.Species + " energy"] + org.Energy;
                }
            }
            if (Config.averageEnergy)
            {
                if (organisms.Count == 0)
                {
                    reportTable["Average energy"] = 0.0f;
                }
                else
                {
                    reportTable["Average energy"] = (Count("Species_", " energy") / organisms.Count);
                }
            }
            if (Config.speciesAverageEnergy)
            {
                for (int i = 1; i <= Control.universe.Species.Count; i++)
                {
                    // The guard tests the energy sum, while the division below uses the species'
                    // organism count.
                    if ((float)counters["Species_" + i + " energy"] == 0)
                    {
                        reportTable["Species_" + i + " average energy"] = 0.0f;
                    }
                    else
                    {
                        reportTable["Species_" + i + " average energy"] = ((float)counters["Species_" + i + " energy"]
                            / (float)counters["Species_" + i + " organism count"]);
                    }
                }
            }
            if (Config.mortality)
            {
                if (organisms.Count == 0)
                {
                    reportTable["Mortality"] = 0.0f;
                }
                else
                {
                    // Deaths since the last report divided by the current population; with 6
                    // deaths and 120 living organisms this is 0.05.
                    reportTable["Mortality"] = (Count("Species_", " death count") / organisms.Count);
                }
            }
            if (Config.speciesMortality)
            {
                for (int i = 1; i <= Control.universe.Species.Count; i++)
                {
                    if ((float)counters["Species_" + i + " organism count"] == 0)
                    {
                        reportTable["Species_" + i + " mortality"] = 0.0f;
                    }
                    else
                    {
                        reportTable["Species_" + i + " mortality"] = ((float)counters["Species_" + i + " death count"]
                            / (float)counters["Species_" + i + " organism count"]);
                    }
                }
            }
            if (Config.natality)
            {
                if (organisms.Count == 0)
                {
                    reportTable["Natality"] = 0.0f;
                }
                else
                {
                    // Births counted by createOrganism since the last report, divided by the
                    // current population.
                    reportTable["Natality"] = (Count("Species_", " new") / organisms.Count);
                }
            }
            if (Config.speciesNatality)
            {
                for (int i = 1; i <= Control.universe.Species.Count; i++)
                {
                    if ((float)counters["Species_" + i + " organism count"] == 0)
                    {
                        reportTable["Species_" + i + " natality"] = 0.0f;
                    }
                    else
                    {
                        reportTable["Species_" + i + " natality"] = ((float)counters["Species_" + i + " new"]
                            / (float)counters["Species_" + i + " organism count"]);
                    }
                }
            }
            if (Config.foodConsumed)
            {
                // Total food consumed by all species since the last reset, reported as a raw sum
                // rather than a ratio.
                reportTable["Food consumed"] = Count("Species_", " food consumed");
            }
            if (Config.speciesFoodConsumed)
            {
                for (int i = 1; i <= Control.universe.Species.Count; i++)
                    reportTable["Species_" + i + " food consumed"] = counters["Species_" + i + " food consumed"];
            }
            if (Config.actionsSuccessful)
            {
                // The share of all action executions that succeeded, summed over every action and
                // species.
                reportTable["Actions successful"] = (allActions("successful") / allActions("all"));
            }
            if (Config.allActionsExecutionsCount || Config.successfulActionsExecutionsCount || Config.speciesAllActionsExecutionsCount || Config.speciesSuccessfulActionsExecutionsCount)
            {
                foreach (Rules.Action action in Program.ExistingActions)
                {
                    if (Config.allActionsExecutionsCount)
                    {
                        if (allActions("all") == 0)
                        {
                            reportTable["All " + action.Name + " executions count"] = 0.0f;
                        }
                        else
                        {
                            // Despite the column name, this is a share: executions of this action
                            // divided by all executions. If action A ran 30 times out of 120, the
                            // value is 0.25.
                            reportTable["All " + action.Name + " executions count"] = (Count("Species_", " all " + action.Name + " execution count") / allActions("all"));
                        }
                    }
                    if (Config.successfulActionsExecutionsCount)
                    {
                        if (Count("Species_", " all " + action.Name + " execution count") == 0)
                        {
                            reportTable["Successful " + action.Name + " executions count"] = 0.0f;
                        }
                        else
                        {
                            // Successful executions of this action divided by all its executions,
                            // across every species.
                            reportTable["Successful " + action.Name + " executions count"] = (Count("Species_", " successful " + action.Name + " execution count") / Count("Species_", " all " + action.Name + " execution count"));
                        }
                    }
                    if (Config.speciesAllActionsExecutionsCount || Config.speciesSuccessfulActionsExecutionsCount)
                    {
                        for (int j = 1; j <= Control.universe.Species.Count; j++)
                        {
                            if (Config.speciesAllActionsExecutionsCount)
                            {
                                // allActions takes the non-"all" branch and sums this species'
                                // all-execution counters.
                                if (allActions("Species_" + j) == 0)
                                {
                                    reportTable["Species_" + j + " all " + action.Name + " executions count"] = 0.0f;
                                }
                                else
                                {
                                    // This species' executions of the action as a share of all the
                                    // species' action executions.
                                    reportTable["Species_" + j + " all " + action.Name + " executions count"] = ((float)counters["Species_" + j + " all " + action.Name + " execution count"] / allActions("Species_" + j));
                                }
                            }
                            if (Config.speciesSuccessfulActionsExecutionsCount)
                            {
                                if ((float)counters["Species_" + j + " all " + action.Name + " execution count"] == 0)
                                {
                                    reportTable["Species_" + j + " successful " + action.Name + " executions count"] = 0.0f;
                                }
                                else
                                {
                                    // The species' success rate for this one action: successful
                                    // executions divided by all executions.
                                    reportTable["Species_" + j + " successful " + action.Name + " executions count"] = ((float)counters["Species_" + j + " successful " + action.Name + " execution count"] / (float)counters["Species_" + j + " all " + action.Name + " execution count"]);
                                }
                            }
                        }
                    }
                }
            }
            if (Config.conditionsEvaluationsCount || Config.speciesConditionsEvaluationsCount)
            {
                foreach (Rules.Condition condition in Program.ExistingConditions)
                {
                    if (Config.conditionsEvaluationsCount)
                    {
                        if (allConditions("all") == 0)
                        {
                            reportTable[condition.Name + " evaluations count"] = 0.0f;
                        }
                        else
                        {
                            // This condition's evaluations as a share of all condition evaluations
                            // across species.
                            reportTable[condition.Name + " evaluations count"] = (Count("Species_", " " + condition.Name + " evaluation count") / allConditions("all"));
                        }
                    }
                    if (Config.speciesConditionsEvaluationsCount)
                    {
                        for (int j = 1; j <= Control.universe.Species.Count; j++)
                        {
                            if (allConditions("Species_" + j) == 0)
                            {
                                reportTable["Species_" + j + " " + condition.Name + " evaluations count"] = 0.0f;
                            }
                            else
                            {
                                // The species' evaluations of this condition as a share of all
                                // condition evaluations by that species.
                                reportTable["Species_" + j + " " + condition.Name + " evaluations count"] = ((float)counters["Species_" + j + " " + condition.Name + " evaluation count"] / allConditions("Species_" + j));
                            }
                        }
                    }
                }
            }
            // Gene tallies are gathered when any frequency flag is set, global or per species, as
            // the frequency blocks below all read them.
            if (Config.actionsFrequency || Config.conditionsFrequency || Config.speciesActionsFrequency || Config.speciesConditionsFrequency)
            {
                foreach (Organism org in organisms)
                {
                    // Every organism's Dna is cast to RuleBasedDNA, so any other DNA type would
                    // throw InvalidCastException here. Each occurrence of an action or condition
                    // in any gene adds 1 to the species tally keyed "<species> <name>".
                    foreach (RuleGene rg in ((RuleBasedDNA)org.Dna).Genes)
                    {
                        if (Config.actionsFrequency || Config.speciesActionsFrequency)
                        {
                            foreach (Rules.Action action in rg.Actions)
                            {
                                counters[org.Species + " " + action.Name] = (float)counters[org.Species + " " + action.Name] + 1;
                            }
                        }
                        if (Config.conditionsFrequency || Config.speciesConditionsFrequency)
                        {
                            foreach (Rules.Condition condition in rg.Conditions)
                            {
                                counters[org.Species + " " + condition.Name] = (float)counters[org.Species + " " + condition.Name] + 1;
                            }
                        }
                    }
                }
            }
            if (Config.speciesActionsFrequency)
            {
                for (int j = 1; j <= Control.universe.Species.Count; j++)
                {
                    // The species' total action occurrences; each action's frequency is its tally
                    // divided by this total.
                    float gene = this.gene("specieAction", "Species_" + j);
                    foreach (Rules.Action action in Program.ExistingActions)
                    {
                        if (gene == 0)
                        {
                            reportTable["Species_" + j + " " + action.Name + " frequency"] = 0.0f;
                        }
                        else
                        {
                            reportTable["Species_" + j + " " + action.Name + " frequency"] = ((float)counters["Species_" + j + " " + action.Name] / gene);
                        }
                    }
                }
            }
            if (Config.actionsFrequency)
            {
                // Total action occurrences over all species and actions. Each action's tally,
                // summed over species, is divided by it; an action appearing 12 times among 48
                // occurrences has frequency 0.25.
                float gene = this.gene("allActions", "");
                foreach (Rules.Action action in Program.ExistingActions)
                {
                    if (gene == 0)
                    {
                        reportTable[action.Name + " frequency"] = 0.0f;
                    }
                    else
                    {
                        // The key suffix comes from action.ToString(), not from action.Name as in
                        // the tally keys, which gene combines into "Species_<i> <text>" for each
                        // species.
                        reportTable[action.Name + " frequency"] = (this.gene("action", action.ToString()) / gene);
                    }
                }
            }
            if (Config.speciesConditionsFrequency)
            {
                for (int j = 1; j <= Control.universe.Species.Count; j++)
                {
                    float gene = this.gene("specieCondition", "Species_" + j);
                    foreach (Rules.Condition condition in Program.ExistingConditions)
                    {
                        if (gene == 0)
                        {
                            reportTable["Species_" + j + " " + condition.Name + " frequency"] = 0.0f;
                        }
                        else
                        {
                            reportTable["Species_" + j + " " + condition.Name + " frequency"] = ((float)counters["Species_" + j + " " + condition.Name] / gene);
                        }
                    }
                }
            }
            if (Config.conditionsFrequency)
            {
                float gene = this.gene("allConditions", "");
                foreach (Rules.Condition condition in Program.ExistingConditions)
                {
                    if (gene == 0)
                    {
                        reportTable[condition.Name + " frequency"] = 0.0f;
                    }
                    else
                    {
                        // As with actions, the key suffix comes from condition.ToString() and is
                        // summed over species by gene.
                        reportTable[condition.Name + " frequency"] = (this.gene("condition", condition.ToString()) / gene);
                    }
                }
            }
            if (Config.intelligence || Config.speciesIntelligence)
            {
                foreach (Organism org in organisms)
                {
                    // Intelligence is summed per species, and the averages below divide by
                    // organism counts.
                    counters[org.Species + " intelligence"] = (float)counters[org.Species + " intelligence"] + (float)org.Intelligence;
                }
            }
            if (Config.intelligence)
            {
                if (organisms.Count == 0)
                {
                    reportTable["Intelligence"] = 0.0f;
                }
                else
                {
                    reportTable["Intelligence"] = (Count("Species_", " intelligence") / organisms.Count);
                }
            }
            if (Config.speciesIntelligence)
            {
                for (int i = 1; i <= Control.universe.Species.Count; i++)
                {
                    if ((float)counters["Species_" + i + " intelligence"] == 0)
                    {
                        reportTable["Species_" + i + " intelligence"] = 0.0f;
                    }
                    else
                    {
                        // The species' average intelligence is its intelligence sum divided by its
                        // organism count, which is counted earlier in this method when
                        // speciesIntelligence is set.
                        reportTable["Species_" + i + " intelligence"] = ((float)counters["Species_" + i + " intelligence"]
                            / (float) counters["Species_" + i + " organism count"]);
                    }
                }
            }

            // Resetting here makes every event counter, such as deaths, births, executions and
            // food eaten, cover only the ticks since the previous call.
            ClearCounters();

            // The same table instance is returned on every call and later calls change it, so a
            // caller that needs a snapshot must copy it.
            return reportTable;
        }

        /// <summary>
        /// Resets report names list and reports Hashtable
        /// </summary>
        public void DeleteReportsList()
        {
            // Clears both the report names and the last values, so CreateReportList can rebuild
            // the names for a new configuration.
            reports.Clear();
            reportTable.Clear();
        }

        /// <summary>
        /// Resets all counters
        /// </summary>
        public void ClearCounters()
        {
            // Values are stored as boxed float 0.0f because readers unbox with (float); an int 0
            // here would make those casts throw InvalidCastException. Every key read by
            // createOrganism, KillOrganism or GetReportData must be seeded here first, so this
            // must run again whenever species are added.
            counters["death all"] = 0.0f;
            for (int i = 1; i <= this.Species.Count; i++)
            {
                counters["Species_" + i + " organism count"] = 0.0f;
                counters["Species_" + i + " age"] = 0.0f;
                counters["Species_" + i + " energy"] = 0.0f;
                counters["Species_" + i + " death age"] = 0.0f;
                counters["Species_" + i + " death count"] = 0.0f;
                counters["Species_" + i + " food consumed"] = 0.0f;
                counters["Species_" + i + " new"] = 0.0f;
                counters["Species_" + i + " intelligence"] = 0.0f;
            }
            foreach (Rules.Action action in Program.ExistingActions)
            {
                counters[action.Name] = 0.0f;
                for (int i = 1; i <= this.Species.Count; i++)
                {
                    counters["Species_" + i + " all " + action.Name + " execution count"] = 0.0f;
                    counters["Species_" + i + " successful " + action.Name + " execution count"] = 0.0f;
                }
            }
            counters["actions all"] = 0.0f;
            foreach (Rules.Condition condition in Program.ExistingConditions)
            {
                counters[condition.Name] = 0.0f;
                for (int i = 1; i <= this.Species.Count; i++)
                {
                    counters["Species_" + i + " " + condition.Name + " evaluation count"] = 0.0f;
                }
            }
            counters["conditions all"] = 0.0f;
            // The global and per-species frequency flags zero the same "Species_<i> <name>" tally
            // keys. Any one of them is enough, matching the guard in GetReportData that fills
            // those tallies.
            if (Config.actionsFrequency)
            {
                for (int i = 1; i <= this.Species.Count; i++)
                {
                    foreach (Rules.Action action in Program.ExistingActions)
                    {
                        counters["Species_" + i + " " + action.Name] = 0.0f;
                    }
                }
            }
            if (Config.conditionsFrequency)
            {
                for (int i = 1; i <= this.Species.Count; i++)
                {
                    foreach (Rules.Condition condition in Program.ExistingConditions)
                    {
                        counters["Species_" + i + " " + condition.Name] = 0.0f;
                    }
                }
            }
            if (Config.speciesActionsFrequency)
            {
                for (int i = 1; i <= this.Species.Count; i++)
                {
                    foreach (Rules.Action action in Program.ExistingActions)
                    {
                        counters["Species_" + i + " " + action.Name] = 0.0f;
                    }
                }
            }
            if (Config.speciesConditionsFrequency)
            {
                for (int i = 1; i <= this.Species.Count; i++)
                {
                    foreach (Rules.Condition condition in Program.ExistingConditions)
                    {
                        counters["Species_" + i + " " + condition.Name] = 0.0f;
                    }
                }
            }
        }

        /// <summary>
        /// Function that sums data
        /// </summary>
        /// <param name="name">Name of data to sum</param>
        /// <param name="specie">It says if the data are: from age/energy or there are more than one specie</param>
        /// <returns>float - the value that reperesets sum of the data</returns>
        private float gene(string name, string specie)
        {
            // Chooses the sum by name. "specieAction" and "specieCondition" add one species'
            // tallies over every action or condition. "action" and "condition" add one tally
            // suffix over every species. "allActions" and "allConditions" add everything. Any
            // other name returns 0.
            float gene = 0.0f;
            if (name == "specieAction")
            {
                foreach (Rules.Action action in Program.ExistingActions)
                {
                    gene = gene + (float)counters[specie + " " + action.Name];
                }
            }
            else
                if (name == "action")
                {
                    // Here the specie argument holds the action text, not a species. With two
                    // species, this adds "Species_1 <text>" and "Species_2 <text>".
                    gene = gene + Count("Species_", " " + specie);
                }
                else
                    if (name == "allActions")
                    {
                        foreach (Rules.Action action in Program.ExistingActions)
                        {
                            gene = gene + Count("Species_", " " + action.Name);
                        }
                    }
                    else
                        if (name == "specieCondition")
                        {
                            foreach (Rules.Condition condition in Program.ExistingConditions)
                            {
                                gene = gene + (float)counters[specie + " " + condition.Name];
                            }
                        }
                        else
                            if (name == "condition")
                            {
                                gene = gene + Count("Species_", " " + specie);
                            }
                            else
                                if (name == "allConditions")
                                {
                                    foreach (Rules.Condition condition in Program.ExistingConditions)
                                    {
                                        gene = gene + Count("Species_", " " + condition.Name);
                                    }
                                }
            return gene;
        }

        /// <summary>
        /// Function that counts sum of data about actions from counters
        /// </summary>
        /// <param name="name">Switch all/successful action</param>
        /// <returns>float value of sum</returns>
        private float allActions(string name)
        {
            float gene = 0.0f;
            // "all" or "successful" sums that kind of execution counter over every action and
            // species. Any other value is taken as a species prefix such as "Species_2" and sums
            // only that species' all-execution counters.
            if ((name == "all") || (name == "successful"))
            {
                foreach (Rules.Action action in Program.ExistingActions)
                {
                    gene = gene + Count("Species_", " " + name + " " + action.Name + " execution count");
                }
            }
            else
            {
                foreach (Rules.Action action in Program.ExistingActions)
                {
                    gene = gene + ((float)counters[name + " all " + action.Name + " execution count"]);
                }
            }
            return gene;
        }

        /// <summary>
        /// Function that counts sum of data about conditions from counters
        /// </summary>
        /// <param name="name">Switch all/species evaluations</param>
        /// <returns>float value of sum</returns>
        private float allConditions(string name)
        {
            float gene = 0.0f;
            // "all" sums evaluation counters over every condition and species; any other value is
            // a species prefix whose evaluation counters are summed over conditions.
            if (name == "all")
            {
                foreach (Rules.Condition condition in Program.ExistingConditions)
                {
                    gene = gene + Count("Species_", " " + condition.Name + " evaluation count");
                }
            }
            else
            {
                foreach (Rules.Condition condition in Program.ExistingConditions)
                {
                    gene = gene + (float)counters[name + " " + condition.Name + " evaluation count"];
                }
            }
            return gene;
        }

        /// <summary>
        /// Common summarisation routine
        /// </summary>
        /// <param name="name1">first part of counter name to sum</param>
        /// <param name="name2">second part of counter name to sum</param>
        /// <returns>float value of sum</returns>
        private float Count(string name1, string name2)
        {
            // Sums counters[name1 + i + name2] for species numbers 1 to
            // Control.universe.Species.Count. Count("Species_", " age") with two species adds
            // "Species_1 age" and "Species_2 age". The species count is read through
            // Control.universe rather than this instance.
            float sum = 0;
            for (int i = 1; i <= Control.universe.Species.Count; i++)
            {
                sum = sum + (float)counters[name1 + i + name2];
            }
            return sum;
        }

        /// <summary>
        /// Populates universe with organisms by parameters in Config class
        /// </summary>
        /// <param name="populationSizes">Number of organisms of each specie in universe at start</param>
        /// <param name="speciesSpawnAreas">Names of map areas used in initial population spawning</param>
        public void CreateInitialPopulation(List<int> populationSizes, List<String> speciesSpawnAreas, List<Species> species, List<Organism> heroes)
        {
            int availablePositionsCount = 0;
            int neededPositionsCount = 0;

            // Only regular population sizes are summed; heroes added below are not part of this
            // check against free cells.
            foreach (int popSize in populationSizes)
            {
                neededPositionsCount += popSize;
            }

            // foreach over a two-dimensional array visits every cell, border included, but only
            // empty cells are counted.
            foreach (MapObject mapObj in Map)
            {
                if (mapObj is NullObject)
                {
                    availablePositionsCount++;
                }
            }

            // Each failed check writes an error to the console and returns without throwing, so no
            // organisms are created.
            if (neededPositionsCount < 1)
            {
                Console.WriteLine("ERROR: Cannot create less than 1 organisms (count " +
                    "{0} was given)", neededPositionsCount);

                return;
            }
            if (neededPositionsCount > availablePositionsCount)
            {
                Console.WriteLine("ERROR: Cannot create {0} organisms - there " +
                    "is only {1} free fields on map", neededPositionsCount,
                    availablePositionsCount);

                return;
            }

            if (speciesSpawnAreas.Count != species.Count)
            {
                Console.WriteLine("ERROR: Cannot create initial population. " +
                    "Number of spawn areas ({0}) is not equal to number of " +
                    "species({1})", speciesSpawnAreas.Count, species.Count);

                return;
            }

            // Species, population sizes and spawn area names are matched by index, so
            // populationSizes needs at least species.Count entries. An unknown area name falls
            // back to the entire map.
            for (int i = 0; i < species.Count; i++)
            {
                species[i].SpawnArea = FindMapAreaByName(speciesSpawnAreas[i]);

                for (int j = 0; j < populationSizes[i]; j++)
                {
                    organisms.Add(new Organism(species[i]));
                }
            }

            for (int i = 0; i < heroes.Count; i++)
            {
                // Hero i is copied as many times as the data source lists at index i, using the
                // two-argument constructor with 1.
                for (int j = 0; j < Program.DataSource.ListOfSelectedHeroesCount[i]; j++)
                {
                    organisms.Add(new Organism(heroes[i], 1));

                }
            }
            // Places the whole organism list, so any organism already in it is placed again.
            // Organisms whose species is not in the species argument are left off the map.
            this.PlaceOrganisms(organisms, species);

        }

        /// <summary>
        /// Adds one species, spawned in defined area, to universe
        /// </summary>
        /// <param name="populationSize">Number of organisms of this specie in universe at start</param>
        /// <param name="species">Species object</param>
        /// <param name="spawnArea">Area to spawn population</param>
        public void AddPopulation(int populationSize, Species species, string spawnArea)
        {            
            List<Organism> orgs = new List<Organism>();
            List<Species> spec = new List<Species>();

            // Contains uses the list's equality check, so the same species object is never added
            // twice.
            if (!this.species.Contains(species))
            {
                this.species.Add(species);
            }

            // Seeds counter keys for a newly added species before any of its organisms act. This
            // also zeroes every other counter for the current reporting period.
            ClearCounters();

            // The spawn area is stored on the species object and replaces any area set earlier.
            species.SpawnArea = FindMapAreaByName(spawnArea);

            for (int j = 0; j < populationSize; j++)
            {
                Organism org = new Organism(species);
                organisms.Add(org);
                orgs.Add(org);
            }

            spec.Add(species);

            // Only the new organisms are placed; organisms already on the map keep their cells.
            PlaceOrganisms(orgs, spec);
        }

        /// <summary>
        /// Adds one species, spawned in defined area, to universe
        /// </summary>
        /// <param name="population">Organisms in population</param>
        /// <param name="species">Species object</param>
        /// <param name="spawnArea">Area to spawn population</param>
        public void AddPopulation(List<Organism> population, Species species, string spawnArea)
        {
            List<Organism> orgs = new List<Organism>();
            List<Species> spec = new List<Species>();

            if (!this.species.Contains(species))
            {
                this.species.Add(species);
            }

            ClearCounters();
            
            for (int j = 0; j < population.Count; j++)
            {
                // Each organism passed in is copied with a second argument of 0. The copies, not
                // the originals, join the universe.
                Organism org = new Organism(population[j], 0);
                organisms.Add(org);
                orgs.Add(org);
            }

            spec.Add(species);

            // The copies may be placed anywhere free on the map.
            species.SpawnArea = FindMapAreaByName("Entire map");

            PlaceOrganisms(orgs, spec);
        }

        /// <summary>
        /// Adds selected heroes of one species to universe
        /// </summary>
        /// <param name="heroes">Hero organisms</param>
        /// <param name="species">Species object</param>
        public void AddHeroes(List<Organism> heroes, Species species)
        {
            List<Organism> orgs = new List<Organism>();
            List<Species> spec = new List<Species>();

            if (!this.species.Contains(species))
            {
                this.species.Add(species);
            }

            ClearCounters();

            for (int i = 0; i < heroes.Count; i++)
            {
                // Each hero is copied as many times as the data source lists at the same index,
                // using a second argument of 1; all of them are placed as members of the single
                // species passed in.
                for (int j = 0; j < Program.DataSource.ListOfSelectedHeroesCount[i]; j++)
                {
                    Organism org = new Organism(heroes[i], 1);
                    organisms.Add(org);
                    orgs.Add(org);
                }
            }

            spec.Add(species);

            species.SpawnArea = FindMapAreaByName("Entire map");


            PlaceOrganisms(orgs, spec);
        }

        public int FoodCount2()
        {
            int sum = 0;

            // Counts food by scanning every map cell rather than trusting the foodCount field, so
            // it also reflects food written to the grid without going through the counter.
            foreach (MapObject mapObj in Map)
            {
                if (mapObj is BasicFood)
                {
                    sum++;
                }
            }

            return sum;
        }

        public int actionCounter()
        {
            return 0;
        }

        public void RemoveFood(BasicFood food)
        {
            // Drops the food only from foodList; its map cell and FoodCount are left as they are.
            foodList.Remove(food);
        }

        public Organism createOrganism(Organism parent)
        {
            // The birth is credited to the parent's species in the " new" counter, which natality
            // reports divide by organism counts.
            counters[parent.Species + " new"] = (float)counters[parent.Species + " new"] + 1;

            Organism newOrganism = new Organism(parent);
            // Queued rather than added so that Tick can keep iterating organisms; the newborn
            // joins the list at the end of the current tick and is returned so the caller can set
            // it up further.
            tempOrganismsToAdd.Add(newOrganism);

            return newOrganism;
        }

        public Organism createOrganism(Organism mother, Organism father)
        {
            // With two parents, the birth is credited to the mother's species only.
            counters[mother.Species + " new"] = (float)counters[mother.Species + " new"] + 1;

            Organism newOrganism = new Organism(mother, father);
            tempOrganismsToAdd.Add(newOrganism);

            return newOrganism;
        }

        public void KillOrganism(Organism organism)
        {
            // Death age and count feed the average age of death and mortality. The organism stays
            // in organisms until Tick applies the kill buffer at the end of the tick.
            counters[organism.Species + " death age"] = (float)counters[organism.Species + " death age"] + organism.Age;
            counters[organism.Species + " death count"] = (float)counters[organism.Species + " death count"] + 1;
            tempOrganismsToKill.Add(organism);
        }

        public void InitSimulationStatistics()
        {
            // A new table replaces any earlier one, so references held to the old table no longer
            // see updates.
            simulationStatistics = new Hashtable();

            simulationStatistics["initial organism count"] = 0.0f;
            simulationStatistics["cloned organism count"] = 0.0f;
            simulationStatistics["crossed organism count"] = 0.0f;
            simulationStatistics["maximum organisms"] = 0.0f;
            simulationStatistics["consumed food"] = 0.0f;
        }
    }
}
