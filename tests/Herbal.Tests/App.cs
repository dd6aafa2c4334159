using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using Herbal.Model;
using Herbal.Visualization;
using Microsoft.Xna.Framework;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Herbal.Tests
{
    /// <summary>
    /// Starts the program as Program.Main does and drives its windows the way a user would.
    /// </summary>
    static class App
    {
        /// <summary>
        /// Simulation threads that Start clicks made. A thread started from the program's UI thread
        /// inherits this value and, on its start, adds itself unless it is a pool or background
        /// thread (or the UI thread itself, running an Invoke).
        /// </summary>
        static readonly List<Thread> simulations = new List<Thread>();
        static readonly AsyncLocal<Thread> programThread = new AsyncLocal<Thread>(change =>
        {
            Thread thread = Thread.CurrentThread;
            if (change.ThreadContextChanged && change.CurrentValue != null && change.CurrentValue != thread && !thread.IsThreadPoolThread && !thread.IsBackground)
            {
                lock (simulations)
                {
                    simulations.Add(thread);
                }
            }
        });

        /// <summary>
        /// Fresh species setup (the default species), default settings touched by the tests, and a
        /// report file of the test's own.
        /// </summary>
        public static void Reset()
        {
            Program.DataSource = new DataSource();
            Program.DataSource.addDefaultSpecies(1);
            Config.mapRowCount = Config.DEFAULT_MAP_ROW_COUNT;
            Config.mapColCount = Config.DEFAULT_MAP_COL_COUNT;
            Config.mutationRate = 3;
            Config.cropSize = 500;
            Config.simulationDelay = 0;
            Config.enabledReporting = true;
            Config.reportRate = 20;
            Config.foodCount = true;
            Config.reportFilepath = Path.Combine(Path.GetTempPath(), "Herbal report " + Guid.NewGuid() + ".csv");
            VVisualization.IsStopped = true;
            Control.universe = null;
        }

        /// <summary>
        /// Runs Program.Main; once the panel shows, the script runs on the program's UI thread, and
        /// when it returns the run is paused and the program exits; Start then returns once every
        /// simulation thread has left Control.Start, so that none of them goes on into the next test.
        /// </summary>
        public static void Start(Action<PanelForm> script)
        {
            Reset();
            simulations.Clear();
            programThread.Value = Thread.CurrentThread;
            Exception failure = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                PanelForm panel = Application.OpenForms.OfType<PanelForm>().FirstOrDefault();
                if (panel == null)
                {
                    return;
                }
                timer.Stop();
                try
                {
                    script(panel);
                }
                catch (Exception e)
                {
                    failure = e;
                }
                if (!VVisualization.IsStopped && !panel.IsDisposed)
                {
                    Click(panel, "btnStart");
                }
                Application.Exit();
            };
            timer.Start();
            typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            timer.Dispose();
            // Only now, with the program's message loop ended, may the wait pump messages: before
            // that, DoEvents would take the quit message that an Exit click posted and drop it.
            try
            {
                WaitFor(() =>
                {
                    lock (simulations)
                    {
                        return simulations.All(thread => !thread.IsAlive);
                    }
                });
            }
            catch (Exception e)
            {
                failure = failure ?? e;
            }
            if (failure != null)
            {
                throw new Exception("The script failed: " + failure, failure);
            }
        }

        /// <summary>
        /// Opens a modal window with open() and runs the script on the first open form that
        /// matches, then closes it.
        /// </summary>
        public static void Modal(Func<Form, bool> match, System.Action open, Action<Form> script)
        {
            Exception failure = null;
            bool ran = false;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(match);
                if (form == null)
                {
                    return;
                }
                timer.Stop();
                ran = true;
                try
                {
                    script(form);
                }
                catch (Exception e)
                {
                    failure = e;
                }
                form.Close();
            };
            timer.Start();
            open();
            timer.Dispose();
            if (failure != null)
            {
                throw new Exception("The script failed: " + failure, failure);
            }
            Assert.True(ran);
        }

        public static T Find<T>(System.Windows.Forms.Control parent, string name) where T : System.Windows.Forms.Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Clicks a button; a click that starts the run waits until its simulation thread is known.
        /// </summary>
        public static void Click(System.Windows.Forms.Control parent, string name)
        {
            int known = simulations.Count;
            bool stopped = VVisualization.IsStopped;
            Find<Button>(parent, name).PerformClick();
            if (stopped && !VVisualization.IsStopped)
            {
                WaitFor(() => simulations.Count > known);
            }
        }

        public static T OpenForm<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().First();
        }

        /// <summary>
        /// Keeps the windows working until the condition holds; fails after 30 seconds.
        /// </summary>
        public static void WaitFor(Func<bool> condition, [CallerLineNumber] int line = 0)
        {
            DateTime deadline = DateTime.Now.AddSeconds(30);
            while (!condition())
            {
                Assert.True(DateTime.Now < deadline, "timed out waiting at line " + line);
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        public static Form GameWindow()
        {
            return (Form)System.Windows.Forms.Control.FromHandle(Program.visualization.Window.Handle);
        }

        public static T Private<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static void Raise(object control, string method, EventArgs args)
        {
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { args });
        }

        /// <summary>
        /// A left click on the middle of a map cell in the game window.
        /// </summary>
        public static void ClickCell(int row, int column)
        {
            VCamera camera = Private<VCamera>(Program.visualization, "camera");
            int width = (int)typeof(VVisualization).GetField("FIELD_WIDTH", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Vector2 point = Vector2.Transform(new Vector2(column * width + width / 2, row * width + width / 2), camera.GetTransformation(null));
            MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, (int)point.X, (int)point.Y, 0);
            Raise(GameWindow(), "OnMouseDown", click);
            Raise(GameWindow(), "OnMouseUp", click);
            Thread.Sleep(100);
            Application.DoEvents();
        }

        public static int CountOnMap<T>()
        {
            return Control.universe.Map.OfType<T>().Count();
        }

        /// <summary>
        /// The first cell, row by row, that holds an object of type T.
        /// </summary>
        public static int[] CellOf<T>()
        {
            MapObject[,] map = Control.universe.Map;
            for (int row = 0; row < map.GetLength(0); row++)
                for (int column = 0; column < map.GetLength(1); column++)
                    if (map[row, column] is T)
                        return new int[] { row, column };
            return null;
        }
    }
}
