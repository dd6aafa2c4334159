/*
 * Draws a food texture as a square tile on the map grid under the camera's transformation. Grid
 * positions become pixels by multiplying by the tile width. Draw stores its arguments in the
 * fields and wraps the single sprite in its own Begin and End.
 */
namespace Herbal.Visualization
{
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;

    public class VFood
    {
        private Texture2D texture;
        private int posX;
        private int posY;
        private int width;
        private GraphicsDevice graphics;
        private VCamera viewPort;

        public VFood()
        {
        }

        public VFood(Texture2D text, int x, int y, int w)
        {
            this.texture = text;
            this.posX = x;
            this.posY = y;
            this.width = w;
        }

        public void Draw(
            SpriteBatch spriteBatch,
            Texture2D text,
            GraphicsDevice g,
            VCamera v,
            int x,
            int y,
            int w)
        {
            this.texture = text;
            this.posX = x;
            this.posY = y;
            this.width = w;
            this.graphics=g;
            this.viewPort=v;

            spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Deferred, SaveStateMode.SaveState, viewPort.GetTransformation(graphics));
            // For x 3, y 2 and width 16, the tile starts at pixel (48, 32) and is 16 pixels
            // square. White leaves the texture untinted.
            spriteBatch.Draw(texture, new Rectangle(width * posX, width * posY, width, width), Color.White);
            spriteBatch.End();
        }
    }
}
