using System.Collections.Generic;
using System.IO;
using Xunit;

namespace Dove
{
    public class DoveDiskTests
    {
        [Fact]
        public void Enumerate_FindsFoldersAtEveryDepthAndFilesAtTopLevelOnly()
        {
            string root     = Directory.CreateTempSubdirectory("dove").FullName;
            string deep     = Directory.CreateDirectory(Path.Combine(root, "a", "b")).FullName;
            string top      = Path.Combine(root, "top.txt");
            File.WriteAllText(top, "x");
            File.WriteAllText(Path.Combine(deep, "inner.txt"), "x");
            var folders     = new List<string>();
            var files       = new List<string>();

            DoveDisk.EnumerateFolders(folders, root);
            DoveDisk.EnumerateFiles(files, root);

            Assert.Equal(new[] { Path.Combine(root, "a"), deep }, folders);
            Assert.Equal(new[] { top }, files);
            Directory.Delete(root, true);
        }

        [Fact]
        public void MissingFolder_LeavesListAsItWas()
        {
            string missing  = Path.Combine(Path.GetTempPath(), "dove-missing");
            var list        = new List<string> { "kept" };

            DoveDisk.EnumerateFiles(list, missing);
            DoveDisk.EnumerateFolders(list, missing);

            Assert.Equal(new[] { "kept" }, list);
        }
    }
}
