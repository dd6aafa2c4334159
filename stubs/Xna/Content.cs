// STAND-IN for the XNA Framework 3.1 content pipeline: see Game.cs. Assets are plain PNG images
// under RootDirectory instead of compiled .xnb files.
using System.IO;
using Microsoft.Xna.Framework.Graphics;

namespace Microsoft.Xna.Framework.Content
{
    public class ContentManager
    {
        public string RootDirectory { get; set; }

        /// <summary>
        /// Loads RootDirectory/assetName.png; only textures are served.
        /// </summary>
        public T Load<T>(string assetName)
        {
            return (T)(object)new Texture2D(Path.Combine(RootDirectory, assetName + ".png"));
        }
    }
}
