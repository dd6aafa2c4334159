using System.Collections.Generic;

namespace Herbal
{
    /// <summary>
    /// Helpers shared by the model.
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
    }
}
