/*
 * Draws one square tile of a texture through a camera transform. Each Draw call overwrites every
 * stored field with its arguments and then renders the square at horizontal position x times w and
 * vertical position y times w.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;

namespace Herbal.Visualization
{
    public class VGrass
    {
        Texture2D textWorld;
        int colCount;
        int rowCount;
        int fieldWidth;
        GraphicsDevice graphics;
        VCamera viewPort;

        public VGrass(Texture2D tWorld, int wField)
        {
            this.textWorld = tWorld;

            this.fieldWidth = wField;
            
            // The map sizes set here are replaced by the first Draw call's coordinates.
            colCount = Control.universe.getMapWidth();          
          
            rowCount = Control.universe.getMapHeight();
           
        }

        public void Draw(SpriteBatch spriteBatch, Texture2D text, GraphicsDevice g, VCamera v, int x, int y, int w)
        {
            textWorld = text;

            rowCount = x;

            colCount = y;

            fieldWidth = w;

            this.graphics = g;

            viewPort = v;

            spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Deferred, SaveStateMode.SaveState, viewPort.GetTransformation(graphics));

            // With w 32, x 2 and y 5, the tile covers 32 by 32 pixels at (64, 160) before the
            // camera transform applies.
            spriteBatch.Draw(textWorld, new Rectangle(fieldWidth * rowCount, fieldWidth * colCount, fieldWidth, fieldWidth), Color.White); 

            spriteBatch.End();
            
        }
    }
}
