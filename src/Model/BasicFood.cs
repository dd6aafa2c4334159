/*
 * Holds one food item's energy, grid row and column, an age that starts at 0 and a public selected
 * flag that starts at 0; each value can be read and reassigned freely.
 */
namespace Herbal.Model
{
    public class BasicFood : MapObject
    {
        private int energy;
        private int row;
        private int col;
        private int age;
        public int selected;

        public int Energy { get { return this.energy; } set { this.energy = value; } }
        public int Row { get { return this.row; } set { this.row = value; } }
        public int Col { get { return this.col; } set { this.col = value; } }
        public int Age { get { return this.age; } set { this.age = value; } }

        public BasicFood(int energy, int row, int col)
		{
			this.energy = energy;
            this.row = row;
            this.col = col;
            this.age = 0;
            this.selected = 0;
        }
    }
}
