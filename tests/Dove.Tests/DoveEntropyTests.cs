using System.IO;
using System.Linq;
using Xunit;

namespace Dove
{
    public class DoveEntropyTests
    {
        [Fact]
        public void Compute_MeasuresHowEvenlyByteValuesAreSpread()
        {
            byte[] even     = Enumerable.Range(0, 256 * 5).Select(i => (byte)i).ToArray();
            byte[] single   = new byte[2048];

            Assert.Equal(1.0,       DoveEntropy.Compute(new MemoryStream(even)));
            Assert.Equal(1.0 / 256, DoveEntropy.Compute(new MemoryStream(single)));
            Assert.Equal(0.0,       DoveEntropy.Compute(new MemoryStream()));
        }
    }
}
