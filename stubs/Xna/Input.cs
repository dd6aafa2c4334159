// STAND-IN for the XNA Framework 3.1 input types: see Game.cs. The states are kept from the game
// window's mouse and key events.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Microsoft.Xna.Framework.Input
{
    public enum ButtonState { Released, Pressed }

    /// <summary>
    /// Same numbers as the Windows virtual key codes, as in XNA.
    /// </summary>
    public enum Keys
    {
        Left = 37,
        Up = 38,
        Right = 39,
        Down = 40,
        Add = 107,
        Subtract = 109,
        OemPlus = 187,
        OemMinus = 189
    }

    public struct MouseState
    {
        public int X { get; internal set; }
        public int Y { get; internal set; }
        public ButtonState LeftButton { get; internal set; }
        public int ScrollWheelValue { get; internal set; }
    }

    public static class Mouse
    {
        private static MouseState state;
        private static Queue<MouseState> changes = new Queue<MouseState>();

        /// <summary>
        /// Every press and release is reported by one GetState in turn, however short the click.
        /// </summary>
        public static MouseState GetState()
        {
            // XNA's GetState gives only the current state. Here, queued snapshots are returned
            // first, each holding the state as it stood at that press or release.
            return changes.Count > 0 ? changes.Dequeue() : state;
        }

        internal static void Attach(Control window)
        {
            window.MouseMove += delegate(object sender, MouseEventArgs e)
            {
                state.X = e.X;
                state.Y = e.Y;
            };
            window.MouseDown += delegate(object sender, MouseEventArgs e)
            {
                state.X = e.X;
                state.Y = e.Y;
                if (e.Button == MouseButtons.Left)
                {
                    state.LeftButton = ButtonState.Pressed;
                    changes.Enqueue(state);
                }
            };
            window.MouseUp += delegate(object sender, MouseEventArgs e)
            {
                if (e.Button == MouseButtons.Left)
                {
                    state.LeftButton = ButtonState.Released;
                    changes.Enqueue(state);
                }
            };
            window.MouseWheel += delegate(object sender, MouseEventArgs e)
            {
                state.ScrollWheelValue += e.Delta;
            };
        }
    }

    public struct KeyboardState
    {
        private List<Keys> pressed;

        internal KeyboardState(List<Keys> pressed)
        {
            this.pressed = pressed;
        }

        /// <summary>
        /// A default KeyboardState has no list here, so IsKeyDown throws on it. XNA's default state
        /// reports every key as up.
        /// </summary>
        public bool IsKeyDown(Keys key)
        {
            return pressed.Contains(key);
        }
    }

    public static class Keyboard
    {
        private static List<Keys> pressed = new List<Keys>();

        public static KeyboardState GetState()
        {
            return new KeyboardState(new List<Keys>(pressed));
        }

        internal static void Attach(Control window)
        {
            window.KeyDown += delegate(object sender, KeyEventArgs e)
            {
                if (!pressed.Contains((Keys)e.KeyValue))
                {
                    pressed.Add((Keys)e.KeyValue);
                }
            };
            window.KeyUp += delegate(object sender, KeyEventArgs e)
            {
                pressed.Remove((Keys)e.KeyValue);
            };
        }
    }
}
