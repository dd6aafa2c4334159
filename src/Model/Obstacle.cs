namespace Herbal.Model
{
    using System.Linq;

    /// <summary>
    /// Every cell that blocks movement holds this one shared instance, so conditions test for
    /// obstacles by type rather than by identity or position.
    /// </summary>
    public class Obstacle : MapObject
    {
        /// <summary>
        /// Shared by every obstacle cell, so a value set here applies to all of them at once.
        /// </summary>
        public int selected;
        ////
        //// Obstacle is a singleton class. It can have only one object.
        ////
        private static Obstacle instance = new Obstacle();
        ////
        //// Property pattern for the Obstacle class. The only one instance of the Obstacle is returned
        //// when the Instance property is called.
        ////
        public static Obstacle Instance
        {
            get
            {
                return instance;
            }
        }
        ////
        //// Private constructor prevents instantiation from other classes.
        ////
        private Obstacle()
        {
        }
    }
}
