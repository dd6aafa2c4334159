using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;

namespace Herbal
{
    /// <summary>
    /// Helpers shared by the model and the forms.
    /// </summary>
    static class HerbalUtil
    {
        /// <summary>
        /// Shuffles the list in place (Fisher-Yates), every order equally likely.
        /// </summary>
        public static void ShuffleList<T>(List<T> list)
        {
            for (int i = list.Count - 1; i > 0; i--)
            {
                int j = Model.Universe.random.Next(i + 1);
                T swap = list[i];
                list[i] = list[j];
                list[j] = swap;
            }
        }

        /// <summary>
        /// The colour that a Color.Name stands for: a known colour by its name, and a colour made
        /// from ARGB values by its ARGB value in hexadecimal, which is its name.
        /// </summary>
        public static Color ColorFromName(string name)
        {
            Color color = Color.FromName(name);
            int argb;
            if (!color.IsKnownColor && Int32.TryParse(name, NumberStyles.HexNumber, null, out argb))
            {
                color = Color.FromArgb(argb);
            }
            return color;
        }
    }
}
