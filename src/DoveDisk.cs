using System.Collections.Generic;
using System.IO;

namespace Dove
{
    internal static class DoveDisk
    {
        public static void EnumerateFiles(List<string> list, string path)
        {
            IEnumerable<string> files;
            try
            {
                files = Directory.EnumerateFiles(path, "*", SearchOption.TopDirectoryOnly);
            }
            catch
            {
                return;
            }
            list.AddRange(files);
        }

        public static void EnumerateFolders(List<string> list, string path)
        {
            IEnumerable<string> folders;
            try
            {
                folders = Directory.EnumerateDirectories(path, "*", SearchOption.TopDirectoryOnly);
            }
            catch
            {
                return;
            }
            list.AddRange(folders);

            foreach (string folder in folders)
                EnumerateFolders(list, folder);
        }
    }
}
