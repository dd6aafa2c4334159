/*
 * Holds plain mutable tile state: integer type and orientation, RGB colour bytes, a hero flag, and
 * a selection value exposed through a pass-through property.
 */
namespace Herbal.Visualization
{
    public class VTile
    {
        public int type = 0;
        public int orientation = 0;

        public byte r = 0;
        public byte g = 0;
        public byte b = 0;

        public bool isHero = false;

        private int isSelected = 0;
        public int IsSelected
        {
            get
            {
                return isSelected;
            }
            set
            {
                isSelected = value;
            }
        }
    }
}
