using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;


namespace ChromatixFramework.Simulation
{
    /// <summary>
    /// The notifying properties are meant for data binding; the *Enable properties near the end are
    /// plain stored flags with no notification.
    /// </summary>
    public class JPGSimulationConfig:INotifyPropertyChanged
    {
        /// <summary>
        /// Default true; these eight flags are separate from the modules' bInverse/bForward values
        /// and nothing in this class reads them.
        /// </summary>
        bool m_bInverse2DLutEnable = true;
        bool m_bInverseGammatEnable = true;
        bool m_bInverseCCMEnable = true;
        bool m_bInverseWBGainsEnable = true;

        bool m_bApply2DLutEnable = true;
        bool m_bEnableApplyGammat = true;
        bool m_bApplyCCMEnable = true;
        bool m_bApplyWBGainsEnable = true;

        /// <summary>
        /// All paths start null, and only JPEGSimulationConfig triggers any work when set.
        /// </summary>
        string m_Imagefile = null;
        string m_JPGConfig = null;
        string m_JPGMetaConfig = null;
        string m_ProjectConfig = null;
        string m_JPEGSimulationConfig = null;        

        /// <summary>
        /// Integer flags rather than bool, defaulting to 0; stored and reported without any check
        /// on the range.
        /// </summary>
        int m_bUseJPGConfig =0;
        int m_bUseProjectConifig = 0;

        /// <summary>
        /// One module per block ID; the key always equals the module's blockID because AddModule is
        /// the only writer.
        /// </summary>
        Dictionary<ISPBlockID, module> m_simulationConfig = new Dictionary<ISPBlockID, module>();

        public JPGSimulationConfig()
        {
            AddModule(new module(ISPBlockID.CC));
            AddModule(new module(ISPBlockID.Gamma));
            AddModule(new module(ISPBlockID._2DLut));
            AddModule(new module(ISPBlockID.WB));

        }

        /// <summary>
        /// Adding a module whose blockID is already present replaces the earlier one rather than
        /// throwing. The argument is returned so a caller can keep working with it.
        /// </summary>
        public module AddModule(module md)
        {
            m_simulationConfig[md.blockID] = md;

            return md;
        }

        /// <summary>
        /// Returns null for an unregistered block instead of throwing, which the toggle properties
        /// turn into a false read or a skipped write.
        /// </summary>
        public module GetMoule(ISPBlockID id)
        {
            if (m_simulationConfig.ContainsKey(id))
                return m_simulationConfig[id];

