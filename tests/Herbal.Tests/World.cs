/*
 * Builds a world through Control.Init from the program's own data, then empties the 5 by 5 map and
 * the organism and food lists, so each test places only what it needs. Put adds an organism on a
 * chosen cell and to Organisms, and Counter reads one of the universe's counters. Build must run
 * first, since Put and Counter work on the Control.universe it creates.
 */
using System.Collections.Generic;
using Herbal.Model;
using Herbal.Visualization;

namespace Herbal.Tests
{
    /// <summary>
    /// A small world built through Control.Init as the panel builds it, then emptied, so that a test
    /// places its own organisms and food.
    /// </summary>
    static class World
    {
        public static List<Species> Build(int speciesCount = 1)
        {
            App.Reset();
            // A visualization created once is kept and reused by later builds.
            if (Program.visualization == null)
            {
                Program.visualization = new VVisualization();
            }
            Config.mapRowCount = 5;
            Config.mapColCount = 5;
            // Ids start at 2, after the species already in the list, and every species gets a
            // population of 1.
            for (int id = 2; id <= speciesCount; id++)
            {
                Program.DataSource.addDefaultSpecies(id);
            }
            for (int i = 0; i < speciesCount; i++)
            {
                Program.DataSource.ListOfPopulationsSize[i] = 1;
            }
            Control.Init(Program.DataSource.ListOfSpecies, Program.DataSource.getSpeciesSizes(), Program.DataSource.ListOfSpawnAreas, Config.mapFilepath);
            // Rows and columns 1 to 5 are emptied; any indices outside that range keep what Init
            // put there.
            for (int row = 1; row <= 5; row++)
                for (int column = 1; column <= 5; column++)
                    Control.universe.Map[row, column] = NullObject.Instance;
            Control.universe.Organisms.Clear();
            Control.universe.foodList.Clear();
            Control.universe.FoodCount = 0;
            return Program.DataSource.ListOfSpecies;
        }

        /// <summary>
        /// The organism replaces whatever is on the map cell; nothing is removed from Organisms or
        /// foodList.
        /// </summary>
        public static Organism Put(Species species, int row, int column, int orientation)
        {
            Organism organism = new Organism(species);
            organism.Row = row;
            organism.Column = column;
            organism.Orientation = orientation;
            Control.universe.Map[row, column] = organism;
            Control.universe.Organisms.Add(organism);
            return organism;
        }

        public static float Counter(string key)
        {
            return (float)Control.universe.Counters[key];
        }
    }
}
