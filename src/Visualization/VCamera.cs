/*
 * Holds the 2D camera's zoom and position and builds the matrix that maps world coordinates to the
 * screen. Zoom is kept within 0.1 to 1.4, and Move keeps the position nonnegative.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;



namespace Herbal.Visualization
{
    public class VCamera
    {
        public float zoom;
        public Matrix transform;
        public Vector2 pos;


        public VCamera() 
        {
            this.zoom = 0.6f; //default value
            this.pos = new Vector2(0,0); //default value
        }
        public float Zoom
        {
            get { return zoom; }
            set { zoom = value;
                if (zoom < 0.1f)
                    zoom = 0.1f;
                if (zoom > 1.4f)
                    zoom = 1.4f;
            }
        }
       

        public void doZoom(float value)
        {

            zoom = zoom + value;
            if (zoom < 0.1f)
                zoom = 0.1f;
            if (zoom > 1.4f)
                zoom = 1.4f;
        }

        public void Move(Vector2 amount)
        {
            // The move is applied only when both resulting coordinates stay at or above zero;
            // otherwise it is dropped entirely. For example, pos (5,0) with amount (-10,3) leaves
            // pos unchanged.
            if ( pos.X+amount.X >= 0)
                if (pos.Y + amount.Y >= 0)
                    pos = pos+ amount; 
        }

        public Vector2 Pos
        {
            get { return pos; }
            set { pos = value; }
        }
   
        public Matrix GetTransformation(GraphicsDevice graphicsDevice)
        {
            // Shifts by -pos, scales by zoom, then offsets by (625,384), so the world point at pos
            // lands at screen (625,384).
            transform =
                Matrix.CreateTranslation(new Vector3((-pos.X), -(pos.Y), 0f))*
                Matrix.CreateScale(zoom)*Matrix.CreateTranslation(new Vector3(625f, 384f, 0));
            
            return transform;
        }
        
    }

}
