/*
 * Draws one organism as a tinted square sprite on a grid, sized by the cell width and placed
 * through the camera's transformation.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Herbal.Model;

namespace Herbal.Visualization
{
    public class VOrganism
    {
        Texture2D texture;
        int posX;
        int posY;
        int width;
        Color color;

        private GraphicsDevice graphics;
        private VCamera viewPort;
        
        
        public VOrganism()
        {
        }

        public VOrganism(Texture2D text, int x, int y, int w)
        {
            this.texture = text;
            posX = x;
            posY = y;
            width = w;
        }

        public void Draw(SpriteBatch spriteBatch, GraphicsDevice g, VCamera v, Texture2D text, int x, int y, int w, Color c)
        {
            this.texture = text;
            posX = x;
            posY = y;
            width = w;
            graphics = g;
            viewPort = v;
            color = c;

            // Each call opens and closes its own batch, so it must not run inside another
            // Begin/End pair.
            spriteBatch.Begin(SpriteBlendMode.AlphaBlend,
                               SpriteSortMode.Deferred,
                                SaveStateMode.SaveState,
                               viewPort.GetTransformation(graphics));

            // Grid position times cell width gives pixels: x=3, y=2, w=16 draws a 16 by 16 square
            // at (48, 32).
            spriteBatch.Draw(texture, new Rectangle(width * posX, width * posY, width, width), c);

            spriteBatch.End();



        }
    }
}
