using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Reflection;
using System.IO;
using System.Xml.Serialization;

namespace RalnoZa
{
    public class ParameterFile
    {
        private static ParameterFileCollection m_loadedFiles = new ParameterFileCollection();
        private List<ParameterFile> m_includes;
        private List<ParameterData> m_types;
        private List<ParameterData> m_baseParameters;
        private ErrorList m_errors = null;
        private FileType m_fileType;
        private string m_fileName;

        public static ParameterFile LoadXSD(ParameterSet set, string file, string includePath, ErrorList errors, List<ParameterFile> includes)
        {
            bool    useCache = true;
            ParameterFile parameterFile = null;

            file = file.Replace('\\', '/');
            if (useCache && m_loadedFiles.Contains(file))
            {
                parameterFile = m_loadedFiles[file];
            }
            else
            {
                try
                {
                    if (includes != null)
                    {
                        parameterFile = includes.Find(x => (x.File.ToLower() == file.ToLower()));
                    }

                    if (parameterFile == null &&
                        set != null)
                    {
                        parameterFile = set.FindParameterFile(file);
                    }

                    if (parameterFile == null)
                    {
                        System.Xml.XmlDocument schemaDoc = new System.Xml.XmlDocument();
                        ErrorList xsdErrors = new ErrorList();

                        if ((errors != null) && (set != null))
                        {
                            XSDValidator validator = new XSDValidator();
                            validator.Validate(file, xsdErrors);
                        }

                        try
                        {
                            schemaDoc.Load(file);
                            foreach (XmlNode node in schemaDoc.ChildNodes)
                            {
                                if (node.Name.ToLower() == "xs:schema")
                                {
                                    parameterFile = new ParameterFile(file, (set != null) ? set.Scenario.Config.ISPName : null);
                                    parameterFile.ParseSchemaNode(set, node, includes, (errors != null));
                                }
                                else if ((node.Name.ToLower() != "xml") &&
                                         (node.Name.ToLower() != "#comment"))
                                {
                                    if (errors == null)
                                    {
                                        break;
                                    }

                                    errors.Add(file, ErrorEntry.ErrorType.Error, "Unable to load XML file", "Please use LoadXML function to load XML files");
                                    break;
                                }
                            }

                            if (errors != null)
                            {
                                if (parameterFile != null)
                                {
                                    parameterFile.Errors.Add(xsdErrors);
                                }
                                else
                                {
                                    errors.Add(xsdErrors);
                                }
                            }
                        }
                        catch (Exception xsdEx)
                        {
                            if (errors != null)
                            {
                                errors.Add(file, ErrorEntry.ErrorType.Error, "Unable to load XSD file", xsdEx.Message);
                                errors.Add(xsdErrors);
                            }
                            return null;
                        }

                        if (parameterFile != null)
                        {
                            if (errors != null)
                            {
                                errors.Add(parameterFile.Errors);
                            }

                            if (parameterFile.IsCombined && parameterFile.IsModule)
                            {
                                parameterFile.m_fileType = FileType.CombinedModule;
                            }
                            else if (parameterFile.IsCombined)
                            {
                                parameterFile.m_fileType = FileType.Combined;
                            }
                            else if (parameterFile.IsModule)
                            {
                                parameterFile.m_fileType = FileType.Module;
                            }
                            else if (parameterFile.IsInclude)
                            {
                                parameterFile.m_fileType = FileType.Include;
                                if (includes != null)
                                {
                                    includes.Add(parameterFile);
                                }
                            }
                        }
                    }

                    if ((parameterFile == null) ||
                        (parameterFile.Type == ParameterFile.FileType.Invalid))
                    {
                        if (errors != null)
                        {
                            errors.Add(file, ErrorEntry.ErrorType.Error, "Parameter File Error", "Invalid or unrecognized schema file format.  Unable to load parameter file.");
                        }
                    }
                }
                catch (Exception ex)
                {
                    parameterFile = null;
                    if (errors != null)
                    {
                        errors.Add(file, ErrorEntry.ErrorType.Error, "Parameter File Exception", ex.Message);
                    }
                }

                if (useCache &&
                    (parameterFile != null) &&
                    !m_loadedFiles.Contains(parameterFile.File) &&
                    (Path.GetExtension(file).ToLower() != "xml"))
                {
                    m_loadedFiles.Add(parameterFile);
                }
            }
            return parameterFile;
        }

