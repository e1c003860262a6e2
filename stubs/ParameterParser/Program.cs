// Stand-in for the outside parameter parser program. It takes the commands the project passes it:
//   ParameterParser "<output.bin>" p [-s] "<project root>" [-t"<tag>"] [-gisp|-g3A] [-m"<module>"]... [-n"<node>"]...
//   ParameterParser "<output.bin>" b "<XML folder>" [-i"<XSD folder>"] [-t"<tag>"] [-s]
//   ParameterParser "<output folder>" x "<XSD folder>" [-b"<binary>"] [-s] -n|-m
//   ParameterParser "<output folder>" x -x "<XML folder>" -i"<XSD folder>" [-b"<binary>"] [-s] -n|-m
// p loads the project's scenario tree as the tool opens it (ParameterTreeStore), b the module XML files
// of an XML folder (its group folders too with -s), and writes them as a binary in the layout that
// ParameterSet's ParameterBinaryFileFormat reads (version 2.0.0: 8-byte aligned fields, 32-character
// types, one mode record per child scenario and per selector group of a scenario; variable-size
// arrays and strings in entries of their own, pointed to by count and id; the named structures
// inside a module as symbols without data). p writes every module of the root scenario and, under
// each child scenario's record, the modules that scenario sets itself; links are not written.
// -g keeps the 3A group (the STATS and _3A folders) or the ISP groups (every other folder); -m keeps
// the named modules; -n keeps the modules of the named scenario nodes (their selector paths).
// x writes the modules of the XSD folder as XML files, with their values from the binary when -b
// names one (then only the modules the binary holds); x -x writes the XML files of the XML folder
// again in the form of their schemas, with the values of the binary when -b names one. Both read the
// binary with ParameterBinaryFileFormat and write each selector group into a folder of its name with
// ParameterFileExporter, the attributes inline (-n) or in comments (-m).
// The C++ source, utility and makefile commands (s, u, m, m -u) belong to the outside parser's code
// generator, which this stand-in does not have: it says so and writes nothing.
// Run with no arguments it prints its usage and version line, which is how the tool recognises a parser;
// from version 1.3.4 on the tool's command window offers the makefiles and the module and node filters.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RalnoZa;

namespace ParameterParser
{
    internal class Program
    {
        const int Alignment = 8;
        const int TypeLength = 32;
        static readonly VersionStruct FileVersion = new VersionStruct(2, 0, 0);

        class Entry
        {
            public uint ID;
            public string Type;
            public VersionStruct Version;
            public uint ModeID;
            public MemoryStream Data = new MemoryStream();

            public void Put(byte[] bytes)
            {
                Data.Write(bytes, 0, bytes.Length);
            }
        }

        static readonly List<Entry> s_entries = new List<Entry>();
        static readonly List<ModeEntries> s_modes = new List<ModeEntries>();
        static ParameterFileSymbolTable s_table;

        static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("ParameterParser stand-in V1.3.4");
                Usage();
                return 0;
            }
            if (args.Length < 2)
            {
                Usage();
                return 1;
            }