            return null;
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string name)
        {
            // Copying the delegate to a local first means a handler removed on another thread
            // between the null check and the call cannot cause a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }

        public string ImageFile
        {
            get { return m_Imagefile; }
            set
            {
                m_Imagefile = value;
                OnPropertyChanged("ImageFile");
            }
        }
        public string JPGConfig
        {
            get { return m_JPGConfig; }
            set
            {
                m_JPGConfig = value;
                OnPropertyChanged("JPGConfig");
            }
        }

        public string JPGMetaConfig
        {
            get { return m_JPGMetaConfig; }
            set
            {
                m_JPGMetaConfig = value;
                OnPropertyChanged("JPGMetaConfig");
            }
        }

        public string ProjectConfig
        {
            get { return m_ProjectConfig; }
            set
            {
                m_ProjectConfig = value;
                OnPropertyChanged("ProjectConfig");
            }
        }

        /// <summary>
        /// Reads the first top-level JPEGSimulationConfig element and applies each recognised child
        /// as a 0/1 toggle. It throws when the path is null, does not end in "xml" (any case), or
        /// has no such element. Values from elements found before the end have already been
        /// applied, each raising its own PropertyChanged.
        /// </summary>
        private void ParseJPEGSimulationConfigFile()
        {
            if (JPEGSimulationConfig != null)
            {
                // Only the ending text is checked, so "cfg.XML" passes; the file content is not
                // checked until Load.
                if (JPEGSimulationConfig.ToLower().EndsWith("xml") == false)
                    throw new Exception("Error: The specified JPEG simulation config file is not an XML file");

                bool isValid = false;

                XmlDocument doc = new XmlDocument();
                // With no resolver, external resources referenced by the document, such as DTDs,
                // are not fetched during Load.
                doc.XmlResolver = null;

                doc.Load(JPEGSimulationConfig);

                // Only direct children of the document are scanned, so a JPEGSimulationConfig
                // element nested deeper is not found and the file is rejected.
                foreach (XmlNode node in doc.ChildNodes)
                {
                    if (node.Name == "JPEGSimulationConfig")
                    {                       

                        foreach (XmlNode node1 in node.ChildNodes)
                        {
                            // Unrecognised child names fall through the switch and are ignored; if
                            // a name repeats, the later value wins.
                            switch (node1.Name)
                            {
                                case "Inverse2DLUT":
                                    {
                                        // The initial 1 does not survive a failed parse, because
                                        // int.TryParse sets its out value to 0 on failure. For
                                        // example, "abc" gives 0 and therefore false, while "2" or
                                        // "-1" give true.
                                        int invLut2D = 1;
                                        int.TryParse(node1.FirstChild.Value, out invLut2D);
                                        InverseLut2D = (invLut2D == 0) ? false : true;
                                        break;
                                    }
                                case "Apply2DLUT":
                                    {
                                        int applLut2D = 1;
                                        int.TryParse(node1.FirstChild.Value, out applLut2D);
                                        ApplyLut2D = (applLut2D == 0) ? false : true;
                                        break;
                                    }
                                case "InverseGamma":
                                    {
                                        int invGamma = 1;
                                        int.TryParse(node1.FirstChild.Value, out invGamma);
                                        InverseGamma = (invGamma == 0) ? false : true;
                                        break;
                                    }
                                case "ApplyGamma":
                                    {
                                        int appGamma = 1;
                                        int.TryParse(node1.FirstChild.Value, out appGamma);
                                        ApplyGamma = (appGamma == 0) ? false : true;
                                        break;
                                    }
                                case "InverseCCM":
                                    {
                                        int invCCM = 1;
                                        int.TryParse(node1.FirstChild.Value, out invCCM);
                                        InverseCCM = (invCCM == 0) ? false : true;
                                        break;
                                    }
                                case "ApplyCCM":
                                    {
                                        int appCCM = 1;
                                        int.TryParse(node1.FirstChild.Value, out appCCM);
                                        ApplyCCM = (appCCM == 0) ? false : true;
                                        break;
                                    }
                                case "InverseWB":
                                    {
                                        int invWB = 1;
                                        int.TryParse(node1.FirstChild.Value, out invWB);
                                        InverseWB = (invWB == 0) ? false : true;
                                        break;
                                    }
                                case "ApplyWB":
                                    {
                                        int appWB = 1;
                                        int.TryParse(node1.FirstChild.Value, out appWB);
                                        ApplyWB = (appWB == 0) ? false : true;
                                        break;
                                    }
                            }
                        }

                        // Marked valid once the element is found, even if it had no recognised
                        // children; the break stops at the first matching element.
                        isValid = true;

                        break;
                    }
                }

                if (isValid == false)
                    throw new Exception("Error: The specified JPEG simulation config file is not valid");
            }
            else
                throw new Exception("Error: JPEG Simulation Config file was not specified");
        }

        /// <summary>
        /// Setting this path runs the parse synchronously before the notification. The path is
        /// stored first, so if parsing throws, the new path stays stored but JPEGSimulationConfig
        /// is never announced.
        /// </summary>
        public string JPEGSimulationConfig
        {
            get { return m_JPEGSimulationConfig; }
            set
            {
                m_JPEGSimulationConfig = value;
                ParseJPEGSimulationConfigFile();
                OnPropertyChanged("JPEGSimulationConfig");
            }
        }

        /// <summary>
        /// Plain notifying integer with no range check; nothing in this class reads it.
        /// </summary>
        public int UseJPGConfig
        {
            get { return m_bUseJPGConfig; }
            set
            {
                m_bUseJPGConfig = value;
                OnPropertyChanged("UseJPGConfig");
            }
        }

        public int UseProjectConfig
        {
            get { return m_bUseProjectConifig; }
            set
            {
                m_bUseProjectConifig = value;
                OnPropertyChanged("UseProjectConfig");
            }
        }

        /// <summary>
        /// Maps to the 2D LUT module's bInverse. Reads false when the module is missing, and the
        /// setter still raises PropertyChanged even when it had nothing to write.
        /// </summary>
        public bool InverseLut2D
        {
            get
            {
                module mod = GetMoule(ISPBlockID._2DLut);
                return (mod == null) ? false : mod.bInverse;
            }
            set
            {
                module mod = GetMoule(ISPBlockID._2DLut);
                if (mod != null)
                    mod.bInverse = value; 
                OnPropertyChanged("InverseLut2D");
            }
        }

        /// <summary>
        /// Same pattern for the gamma module's inverse toggle.
        /// </summary>
        public bool InverseGamma
        {
            get
            {
                module mod = GetMoule(ISPBlockID.Gamma);
                return (mod == null) ? false : mod.bInverse;
            }
            set
            {
                module mod = GetMoule(ISPBlockID.Gamma);
                if(mod != null)
                    mod.bInverse = value;
                OnPropertyChanged("InverseGamma");
            }
        }

        /// <summary>
        /// Same pattern for the colour-correction module, registered as ISPBlockID.CC.
        /// </summary>
        public bool InverseCCM
        {
            get
            {
                module mod = GetMoule(ISPBlockID.CC);
                return (mod == null) ? false : mod.bInverse;
            }
            set
            {
                module mod = GetMoule(ISPBlockID.CC);
                if (mod != null)
                    mod.bInverse = value; 
                OnPropertyChanged("InverseCCM");
            }
        }

        /// <summary>
        /// Same pattern for the white-balance module's inverse toggle.
        /// </summary>
        public bool InverseWB
        {
            get
            {
                module mod = GetMoule(ISPBlockID.WB);
                return (mod == null) ? false : mod.bInverse;
            }
            set
            {
                module mod = GetMoule(ISPBlockID.WB);
                if (mod != null)
                    mod.bInverse = value; 
                OnPropertyChanged("InverseWB");
            }
        }

        /// <summary>
        /// The Apply* properties mirror the Inverse* ones but use each module's bForward flag, so a
        /// block can have forward and inverse enabled independently.
        /// </summary>
        public bool ApplyLut2D
        {
            get
            {
                module mod = GetMoule(ISPBlockID._2DLut);
                return (mod == null) ? false : mod.bForward;
            }
            set
            {
               module mod = GetMoule(ISPBlockID._2DLut);
                if (mod != null)
                    mod.bForward = value;
                OnPropertyChanged("ApplyLut2D");
            }
        }

        /// <summary>
        /// Gamma module's bForward, set from the ApplyGamma XML element.
        /// </summary>
        public bool ApplyGamma
        {
            get
            {
                module mod = GetMoule(ISPBlockID.Gamma);
                return (mod == null) ? false : mod.bForward;
            }
            set
            {
                module mod = GetMoule(ISPBlockID.Gamma);
                if (mod != null)
                    mod.bForward = value;
                OnPropertyChanged("ApplyGamma");
            }
        }

        /// <summary>
        /// Colour-correction module's bForward, set from ApplyCCM.
        /// </summary>
        public bool ApplyCCM
        {
            get
            {
                module mod = GetMoule(ISPBlockID.CC);
                return (mod == null) ? false : mod.bForward;
            }
            set
            {
                module mod = GetMoule(ISPBlockID.CC);
                if (mod != null)
                    mod.bForward = value;
                OnPropertyChanged("ApplyCCM");
            }
        }

        /// <summary>
        /// White-balance module's bForward, set from ApplyWB.
        /// </summary>
        public bool ApplyWB
        {
            get
            {
                module mod = GetMoule(ISPBlockID.WB);
                return (mod == null) ? false : mod.bForward;
            }
            set
            {
                module mod = GetMoule(ISPBlockID.WB);
                if (mod != null)
                    mod.bForward = value;
                OnPropertyChanged("ApplyWB");
            }
        }

        /// <summary>
        /// Plain flags without PropertyChanged, so bound views are not told when they change; the
        /// parser never touches them.
        /// </summary>
        public bool InverseLut2DEnable
        {
            get { return m_bInverse2DLutEnable; }
            set { m_bInverse2DLutEnable = value; }
        }

        public bool InverseGammaEnable
        {
            get { return m_bInverseGammatEnable; }
            set { m_bInverseGammatEnable = value; }

        }

        public bool InverseCCMEnable
        {
            get { return m_bInverseCCMEnable; }
            set { m_bInverseCCMEnable = value; }
        }

        /// <summary>
        /// Backed by its own field, not the WB module, so it can differ from InverseWB.
        /// </summary>
        public bool InverseWBGainsEnable
        {
            get { return m_bInverseWBGainsEnable; }
            set { m_bInverseWBGainsEnable = value; }
        }

        public bool ApplyLut2DEnable
        {
            get { return m_bApply2DLutEnable; }
            set { m_bApply2DLutEnable = value; }
        }

        public bool ApplyGammaEnable
        {
            get { return m_bEnableApplyGammat; }
            set { m_bEnableApplyGammat = value; }
        }

        public bool ApplyCCMEnable
        {
            get { return m_bApplyCCMEnable; }
            set { m_bApplyCCMEnable = value; }
        }

        /// <summary>
        /// Last of the eight plain flags, all defaulting to true.
        /// </summary>
        public bool ApplyWBGainsEnable
        {
            get { return m_bApplyWBGainsEnable; }
            set { m_bApplyWBGainsEnable = value; }
        }



    }
}
