using System;
using System.Diagnostics;
using System.IO;

namespace Dove
{
    internal class DoveControl
    {
        public double             Entropy;
        public DateTime           Created;
        public long               Size;
        public FileAttributes     Attributes;
        public FileVersionInfo    Version;
        public string             Name;
        public override string ToString()
        {
            return string.Format("{0:0.00}\u00A0\u00A0{1:yyyy-MM-dd HH:mm:ss}\u00A0\u00A0{2:000,000,000}\u00A0\u00A0{3}\u00A0\u00A0({4})\u00A0{5}",
                Entropy,
                Created,
                Size,
                FormatAttributes(),
                Version.CompanyName,
                Name);
        }

        private string FormatAttributes()
        {
            return new string(new[]
            {
                (Attributes & FileAttributes.ReadOnly) != 0 ? 'R' : '-',
                (Attributes & FileAttributes.Hidden)   != 0 ? 'H' : '-',
                (Attributes & FileAttributes.System)   != 0 ? 'S' : '-',
            });
        }
    }
}
