/*
 * Turns the Simulators section of a configuration node into a lookup of simulator descriptions
 * keyed by their Name attribute. The constructor reads each Simulator element under the first
 * Simulators child and copies its attributes as plain strings, plus a parsed Version.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Xml.Linq;
using DataModel.Xml;

#endregion

namespace DataModel.Modules
{
    #region Class Simulators

    internal class Simulators
    {
        internal Dictionary<string, Simulator> SimulatorsMap { get; } = new Dictionary<string, Simulator>();

        internal XmlWrapper Node { get; }

        internal Simulators(XmlWrapper configData)
        {
            Node = configData;

            // XML Schema namespace.
            XNamespace xs = XNamespace.Get(@"http://www.w3.org/2001/XMLSchema");

            XmlWrapper simulators = configData[@"Simulators", 0];
            // typeof(Simulator).Name is the short nested-class name, so the elements must be named
            // exactly Simulator.
            foreach (var element in simulators.Elements(typeof(Simulator).Name))
            {
                var simulator = new Simulator(element, xs);
                // Dictionary.Add throws on a repeated Name, so duplicate entries stop
                // construction.
                SimulatorsMap.Add(simulator.Name, simulator);
            }
        }

        internal class Simulator
        {
            #region Public Properties

            internal string Name { get; }

            internal Version Version { get; }

            internal string SimulatorPath { get; }

            internal string SimulatorFile { get; }

            internal string ConfigPath { get; }

            internal string ConfigFile { get; }

            #endregion

            internal Simulator(XmlWrapper xsimulator, XNamespace xs)
            {
                Name = xsimulator.Attribute(@"Name");
                // System.Version parsing throws unless the attribute is two to four dot-separated
                // numbers, such as 1.2.
                Version = new Version(xsimulator.Attribute(@"Version"));
                SimulatorPath = xsimulator.Attribute(@"SimulatorPath");
                SimulatorFile = xsimulator.Attribute(@"SimulatorFile");
                ConfigPath = xsimulator.Attribute(@"ConfigPath");
                ConfigFile = xsimulator.Attribute(@"ConfigFile");
            }
        }
    }
    #endregion
}
