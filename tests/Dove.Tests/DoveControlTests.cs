using System.Diagnostics;
using System.IO;
using Xunit;

namespace Dove
{
    public class DoveControlTests
    {
        [Fact]
        public void ToString_SetsLettersFromAttributes()
        {
            FileVersionInfo version = FileVersionInfo.GetVersionInfo(typeof(DoveControl).Assembly.Location);
            var readOnlySystem      = new DoveControl { Attributes = FileAttributes.ReadOnly | FileAttributes.System, Version = version };
            var hidden              = new DoveControl { Attributes = FileAttributes.Hidden, Version = version };

            Assert.Contains("\u00A0R-S\u00A0", readOnlySystem.ToString());
            Assert.Contains("\u00A0-H-\u00A0", hidden.ToString());
        }
    }
}
