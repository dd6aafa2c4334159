// STAND-IN for the XNA Framework 3.1 math types: see Game.cs. Row vectors, as in XNA: a point is
// transformed by point * matrix, and A * B applies A first.
namespace Microsoft.Xna.Framework
{
    public struct Vector2
    {
        public float X;
        public float Y;

        public Vector2(float x, float y)
        {
            X = x;
            Y = y;
        }

        public static Vector2 operator +(Vector2 a, Vector2 b)
        {
            return new Vector2(a.X + b.X, a.Y + b.Y);
        }

        public static Vector2 Transform(Vector2 position, Matrix matrix)
        {
            return new Vector2(position.X * matrix[0, 0] + position.Y * matrix[1, 0] + matrix[3, 0],
                               position.X * matrix[0, 1] + position.Y * matrix[1, 1] + matrix[3, 1]);
        }
    }

    public struct Vector3
    {
        public float X;
        public float Y;
        public float Z;

        public Vector3(float x, float y, float z)
        {
            X = x;
            Y = y;
            Z = z;
        }
    }

    /// <summary>
    /// A 4x4 matrix; the factory methods and operators always build a new one.
    /// </summary>
    public struct Matrix
    {
        /// <summary>
        /// In this stub a default or new Matrix() leaves this array null, so indexing or
        /// multiplying such a matrix throws. XNA's default Matrix is all zeros.
        /// </summary>
        private float[,] m;

        private static Matrix Identity()
        {
            Matrix result = new Matrix();
            result.m = new float[4, 4];
            for (int i = 0; i < 4; i++)
            {
                result.m[i, i] = 1;
            }
            return result;
        }

        internal float this[int row, int column]
        {
            get { return m[row, column]; }
        }

        public static Matrix CreateTranslation(Vector3 position)
        {
            Matrix result = Identity();
            result.m[3, 0] = position.X;
            result.m[3, 1] = position.Y;
            result.m[3, 2] = position.Z;
            return result;
        }

        public static Matrix CreateScale(float scale)
        {
            Matrix result = Identity();
            for (int i = 0; i < 3; i++)
            {
                result.m[i, i] = scale;
            }
            return result;
        }

        public static Matrix operator *(Matrix a, Matrix b)
        {
            Matrix result = new Matrix();
            result.m = new float[4, 4];
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    for (int k = 0; k < 4; k++)
                    {
                        result.m[i, j] += a.m[i, k] * b.m[k, j];
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Gauss-Jordan elimination with partial pivoting; a singular matrix gives infinities.
        /// </summary>
        public static Matrix Invert(Matrix matrix)
        {
            float[,] a = (float[,])matrix.m.Clone();
            Matrix result = Identity();
            for (int column = 0; column < 4; column++)
            {
                int pivot = column;
                for (int row = column + 1; row < 4; row++)
                {
                    if (System.Math.Abs(a[row, column]) > System.Math.Abs(a[pivot, column]))
                    {
                        pivot = row;
                    }
                }
                for (int j = 0; j < 4; j++)
                {
                    float swap = a[column, j]; a[column, j] = a[pivot, j]; a[pivot, j] = swap;
                    swap = result.m[column, j]; result.m[column, j] = result.m[pivot, j]; result.m[pivot, j] = swap;
                }
                float divisor = a[column, column];
                for (int j = 0; j < 4; j++)
                {
                    a[column, j] /= divisor;
                    result.m[column, j] /= divisor;
                }
                for (int row = 0; row < 4; row++)
                {
                    float factor = a[row, column];
                    if (row == column || factor == 0)
                    {
                        continue;
                    }
                    for (int j = 0; j < 4; j++)
                    {
                        a[row, j] -= factor * a[column, j];
                        result.m[row, j] -= factor * result.m[column, j];
                    }
                }
            }
            return result;
        }
    }

    public struct Rectangle
    {
        public int X;
        public int Y;
        public int Width;
        public int Height;

        public Rectangle(int x, int y, int width, int height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }
    }

    /// <summary>
    /// This stub keeps only red, green and blue; XNA's Color also has an alpha channel.
    /// </summary>
    public struct Color
    {
        public byte R;
        public byte G;
        public byte B;

        public Color(byte r, byte g, byte b)
        {
            R = r;
            G = g;
            B = b;
        }

        public static Color White { get { return new Color(255, 255, 255); } }

        public static Color Black { get { return new Color(0, 0, 0); } }

        public static Color Yellow { get { return new Color(255, 255, 0); } }
    }
}
