using System;
using System.IO;

namespace Tests
{
    /// <summary>
    /// The files under tests/Data, copied next to the test assembly by the build.
    /// </summary>
    static class TestData
    {
        public static string Path(string name)
        {
            return System.IO.Path.Combine(System.IO.Path.GetDirectoryName(typeof(TestData).Assembly.Location), "Data", name);
        }

        /// <summary>
        /// A fresh copy of a data folder in the temporary folder, for tests that write into it.
        /// </summary>
        public static string CopyFolder(string name)
        {
            string target = System.IO.Path.Combine(System.IO.Path.GetTempPath(), name + "_" + Guid.NewGuid().ToString("N"));
            Copy(Path(name), target);
            return target;
        }

        static void Copy(string source, string target)
        {
            Directory.CreateDirectory(target);
            foreach (string file in Directory.GetFiles(source))
                File.Copy(file, System.IO.Path.Combine(target, System.IO.Path.GetFileName(file)));
            foreach (string folder in Directory.GetDirectories(source))
                Copy(folder, System.IO.Path.Combine(target, System.IO.Path.GetFileName(folder)));
        }
    }
}
