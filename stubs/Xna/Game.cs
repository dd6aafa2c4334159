// STAND-IN for the XNA Framework 3.1 (Microsoft.Xna.Framework), which no package registry serves.
// It is not the real framework: only the members that src/Visualization calls, drawn with
// Windows Forms and GDI+ instead of a graphics device.
using System;
using System.Windows.Forms;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Microsoft.Xna.Framework
{
    /// <summary>
    /// Owns a Windows Forms window; Run shows it and calls Update and Draw on a timer until the
    /// window closes.
    /// </summary>
    public class Game
    {
        private Form form = new Form();
        private GameWindow window;
        private ContentManager content = new ContentManager();
        private GraphicsDevice graphicsDevice;
        internal GraphicsDeviceManager graphicsDeviceManager;

        public Game()
        {
            window = new GameWindow(form.Handle);
            Mouse.Attach(form);
            Keyboard.Attach(form);
            form.FormClosed += delegate { OnExiting(this, EventArgs.Empty); };
        }

        public GameWindow Window { get { return window; } }

        public ContentManager Content { get { return content; } }

        public GraphicsDevice GraphicsDevice { get { return graphicsDevice; } }

        public void Run()
        {
            if (graphicsDeviceManager != null)
            {
                form.ClientSize = new System.Drawing.Size(graphicsDeviceManager.PreferredBackBufferWidth, graphicsDeviceManager.PreferredBackBufferHeight);
            }
            graphicsDevice = new GraphicsDevice(form.ClientSize);
            // The back buffer is shown as the window's background, so a repaint shows the last frame.
            form.BackgroundImageLayout = ImageLayout.None;
            form.BackgroundImage = graphicsDevice.backBuffer;
            Initialize();
            LoadContent();

            GameTime gameTime = new GameTime();
            Timer timer = new Timer();
            timer.Interval = 30;
            timer.Tick += delegate
            {
                Update(gameTime);
                Draw(gameTime);
                form.Invalidate();
            };
            timer.Start();
            Application.Run(form);
            timer.Stop();
        }

        protected virtual void Initialize() { }

        protected virtual void LoadContent() { }

        protected virtual void Update(GameTime gameTime) { }

        protected virtual void Draw(GameTime gameTime) { }

        protected virtual void OnExiting(object sender, EventArgs args) { }
    }

    public class GameWindow
    {
        private IntPtr handle;

        internal GameWindow(IntPtr handle)
        {
            this.handle = handle;
        }

        /// <summary>
        /// The handle of the game's Windows Forms window.
        /// </summary>
        public IntPtr Handle { get { return handle; } }
    }

    public class GameTime
    {
    }

    /// <summary>
    /// Holds the size the game's window gets when it runs.
    /// </summary>
    public class GraphicsDeviceManager
    {
        public GraphicsDeviceManager(Game game)
        {
            game.graphicsDeviceManager = this;
            PreferredBackBufferWidth = 800;
            PreferredBackBufferHeight = 600;
        }

        public int PreferredBackBufferWidth { get; set; }

        public int PreferredBackBufferHeight { get; set; }
    }
}
