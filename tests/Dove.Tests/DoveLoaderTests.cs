using System.IO;
using Xunit;

namespace Dove
{
    public class DoveLoaderTests
    {
        [Fact]
        public void Load_GivesNullForMissingPathAndDanglingLink()
        {
            string root     = Directory.CreateTempSubdirectory("dove").FullName;
            string missing  = Path.Combine(root, "missing");
            string link     = Path.Combine(root, "link");
            File.CreateSymbolicLink(link, missing);

            Assert.Null(DoveLoader.Load(missing));
            Assert.Null(DoveLoader.Load(link));

            Directory.Delete(root, true);
        }
    }
}
