/*
 * Holds the single NullObject, created once and exposed through Instance; the private constructor
 * blocks any other instance.
 */
namespace Herbal.Model
{
    // Null object. Cannot be instantiated
    public class NullObject : MapObject
    {
        static public NullObject Instance
        {
            get { return instance; }
        }
        private NullObject()
        {
        }

        static private NullObject instance = new NullObject();
    }
}
