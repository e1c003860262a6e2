/*
 * Loads target descriptions from a configuration node together with the project's Presets, XSD and
 * XML folders. The folders are resolved first, because each Target reads the XSD folder from this
 * instance while it is built. For every Target element it records the attributes, builds a
 * Pipeline for each listed schema file that exists, and collects UseCase entries. A Pipeline loads
 * its schema and turns each xs:include into a ModuleData, which takes its name and version from
 * the included file name. UseCase, PipelineStatus and ModuleStatus nest in that order and carry
 * the Remove and Hide flags.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using DataModel.Utils;
using DataModel.Xml;

#endregion

namespace DataModel.Modules
{
    #region Class Targets

    internal class Targets
    {
        internal Dictionary<string, Target> TargetsMap { get; } = new Dictionary<string, Target>();

        internal DirectoryInfo Presets { get; }

        internal DirectoryInfo XSD { get; }

        internal DirectoryInfo XML { get; }

        internal XmlWrapper Node { get; }

        internal Targets(XmlWrapper configData, DirectoryInfo projectFolder)
        {
            // Special case: if these folders does not exist it can be listed in their respective project file.
            Presets = ReadCxl(projectFolder, @"Presets");
            // Each of these is null when neither the folder nor a .cxl redirect leads to an
            // existing folder; Target skips its pipelines when XSD is null.
            XSD = ReadCxl(projectFolder, @"XSD");
            XML = ReadCxl(projectFolder, @"XML");

            Node = configData;

            // XML Schema namespace.
            XNamespace xs = XNamespace.Get(@"http://www.w3.org/2001/XMLSchema");

            XmlWrapper targets = configData[@"Targets", 0];
            foreach (XmlWrapper element in targets.Elements(typeof(Target).Name))
            {
                var target = new Target(element, this, xs);
                // Targets are keyed by SpectraName, and a repeated SpectraName makes
                // Dictionary.Add throw.
                TargetsMap.Add(target.SpectraName, target);
            }
        }

        /// <summary>
        /// Returns the project subfolder of the given name. If that folder is missing and a sibling
        /// name.cxl file exists, lines are trimmed and the first one not starting with # is taken
        /// as the folder: it is used as given when that directory exists, and otherwise it is
        /// resolved against the project folder. Later lines are ignored.
        /// </summary>
        private static DirectoryInfo ReadCxl(DirectoryInfo projectFolder, string name)
        {
            var folder = new DirectoryInfo(Path.Combine(projectFolder.FullName, name));
            var file = new FileInfo(Path.Combine(projectFolder.FullName, name + ".cxl"));
            if (!folder.Exists && file.Exists)
            {
                var lines = IOUtils.ReadSharedLines(file);
                foreach (var line in lines)
                {
                    var txt = line.Trim();
                    if (!txt.StartsWith("#"))
                    {
                        folder = new DirectoryInfo(Directory.Exists(txt) ? txt : Path.Combine(projectFolder.FullName, txt));
                        break;
                    }
                }
            }
            // A missing folder gives null, whether or not a .cxl file redirected the lookup.
            return folder.Exists ? folder : null;
        }

        #region Class ModuleData

        internal class ModuleData
        {
            #region Public Properties

            internal string Name { get; }

            internal Version Version { get; }

            internal string XML { get; }

            internal string XSD { get; }

            internal string XSDFolder { get; }

            #endregion Public Properties

            internal ModuleData(XmlWrapper xpipeline, string xsdFileName, string xsdFolderName, string pipelineShortName)
            {
                XSD = xsdFileName;
                XSDFolder = xsdFolderName;

                // The name and version come from the include file name: "abc_1_2.xsd" gives i = 3,
                // Name "ABC", remainder "1_2.xsd", then "1_2" and Version 1.2. A file name with no
                // underscore makes Remove(-1) throw.
                var i = xsdFileName.IndexOf('_');
                Name = xsdFileName.Remove(i).ToUpper();
                xsdFileName = xsdFileName.Substring(i + 1);
                var version = xsdFileName.Remove(xsdFileName.IndexOf('.')).Replace('_', '.');
                Version = new Version(version);


                XmlWrapper module = xpipeline[@"Module", "Name", Name];
                // When no Module entry overrides it, the XML name is derived: ABC 1.2 in pipeline
                // "ipe" gives "abc12_ipe.xml". A Module entry's name takes the major and minor
                // version for {0} and {1}.
                XML = module != null 
                    ? string.Format(module.Attribute(@"XML"), Version.Major, Version.Minor)
                    : $@"{Name.ToLower()}{Version.Major}{Version.Minor}_{pipelineShortName}.xml";
            }

            public override string ToString() => $@"{Name} {Version} {XML} {XSD}";
        } // End of: class ModuleData

        #endregion

        #region Class Pipeline

        /// <summary>
        /// Maps module names to ModuleData for one pipeline schema, and also indexes the same
        /// modules by their XML file name.
        /// </summary>
        internal class Pipeline : ItemMap<ModuleData>
        {
            internal FileInfo XsdFile { get; }
            
            internal Dictionary<string, ModuleData> XmlFileMap { get; } = new Dictionary<string, ModuleData>();

            internal Pipeline(XmlWrapper xpipeline, FileInfo file, XNamespace xs)
                : base(xpipeline)
            {
                XsdFile = file;

                // Find the pipeline short name from the file name.
                string pipeline = file.Name.Split('_')[0].ToLower();

                // Only direct xs:include children of the schema root are read. Each schemaLocation
                // is the module's XSD file name, and XSDFolder keeps only the directory's name,
                // not its full path.
                var xdoc = XDocument.Load(file.FullName);
                foreach (XElement element in xdoc.Root.Elements(xs + @"include"))
                {
                    var module = new ModuleData(xpipeline, element.Attribute("schemaLocation").Value, file.Directory.Name, pipeline);

                    MainMap.Add(module.Name, module);
                    // XmlFileMap is a Dictionary, so two modules that resolve to the same XML file
                    // name make Add throw.
                    XmlFileMap.Add(module.XML, module);
                }
            }
        }

        #endregion

        #region Class ModuleStatus

        internal class ModuleStatus : ItemBase
        {
            internal bool Hide { get; }
            internal string PresetLocation { get; }

            public ModuleStatus(XmlWrapper xmoduleStatus) : base(xmoduleStatus)
            {
                // Hide must be text that bool.Parse accepts, true or false in any letter case, or
                // construction throws.
                Hide = bool.Parse(xmoduleStatus.Attribute("Hide"));
                PresetLocation = xmoduleStatus.Attribute("PresetLocation");
            }
        }

        #endregion

        #region Class PipelineStatus

        internal class PipelineStatus : ItemMap<ModuleStatus>
        {
            internal bool Remove { get; }

            public PipelineStatus(XmlWrapper xpipelineStatus) : base(xpipelineStatus)
            {
                // Remove follows the same bool.Parse rule as Hide.
                Remove = bool.Parse(xpipelineStatus.Attribute(@"Remove"));

                XmlWrapper[] modStatusNodes = xpipelineStatus.Elements(typeof(ModuleStatus).Name);
                // A null result from Elements is tolerated and leaves the map empty.
                if (modStatusNodes != null)
                {
                    foreach (var modStatusNode in modStatusNodes)
                    {
                        var moduleStatus = new ModuleStatus(modStatusNode);
                        MainMap.Add(moduleStatus.Name, moduleStatus);
                    }
                }
            }
        }

        #endregion

        #region Class UseCase

        internal class UseCase : ItemMap<PipelineStatus>
        {
            #region Public Properties

            internal string LocalPath { get; }

            #endregion

            #region Construction

            internal UseCase(XmlWrapper xuseCase)
                : base(xuseCase)
            {
                // LocalPath later keys UseCaseMap, so it must be present and unique within a
                // target.
                LocalPath = xuseCase.Attribute("LocalPath");

                // Pipeline statuses.
                XmlWrapper[] pipelineStatus = xuseCase.Elements(typeof(PipelineStatus).Name);
                if (pipelineStatus != null)
                {
                    foreach (var pipelineStatusNode in pipelineStatus)
                    {
                        var pipelineStat = new PipelineStatus(pipelineStatusNode);
                        MainMap.Add(pipelineStat.Name, pipelineStat);
                    }
                }
            }

            #endregion
        } // End of: class UseCase

        #endregion

        #region Class Target

        internal class Target : ItemMap<Pipeline>
        {
            #region Public Properties

            internal Version Version { get; }

            internal Targets Targets { get; }

            internal string SpectraName { get; }

            internal string DefaultName { get; }

            internal string SensorPrefix { get; }

            internal Dictionary<string, UseCase> UseCaseMap { get; } = new Dictionary<string, UseCase>();
            
            #endregion

            #region Construction

            internal Target(XmlWrapper target, Targets targets, XNamespace xs)
                : base(target)
            {
                // The parent Targets is kept so a target gives access to the shared Presets, XSD
                // and XML folders.
                Targets = targets;

                Version = new Version(target.Attribute(@"Version"));
                SpectraName = target.Attribute(@"SpectraName");
                DefaultName = target.Attribute(@"DefaultName");
                SensorPrefix = target.Attribute(@"SensorPrefix");

                foreach (var pipeline in target.Elements(typeof(Pipeline).Name))
                {
                    // A pipeline whose XSD attribute names a file that is not in the folder is
                    // skipped without error, so MainMap holds only pipelines that have a schema
                    // file.
                    var file = targets.XSD == null ? null : new FileInfo(Path.Combine(targets.XSD.FullName, pipeline.Attribute(@"XSD")));
                    if (file != null && file.Exists)
                    {
                        var pipelineData = new Pipeline(pipeline, file, xs);
                        MainMap.Add(pipelineData.Name, pipelineData);
                    }
                }

                // Start per UseCases based status.
                XmlWrapper[] useCases = target.Elements(typeof(UseCase).Name);
                if (useCases != null)
                {
                    foreach (var useCaseNode in useCases)
                    {
                        var useCase = new UseCase(useCaseNode);
                        // Dictionary.Add throws on a duplicate or null LocalPath.
                        UseCaseMap.Add(useCase.LocalPath, useCase);
                    }
                }
                // End per UseCases based status.
            }
            #endregion
        } // End of: class Target

        #endregion

    } // End of: class Targets

    #endregion

}
