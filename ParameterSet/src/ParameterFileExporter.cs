using System;
using System.Collections.Generic;
using System.IO;

namespace RalnoZa
{
    /// <summary>
    /// Writes parameters out as XML data files (Parameter.WriteXML) or as C# definition files
    /// (ParameterFile.WriteCSharp).
    /// </summary>
    public static class ParameterFileExporter
    {
        /// <summary>
        /// The export formats, in the order the export dialog lists them.
        /// </summary>
        public enum OutputType
        {
            XML,
            CSHARP
        }

        /// <summary>
        /// Exports every module of every set of the scenario below path, in the layout
        /// ParameterTreeStore reads: the modules of the None group in path itself, those of any
        /// other group in a subfolder named after the group (path\IFE, path\BPS...).
        /// </summary>
        public static bool ExportXML(ParameterScenario scenario, string path, bool attributesInline, uint attributeFlags, IOverwriteCheck overwriteCheck, IProgress progress)
        {
            bool result = true;
            if (scenario != null)
            {
                foreach (ParameterSet set in scenario)
                {
                    string dir = path;
                    if (set.Selector.Group != ParameterConfig.SelectorGroup.None)
                    {
                        dir = Path.Combine(path, set.Selector.Group.ToString());
                    }
                    Directory.CreateDirectory(dir);
                    if (!ExportXML(set.AllModules, dir, attributesInline, attributeFlags, overwriteCheck, progress))
                    {
                        result = false;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Writes each parameter as XML. A path naming a .xml file takes a single parameter;
        /// otherwise path is a folder and each parameter goes to "&lt;Name&gt;.xml" in it. Returns
        /// false when a file could not be written or the overwrite prompt was cancelled; a No to
        /// the prompt only skips that file.
        /// </summary>
        public static bool ExportXML(Parameter[] parameters, string path, bool attributesInline, uint attributeFlags, IOverwriteCheck overwriteCheck, IProgress progress)
        {
            bool result = parameters != null && !String.IsNullOrEmpty(path);
            bool toFile = result && String.Compare(Path.GetExtension(path), ".xml", true) == 0 && !Directory.Exists(path);
            if (toFile && parameters.Length != 1)
            {
                Report(progress, "Error: " + parameters.Length + " parameters cannot be written to the one file " + path, 0);
                result = false;
            }

            for (int i = 0; result && i < parameters.Length; i++)
            {
                string file = toFile ? path : Path.Combine(path, parameters[i].Name + ".xml");
                Report(progress, "    " + file, (i + 1) * 100 / parameters.Length);
                try
                {
                    if (parameters[i].WriteXML(file, attributesInline, attributeFlags, overwriteCheck) == MessageResultType.Cancel)
                    {
                        result = false;
                    }
                }
                catch (Exception ex)
                {
                    Report(progress, "Error: " + file + ": " + ex.Message, 0);
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// Writes the C# definitions of the modules' parameter files into the folder path, one
        /// "&lt;NameSpace&gt;.cs" per file (and per file it includes), each written once however many
        /// modules share it. Returns false when the overwrite prompt was cancelled or a file
        /// failed.
        /// </summary>
        public static bool ExportCSharp(Parameter[] modules, string path, string tool, IOverwriteCheck overwriteCheck, IProgress progress)
        {
            bool result = modules != null;
            List<string> converted = new List<string>();
            for (int i = 0; result && i < modules.Length; i++)
            {
                ParameterFile parameterFile = modules[i].ParameterFile;
                string file = Path.Combine(path, parameterFile.NameSpace + ".cs");
                if (!converted.Contains(file.ToLower()))
                {
                    Report(progress, "    " + file, (i + 1) * 100 / modules.Length);
                    // A failed write is recorded in the file's error list and returns Cancel.
                    int errors = parameterFile.Errors.Count;
                    result = parameterFile.WriteCSharp(file, tool, overwriteCheck, converted) != MessageResultType.Cancel;
                    if (parameterFile.Errors.Count > errors)
                    {
                        Report(progress, "Error: " + parameterFile.Errors[parameterFile.Errors.Count - 1].Message, 0);
                    }
                }
            }
            return result;
        }

        private static void Report(IProgress progress, string message, int percent)
        {
            if (progress != null)
            {
                progress.UpdateProgress(message, percent);
            }
        }
    }
}
