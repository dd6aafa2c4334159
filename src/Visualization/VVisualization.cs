/*
 * Runs the XNA window that shows the simulation. Begin sizes a tile grid to the universe's map,
 * loadMap2 copies the map into that grid under the map lock, and Draw paints the tiles only after
 * initDraw has set the redraw flag. On each frame Update handles panning, zooming and clicks, and
 * sends each click to the tool chosen on the panel. Whenever the universe's countdown reaches
 * zero, Update refreshes the tiles and restarts the countdown. After clear drops the grid, input
 * and drawing pause until Begin builds a new one.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Herbal.Model;

namespace Herbal.Visualization
{
    /// <summary>
    /// The game window: draws the universe's map through the camera, keeps the control panel beside
    /// it, applies the map tools on a click and lets the simulation go on at the visualization
    /// period.
    /// </summary>
    public class VVisualization : Game
    {
        // Tile types copied from the map by loadMap2
        private const int FREE = 0;
        private const int OBSTACLE = 1;
        private const int FOOD = 2;
        private const int ORGANISM = 3;

        /// <summary>
        /// Width of a map cell in world pixels, before the camera's zoom.
        /// </summary>
        private const int FIELD_WIDTH = 16;

        /// <summary>
        /// True until the panel's Start button starts the simulation thread.
        /// </summary>
        public static bool IsStopped = true;

        // Map tool modes set by the panel and the tools window
        public bool toAdd = false;
        public bool toAddFood = false;
        public bool toDelete = false;
        public bool toSelect = false;

        private GraphicsDeviceManager graphics;
        private SpriteBatch spriteBatch;
        private Texture2D grassTexture;
        private Texture2D foodTexture;
        private Texture2D organismTexture;
        private Texture2D obstacleTexture;
        /// <summary>
        /// Maps world pixels to the screen, and its inverse turns a click back into a cell.
        /// </summary>
        private VCamera camera;
        /// <summary>
        /// The grass, food and organism drawers are reused for every tile and take the texture,
        /// camera and cell on each call. grass is only built in Begin.
        /// </summary>
        private VGrass grass;
        private VFood food = new VFood();
        private VOrganism organism = new VOrganism();
        /// <summary>
        /// Holds one entry per map cell, indexed [row, column]. It is null before Begin and after
        /// clear, so Update ignores input and Draw paints only black.
        /// </summary>
        private VTile[,] tiles;
        private PanelForm panel;
        /// <summary>
        /// initDraw sets this flag and Draw clears it, so a frame is painted only after something
        /// has changed.
        /// </summary>
        private bool redraw = false;
        /// <summary>
        /// The previous frame's mouse, used to catch the press edge of a click and the scroll
        /// wheel's change.
        /// </summary>
        private MouseState lastMouse;
        /// <summary>
        /// Organisms that already gave a hero copy when selected.
        /// </summary>
        private List<Organism> heroSources = new List<Organism>();

        public VVisualization()
        {
            graphics = new GraphicsDeviceManager(this);
            graphics.PreferredBackBufferWidth = 1250;
            graphics.PreferredBackBufferHeight = 768;
            Content.RootDirectory = "Content";
            // A period of one refreshes the map after every tick.
            VisualizationPeriod = 1;
        }

        /// <summary>
        /// Number of ticks between two refreshes of the map.
        /// </summary>
        public int VisualizationPeriod { get; set; }

        /// <summary>
        /// Draw paints the map only while this is true.
        /// </summary>
        public bool Visualize { get; set; }

        public bool Visualize2 { get; set; }

        public bool BSkulls { get; set; }

        public bool BAllDead { get; set; }

        protected override void Initialize()
        {
            // The XNA window is a Windows Forms form underneath, so its handle gives the form
            // whose title and position are used here.
            System.Windows.Forms.Form window = (System.Windows.Forms.Form)System.Windows.Forms.Control.FromHandle(Window.Handle);
            window.Text = "Herbal";
            panel = new PanelForm();
            panel.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            // The panel opens just below the game window, lined up with its left edge.
            panel.Location = new System.Drawing.Point(window.Left, window.Bottom);
            panel.Show();
        }

        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(GraphicsDevice);
            grassTexture = Content.Load<Texture2D>("grass");
            foodTexture = Content.Load<Texture2D>("food");
            organismTexture = Content.Load<Texture2D>("organism");
            obstacleTexture = Content.Load<Texture2D>("obstacle");
        }

        /// <summary>
        /// Drops the drawn map, before a new universe is built.
        /// </summary>
        public void clear()
        {
            // With no tiles, Update skips input and Draw clears to black until Begin builds a new
            // grid.
            tiles = null;
            initDraw();
        }

        /// <summary>
        /// Prepares the camera, centred on the map, and a tile grid of the universe's size.
        /// </summary>
        public void Begin()
        {
            int rows = Control.universe.getMapHeight();
            int columns = Control.universe.getMapWidth();
            camera = new VCamera();
            // Centres the camera on the map's middle in world pixels. A map of 40 rows and 60
            // columns gives (480, 320).
            camera.Pos = new Vector2(columns * FIELD_WIDTH / 2, rows * FIELD_WIDTH / 2);
            grass = new VGrass(grassTexture, FIELD_WIDTH);
            // The tiles start as new VTile objects and stay blank until loadMap2 fills them.
            tiles = new VTile[rows, columns];
            for (int row = 0; row < rows; row++)
            {
                for (int column = 0; column < columns; column++)
                {
                    tiles[row, column] = new VTile();
                }
            }
        }

        /// <summary>
        /// Copies every map cell into its tile, under the map lock so no tick runs meanwhile.
        /// </summary>
        public void loadMap2()
        {
            lock (Control.universe.Map)
            {
                for (int row = 0; row < tiles.GetLength(0); row++)
                {
                    for (int column = 0; column < tiles.GetLength(1); column++)
                    {
                        VTile tile = tiles[row, column];
                        MapObject mapObject = Control.universe.Map[row, column];
                        // Marks are reset on every cell first, so a hero or selection mark never
                        // stays on a cell that its object has left.
                        tile.IsSelected = 0;
                        tile.isHero = false;
                        if (mapObject is Organism)
                        {
                            Organism each = (Organism)mapObject;
                            // An organism whose own colour is empty is drawn in its species'
                            // colour.
                            System.Drawing.Color color = each.Color.IsEmpty ? each.Species.Color : each.Color;
                            tile.type = ORGANISM;
                            tile.orientation = each.Orientation;
                            tile.r = color.R;
                            tile.g = color.G;
                            tile.b = color.B;
                            // Only a hero value of 1 counts. selected is copied as it is, and Draw
                            // highlights it when it equals 1.
                            tile.isHero = each.hero == 1;
                            tile.IsSelected = each.selected;
                        }
                        else if (mapObject is BasicFood)
                        {
                            tile.type = FOOD;
                            tile.IsSelected = ((BasicFood)mapObject).selected;
                        }
                        else if (mapObject is Obstacle)
                        {
                            tile.type = OBSTACLE;
                        }
                        else
                        {
                            tile.type = FREE;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The tiles are drawn on the next frame.
        /// </summary>
        public void initDraw()
        {
            redraw = true;
        }

        protected override void Update(GameTime gameTime)
        {
            MouseState mouse = Mouse.GetState();
            if (tiles != null)
            {
                KeyboardState keyboard = Keyboard.GetState();
                // The pan step shrinks as the zoom grows: at zoom 2, each held arrow key moves the
                // camera 5 world pixels a frame.
                float step = 10 / camera.Zoom;
                Vector2 pan = new Vector2(0, 0);
                if (keyboard.IsKeyDown(Keys.Left)) pan.X -= step;
                if (keyboard.IsKeyDown(Keys.Right)) pan.X += step;
                if (keyboard.IsKeyDown(Keys.Up)) pan.Y -= step;
                if (keyboard.IsKeyDown(Keys.Down)) pan.Y += step;
                // Takes the wheel's change since the last frame, scaled so that a change of 120
                // gives 0.1, then adds 0.02 a frame for each held plus key and subtracts it for
                // minus.
                float zoom = (mouse.ScrollWheelValue - lastMouse.ScrollWheelValue) / 1200f;
                if (keyboard.IsKeyDown(Keys.Add) || keyboard.IsKeyDown(Keys.OemPlus)) zoom += 0.02f;
                if (keyboard.IsKeyDown(Keys.Subtract) || keyboard.IsKeyDown(Keys.OemMinus)) zoom -= 0.02f;
                if (pan.X != 0 || pan.Y != 0 || zoom != 0)
                {
                    camera.Move(pan);
                    camera.doZoom(zoom);
                    initDraw();
                }
                // Only the frame where the left button goes from released to pressed counts, so
                // holding the button down applies the tool once.
                if (mouse.LeftButton == ButtonState.Pressed && lastMouse.LeftButton == ButtonState.Released)
                {
                    // Inverting the camera's transform turns the screen point into world pixels.
                    Vector2 world = Vector2.Transform(new Vector2(mouse.X, mouse.Y), Matrix.Invert(camera.GetTransformation(GraphicsDevice)));
                    // Casting to int truncates toward zero, so a point at -5 would land in cell 0.
                    // Negative points are therefore dropped here, and useTool checks the upper
                    // bounds. For world (40, 20) the cell is row 1, column 2.
                    if (world.X >= 0 && world.Y >= 0)
                    {
                        useTool((int)(world.Y / FIELD_WIDTH), (int)(world.X / FIELD_WIDTH));
                    }
                }
            }
            // This is stored even while there are no tiles, so the first frame after Begin sees no
            // stale scroll change.
            lastMouse = mouse;

            // The simulation waits at 0 until the map has been refreshed; -1 means drawing is off.
            if (Control.universe != null && Control.universe.TicksTillNextVisualization == 0)
            {
                // The tiles and the panel's text boxes are refreshed before the countdown
                // restarts, so the snapshot is taken before the wait ends.
                loadMap2();
                panel.updateTxtBoxs();
                lock (Control.universe.Map)
                {
                    // The countdown is set under the map lock, as the map copy is.
                    Control.universe.TicksTillNextVisualization = VisualizationPeriod;
                }
                initDraw();
            }
        }

        /// <summary>
        /// Applies the active map tool to the cell: delete removes an organism or food, add food
        /// puts food on a free cell, select marks the object and offers an organism as a hero.
        /// </summary>
        private void useTool(int row, int column)
        {
            // Only the upper bounds are checked, because Update has already dropped negative
            // coordinates.
            if (row >= tiles.GetLength(0) || column >= tiles.GetLength(1))
            {
                return;
            }
            Universe universe = Control.universe;
            lock (universe.Map)
            {
                MapObject mapObject = universe.Map[row, column];
                // The branches are tried in order, so with several modes on, delete wins over add
                // food and add food wins over select. A click that matches none changes nothing
                // but still refreshes the tiles.
                if (toDelete && mapObject is Organism)
                {
                    universe.Map[row, column] = NullObject.Instance;
                    universe.removeFromOrganisms((Organism)mapObject);
                }
                else if (toDelete && mapObject is BasicFood)
                {
                    universe.Map[row, column] = NullObject.Instance;
                    // FoodCount is kept by hand beside the food list: each removal here takes one
                    // off, and each food added below adds one.
                    universe.RemoveFood((BasicFood)mapObject);
                    universe.FoodCount -= 1;
                }
                else if (toAddFood && mapObject is NullObject)
                {
                    // New food gets Config.cropEnergy and goes onto both the map and foodList.
                    BasicFood basicFood = new BasicFood(Config.cropEnergy, row, column);
                    universe.Map[row, column] = basicFood;
                    universe.foodList.Add(basicFood);
                    universe.FoodCount += 1;
                }
                else if (toSelect)
                {
                    select(universe, mapObject, row, column);
                }
            }
            // After the lock is released, the tiles are copied again and redrawn, so the change
            // shows even between the simulation's refreshes.
            loadMap2();
            initDraw();
        }

        private void select(Universe universe, MapObject mapObject, int row, int column)
        {
            // The earlier selection loses its mark first, so this path leaves at most one object
            // with selected set to 1.
            if (universe.selectOrg.selectedOne is Organism)
            {
                ((Organism)universe.selectOrg.selectedOne).selected = 0;
            }
            else if (universe.selectOrg.selectedOne is BasicFood)
            {
                ((BasicFood)universe.selectOrg.selectedOne).selected = 0;
            }
            // A free cell or an obstacle is still recorded as selectedOne, but with isSel false. x
            // holds the column and y the row.
            universe.selectOrg.isSel = mapObject is Organism || mapObject is BasicFood;
            universe.selectOrg.x = column;
            universe.selectOrg.y = row;
            universe.selectOrg.selectedOne = mapObject;
            if (mapObject is BasicFood)
            {
                ((BasicFood)mapObject).selected = 1;
            }
            else if (mapObject is Organism)
            {
                Organism selected = (Organism)mapObject;
                selected.selected = 1;
                // heroSources limits each organism to a single hero entry, however often it is
                // selected. The copy takes its species and genes, so Dna must be a RuleBasedDNA or
                // the cast throws.
                if (!heroSources.Contains(selected))
                {
                    heroSources.Add(selected);
                    Program.DataSource.ListOfHeroes.Add(new Organism(selected.Species, ((RuleBasedDNA)selected.Dna).Genes));
                }
            }
        }

        protected override void Draw(GameTime gameTime)
        {
            // With nothing new to show, no drawing happens on this frame.
            if (!redraw)
            {
                return;
            }
            redraw = false;
            GraphicsDevice.Clear(Color.Black);
            // With Visualize off or no grid, the screen is left black.
            if (!Visualize || tiles == null)
            {
                return;
            }
            for (int row = 0; row < tiles.GetLength(0); row++)
            {
                for (int column = 0; column < tiles.GetLength(1); column++)
                {
                    VTile tile = tiles[row, column];
                    // An obstacle is drawn in place of the grass. Other tiles get grass first,
                    // then food or the organism tinted with its colour.
                    if (tile.type == OBSTACLE)
                    {
                        grass.Draw(spriteBatch, obstacleTexture, GraphicsDevice, camera, column, row, FIELD_WIDTH);
                        continue;
                    }
                    grass.Draw(spriteBatch, grassTexture, GraphicsDevice, camera, column, row, FIELD_WIDTH);
                    if (tile.type == FOOD)
                    {
                        food.Draw(spriteBatch, foodTexture, GraphicsDevice, camera, column, row, FIELD_WIDTH);
                    }
                    else if (tile.type == ORGANISM)
                    {
                        organism.Draw(spriteBatch, GraphicsDevice, camera, organismTexture, column, row, FIELD_WIDTH, new Color(tile.r, tile.g, tile.b));
                    }
                    // A selected food or organism gets the organism texture again in yellow, drawn
                    // over what is already there.
                    if (tile.IsSelected == 1)
                    {
                        organism.Draw(spriteBatch, GraphicsDevice, camera, organismTexture, column, row, FIELD_WIDTH, Color.Yellow);
                    }
                }
            }
        }

        /// <summary>
        /// Closing the window stops the simulation thread, so the process can end.
        /// </summary>
        protected override void OnExiting(object sender, System.EventArgs args)
        {
            Control.Stop();
        }
    }
}
