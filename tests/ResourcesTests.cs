using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text.RegularExpressions;
using As_Datei;
using RoboterConnection;
using Xunit;

namespace Tests
{
    // The resources the program reads by name. A key or an image that is missing makes the screen
    // that reads it throw, so every name is taken from the program's own sources, not from a list.
    public class ResourcesTests
    {
        static readonly Assembly Program = typeof(CommJob).Assembly;

        static IEnumerable<string> Sources()
        {
            string dir = Path.GetDirectoryName(typeof(ResourcesTests).Assembly.Location);
            while (!Directory.Exists(Path.Combine(dir, "001_ZalriTec", "src")))
                dir = Path.GetDirectoryName(dir);
            return Directory.GetFiles(Path.Combine(dir, "001_ZalriTec", "src"), "*.cs", SearchOption.AllDirectories)
                .Select(File.ReadAllText);
        }

        static IEnumerable<string> Found(string pattern)
        {
            var rx = new Regex(pattern);
            return Sources().SelectMany(s => rx.Matches(s).Cast<Match>().Select(m => m.Groups[1].Value)).Distinct();
        }

        // GetString("key") on the given ResourceManager fields, where the key is the whole argument.
        static List<string> LiteralKeys(string managers)
        {
            return Found(@"\b(?:" + managers + @")\.GetString\s*\(\s*""([^""]+)""\s*[,)]").ToList();
        }

        static List<string> Missing(string baseName, IEnumerable<string> keys)
        {
            var rm = new ResourceManager(baseName, Program);
            // "de" is the program's default language; it has no table of its own and falls back.
            return keys.Where(k => rm.GetString(k, new CultureInfo("de")) == null).ToList();
        }

        [Fact]
        public void MessagesTableHoldsEveryKeyTheCodeReads()
        {
            var keys = LiteralKeys("rm|RmMsg");
            Assert.NotEmpty(keys);
            // MainForm shows "job_<n>" for the current CommJob.
            keys.AddRange(Enum.GetValues(typeof(CommJob)).Cast<int>().Select(n => "job_" + n));
            // MoveToPointForm builds its log key in logstrend and appends the arm number 1 or 2.
            foreach (string k in Found(@"logstrend\s*=\s*""([^""]+)"""))
                keys.AddRange(new[] { k, k + "1", k + "2" });
            Assert.Empty(Missing("ZalriTec.Resources.Messages.Messages", keys));
        }

        [Fact]
        public void NameTableHoldsEveryKeyTheCodeReads()
        {
            var keys = LiteralKeys("rmNames|RmNames");
            Assert.NotEmpty(keys);
            // The robot's language is shown as "lang_<n>" for each RobotLanguage from 0 on.
            keys.AddRange(Enum.GetValues(typeof(RobotLanguage)).Cast<int>()
                .Where(n => n >= 0 && n < (int)RobotLanguage.End_Of_List).Select(n => "lang_" + n));
            Assert.Empty(Missing("ZalriTec.Resources.Name", keys));
        }

        [Fact]
        public void PropertiesResourcesDeliverEveryImageTheCodeNames()
        {
            Type resources = Program.GetType("ZalriTec.Properties.Resources", true);
            // Properties.Resources.X, or Resources.X under "using ZalriTec.Properties".
            var names = Found(@"(?:\bProperties\.|(?<![\w.]))Resources\.(\w+)").ToList();
            Assert.NotEmpty(names);
            foreach (string name in names)
            {
                PropertyInfo p = resources.GetProperty(name, BindingFlags.Static | BindingFlags.NonPublic);
                Assert.True(p != null, name);
                var image = p.GetValue(null) as Bitmap;
                Assert.True(image != null && image.Width > 0, name);
            }
        }
    }
}
