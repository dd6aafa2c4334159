namespace Herbal.Model
{
    /// <summary>
    /// \brief Base class of all the objects on the map
    /// </summary>
    public class MapObject
    {
        /// <summary>
        /// \brief Construcor
        /// </summary>
        public MapObject()
        {

        }
    }
}
