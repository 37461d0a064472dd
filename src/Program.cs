using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Web;

namespace Dove
{
    internal static class Program
    {
        private static void Main()
        {
            AssemblyName assembly = typeof(Program).Assembly.GetName();
            Console.WriteLine("{0} {1}.{2} - Entropy Test",
                assembly.Name,
                assembly.Version.Major,
                assembly.Version.Minor);
            Console.WriteLine();
            Console.WriteLine("Please wait..");
            Console.WriteLine();

            Advance();
        }

        private static void Advance()
        {
            var list = new List<string>();
            Include(list, Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData));
            Include(list, Environment.GetFolderPath(Environment.SpecialFolder.UserProfile));
            Console.WriteLine("{0} directories found.", list.Count);

            Collect(list);
        }

        private static void Collect(List<string> folders)
        {
            var files = new List<string>();
            foreach(string folder in folders)
                DoveDisk.EnumerateFiles(files, folder);
            Console.WriteLine("{0} files found.", files.Count);

            Finish(files);
        }

        private static void Finish(List<string> files)
        {
            var list = new List<DoveControl>(files.Count);
            for(int i = 0; i < files.Count; i++)
            {
                DoveControl control = DoveLoader.Load(files[i]);
                if (control != null)
                    list.Add(control);
                Console.Write("\r{0} files processed.", i + 1);
            }
            Console.WriteLine();
            Console.WriteLine();
            Console.WriteLine("Done.");
            Console.WriteLine();

            Build(list);
        }

        private static void Build(List<DoveControl> controls)
        {
            var sb = new StringBuilder();

            sb.AppendLine("<html>");
            sb.AppendLine("<head>");
            sb.AppendLine("<meta charset=\"UTF-8\">");
            sb.AppendLine("<title>Entropy Test</title>");
            sb.AppendLine("<style>");
            sb.AppendLine("body {");
            sb.AppendLine("font-family: Consolas;");
            sb.AppendLine("font-size: 0.8em;");
            sb.AppendLine("white-space: nowrap;");
            sb.AppendLine("}");
            sb.AppendLine("</style>");
            sb.AppendLine("</head>");
            sb.AppendLine("<body>");
            foreach(DoveControl control in controls.Where(x => x.Entropy > 0.2).OrderByDescending(x => x.Entropy))
                sb.Append(HttpUtility.HtmlEncode(control.ToString())).Append("<br>");
            sb.AppendLine();
            sb.AppendLine("</body>");
            sb.AppendLine("</html>");

            File.WriteAllText(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "Dove.html"), sb.ToString());
        }

        private static void Include(List<string> list, string path)
        {
            list.Add(path);
            DoveDisk.EnumerateFolders(list, path);
        }
    }
}
