// Stand-in for the outside parameter parser program. It supports the tuning command only:
//   ParameterParser "<output.bin>" p "<project root>" [-t"<tag>"] [-m"<module>"]...
// It loads the module XML files of the project's root scenario (Scenario.Default\XML and its
// group folders) with their schemas and writes them as a binary in the layout that ParameterSet's
// ParameterBinaryFileFormat reads (version 2.0.0: 8-byte aligned fields, 32-character types, no
// mode records; variable-size arrays and strings in entries of their own, pointed to by count and
// id). Child scenarios, the -g and -n filters and the other commands are not supported. Run with
// no arguments it prints its usage and version line, which is how the tool recognises a parser.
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
        static ParameterFileSymbolTable s_table;

        static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("ParameterParser stand-in V1.0.0");
                Console.WriteLine("Usage: ParameterParser <output.bin> p <project root> [-t<tag>] [-m<module>]...");
                return 0;
            }
            if (args.Length < 3 || args[1] != "p")
            {
                Console.WriteLine("Usage: ParameterParser <output.bin> p <project root> [-t<tag>] [-m<module>]...");
                Console.WriteLine("Only the tuning command (p) is supported by this stand-in.");
                return 1;
            }

            string output = args[0];
            string root = args[2];
            string tag = "";
            List<string> moduleFilter = new List<string>();
            foreach (string option in args.Skip(3))
            {
                if (option.StartsWith("-t"))
                    tag = option.Substring(2);
                else if (option.StartsWith("-m"))
                    moduleFilter.Add(option.Substring(2));
                else
                    Console.WriteLine("Option ignored by this stand-in: " + option);
            }

            string xmlDir = Path.Combine(root, "Scenario.Default", "XML");
            if (!Directory.Exists(xmlDir))
            {
                Console.WriteLine("Error: no scenario XML folder " + xmlDir);
                return 1;
            }

            s_table = new ParameterFileSymbolTable(FileVersion, "ParameterParser", tag);
            ErrorList errors = new ErrorList();
            foreach (string file in Directory.GetFiles(xmlDir, "*.xml", SearchOption.AllDirectories).OrderBy(x => x))
            {
                Parameter[] modules = ParameterFile.LoadXML(null, file, Path.Combine(root, "XSD"), errors, null);
                if (modules == null)
                    continue;
                foreach (Parameter module in modules)
                {
                    if (moduleFilter.Count > 0 && !moduleFilter.Any(x => Utilities.StringCompare(x, module.Name)))
                        continue;
                    Entry entry = NewEntry(s_table.GetType(module.Name), module.Version, 0);
                    Write(module, entry, false);
                    Console.WriteLine("Added " + module.Name + " " + module.Version.ToString());
                }
            }
            foreach (ErrorEntry error in errors)
                Console.WriteLine(error.Type.ToString() + ": " + error.File + ": " + error.Name + ": " + error.Message);

            WriteFile(output, tag);
            Console.WriteLine("Wrote " + output + " (" + s_entries.Count(x => x.ModeID == 0) + " modules)");
            return 0;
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
        /// Header (version, tool, tag, mode count, entry count), the symbol table, then the data.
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
                put(Payload.ToBuffer(0u, Alignment));
                put(Payload.ToBuffer((uint)s_entries.Count, Alignment));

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
