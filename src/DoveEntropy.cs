using System.IO;
using System.Linq;

namespace Dove
{
    internal static class DoveEntropy
    {
        public static double Compute(Stream stream)
        {
            var counts      = new long[256];
            var buffer      = new byte[1024];
            int readed;
            long maximum;

            while((readed = stream.Read(buffer, 0, buffer.Length)) != 0)
                for(int i = 0; i < readed; i++)
                    ++counts[buffer[i]];
            maximum = counts.Max();

            return maximum != 0 ? counts.Average() / maximum : 0.0;
        }
    }
}
