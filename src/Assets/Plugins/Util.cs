/*
 * Unpacks a zip stream into a folder, creating each entry's folders before writing it and
 * overwriting files already there.
 */
using System.IO;
using System.IO.Compression;

namespace Assets.Plugins
{
    public class Util
    {
        /// <summary>
        /// 解压补丁: unpacks the zip into dir, creating folders and overwriting files, and closes the stream
        /// </summary>
        public static void DecompressToDirectory(Stream stream, string dir)
        {
            using (ZipArchive zip = new ZipArchive(stream, ZipArchiveMode.Read))
            {
                foreach (ZipArchiveEntry entry in zip.Entries)
                {
                    string path = Path.Combine(dir, entry.FullName);
                    // An entry whose full name ends in a slash, such as "data/", has an empty Name
                    // and stands for a folder.
                    if (entry.Name.Length == 0)
                    {
                        Directory.CreateDirectory(path);
                        continue;
                    }
                    // A file's parent folder may have no entry of its own in the zip, so it is
                    // made first.
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    entry.ExtractToFile(path, true);
                }
            }
        }
    }
}