            string output = args[0];
            string[] options = args.Skip(2).ToArray();
            switch (args[1])
            {
                case "p":
                    return Tuning(output, options);
                case "b":
                    return Driver(output, options);
                case "x":
                    if (options.Length > 0 && options[0] == "-x")
                        return WriteXML(output, options.Skip(1).ToArray(), true);
                    return WriteXML(output, options, false);
                case "s":
                case "u":
                case "m":
                    string generated = args[1] == "s" ? "C++ parser source code" : args[1] == "u" ? "C++ parser utility code" :
                        options.Contains("-u") ? "utility makefile" : "makefile";
                    Console.WriteLine("The " + generated + " comes from the outside parser's code generator, which this stand-in does not have; nothing was written.");
                    return 1;
                default:
                    Usage();
                    return 1;
            }
        }

        static void Usage()
        {
            Console.WriteLine("Usage: ParameterParser <output.bin> p [-s] <project root> [-t<tag>] [-gisp|-g3A] [-m<module>]... [-n<node>]...");
            Console.WriteLine("       ParameterParser <output.bin> b <XML folder> [-i<XSD folder>] [-t<tag>] [-s]");
            Console.WriteLine("       ParameterParser <output folder> x <XSD folder> [-b<binary>] [-s] -n|-m");
            Console.WriteLine("       ParameterParser <output folder> x -x <XML folder> -i<XSD folder> [-b<binary>] [-s] -n|-m");
        }

        /// <summary>
        /// The first argument that is not an option.
        /// </summary>
        static string Operand(string[] options)
        {
            return options.FirstOrDefault(x => !x.StartsWith("-"));
        }

        /// <summary>
        /// The values of an option written as the option letters followed by the value (-t"tag").
        /// </summary>
        static string[] Values(string[] options, string option)
        {
            return options.Where(x => x.StartsWith(option) && x.Length > option.Length).Select(x => x.Substring(option.Length)).ToArray();
        }

        /// <summary>
        /// The selector group a file's folder below root names (root\BPS\a.xml: BPS); None for a
        /// file in root itself or in a folder that names no group.
        /// </summary>
        static ParameterConfig.SelectorGroup GroupOf(string root, string file)
        {
            string relative = file.Substring(root.Length).TrimStart(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            string[] parts = relative.Split(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            string name = parts.Length > 1 ? Enum.GetNames(typeof(ParameterConfig.SelectorGroup)).FirstOrDefault(x => Utilities.StringCompare(x, parts[0])) : null;
            return name == null ? ParameterConfig.SelectorGroup.None : (ParameterConfig.SelectorGroup)Enum.Parse(typeof(ParameterConfig.SelectorGroup), name);
        }

        /// <summary>
        /// Tuning binary of the project's scenario tree.
        /// </summary>
        static int Tuning(string output, string[] options)
        {
            string root = Operand(options);
            string group = Values(options, "-g").LastOrDefault();
            if (root == null || !Directory.Exists(root))
            {
                Console.WriteLine("Error: no project folder " + root);
                return 1;
            }
            if (group != null && !Utilities.StringCompare(group, "isp") && !Utilities.StringCompare(group, "3A"))
            {
                Console.WriteLine("Error: unknown group " + group + " (isp or 3A)");
                return 1;
            }

            string xmlDir = Path.Combine(root, "Scenario.Default", "XML");
            if (!Directory.Exists(xmlDir))
            {
                Console.WriteLine("Error: no scenario XML folder " + xmlDir);
                return 1;
            }
            ParameterScenario tree = ParameterTreeStore.LoadParameterTree(root, null, null, false);
            if (tree == null)
            {
                Console.WriteLine("Error: no schemas of the default scenario in " + Path.Combine(root, "XSD"));
                return 1;
            }
            Func<ParameterConfig.SelectorGroup, bool> inGroup = x => group == null ||
                ((x == ParameterConfig.SelectorGroup.STATS || x == ParameterConfig.SelectorGroup._3A) == Utilities.StringCompare(group, "3A"));
            string tag = Values(options, "-t").LastOrDefault() ?? "";
            s_table = new ParameterFileSymbolTable(FileVersion, "ParameterParser", tag);
            WriteScenario(tree, s_table.RootMode, inGroup, Values(options, "-m"), Values(options, "-n"));
            WriteFile(output, tag);
            Console.WriteLine("Wrote " + output + " (" + s_entries.Count(x => x.ModeID != ParameterFileSymbolTableEntry.NON_MODULE_PARENT_ID) + " modules)");
            return 0;
        }

        /// <summary>
        /// The scenario's own modules (all of the root's) under the record of their group, then
        /// each child scenario under a record of its own below this one.
        /// </summary>
        static void WriteScenario(ParameterScenario scenario, ModeEntries mode, Func<ParameterConfig.SelectorGroup, bool> inGroup, string[] moduleFilter, string[] nodes)
        {
            foreach (ParameterSet set in scenario)
            {
                if (!inGroup(set.Selector.Group) || (nodes.Length > 0 && !nodes.Contains(scenario.SelectorPath)))
                    continue;
                foreach (Parameter module in set.LocalModules)
                {
                    if (moduleFilter.Length > 0 && !moduleFilter.Any(x => Utilities.StringCompare(x, module.Name)))
                        continue;
                    Entry entry = NewEntry(s_table.GetType(module.Name), module.Version, ModeOf(mode, set.Selector.Group).ModeID);
                    Write(module, entry, false);
                    Console.WriteLine("Added " + module.Name + " " + module.Version.ToString() + " (" + scenario.SelectorPath + "|" + set.Selector.Group + ")");
                }
            }
            foreach (ParameterScenario child in scenario.Children.Where(x => !x.IsLink))
            {
                ModeEntries childMode = new ModeEntries(s_table, mode, (uint)s_modes.Count + 1, (ushort)child.Selector.Mode.Value,
                    (ushort)child.Selector.SubMode.Value, (uint)ParameterConfig.SelectorGroup.None);
                s_modes.Add(childMode);
                WriteScenario(child, childMode, inGroup, moduleFilter, nodes);
            }
        }

        /// <summary>
        /// Driver/config binary of the XML files of a folder.
        /// </summary>
        static int Driver(string output, string[] options)
        {
            string xmlDir = Operand(options);
            if (xmlDir == null || !Directory.Exists(xmlDir))
            {
                Console.WriteLine("Error: no XML folder " + xmlDir);
                return 1;
            }
            string[] files = Directory.GetFiles(xmlDir, "*.xml", options.Contains("-s") ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly);
            return WriteBinary(output, xmlDir, files, Values(options, "-i").LastOrDefault(), Values(options, "-t").LastOrDefault() ?? "", new string[0]);
        }

        static int WriteBinary(string output, string xmlDir, string[] files, string xsdPath, string tag, string[] moduleFilter)
        {
            s_table = new ParameterFileSymbolTable(FileVersion, "ParameterParser", tag);
            ErrorList errors = new ErrorList();
            foreach (string file in files.OrderBy(x => x))
            {
                Parameter[] modules = ParameterFile.LoadXML(null, file, xsdPath, errors, null);
                if (modules == null)
                    continue;
                ParameterConfig.SelectorGroup group = GroupOf(xmlDir, file);
                foreach (Parameter module in modules)
                {
                    if (moduleFilter.Length > 0 && !moduleFilter.Any(x => Utilities.StringCompare(x, module.Name)))
                        continue;
                    Entry entry = NewEntry(s_table.GetType(module.Name), module.Version, ModeOf(s_table.RootMode, group).ModeID);
                    Write(module, entry, false);
                    Console.WriteLine("Added " + module.Name + " " + module.Version.ToString() + (group == ParameterConfig.SelectorGroup.None ? "" : " (" + group + ")"));
                }
            }
            foreach (ErrorEntry error in errors)
                Console.WriteLine(error.Type.ToString() + ": " + error.File + ": " + error.Name + ": " + error.Message);

            WriteFile(output, tag);
            Console.WriteLine("Wrote " + output + " (" + s_entries.Count(x => x.ModeID != ParameterFileSymbolTableEntry.NON_MODULE_PARENT_ID) + " modules)");
            return 0;
        }

        /// <summary>
        /// The mode record of a selector group of a scenario: a child of the scenario's record with
        /// its mode and sub-mode; the scenario's record itself for no group.
        /// </summary>
        static ModeEntries ModeOf(ModeEntries scenario, ParameterConfig.SelectorGroup group)
        {
            if (group == ParameterConfig.SelectorGroup.None)
                return scenario;
            ModeEntries mode = s_modes.Find(x => x.Parent == scenario && x.Group == (uint)group);
            if (mode == null)
            {
                mode = new ModeEntries(s_table, scenario, (uint)s_modes.Count + 1, scenario.Mode, scenario.SubMode, (uint)group);
                s_modes.Add(mode);
            }
            return mode;
        }

        /// <summary>
        /// XML files of the modules of an XSD folder (x) or of the modules of an XML folder (x -x),
        /// with the values of a binary when one is named.
        /// </summary>
        static int WriteXML(string output, string[] options, bool update)
        {
            string source = Operand(options);
            string xsdPath = update ? Values(options, "-i").LastOrDefault() : source;
            string binary = Values(options, "-b").LastOrDefault();
            bool subDirs = options.Contains("-s");
            if (source == null || !Directory.Exists(source))
            {
                Console.WriteLine("Error: no " + (update ? "XML" : "XSD") + " folder " + source);
                return 1;
            }
            if (binary != null && !File.Exists(binary))
            {
                Console.WriteLine("Error: no binary file " + binary);
                return 1;
            }

            ParameterConfig config = ParameterConfig.GetConfig(xsdPath ?? source, null);
            ParameterScenario scenario = new ParameterScenarioNode(config, null);
            if (update)
            {
                // Each group's files in one load: a set loaded again subscribes its modules again
                foreach (IGrouping<ParameterConfig.SelectorGroup, string> files in Directory.GetFiles(source, "*.xml",
                    subDirs ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly).OrderBy(x => x).GroupBy(x => GroupOf(source, x)))
                {
                    ParameterSet set = scenario.GetSet(new ParameterSelector(config, 0, 0, (uint)files.Key), true);
                    set.Load(files.ToArray(), false, xsdPath, true, false, null, false, (uint)ParameterFile.FileType.Binary);
                }
            }
            else
            {
                scenario.Load(config, new string[] { source }, subDirs, null, true, false, null, false,
                    (uint)(ParameterFile.FileType.Basic | ParameterFile.FileType.Combined));
            }
            if (scenario.AllModulesCount == 0)
            {
                Console.WriteLine("Error: no modules in " + source);
                return 1;
            }

            if (binary != null)
            {
                ParameterBinaryFileFormat reader = new ParameterBinaryFileFormat(config);
                bool read = reader.Read(binary, scenario);
                foreach (ErrorEntry error in reader.Errors)
                    Console.WriteLine(error.Type.ToString() + ": " + error.Name + ": " + error.Message);
                if (!read)
                {
                    Console.WriteLine("Error: no module of " + binary + " has a definition in " + (xsdPath ?? source));
                    return 1;
                }
                Console.WriteLine("Read " + binary + " (" + scenario.BinaryTool + " " + scenario.BinaryVersion.ToString() + ")");
            }

            // Without a binary every module is written; with one, x writes only the modules that
            // the binary made local and x -x every module of its XML files
            bool inline = !options.Contains("-m");
            foreach (ParameterSet set in scenario)
            {
                Parameter[] modules = (binary == null || update) ? set.AllModules : set.LocalModules;
                string dir = output;
                if (set.Selector.Group != ParameterConfig.SelectorGroup.None)
                    dir = Path.Combine(output, set.Selector.Group.ToString());
                if (modules.Length == 0)
                    continue;
                Directory.CreateDirectory(dir);
                if (!ParameterFileExporter.ExportXML(modules.GroupBy(x => x.Name).Select(x => x.First()).ToArray(), dir, inline,
                    (uint)ParameterData.AttributeBitmask.All, null, new ConsoleProgress()))
                    return 1;
            }
            return 0;
        }

        /// <summary>
        /// Shows the exporter's progress messages (the files it writes, its errors).
        /// </summary>
        class ConsoleProgress : IProgress
        {
            public void UpdateProgress(string[] messages, int progress) { foreach (string message in messages) Console.WriteLine(message); }
            public void UpdateProgress(string message, int progress) { Console.WriteLine(message); }
            public void UpdateProgress(int progress) { }
            public void UpdateProgress(string message, IProgressMessageType type = IProgressMessageType.Text) { Console.WriteLine(message); }
        }

        static Entry NewEntry(string type, VersionStruct version, uint modeID)
        {
            Entry entry = new Entry { ID = (uint)s_entries.Count + ParameterFileSymbolTableEntry.START_ID, Type = type, Version = version, ModeID = modeID };
            s_entries.Add(entry);
            return entry;
        }

        /// <summary>
        /// Writes a parameter the way Parameter.ReadBinaryData reads it back.
        /// </summary>
        static void Write(Parameter p, Entry entry, bool packed)
        {
            if (!p.IsArrayElement && (p.MinCount != p.MaxCount || p.Type == ParameterData.ObjectType.String))
            {
                string text = Convert.ToString(p.Value) ?? "";
                if (p.Type == ParameterData.ObjectType.String && p.MaxLength > 0)
                {
                    entry.Put(Payload.ToBuffer(text, p.MaxLength, Alignment, false));
                    return;
                }
                // The data goes to an entry of its own; this one holds the count and its id
                Entry target = NewEntry(s_table.GetType(p.Name), new VersionStruct(0, 0, 0), ParameterFileSymbolTableEntry.NON_MODULE_PARENT_ID);
                uint count = (uint)p.Count;
                if (p.IsStructure || p.IsArray)
                {
                    bool packedElements = p.IsArray && ParameterData.GetObjectSize(p.Type) > 0;
                    foreach (Parameter child in p.Children.Take(p.Count))
                        Write(child, target, packedElements);
                }
                else if (p.Type == ParameterData.ObjectType.String)
                {
                    count = (uint)text.Length;
                    target.Put(Payload.ToBuffer(text, -1, Alignment, true));
                }
                entry.Put(Payload.ToBuffer(count, 1));
                entry.Put(Payload.ToBuffer(target.ID, 1));
            }
            else if (p.IsArray || p.IsStructure)
            {
                // Each named structure inside a module is listed in the symbol table too (no data of
                // its own; it is read inline), so a binary can be checked for the objects it holds
                if (p.IsStructure && !p.IsArrayElement && p.Parent != null)
                    NewEntry(s_table.GetType(p.Name), new VersionStruct(0, 0, 0), ParameterFileSymbolTableEntry.NON_MODULE_PARENT_ID);
                uint size = ParameterData.GetObjectSize(p.Type);
                int length = (int)(size * (uint)p.Children.Length);
                bool packedElements = p.IsArray && !p.IsEnum && size > 0;
                foreach (Parameter child in p.Children.Take(p.Count))
                    Write(child, entry, packedElements);
                if (packedElements)
                    entry.Put(new byte[Payload.Padding(length, Alignment)]);
            }
            else if (p.Type != ParameterData.ObjectType.String && p.Type != ParameterData.ObjectType.Boolean &&
                     p.GetHint(ParameterData.ToolHint.Hints.Float) != null)
            {
                entry.Put(Payload.ToBuffer(Utilities.ConvertToFloat(p.Value), packed ? 1 : Alignment));
            }
            else
            {
                object value = null;
                switch (p.Type)
                {
                    case ParameterData.ObjectType.Enum:
                    case ParameterData.ObjectType.UInt:
                    case ParameterData.ObjectType.Boolean:
                    case ParameterData.ObjectType.Hex32: value = Utilities.ConvertToUInt(p.Value); break;
                    case ParameterData.ObjectType.Int: value = Utilities.ConvertToInt(p.Value); break;
                    case ParameterData.ObjectType.Short: value = Utilities.ConvertToShort(p.Value); break;
                    case ParameterData.ObjectType.UShort:
                    case ParameterData.ObjectType.Hex16: value = Utilities.ConvertToUShort(p.Value); break;
                    case ParameterData.ObjectType.Long: value = Utilities.ConvertToLong(p.Value); break;
                    case ParameterData.ObjectType.ULong: value = Utilities.ConvertToULong(p.Value); break;
                    case ParameterData.ObjectType.SByte: value = Utilities.ConvertToSByte(p.Value); break;
                    case ParameterData.ObjectType.Byte:
                    case ParameterData.ObjectType.Hex8: value = Utilities.ConvertToByte(p.Value); break;
                    case ParameterData.ObjectType.Float: value = Utilities.ConvertToFloat(p.Value); break;
                    case ParameterData.ObjectType.Double: value = Utilities.ConvertToDouble(p.Value); break;
                }
                if (value != null)
                    entry.Put(Payload.ToBuffer(value, packed ? 1 : Alignment));
            }
        }

        /// <summary>
        /// Header (version, tool, tag, mode count, entry count), the mode records, the symbol table,
        /// then the data.
        /// </summary>
        static void WriteFile(string file, string tag)
        {
            using (FileStream stream = File.Create(file))
            {
                Action<byte[]> put = bytes => stream.Write(bytes, 0, bytes.Length);
                put(Payload.ToBuffer(FileVersion.Major, 1));
                put(Payload.ToBuffer(FileVersion.Minor, 1));
                put(Payload.ToBuffer(FileVersion.Patch, 1));
                put(Payload.ToBuffer("ParameterParser", TypeLength, Alignment, true));
                put(Payload.ToBuffer(tag, TypeLength, Alignment, true));
                put(Payload.ToBuffer((uint)s_modes.Count, Alignment));
                put(Payload.ToBuffer((uint)s_entries.Count, Alignment));

                // Mode records, parents before their children: a group record has the mode and
                // sub-mode of its scenario's record, under it; no record is a link
                foreach (ModeEntries mode in s_modes)
                {
                    put(Payload.ToBuffer(mode.ModeID, Alignment));
                    put(Payload.ToBuffer(mode.Mode, 1));
                    put(Payload.ToBuffer(mode.SubMode, 1));
                    put(Payload.ToBuffer(mode.Group, 1));
                    put(Payload.ToBuffer(mode.ParentID, Alignment));
                    put(Payload.ToBuffer(mode.LinkID, Alignment));
                }

                uint dataStart = 0;
                foreach (Entry entry in s_entries)
                {
                    put(Payload.ToBuffer(entry.ID, Alignment));
                    put(Payload.ToBuffer(entry.Type, TypeLength, Alignment, false));
                    put(Payload.ToBuffer(entry.Version.Major, 1));
                    put(Payload.ToBuffer(entry.Version.Minor, 1));
                    put(Payload.ToBuffer(entry.Version.Patch, 1));
                    put(Payload.ToBuffer(entry.ModeID, Alignment));
                    put(Payload.ToBuffer(dataStart, Alignment));
                    put(Payload.ToBuffer((uint)entry.Data.Length, Alignment));
                    dataStart += (uint)entry.Data.Length;
                }
                foreach (Entry entry in s_entries)
                    put(entry.Data.ToArray());
            }
        }
    }
}
