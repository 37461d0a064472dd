using System.Diagnostics;
using System.IO;

namespace Dove
{
    internal static class DoveLoader
    {
        public static DoveControl Load(string path)
        {
            double          entropy;
            FileInfo        info;
            FileVersionInfo version;

            try
            {
                using(var stream = File.OpenRead(path))
                    entropy = DoveEntropy.Compute(stream);
            }
            catch
            {
                return null;
            }

            try
            {
                info    = new FileInfo(path);
                version = FileVersionInfo.GetVersionInfo(path);
            }
            catch
            {
                return null;
            }

            try
            {
                return new DoveControl
                {
                    Entropy     = entropy,
                    Created     = info.CreationTimeUtc,
                    Size        = info.Length,
                    Attributes  = info.Attributes,
                    Version     = version,
                    Name        = path,
                };
            }
            catch
            {
                return null;
            }
        }
    }
}
