// STAND-IN for the XNA Framework 3.1 graphics types: see Game.cs. The device is a bitmap that the
// game's window shows; a sprite batch fills rectangles in the texture's colour on it.
using System.Drawing;

namespace Microsoft.Xna.Framework.Graphics
{
    public enum SpriteBlendMode { AlphaBlend }

    public enum SpriteSortMode { Deferred }

    public enum SaveStateMode { SaveState }

    public class GraphicsDevice
    {
        internal Bitmap backBuffer;
        internal System.Drawing.Graphics graphics;

        internal GraphicsDevice(Size size)
        {
            backBuffer = new Bitmap(size.Width, size.Height);
            graphics = System.Drawing.Graphics.FromImage(backBuffer);
        }

        public void Clear(Color color)
        {
            graphics.Clear(System.Drawing.Color.FromArgb(color.R, color.G, color.B));
        }
    }

    /// <summary>
    /// A texture is drawn as one colour, read from the middle of its image.
    /// </summary>
    public class Texture2D
    {
        internal System.Drawing.Color color;

        internal Texture2D(string fileName)
        {
            using (Bitmap image = new Bitmap(fileName))
            {
                color = image.GetPixel(image.Width / 2, image.Height / 2);
            }
        }
    }

    public class SpriteBatch
    {
        private GraphicsDevice device;
        private Matrix transform;

        public SpriteBatch(GraphicsDevice graphicsDevice)
        {
            device = graphicsDevice;
        }

        public void Begin(SpriteBlendMode blendMode, SpriteSortMode sortMode, SaveStateMode stateMode, Matrix transformMatrix)
        {
            transform = transformMatrix;
        }

        /// <summary>
        /// Fills the rectangle, moved by the Begin matrix, in the texture's colour multiplied by the
        /// given colour, channel by channel.
        /// </summary>
        public void Draw(Texture2D texture, Rectangle destinationRectangle, Color color)
        {
            Vector2 topLeft = Vector2.Transform(new Vector2(destinationRectangle.X, destinationRectangle.Y), transform);
            Vector2 bottomRight = Vector2.Transform(new Vector2(destinationRectangle.X + destinationRectangle.Width, destinationRectangle.Y + destinationRectangle.Height), transform);
            System.Drawing.Color tinted = System.Drawing.Color.FromArgb(texture.color.R * color.R / 255, texture.color.G * color.G / 255, texture.color.B * color.B / 255);
            using (SolidBrush brush = new SolidBrush(tinted))
            {
                device.graphics.FillRectangle(brush, topLeft.X, topLeft.Y, bottomRight.X - topLeft.X, bottomRight.Y - topLeft.Y);
            }
        }

        public void End()
        {
        }
    }
}
