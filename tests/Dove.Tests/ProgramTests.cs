using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using Xunit;

namespace Dove
{
    public class ProgramTests
    {
        [Fact]
        public void Dove_WritesReportOfSpreadFilesToDesktop()
        {
            string home     = Directory.CreateTempSubdirectory("dove").FullName;
            string desktop  = Directory.CreateDirectory(Path.Combine(home, "Desktop")).FullName;
            string random   = Path.Combine(Directory.CreateDirectory(Path.Combine(home, "a", "b")).FullName, "random.bin");
            var bytes       = new byte[4096];
            new Random(1).NextBytes(bytes);
            File.WriteAllBytes(random, bytes);
            File.WriteAllBytes(Path.Combine(home, "odd <&> name.bin"), bytes);
            File.WriteAllBytes(Path.Combine(home, "same.bin"), Enumerable.Repeat((byte)7, 4096).ToArray());
            File.WriteAllBytes(Path.Combine(home, "empty.bin"), new byte[0]);

            var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Dove.dll"))
            {
                RedirectStandardOutput = true,
            };
            start.Environment["HOME"] = home;
            start.Environment.Remove("XDG_CONFIG_HOME");
            string output;
            using(Process process = Process.Start(start))
            {
                output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                Assert.Equal(0, process.ExitCode);
            }

            Assert.Matches(@"^Dove 1\.0 - Entropy Test\n\nPlease wait\.\.\n\n\d+ directories found\.\n(?<n>\d+) files found\.\n(\r\d+ files processed\.)*\r\k<n> files processed\.\n\nDone\.\n", output);
            string html     = File.ReadAllText(Path.Combine(desktop, "Dove.html"));
            int body        = html.IndexOf("<body>\n") + "<body>\n".Length;
            string[] lines  = html.Substring(body, html.IndexOf("\n</body>") - body).Split("<br>", StringSplitOptions.RemoveEmptyEntries);
            double[] values = lines.Select(x => double.Parse(x.Substring(0, x.IndexOf('&')), CultureInfo.InvariantCulture)).ToArray();

            Assert.Contains("&#160;000,004,096&#160;", lines.Single(x => x.EndsWith("&#160;" + random)));
            Assert.Contains(lines, x => x.EndsWith("/odd &lt;&amp;&gt; name.bin"));
            Assert.DoesNotContain(lines, x => x.Contains("same.bin") || x.Contains("empty.bin"));
            Assert.Equal(values.OrderByDescending(x => x), values);

            Directory.Delete(home, true);
        }
    }
}
