using System;
using System.Drawing;
using System.IO;

namespace VELLABEX.Nabivalka.Helpers
{
    /// <summary>
    /// Loads the program's images (the Images folder beside the exe) by a path relative to the
    /// program's folder, so that they are found whatever the working directory.
    /// </summary>
    public static class BitmapUtils
    {
        public static Image Load(string relativePath)
        {
            return Image.FromFile(FullPath(relativePath));
        }

        public static Icon LoadIcon(string relativePath)
        {
            return new Icon(FullPath(relativePath));
        }

        private static string FullPath(string relativePath)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, relativePath);
        }
    }
}