        public static Parameter[] LoadXML(ParameterSet set, string file, string includePath, ErrorList errors, List<ParameterFile> includes)
        {
            Parameter[] parameters = null;

            file = file.Replace('\\', '/');
            try
            {
                System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();

                try
                {
                    xmlDoc.Load(file);
                    foreach (XmlNode node in xmlDoc.ChildNodes)
                    {
                        if ((node.Name.ToLower() != "xml") &&
                            (node.Name.ToLower() != "#comment"))
                        {
                            parameters = LoadXMLData(set, file, includePath, node, errors, includes);
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (errors != null)
                    {
                        errors.Add(file, ErrorEntry.ErrorType.Error, "Unable to load XML/XSD file", ex.Message);
                    }
                    return null;
                }
            }
            catch (Exception ex)
            {
                parameters = null;
                if (errors != null)
                {
                    errors.Add(file, ErrorEntry.ErrorType.Error, "Parameter File Exception", ex.Message);
                }
            }

            return parameters;
        }

        public Object Clone()
        {
            return new ParameterFile(this);
        }
        public bool IsModule
        {
            get
            {
                return ((m_baseParameters.Count > 0) &&
                        m_baseParameters[0].IsModule);
            }
        }

        public bool IsCombined
        {
            get
            {
                return ((m_baseParameters.Count > 0) &&
                        m_baseParameters[0].IsCombined);
            }
        }

        public bool IsInclude
        {
            get
            {
                return !IsModule &&
                        !IsCombined &&
                        ((Includes.Length > 0) || (Types.Length > 0));
            }
        }

        public string ISPName { get; set; }

        public ParameterFile[] Includes
        {
            get
            {
                return m_includes.ToArray();
            }
        }

        public ParameterData[] Types
        {
            get
            {
                return m_types.ToArray();
            }
        }

        public ParameterData[] BaseParameters
        {
            get
            {
                return m_baseParameters.ToArray();
            }
        }

        public Parameter[] Parameters
        {
            get
            {
                List<Parameter> parameters = new List<Parameter>();

                foreach (ParameterData pd in BaseParameters)
                {
                    parameters.Add(Parameter.Build(pd));
                }

                return parameters.ToArray();
            }
        }

        public ParameterData[] Modules
        {
            get
            {
                List<ParameterData> modules = new List<ParameterData>();

                foreach (ParameterData pd in m_baseParameters)
                {
                    modules.AddRange(pd.Modules);
                }

                return modules.ToArray();
            }
        }

        public enum FileType
        {
            Invalid = 0,
            Module = 0x1,
            Include = 0x2,
            Combined = 0x4,
            CombinedModule = Module | Combined,
            XML = 0x8,
            All = Module | Include | Combined | XML,
            // The load masks of ParameterScenario (Basic | Combined | Set | Binary == 15) name the same bits.
            Basic = Module,
            Set = Include,
            Binary = XML
        }

        public bool IsResolved
        {
            get
            {
                bool resolved = true;

                foreach (ParameterFile pf in m_includes)
                {
                    if (!pf.IsResolved)
                    {
                        resolved = false;
                        break;
                    }
                }
                if (resolved)
                {
                    foreach (ParameterData pd in m_types)
                    {
                        if (!pd.IsResolved ||
                            !pd.ChildrenResolved)
                        {
                            resolved = false;
                            break;
                        }
                    }
                }
                if (m_baseParameters.Count > 0)
                {
                    if (!m_baseParameters[0].IsResolved ||
                        !m_baseParameters[0].ChildrenResolved)
                    {
                        resolved = false;
                    }
                }
                return resolved;
            }
        }

        public ErrorList Errors
        {
            get
            {
                return m_errors;
            }
        }

        public FileType Type
        {
            get
            {
                return m_fileType;
            }
        }

        public string File
        {
            get
            {
                return m_fileName;
            }
        }

        public string Name
        {
            get
            {
                return System.IO.Path.GetFileNameWithoutExtension(m_fileName);
            }
        }

        public string NameSpace
        {
            get
            {
                string s = Name;
                if ((s != null) && Char.IsDigit(s[0]))
                {
                    s = "_" + s;
                }
                return s;
            }
        }

        public ParameterData FindType(string name)
        {
            ParameterData pd = m_types.Find(x => (x.Name == name));

            if (pd == null)
            {
                foreach (ParameterFile pf in m_includes)
                {
                    pd = pf.FindType(name);
                    if (pd != null)
                    {
                        break;
                    }
                }
            }
            return pd;
        }

        public string[] GetUnresolved()
        {
            List<string> typesList = new List<string>();
            if (m_baseParameters.Count > 0)
            {
                typesList.AddRange(m_baseParameters[0].GetUnresolved());
            }
            return typesList.ToArray();
        }

        private void Validate()
        {
            if (m_baseParameters.Count > 0)
            {
                m_baseParameters[0].Validate(ref m_errors);
            }
        }

        public bool Reorder()
        {
            int depth = 0;
            int i = 0;

            while (i < (m_types.Count - 1))
            {
                string[] typeNames = m_types[i].GetTypes();
                bool moved = false;

                foreach (string name in typeNames)
                {
                    for (int j = i + 1; j < m_types.Count; j++)
                    {
                        if (name.ToLower() == m_types[j].Name.ToLower())
                        {
                            ParameterData pd = m_types[j];
                            m_types.Remove(pd);
                            m_types.Insert(i, pd);
                            moved = true;
                            break;
                        }
                    }
                }
                if (moved)
                {
                    if (depth >= 20)
                    {
                        return false;
                    }

                    i = 0;
                    depth++;
                }
                else
                {
                    i++;
                }
            }
            return true;
        }

        public static void WriteIncludeLine(StreamWriter writer, string fileName, bool lowerCase)
        {
            if (lowerCase)
            {
                fileName = fileName.ToLower();
            }
            writer.WriteLine("#include \"" + fileName + "\"");
        }

        public static void WriteCFileHeader(StreamWriter writer, string fileName, string description, string toolVersion)
        {
            if (description == null)
            {
                description = "Auto-generated Chromatix parameter file";
            }
            Parameter.BeginComment(writer, 0);
            Parameter.CommentLine(writer, 0, "Copyright (c) " + DateTime.Now.Year.ToString() + " Talvavan Technologies, Inc.", true);
            Parameter.CommentLine(writer, 0, "All Rights Reserved.", true);
            Parameter.CommentLine(writer, 0, "Confidential and Proprietary - Talvavan Technologies, Inc.", true);
            Parameter.EndComment(writer, 0);

            Parameter.BeginComment(writer, 0);
            Parameter.CommentLine(writer, 0, "THIS IS AUTO-GENERATED CODE.  PLEASE DO NOT EDIT (File bug reports against tools).", false);
            Parameter.CommentLine(writer, 0, "", false);
            Parameter.CommentLine(writer, 0, "Auto-generated by: " + toolVersion, false);
            Parameter.EndComment(writer, 0);

            writer.WriteLine();
            Parameter.BeginComment(writer, 0);
            Parameter.CommentLine(writer, 0, "@file  " + Path.GetFileName(fileName), false);
            Parameter.CommentLine(writer, 0, "@brief " + description, false);
            Parameter.EndComment(writer, 0);
            writer.WriteLine();
        }

        private void WriteIncludeUsing(
            StreamWriter writer,
            ParameterFile[] includes,
            List<string> written)
        {
            foreach (ParameterFile pf in includes)
            {
                WriteIncludeUsing(writer, pf.Includes, written);
                if ((pf.m_fileName != m_fileName) &&
                    !written.Contains(pf.NameSpace))
                {
                    writer.WriteLine("using " + pf.NameSpace + ";");
                    written.Add(pf.NameSpace);
                }
            }
        }

        public MessageResultType WriteCSharp(
            string file,
            string toolVersion,
            IOverwriteCheck overwritePompt = null,
            List<string> converted = null)
        {
            MessageResultType result = MessageResultType.Yes;

            try
            {
                if ((converted == null) ||
                    (converted.Find(x => (x == file.ToLower())) == null))
                {
                    if (overwritePompt != null)
                    {
                        result = overwritePompt.OverwriteCheck(file, MessageButtonTypes.YesToAll);
                    }

                    if (result == MessageResultType.Yes)
                    {
                        foreach (ParameterFile pf in m_includes)
                        {
                            if (pf.m_fileName != m_fileName)
                            {
                                string path = System.IO.Path.GetDirectoryName(file) + 
                                            System.IO.Path.DirectorySeparatorChar + 
                                            pf.NameSpace + ".cs";
                                result = pf.WriteCSharp(path,
                                    toolVersion,
                                    overwritePompt,
                                    converted);
                                if (result != MessageResultType.Yes)
                                {
                                    break;
                                }
                            }
                        }
                    }

                    if (result == MessageResultType.Yes)
                    {
                        System.IO.StreamWriter writer = new System.IO.StreamWriter(file);

                        if ((converted == null) ||
                            (converted.Find(x => (x == file.ToLower())) == null))
                        {
                            WriteCFileHeader(writer, file, null, toolVersion);
                            if (converted != null)
                            {
                                converted.Add(file.ToLower());
                            }
                        }
                        writer.WriteLine("using System;");
                        writer.WriteLine("using System.Collections.Generic;");
                        writer.WriteLine("using RalnoZa;");
                        List<string> written = new List<string>();
                        WriteIncludeUsing(writer, Includes, written);

                        writer.WriteLine("");
                        writer.WriteLine("namespace " + NameSpace);
                        writer.WriteLine("{");

                        foreach (ParameterData type in m_types)
                        {
                            type.WriteCSharp(writer, 1);
                        }

                        if (m_baseParameters.Count > 0)
                        {
                            m_baseParameters[0].WriteCSharp(writer, 0);
                        }

                        if (IsModule)
                        {
                            foreach (ParameterData module in m_baseParameters)
                            {
                                ushort    major = module.Version.Major;
                                ushort    minor = module.Version.Minor;
                                uint      patch = module.Version.Patch;
                                String    moduleName = module.Name;

                                writer.WriteLine();
                                writer.WriteLine("    // " + moduleName + "Class");
                                writer.WriteLine("    public class " + moduleName + "Class : " + module.CSharpType);
                                writer.WriteLine("    {");
                                writer.WriteLine("        // Version");
                                writer.WriteLine("        public const ushort MAJOR = " + major.ToString() + ";");
                                writer.WriteLine("        public const ushort MINOR = " + minor.ToString() + ";");
                                writer.WriteLine("        public const ushort PATCH = " + patch.ToString() + ";");
                                writer.WriteLine();
                                writer.WriteLine("        // Constructor");
                                writer.WriteLine("        public " + moduleName + "Class(ParameterSet pipeline)");
                                writer.WriteLine("        {");
                                writer.WriteLine("            m_valid = true;");
                                writer.WriteLine("            try");
                                writer.WriteLine("            {");
                                writer.WriteLine("                Parameter = pipeline[\"" + moduleName + "\"];");
                                writer.WriteLine("            }");
                                writer.WriteLine("            catch");
                                writer.WriteLine("            {");
                                writer.WriteLine("                m_valid = false;");
                                writer.WriteLine("            }");
                                writer.WriteLine("        }");
                                writer.WriteLine();
                                writer.WriteLine("        // Public members");
                                writer.WriteLine("        public bool   Valid { get { return m_valid; } }");
                                writer.WriteLine();
                                writer.WriteLine("        private bool         m_valid;");
                                writer.WriteLine("    }");
                                writer.WriteLine();
                            }
                        }
                        writer.WriteLine("}");
                        writer.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                this.Errors.Add(m_fileName,
                    ErrorEntry.ErrorType.Error,
                    "Convert to C Definition Error", 
                    ex.Message);
                result = MessageResultType.Cancel;
            }
            return result;
        }
        #region private methods
        private bool ParseSchemaNode(
            ParameterSet set,
            XmlNode schemaNode, 
            List<ParameterFile> includes,
            bool validate)
        {
            // The order of these is CRITICAL.  The parser must be sequential from start to end!
            this.ParseIncludes(set, schemaNode, includes, validate);
            this.ParseTypes(set, schemaNode);

            List<string> comments = new List<string>();

            foreach (XmlNode node in schemaNode.ChildNodes)
            {
                if (node.Name.ToLower() == "#comment")
                {
                    if (!String.IsNullOrWhiteSpace(node.Value))
                    {
                        comments.Add(node.Value);
                    }
                }
                else if (node.Name.ToLower() == "xs:element")
                {
                    ParameterData element = new ParameterData(this);
                    element.ParseXSDElement(node, 1, 1, m_errors, false);
                    if ((m_baseParameters.Count > 0) &&
                        (m_baseParameters[0].TypeName != null) &&
                        (element.TypeName != null) &&
                        (m_baseParameters[0].TypeName != element.TypeName))
                    {
                        string moduleName = Utilities.GetAttribute<ParameterData.Attributes>(ParameterData.Attributes.Name, node);
                        this.m_errors.Add(this.m_fileName,
                            ErrorEntry.ErrorType.Error, 
                            moduleName,
                            "Multiple top-level xs:element nodes must have the same type attribute value. " +
                            m_baseParameters[0].TypeName + " != " + element.TypeName);
                        break;
                    }
                    if (comments.Count > 0)
                    {
                        element.AddComments(comments.ToArray());
                        comments.Clear();
                    }
                    m_baseParameters.Add(element);
                }
            }

            this.Resolve();
            if (!this.IsResolved)
            {
                string[] unresolvedTypes = this.GetUnresolved();
                if (unresolvedTypes != null)
                {
                    foreach (string dataTypeName in unresolvedTypes)
                    {
                        this.m_errors.Add(this.File, ErrorEntry.ErrorType.Error, dataTypeName, "Unresolved data type.");
                    }
                }
            }

            if (validate)
            {
                this.Validate();
            }

            return this.Reorder();
        }

        private void ParseIncludes(
            ParameterSet set,
            XmlNode schemaNode,
            List<ParameterFile> includes,
            bool validate)
        {
            // Get all includes first.  Since they should never include the main file, there is no need
            // to handle the includes as nested.  Keep in mind that includes could include includes.
            foreach (XmlNode node in schemaNode.ChildNodes)
            {
                if (node.Name.ToLower() == "xs:include")
                {
                    string schemaLocation = Utilities.GetAttribute<ParameterData.Attributes>(
                        ParameterData.Attributes.SchemaLocation,
                        node);

                    schemaLocation = schemaLocation.Replace('\\', '/');
                    string includeFileName = System.IO.Path.GetFileName(schemaLocation);
                    string includePath = System.IO.Path.GetDirectoryName(schemaLocation);
                    string parentPath = System.IO.Path.GetDirectoryName(m_fileName);
                    string filePath = System.IO.Path.Combine(Utilities.GetAbsolutePath(includePath, parentPath), includeFileName);

                    if (m_includes.Find(x => (x.File == includeFileName)) == null)
                    {
                        ParameterFile includedFile = ParameterFile.LoadXSD(
                            set,
                            filePath,
                            null,
                            (validate) ? this.Errors : null,
                            includes);
                        if (includedFile != null)
                        {
                            m_includes.Add(includedFile);
                        }
                    }
                }
            }
        }

        private void ParseTypes(
            ParameterSet set,
            XmlNode schemaNode)
        {
            List<string> comments = new List<string>();

            // Get the type definitions, both complex and simple
            foreach (XmlNode node in schemaNode.ChildNodes)
            {
                if (node.Name.ToLower() == "#comment")
                {
                    if (!String.IsNullOrWhiteSpace(node.Value))
                    {
                        comments.Add(node.Value);
                    }
                }
                else if ((node.Name.ToLower() == "xs:simpletype") ||
                            (node.Name.ToLower() == "xs:complextype"))
                {
                    ParameterData element = new ParameterData(this, (ParameterData)null, node, 1, 1);

                    if (comments.Count > 0)
                    {
                        element.AddComments(comments.ToArray());
                        comments.Clear();
                    }
                    m_types.Add(element);
                }
            }
        }

        private ParameterFile(string fileName, string ispName)
        {
            m_fileName = fileName;
            m_fileType = FileType.Invalid;
            m_includes = new List<ParameterFile>();
            m_types = new List<ParameterData>();
            m_baseParameters = new List<ParameterData>();
            m_errors = new ErrorList();
            this.ISPName = ispName;
        }

        private ParameterFile(ParameterFile rhs)
        {
            m_fileName = rhs.m_fileName;
            m_fileType = rhs.m_fileType;
            m_includes = rhs.m_includes;
            m_types = rhs.m_types;
            m_baseParameters = new List<ParameterData>();
            foreach (ParameterData pd in rhs.m_baseParameters)
            {
                m_baseParameters.Add(new ParameterData((ParameterData)null, pd));
            }
            m_errors = rhs.m_errors;
            this.ISPName = rhs.ISPName;
        }

        public void Resolve()
        {
            int maxIters = 20;
            int i = 0;

            do
            {
                foreach (ParameterFile pf in m_includes)
                {
                    pf.Resolve();
                }
                foreach (ParameterData pd in m_types)
                {
                    pd.Resolve(m_errors);
                }
                foreach (ParameterData pd in m_baseParameters)
                {
                    pd.Resolve(m_errors);
                }

                if (IsResolved)
                {
                    break;
                }
            }
            while (i++ < maxIters);

            if (!IsResolved)
            {
                ReportUnresolved();
            }
        }

        public void ReportUnresolved()
        {
            if (!IsResolved)
            {
                foreach (ParameterFile pf in m_includes)
                {
                    pf.ReportUnresolved();
                }

                foreach (ParameterData pd in m_types)
                {
                    pd.ReportUnresolved(m_errors);
                }
                if (m_baseParameters.Count > 0)
                {
                    m_baseParameters[0].ReportUnresolved(m_errors);
                }
            }
        }

        public static void ResetFileCache()
        {
            m_loadedFiles.Clear();
        }

        private static Parameter[] LoadXMLData(ParameterSet set, string fileName, string includePath, XmlNode dataNode, ErrorList errors, List<ParameterFile> includes)
        {
            ParameterFile schemaFile = null;
            Parameter[] parameters = null;

            string schemaLocation = Utilities.GetAttribute<string>("xsi:noNamespaceSchemaLocation", dataNode);
            if (schemaLocation != null)
            {
                string filePath = Utilities.GetAbsolutePath(schemaLocation, Path.GetDirectoryName(fileName));

                if (includePath != null)
                {
                    if (System.IO.File.Exists(includePath))
                    {
                        filePath = includePath;
                    }
                    else if (System.IO.Directory.Exists(includePath))
                    {
                        string[] files = System.IO.Directory.GetFiles(
                            includePath,
                            Path.GetFileName(schemaLocation),
                            SearchOption.AllDirectories);

                        if ((files != null) &&
                            (files.Length > 0))
                        {
                            filePath = files[0];
                        }
                        else
                        {
                            if (errors != null)
                            {
                                errors.Add(fileName,
                                    ErrorEntry.ErrorType.Error,
                                    "File not found in include path: ",
                                    includePath);
                            }
                        }
                    }
                }

                schemaFile = ParameterFile.LoadXSD(set, filePath, null, errors, includes);
            }

            if (schemaFile != null)
            {
                List<Parameter> parameterList = new List<Parameter>();
                foreach (Parameter parameter in schemaFile.Parameters)
                {
                    if (parameter.ReadXML(fileName, errors))
                    {
                        parameterList.Add(parameter);
                    }
                }
                parameters = parameterList.ToArray();
            }

            return parameters;
        }
        #endregion
    }

    /// <summary>
    /// ParameterFileCollection : a KeyedCollection of strings (path to XSD file) and 
    /// ParameterFile values
    /// </summary>
    [Serializable]
    public class ParameterFileCollection : System.Collections.ObjectModel.KeyedCollection<string, ParameterFile>
    {
        public ParameterFileCollection() { }

        public void AddRange(ParameterFileCollection collection)
        {
            foreach (ParameterFile pf in collection)
            {
                Add(pf);
            }
        }

        public ParameterFile Find(string path)
        {
            ParameterFile mb = null;
            try
            {
                mb = this[path];
            }
            catch
            {
                // catch condition of failed lookup
                // returns null, which indicates an element wasn't found
            }
            return mb;
        }

        public ParameterFile[] ToArray()
        {
            ParameterFile[] files = new ParameterFile[Count];
            CopyTo(files, 0);
            return files;
        }

        #region Private methods
        /// <summary>
        /// GetKeyForItem: key selector method
        /// called by the collection object while an item is being added 
        /// or inserted into the collcetion
        /// </summary>
        /// <param name="pf">parameter file</param>
        /// <returns>path of the parameter file</returns>
        protected override string GetKeyForItem(ParameterFile pf)
        {
            return pf.File;
        }
        #endregion
    }

}
