/*
 * Extracts only the .bin entries of a zip archive into a "temp" folder under the current
 * directory. Files already there are overwritten, and entries whose path would resolve outside
 * that folder are skipped.
 */
using System;
using System.IO;
using Ionic.Zip;

namespace VELLABEX.Nabivalka.Perechen.Utilities
{
    public class ZipBuddy
    {
        // Извлекает фалы из zip-архива.
        public static void ExtractZipToTempFolder(string filePath)
        {
            using (var zipfile = ZipFile.Read(filePath))
            {
                Directory.CreateDirectory("temp");

                foreach (ZipEntry file in zipfile)
                {
                    // This EndsWith check is case-sensitive, so an entry named X.BIN is skipped.
                    if (file.FileName.EndsWith(".bin") && IsInsideFolder("temp", file.FileName))
                        file.Extract("temp", ExtractExistingFileAction.OverwriteSilently);
                }
            }
        }

        private static bool IsInsideFolder(string baseFolder, string entryName)
        {
            // The trailing separator stops a sibling folder such as temp2 from passing the prefix
            // test. An entry like ../a.bin resolves outside the folder and returns false.
            string basePath = Path.GetFullPath(baseFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string targetPath = Path.GetFullPath(Path.Combine(basePath, entryName.Replace('/', Path.DirectorySeparatorChar)));
            return targetPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }
    }
}
