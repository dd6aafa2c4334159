using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Herbal.Model;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Herbal
{
    /// <summary>
    /// Class contains main simulation loop and set of functions for managing the simulation.
    /// </summary>
    public class Control
    {
        public static Herbal.Model.Universe universe;            //Universe instance.
        public static Reporter reporter = null;                  //Reporter instance.
        private static List<Graph> graphs = new List<Graph>();   //Collection containing associated Graph objects.
        private static List<SpeciesReports> speciesReports = new List<SpeciesReports>(); //Collection containing associated SpeciesReports objects.
        private static List<SpeciesReports> newSpeciesReports = new List<SpeciesReports>(); //Collection containing SpeciesReports objects scheduled for inclusion. 
        private static bool stop = false; //Flag indicating whether the simulation is to stop or not.
        private static int reportcounter = 0; //Counter for signaling the time when it is necessary to create report.

        /// <summary>
        /// Method for adding a Graph instance to a collection of associated Graph instances.
        /// After an instance is added it will be provided with all new simulation data
        /// for the duration of its existence in the collection.
        /// </summary>
        /// <param name="graph">An instance of Graph</param>
        public static void AddGraph(Graph graph) {
            lock (graphs) {
                graphs.Add(graph);
            }
        }

        /// <summary>
        /// Method for adding a SpeciesReports instance to a collection of building SpeciesReports instances.
        /// After an instance is added it will be provided with all new simulation data
        /// for the duration of its existence in the collection.
        /// </summary>
        /// <param name="speciesReport"></param>
        public static void AddSpeciesReports(SpeciesReports speciesReport) {
            // The pending list has a lock of its own, so a form can register while Start holds the
            // live list's lock. Start moves pending entries into the live list on its next report
            // pass.
            lock (newSpeciesReports) {
                newSpeciesReports.Add(speciesReport);
            }
        }

        /// <summary>
        /// Method for removing a Graph instance from a collection of associated Graph instances.
        /// </summary>
        /// <param name="graph">An instance of Graph</param>
        public static void RemoveGraph(Graph graph) {
            lock (graphs) {
                graphs.Remove(graph);
            }
        }

        /// <summary>
        /// Method for removing a SpeciesReports instance from a collection of associated SpeciesReports instances.
        /// </summary>
        /// <param name="speciesReport"></param>
        public static void RemoveSpeciesReport(SpeciesReports speciesReport) {
            // The report is only flagged; Start removes flagged reports from the live list after
            // its refresh pass, so the list is never changed while it is enumerated.
            speciesReport.delete = true;
        }

        /// <summary>
        /// Method implements simulation loop. Simulation loop executes until it is stopped or no organism is alive.
        /// On each iteration simulation ticks occur. After each complete tick some reports may be generated. Statistical simulation data is populating
        /// graphs and detailed reports.
        /// </summary>
        public static void Start() {

            //initializations
            stop = false;

            while (!stop) {
                // A value of -1 lets the loop tick without limit, and zero holds the simulation
                // idle. The loop still sleeps and polls the stop flag, so Stop keeps working while
                // it is held.
                if (universe.TicksTillNextVisualization > 0 || universe.TicksTillNextVisualization == Config.DO_NOT_WAIT_FOR_SIMULATION) { //Do not start simulation if requested number of ticks is set to zero.
                    int alive;
                    // The map is locked during the tick so that code sharing the same lock never
                    // sees a half-updated map.
                    lock (universe.Map) {
                        alive = universe.Tick(); //Simulation tick.
                    }
                    // The statistics table holds boxed floats, so every value must be cast to
                    // float before it is compared or read.
                    if (alive > (float)(universe.SimulationStatistics["maximum organisms"])) {
                        universe.SimulationStatistics["maximum organisms"] = (float)alive; //Registering greater number of living individuals. This data is subsequently written to a simulation statistics report.
                    }
                    if (Config.enabledReporting) {
                        reportcounter++;
                        // Report data is gathered once every Config.reportRate ticks. With a rate
                        // of 5, a report is produced on ticks 5, 10, 15 and so on, and the counter
                        // then restarts at 0.
                        if (reportcounter >= Config.reportRate) {
                            Hashtable reportData = universe.GetReportData();
                            reporter.AddData(reportData); //Putting new data for reports.
                            lock (graphs) {
                                foreach (Graph graph in graphs) {
                                    graph.AddData(reportData); //Putting new data into graphs.
                                }
                            }
                            
                            lock (speciesReports) {
                                MethodInvoker speciesReportRefresher = null;
                                
                                //Putting new data into species reports.
                                foreach (SpeciesReports speciesReport in speciesReports) {
                                    // RefreshForm is run on the form's own thread through Invoke.
                                    // A report that does not need Invoke is skipped in this pass.
                                    if (speciesReport.InvokeRequired) {
                                        // Invoke can throw, for example when the form has been
                                        // closed. The exception is swallowed so one broken report
                                        // cannot end the simulation loop.
                                        try {
                                            // The loop variable is copied into a local so the
                                            // delegate captures this report and not a shared
                                            // iteration variable.
                                            SpeciesReports sr = speciesReport;
                                            speciesReportRefresher = new MethodInvoker(delegate() {
                                                sr.RefreshForm(reportData);
                                            });
                                            sr.Invoke(speciesReportRefresher);
                                        }
                                        catch (Exception) {
                                            ;
                                        }
                                    }
                                }

                                // Entries flagged for deletion are removed only here, after the
                                // refresh pass, so the list is never changed while it is being
                                // enumerated. Stepping i back keeps the element that shifts into
                                // slot i from being skipped.
                                for (int i = 0; i < speciesReports.Count; i++) {
                                    if (speciesReports[i].delete) {
                                        speciesReports.RemoveAt(i);
                                        i--;
                                    }
                                }
                                // Reports added since the last pass join the live list only here,
                                // while speciesReports is locked, so AddSpeciesReports never
                                // alters the list during enumeration. A new report gets no data
                                // until the next report pass.
                                lock (newSpeciesReports) {
                                    speciesReports.AddRange(newSpeciesReports);
                                    newSpeciesReports.Clear();
                                }
                            }
                            reportcounter = 0;
                        }
                    }

                    // When no organism is left alive, a modal summary is shown and the loop ends.
                    // Stop is not called on this path, so the stop flag stays false and the report
                    // is not written here. The Start button is left stopped, so its next press
                    // starts a run.
                    if (alive == 0) { //If there are no living individuals.
                        Visualization.VVisualization.IsStopped = true;
                        new SimulationStatistics() {
                            Message = {
                                Text =
                                    "The simulation ran for " + universe.Ticks + " ticks.\n" +
                                    ((float)universe.SimulationStatistics["cloned organism count"] + (float)(universe.SimulationStatistics["initial organism count"]) + (float)universe.SimulationStatistics["crossed organism count"]) + " organisms lived in the course of the simulation.\n" +
                                    (float)universe.SimulationStatistics["cloned organism count"] + " of those were created by cloning and " + (float)universe.SimulationStatistics["crossed organism count"] + " by sexual reproduction.\n" +
                                    "Maximum number of organisms alive was " + (float)universe.SimulationStatistics["maximum organisms"] + ".\n" +
                                    "Organisms consumed " + (float)universe.SimulationStatistics["consumed food"] + " units of food."
                            }
                        }.ShowDialog();
                        break;
                    }
                }
                if (Config.simulationDelay > 0) {
                    Thread.Sleep(Config.simulationDelay);
                }
            }
        }

        /// <summary>
        /// Method sets flag indicating the simulation loop is to stop.
        /// </summary>
        public static void Stop() {
            // Because of this guard, the report is written only once even if Stop is called
            // several times.
            if (stop == false) {
                stop = true;
                if (reporter != null) {
                    reporter.WriteReport(); //Write the report.
                }
            }
        }

        /// <summary>
        /// Method for initialization.
        /// </summary>
        /// <param name="species">A list of Herbal.Model.Species instances.</param>
        /// <param name="populationSizes">Specifies sizes of initial populations for each species.</param>
        /// <param name="speciesSpawnAreas">Specifies where initial populations for each species are spawned.</param>
        /// <param name="mapFilepath">Path to a file containing map.</param>
        public static void Init(List<Model.Species> species, List<int> populationSizes, List<string> speciesSpawnAreas, string mapFilepath) {
            // The three known loading failures are passed on to the caller. Any other exception
            // also propagates, because no catch handles it.
            try {
                universe = new Universe(mapFilepath, species); //Creates the universe instance.
            }
            catch (FileNotFoundException e) {
                throw e;
            }
            catch (FormatException e) {
                throw e;
            }
            catch (IOException e) {
                throw e;
            }
            reporter = new Reporter(); //Creates the reporter instance.
            // The selected heroes are copied into a list before the initial population is built.
            List<Organism> heroes = Program.DataSource.ListOfSelectedHeroes.ToList();
            universe.CreateInitialPopulation(populationSizes, speciesSpawnAreas, species, heroes); //Creates initial population.
            // The first crop is placed only after the initial population has been created.
            universe.PlaceBasicFood(Config.cropSize); //Adds first crop.
        }

    }
}
