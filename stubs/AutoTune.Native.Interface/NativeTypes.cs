// Stand-in for the data types of the outside native autotune engine's interface
// (AutoTune.Native.Interface): the query sent to the tuning database, one capture record it returns,
// and the adaptation (database build) input. Only the fields that AutoTune and AutotuneU1 use.
using System.Collections.Generic;

namespace AutoTune.Native.Interface
{
    /// <summary>
    /// Query for the tuning database: the selected node and the previous and current tuning stage.
    /// </summary>
    public class queryData
    {
        public long node;
        public int prevState;
        public int currState;
    }

    /// <summary>
    /// One capture record of the tuning database. Paths are relative to the database folder.
    /// </summary>
    public class nativeData
    {
        public string _imgPath;
        public string _xmlPath;
        public List<string> _patches = new List<string>();
        public List<string> _deltaXmls = new List<string>();
        public float edgeMTF;
        public float HighContrastMTF;
        public float LowContrastMTF;
        public float Noise;
        public float edgeRoughness;
        public long node;
    }

    /// <summary>
    /// Input of the adaptation run, filled from the AutotuneU1 view.
    /// </summary>
    public class adaptationInputFromUI_Interface
    {
        public string prefixForSimulation;
        public string targetSensorFiles;
        public string masterDBXML;
        public string outputXMLFilename;
        public string logFileName;
        public string treeXMLName;
        public string deltaXMLDir;
        public int sensorID;
        public int lightConditionID;
        public string rawImage;
        public string c7ProjBase;
        public string c7SimDir;
        public string streamConfigXML;
        public string metaConfigXML;
        public string manualLoadXML;
        public string patchXML;
        public string spectraSimExeName;
        public string spectraSimBinFolder;
        public string workDir;
        public string inputDataBaseDir;
        public bool adaptToSettings;
        public string settingsID;
    }
}
