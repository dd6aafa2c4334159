/*
 * Holds the program's settings as static members: file paths, map size, food and energy values,
 * crop spawn mode, costs for each action, map area names and flags for which statistics to
 * collect. Most are mutable static fields, so any code can change a value at runtime and every
 * reader sees the change. The constants provide default map sizes and the fixed codes that some
 * fields take. Every path is built from the current directory when the class is initialized, so
 * changing the directory later does not move them.
 */
using System;
using System.IO;

namespace Herbal
{
public class Config
{
    /// <summary>
    /// Every member is static, so an instance carries no state of its own.
    /// </summary>
    public Config()
    {
    }

    /// <summary>
    /// The relative part uses backslash separators, which Path.Combine keeps as written, so the
    /// path is laid out for Windows.
    /// </summary>
    public static string actionParametersPath = Path.Combine(Environment.CurrentDirectory, @"resources\ActionParameters.xml");

    #region Map
    public const int DEFAULT_MAP_ROW_COUNT = 40;
    public const int DEFAULT_MAP_COL_COUNT = 85;
    /// <summary>
    /// The counts start from the DEFAULT constants, and the code can reassign them from those
    /// constants to restore the default size.
    /// </summary>
    public static int mapRowCount = DEFAULT_MAP_ROW_COUNT;
    public static int mapColCount = DEFAULT_MAP_COL_COUNT;
    public static bool loadMapFromFile = false;
    public static string mapFilepath = Path.Combine(Environment.CurrentDirectory, @"maps\MapFile.txt");
    #endregion

    #region Report
    /// <summary>
    /// Static field initializers run in the order they appear, so datetime and format are set
    /// before reportFilepath reads them. If reportFilepath were moved above them, it would see a
    /// default DateTime and a null format. The time is taken once, so each run writes one report
    /// file.
    /// </summary>
    private static DateTime datetime = DateTime.Now;
    /// <summary>
    /// The pattern uses underscores and hyphens instead of slashes and colons, which Windows file
    /// names cannot contain. For example, a time of 14:05:09 becomes "14-05-09".
    /// </summary>
    private static string format = "yyyy_MM_dd HH-mm-ss";
    public static string reportFilepath = Path.Combine(Environment.CurrentDirectory, "Report " + datetime.ToString(format) + ".csv");
    #endregion

    #region World Settings
    public static int cropSize = 500;
    public static int cropGrowthRate = 10;
    public static int cropPeriod = 100;
    public static int cropEnergy = 100;

    public static int livingFoodInitialEnergy = 50;
    public static int livingFoodDailyEnergyGain = 1;
    public static int livingFoodMaxEnergy = 100;
    /// <summary>
    /// This is a probability between 0 and 1, not a percentage, so 0.05 means 5 in 100.
    /// </summary>
    public static double livingFoodReproductionChance = 0.05;
    public static int maxLivingFoodAge = 150;

    public static int dailyEnergyLoss = 1;
    public static bool deathOfOldAgeON = true;

    public static int simulationDelay = 0;
    #endregion

    #region GA Config Parameters
    // World(s)
    public const int FIXED_AMOUNT_EVERY_PERIOD = 0;
    public const int BASED_ON_CURRENT_FOOD_COUNT = 1;
    public const int CONSTANT_AMOUNT = 2;
    public const int LIVING_FOOD = 3;
    /// <summary>
    /// This field takes one of the four codes above, 0 to 3. The default is LIVING_FOOD, which is
    /// 3.
    /// </summary>
    public static int cropSpawnMethod = LIVING_FOOD;
    public static int mutationRate = 3;

    // Reports
    public static int reportRate = 20;
    #endregion

    #region Action Parameters
    // Move
    public static int actionMoveEnergyCost = 4;
    public static int actionMovePenalization = 6;
    public static int actionMoveNumberOfTicks = 1;

    // Move Alt
    public static int actionMoveAltEnergyCost = 1;
    public static int actionMoveAltPenalization = 1;
    public static int actionMoveAltNumberOfTicks = 1;

    // Clone
    public static int actionCloneEnergyCost = 25;
    public static int actionClonePenalization = 8;
    public static int actionCloneNumberOfTicks = 3;

    // Cross
    public static int actionCrossEnergyCost = 30;
    public static int actionCrossPenalization = 8;
    public static int actionCrossNumberOfTicks = 4;

    // Wait
    public static int actionWaitEnergyCost = 0;
    public static int actionWaitPenalization = 0;
    public static int actionWaitNumberOfTicks = 1;

    // Turn left
    public static int actionTurnLeftEnergyCost = 1;
    public static int actionTurnLeftPenalization = 2;
    public static int actionTurnLeftNumberOfTicks = 1;

    // Turn right
    public static int actionTurnRightEnergyCost = 1;
    public static int actionTurnRightPenalization = 2;
    public static int actionTurnRightNumberOfTicks = 1;

    // Null
    public static int actionNullEnergyCost = 0;
    public static int actionNullPenalization = 0;
    /// <summary>
    /// This is the only action given zero ticks; every other action takes at least one.
    /// </summary>
    public static int actionNullNumberOfTicks = 0;
    #endregion

    #region Map Areas
    /// <summary>
    /// These names are const, so they can serve as switch case labels.
    /// </summary>
    public const string MAP_AREA_ENTIRE_MAP_NAME = "Entire map";
    public const string MAP_AREA_WESTERN_HALF_NAME = "Western half";
    public const string MAP_AREA_SOUTHERN_HALF_NAME = "Southern half";
    public const string MAP_AREA_EASTERN_HALF_NAME = "Eastern half";
    public const string MAP_AREA_NORTHERN_HALF_NAME = "Northern half";
    #endregion

    #region Selecting Statistics To Collect
    public static bool enabledReporting = true;
    /// <summary>
    /// Most statistics have an overall flag and a matching flag with the species prefix, and each
    /// can be turned on or off separately.
    /// </summary>
    public static bool foodCount = true;
    public static bool populationSize = true;
    public static bool speciesOrganismCount = true;
    public static bool averageAge = true;
    public static bool speciesAverageAge = true;
    public static bool averageAgeOfDeath = true;
    public static bool speciesAverageAgeOfDeath = true;
    public static bool averageEnergy = true;
    public static bool speciesAverageEnergy = true;
    public static bool mortality = true;
    public static bool speciesMortality = true;
    public static bool natality = true;
    public static bool speciesNatality = true;
    public static bool foodConsumed = true;
    public static bool speciesFoodConsumed = true;
    public static bool actionsSuccessful = true;
    public static bool allActionsExecutionsCount = true;
    public static bool successfulActionsExecutionsCount = true;
    public static bool speciesAllActionsExecutionsCount = true;
    public static bool speciesSuccessfulActionsExecutionsCount = true;
    public static bool conditionsEvaluationsCount = true;
    public static bool speciesConditionsEvaluationsCount = true;
    public static bool actionsFrequency = true;
    public static bool speciesActionsFrequency = true;
    public static bool conditionsFrequency = true;
    public static bool speciesConditionsFrequency = true;
    public static bool intelligence = true;
    public static bool speciesIntelligence = true;
    #endregion

    public const int DO_NOT_WAIT_FOR_SIMULATION = -1;
}
}
