/*
 * Builds the ISP parameter tree for one simulation run, writes it to isp_config.xml and writes the
 * matching manual_config.xml. The constructor fills in the frame count, the PDAF sensor layout and
 * the IFE down-scaler fields. WriteXML then applies the crop settings, with the ROI crop tried
 * before the project sensor crop, and saves the tree. It finally rewrites the saved file so that
 * space-separated values become comma-separated. The crop and scaler steps read and update shared
 * project, ROI and sensor settings through ChromatixMain.Instance, and the ROI path sets
 * m_ISPCropEnabled, which stops the project crop path from running afterwards.
 */
using System;
using System.Linq;
using RalnoZa;
using System.IO;
using System.Windows.Controls;
using ChromatixFramework;
using System.Xml;
using ChromatixFramework.Simulation;
namespace ChromatixFramework
{
    /// <summary>
    /// Holds the ISP parameter tree for one simulation run and writes it out as isp_config.xml. The
    /// parent config decides which pipeline (for example IFE) applies.
    /// </summary>
    public class SimulationISPConfig
    {
        /// <summary>
        /// The parameter tree that every method here reads and edits in place; it is not copied, so
        /// the caller's tree changes too.
        /// </summary>
        Parameter m_ispParam = null;
        /// <summary>
        /// Supplies the selected pipeline, which decides whether the IFE scaler steps apply.
        /// </summary>
        SimulationConfig m_parentConfig = null;

        public SimulationISPConfig(Parameter ispParam, SimulationConfig simConfig)
        {
            this.m_ispParam = ispParam;
            this.m_parentConfig = simConfig;
            // Init runs at construction, so the frame count, PDAF and scaler fields are already in
            // the tree before any crop or write call.
            Init();
        }

        private void Init()
        {
            // Defaults to one frame: still images, or no open project, keep a TotalFrameNumber of
            // 1.
            int numFrames = 1;

            if ((ChromatixMain.Instance.Project != null) && (Simulation.SimulatorCommon.IsCurrentVideoPipeline()))
            {
                numFrames = ChromatixMain.Instance.Project.Settings.VideoNumFrames;
            }

            // FromPath with false is taken here to return the node without a null check, unlike
            // the getters below, which allow it to be missing.
            m_ispParam.FromPath("ISPConfig.Common.TopCfg.TotalFrameNumber", false).Value = numFrames;
            //Set PD related parameter
            InitPDAFInfo();
            //Set IFE scalar related parameter
            InitIFEScalarInfo();
        }

        private void InitPDAFInfo()
        {
            // Without a current sensor, a SensorData built from false and zero arguments supplies
            // the PDAF values written below, so the tree is still filled.
            SensorData curSensor = ChromatixMain.Instance.GetCurrentSensor();
            if(curSensor == null)
            {
                curSensor = new SensorData(false, 0, 0, 0, false);
            }

            Parameter pdParam = m_ispParam.FromPath("ISPConfig.PDPC_CFGV1", false);
            // The PDPC block is optional in the tree; when it is absent, no PDAF field is touched.
            if (pdParam != null)
            {
                Parameter pdOffset = pdParam.Find("PD_OFFSET");
                
                pdOffset.Find("Horizontal").Value = curSensor.PDAFOffsetH;
                pdOffset.Find("Vertical").Value = curSensor.PDAFOffsetV;

                pdOffset = pdParam.Find("PIX_COUNT");
                pdOffset.Value = curSensor.PDAFPixelCount;

                pdOffset = pdParam.Find("BLOCK_DIM");
                pdOffset.Find("Width").Value = curSensor.PDAFBlockWidth;
                pdOffset.Find("Height").Value = curSensor.PDAFBlockHeight;

                pdOffset = pdParam.Find("PIX_COORDS");
                // The coordinate array is resized and filled only for an array node and a positive
                // pixel count; otherwise its existing contents stay.
                if (pdOffset.IsArray && curSensor.PDAFPixelCount > 0)
                {
                    int index = 0;
                    // Two slots per PD pixel, interleaved x then y; for example, 2 pixels give
                    // [x0, y0, x1, y1].
                    pdOffset.Count = curSensor.PDAFPixelCount * 2;
                    for (int i = 0; i < curSensor.PDAFPixelCount; i++)
                    {
                        pdOffset.Children[index].Value = curSensor.PDAFMap[i].xOffset;
                        index++;
                        pdOffset.Children[index].Value = curSensor.PDAFMap[i].yOffset;
                        index++;
                    }
                }
            }
        }

        /// <summary>
        /// The IFE down-scaler fields are copied only for the IFE pipeline. In other pipelines the
        /// values already in the tree stay unchanged.
        /// </summary>
        private void InitIFEScalarInfo()
        {
            if (ChromatixMain.Instance.Project != null)
            {
                var scalarSetting = ChromatixMain.Instance.Project.Settings.ScalarSettings;

                Parameter child = m_ispParam.FromPath("ISPConfig.IFE.IFEMNDownScalerFullPath", false);
                // The scaler node must exist and the parent config must target IFE; both
                // conditions are checked before any field is written.
                if (child != null && (m_parentConfig.Pipeline == ParameterConfig.SelectorGroup.IFE) )
                {
                    child.Find("lumaImgSizeChange").Value = scalarSetting.LumaImgSizeChange;
                    child.Find("OutLumaWidth").Value = scalarSetting.OutLumaWidth;
                    child.Find("OutLumaHeight").Value = scalarSetting.OutLumaHeight;
                    child.Find("v_cnt_init").Value = scalarSetting.V_cnt_init;
                    child.Find("h_cnt_init").Value = scalarSetting.H_cnt_init;
                    child.Find("rounding_option_h").Value = scalarSetting.Rounding_option_h;
                    child.Find("rounding_option_v").Value = scalarSetting.Rounding_option_v;
                }
            }
        }

        /// <summary>
        /// Init crop_config, the project crop may chose yes or not
        /// but ROI crop use isp crop must yes always, else we must show in extra window
        /// </summary>
        public void InitCropInfo()
        {
            // The order matters: when the ROI step applies its crop it sets m_ISPCropEnabled, and
            // SetProjectCropInfo then skips its own crop.
            SetROICropInfo();    //Setting ROI cropping information, the lowest priority is ROI
            SetProjectCropInfo(); //If ROI is disable, Setting Project Folder sensor  cropping information, the second priority is sensor cropping
            SetScalarInfo();
        }

        public int GetVideoNumFrames()
        {
            int numFrames = 1;
            // Returns 1 when the TotalFrameNumber node is missing.
            Parameter child = m_ispParam.FromPath("ISPConfig.Common.TopCfg.TotalFrameNumber", false);
            if (child != null)
            {
                numFrames = child.IntValue;
            }
            return numFrames;
        }

        /// <summary>
        /// Get file name of isp_config.xml
        /// </summary>
        /// <returns>Returns a string of output simulation folder plus isp_config.xml</returns>
        public string GetFileName(string outFolder = null)
        {
            ChromatixMain main = ChromatixMain.Instance;

            string location;
            // A null or empty outFolder falls back to the current scenario's simulation directory,
            // which needs an open project.
            if (!String.IsNullOrEmpty(outFolder))
            {
                location = outFolder;
            }
            else
            {
                location = main.Project.GetCurrentScenarioSimulationDirectory();
            }
              
            return Path.Combine(location, "isp_config.xml");
        }

        public void SetScalarInfo()
        {
            //Prerequsite: IFE must be the target module to simulate
            if (ChromatixMain.Instance.Project != null)
            {
                 ChromatixProject.ProjectSettings.ScalarSetting scalarSetting = ChromatixMain.Instance.Project.Settings.ScalarSettings;
                // The flag is only set once; while ImageScaled stays true, later calls neither
                // change it nor log again, and the tree itself is not modified here.
                if (!scalarSetting.ImageScaled && scalarSetting.LumaImgSizeChange == 1 &&  (m_parentConfig.Pipeline == ParameterConfig.SelectorGroup.IFE) )
                {
                    scalarSetting.ImageScaled = true;

                    ChromatixMain.Log(string.Format("IFE Scalar set to XML: OutLumaWidth = {0}, OutLumaHeight = {1}",
                                scalarSetting.OutLumaWidth, scalarSetting.OutLumaHeight));
                }
            }
        }

        public void SetVideoNumFrames(int value)
        {
            Parameter child = m_ispParam.FromPath("ISPConfig.Common.TopCfg.TotalFrameNumber", false);
            // A missing TotalFrameNumber node makes this a no-op.
            if (child != null)
            {
                child.Value = value;
            }
        }

        public void SetROICropInfo()
        {
            //Prerequsite: singleframemode must be false always, ROI always use ISP cropping
            if (ChromatixMain.Instance.Project != null)
            {
                ChromatixProject.ProjectSettings.ROISetting roiSetting = ChromatixMain.Instance.Project.Settings.ROISettings;

                Parameter child = m_ispParam.FromPath("ISPConfig.Common.InputCropConfig", false);
                if (child != null)
                {
                    //Don't use isp crop before confirming use the ROI or Project cropping
                    child.Find("Enable").Value = 0;
                    EnableAnchorPicking(true);

                    if (roiSetting.m_Enable)
                    {
                        if (roiSetting.m_rect != null)
                        {
                            // An ROI crop is written only once; after it sets m_ISPCropEnabled,
                            // later calls leave the crop node disabled while the flag stays set.
                            if (!roiSetting.m_ISPCropEnabled)
                            {
                                child.Find("Enable").Value = roiSetting.m_Enable;

                                double width = roiSetting.m_rect.Width;
                                double height = roiSetting.m_rect.Height;
                                child.Find("Enable").Value = roiSetting.m_Enable;

                                // InputCropOpt is 1 for an ROI crop and 0 for the project sensor
                                // crop.
                                child.Find("InputCropOpt").Value = 1;

                                //firstPixel(x) must be first frame plus cc
                                double lefttop_x = roiSetting.m_rect.Left;
                                double rightbottom_x = roiSetting.m_rect.Right;

                                // The first column is moved to an even position and the last
                                // column to an odd one, so the crop covers whole pixel pairs. For
                                // example, Left 3 and Right 100 with width 97 give FirstPixel 4
                                // (width 96) and LastPixel 101 (width 97), and the width is then
                                // padded to 98.
                                if (lefttop_x != 0 && lefttop_x % 2 != 0)
                                {
                                    lefttop_x = lefttop_x + 1;
                                    width = width - 1;
                                }

                                child.Find("FirstPixel").Value = lefttop_x;

                                //lastPixel(x + width) must be last frame minus cc
                                if (rightbottom_x % 2 == 0)
                                {
                                    rightbottom_x = rightbottom_x + 1;
                                    width = width + 1;
                                }

                                child.Find("LastPixel").Value = rightbottom_x;

                                //firstLine(y) must be first frame plus cc
                                double lefttop_y = roiSetting.m_rect.Top;
                                double rightbottom_y = roiSetting.m_rect.Bottom;

                                // The rows follow the same rule as the columns: an odd top moves
                                // down one row, and an even bottom moves down to the next odd row.
                                if (roiSetting.m_rect.Y != 0 && roiSetting.m_rect.Y % 2 != 0)
                                {
                                    lefttop_y = lefttop_y + 1;
                                    height = height - 1;
                                }

                                child.Find("FirstLine").Value = lefttop_y;

                                //lastLine(y+height) must be last frame minus cc
                                if (rightbottom_y % 2 == 0)
                                {
                                    rightbottom_y = rightbottom_y + 1;
                                    height = height + 1;
                                }

                                child.Find("LastLine").Value = rightbottom_y;

                                // The stored ROI size is padded to even values after the edge
                                // adjustments.
                                if (width % 2 != 0)
                                    width = width + 1;

                                if (height % 2 != 0)
                                    height = height + 1;

                                // The padded size is written back to the shared ROI settings, and
                                // the flag is set so that neither crop path runs again while it
                                // stays set.
                                ChromatixMain.Instance.Project.Settings.ROISettings.m_Width = width;
                                ChromatixMain.Instance.Project.Settings.ROISettings.m_Height = height;
                                ChromatixMain.Instance.Project.Settings.ROISettings.m_ISPCropEnabled = true;

                                ChromatixMain.Log(string.Format("ROI setting to XML: firstPixel(x) = {0}, lastPixel(x + width) = {1}, firstLine(y)= {2}, lastLine (y+height) = {3}",
                                        lefttop_x, rightbottom_x, lefttop_y, rightbottom_y));

                                SensorData roiSensor = ChromatixMain.Instance.GetCurrentSensor();
                                if (roiSensor != null)
                                {
                                    // The sensor's crop margins are derived from the adjusted
                                    // rectangle. For the example above, CropLeft is 4 and
                                    // CropRight is FullWidth - 4 - 98.
                                    roiSensor.CropLeft = (int)lefttop_x;
                                    roiSensor.CropRight = roiSensor.FullWidth
                                                          - (int)lefttop_x - (int)width;
                                    roiSensor.CropTop = (int)lefttop_y;
                                    roiSensor.CropBottom = roiSensor.FullHeight
                                                           - (int)lefttop_y - (int)height;
                                }
                                // Anchor picking stays disabled only when the ROI crop has been
                                // applied.
                                EnableAnchorPicking(false);

                            }
                        }
                    }
                }
            }
        }

        public void SetProjectCropInfo()
        {
            //Prerequsite: singleframemode must be false always, Project folder sensor uses ISP cropping
            SensorData curSensor = ChromatixMain.Instance.GetCurrentSensor();
            // The project crop applies only when ROI is disabled, at least one sensor margin is
            // positive and no ISP crop has been set yet.
            if ((curSensor != null) && !ChromatixMain.Instance.Project.Settings.ROISettings.m_Enable)
            {
                if (curSensor.CropLeft > 0 || curSensor.CropRight > 0 || curSensor.CropTop > 0 || curSensor.CropBottom > 0)
                {
                    if (!ChromatixMain.Instance.Project.Settings.ROISettings.m_ISPCropEnabled)
                    {
                        Parameter child = m_ispParam.FromPath("ISPConfig.Common.InputCropConfig", false);
                        if (child != null)
                        {
                            double width = curSensor.Width;
                            double height = curSensor.Height;
                            child.Find("Enable").Value = 1;
                            child.Find("InputCropOpt").Value = 0;

                            //firstPixel(x) must be first frame plus cc
                            double lefttop_x = curSensor.CropLeft;

                            // This uses the same even-first, odd-last rule as the ROI path. For
                            // example, with FullWidth 4000, CropLeft 3, CropRight 10 and Width
                            // 3987: FirstPixel becomes 4 (width 3986), LastPixel 3990 becomes 3991
                            // (width 3987), and the width is padded to 3988.
                            if (lefttop_x != 0 && lefttop_x % 2 != 0)
                            {
                                lefttop_x = lefttop_x + 1;
                                width = width - 1;
                            }

                            child.Find("FirstPixel").Value = lefttop_x;
                            //lastPixel(x + width) must be last frame minus cc
                            int rightbottom_x = curSensor.FullWidth - curSensor.CropRight;
                            if (rightbottom_x % 2 == 0)
                            {
                                rightbottom_x = rightbottom_x + 1;
                                width = width + 1;
                            }
                            child.Find("LastPixel").Value = rightbottom_x;
                            //firstLine(y) must be first frame plus cc
                            double lefttop_y = curSensor.CropTop;
                            if (lefttop_y != 0 && lefttop_y % 2 != 0)
                            {
                                lefttop_y = lefttop_y + 1;
                                height = height - 1;
                            }
                            child.Find("FirstLine").Value = lefttop_y;
                            //lastLine(y+height) must be last frame minus cc
                            int rightbottom_y = curSensor.FullHeight - curSensor.CropBottom;
                            if (rightbottom_y % 2 == 0)
                            {
                                rightbottom_y = rightbottom_y + 1;
                                height = height + 1;
                            }
                            child.Find("LastLine").Value = rightbottom_y;

                            if (width % 2 != 0)
                                width = width + 1;

                            if (height % 2 != 0)
                                height = height + 1;

                            // The ROI size is taken from the sensor's own Width and Height, not
                            // from the padded values computed above.
                            ChromatixMain.Instance.Project.Settings.ROISettings.m_Width = curSensor.Width;
                            ChromatixMain.Instance.Project.Settings.ROISettings.m_Height = curSensor.Height;
                            ChromatixMain.Instance.Project.Settings.ROISettings.m_ISPCropEnabled = true;

                            // The margins are rewritten from the adjusted values; the example
                            // above gives CropLeft 4 and CropRight 4000 - 4 - 3988 = 8.
                            ChromatixMain.Instance.GetCurrentSensor().CropLeft = (int)lefttop_x;
                            ChromatixMain.Instance.GetCurrentSensor().CropRight = ChromatixMain.Instance.GetCurrentSensor().FullWidth
                                                                                        - (int)lefttop_x - (int)width;
                            ChromatixMain.Instance.GetCurrentSensor().CropTop = (int)lefttop_y;
                            ChromatixMain.Instance.GetCurrentSensor().CropBottom = ChromatixMain.Instance.GetCurrentSensor().FullHeight
                                                                                        - (int)lefttop_y - (int)height;

                            ChromatixMain.Log(string.Format("Project crop setting to XML: firstPixel(x) = {0}, lastPixel(x + width) = {1}, firstLine(y)= {2}, lastLine (y+height) = {3}",
                                lefttop_x, rightbottom_x, lefttop_y, rightbottom_y));
                        }
                    }
                }
            }
        }

        public void EnableAnchorPicking(bool value)
        {
            // A missing MFNR anchor-pick node makes this a no-op.
            Parameter child = m_ispParam.FromPath("ISPConfig.MFNR.AnchorPick.enable", false);
            if (child != null)
            {
                child.Value = value;
            }
        }

        public void InitImageModule(ChromatixImage image, ISPBlockModule module)
        {
            //This init flow are executed each time when MFNR simulation before every trigger frame process
            UpdateHNRpostprocEnable(image, module);
        }

        private void UpdateHNRpostprocEnable(ChromatixImage inputImage, ISPBlockModule module)
        {
            // The post-process flag is reset to 0 on each call and set to 1 only when the
            // simulator reports a post-filter YUV simulation for the image's lower-cased extension
            // and this module.
            Parameter parameter = m_ispParam.FromPath("ISPConfig.Common.hnrpostprocessenable", false);

            if (parameter != null)
            {
                parameter.Value = 0;

                if (inputImage != null &&
                    module != null &&
                    Simulator.PostFilterYUVSimulation(Path.GetExtension(inputImage.FilePath).ToLower(),
                                                      module))
                {
                    parameter.Value = 1;
                }
            }
        }

        public void ReadXML(string fileName)
        {
            //XML structure of isp_config.xml is invalid due to missing comma between Hex values
            //Covert it before readxml by append Temp format
            string updatedFileName = ModuleUtilities.TempFormatUpdateForReadXML(fileName);
            
            ErrorList errorList = new ErrorList();

            m_ispParam.ReadXML(updatedFileName, errorList);

            //Remove temporary file
            System.IO.File.Delete(updatedFileName);
        }

        public void WriteXML(string outFolder = null)
        {
            // The crop settings are applied to the tree before it is written, so each write
            // carries the current ROI or sensor crop.
            InitCropInfo();
            m_ispParam.WriteXML(GetFileName(outFolder), true, 0xFFF, null); 

            // The file is reloaded and overwritten in place after WriteXML, so the simulator sees
            // the comma-separated form.
            TempFormatUpdateForSim(outFolder);
        }

        public void TempFormatUpdateForSim(string outFolder = null)
        {
            //The current XML structure of isp_config.xml is invalid due to missing comma between Hex values
            //Here remove the first node of the module and separate the values by commas
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(GetFileName(outFolder));

            foreach (XmlNode moduleVersionNode in xmlDoc.GetElementsByTagName("module_version"))
            {
                // The parent is captured before the removal, because the removed first child may
                // be the module_version node itself, whose ParentNode would no longer lead back
                // here.
                var parentNode = moduleVersionNode.ParentNode;
                moduleVersionNode.ParentNode.RemoveChild(moduleVersionNode.ParentNode.FirstChild);

                foreach (XmlNode bParentNode in parentNode.ChildNodes)
                {
                    FormatNode(bParentNode);
                }
                // Only the first module_version element is processed.
                break;
            }
            xmlDoc.Save(GetFileName(outFolder));
        }

        public void FormatNode(XmlNode node)
        {
            if (node.FirstChild != null)
            {
                // Text containing spaces gets a comma after each space, so "0x1 0x2" becomes "0x1,
                // 0x2"; elements whose first child has children are handled recursively instead.
                if (node.FirstChild.Value != null &&
                    node.FirstChild.Value.Contains(" "))
                {
                    node.FirstChild.Value = node.FirstChild.Value.Replace(" ", ", ");
                }
                else if (node.FirstChild.HasChildNodes)
                {
                    foreach (XmlNode tmpNode in node.ChildNodes)
                    {
                        FormatNode(tmpNode);
                    }
                }
            }
        }

        public void SetParamValue(string paramPath, string value)
        {
            // The value is assigned as a string, and a path that does not resolve is a no-op.
            Parameter child = m_ispParam.FromPath(paramPath, false);
            if (child != null)
            {
                child.Value = value;
            }
        }
    }

    public class SimulationManualConfig
    {
        /// <summary>
        /// Name of the root element looked for in the template, which the enum below also matches
        /// by case-insensitive name.
        /// </summary>
        public const string NAMETAG = "ManualSetting";
        /// <summary>
        /// Each new instance replaces the shared one, so Instance returns the most recently
        /// constructed object.
        /// </summary>
        static SimulationManualConfig m_instance = null;
        /// <summary>
        /// Written as the NPSConfig Enable text; it is 0 until SetNPSConfigEnable is called, and
        /// nothing here resets it.
        /// </summary>
        uint m_NPSConfigEnable = 0;

        private enum NodeTypes
        {
            ManualSetting,
            NPSConfig,
            Enable
        }

        public SimulationManualConfig()
        {
            m_instance = this;
        }

        public static SimulationManualConfig Instance
        {
            get
            {
                if (m_instance == null)
                    new SimulationManualConfig();
                return m_instance;
            }
        }

        public string GetFileName(string outputPath = null)
        {
            string location = "";

            if (outputPath != null)
            {
                // A missing output folder is created, so the returned path can be saved to
                // directly.
                if (Directory.Exists(outputPath))
                {
                    location = outputPath;
                }
                else
                {
                    Directory.CreateDirectory(outputPath);
                    location = outputPath;
                }
            }
            else
            {
                // A null outputPath falls back to the current scenario's simulation directory.
                location = ChromatixMain.Instance.Project.GetCurrentScenarioSimulationDirectory();
            }

            return Path.Combine(location, "manual_config.xml");
        }

        public bool FileExists()
        {
            // Checks the default location only, not any output folder passed to WriteXML.
            return File.Exists(GetFileName());
        }

        public void SetNPSConfigEnable()
        {
            m_NPSConfigEnable = 1;
        }

        public bool WriteXML(string outputPath)
        {
            string filePath = Instance.GetFileName(outputPath);
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                // The template comes from the embedded manual_config.xml resource, so each write
                // starts from the same content and not from an earlier output.
                xmlDoc.Load(GetInputStream());

                // Only top-level nodes are searched, and the first one named ManualSetting in any
                // letter case is updated.
                foreach (XmlNode node in xmlDoc.ChildNodes)
                {
                    if (node.Name.ToLower() == NodeTypes.ManualSetting.ToString().ToLower())
                    {
                        UpdateManualSetting(node);
                        break;
                    }
                }

                xmlDoc.Save(filePath);
            }
            catch
            {
            }

            // Any exception during loading, editing or saving is caught, and true is returned
            // whether or not the file was written.
            return true;
        }

        private void UpdateManualSetting(XmlNode configNode)
        {
            foreach (XmlNode settingNode in configNode.ChildNodes)
            {
                // Only the first NPSConfig element is handled; when it has no children, the search
                // ends without a change.
                if (settingNode.Name.ToLower() == NodeTypes.NPSConfig.ToString().ToLower())
                {
                    if (settingNode.ChildNodes.Count <= 0)
                    {
                        break;
                    }
                    else
                    {
                        foreach (XmlNode NPSNode in settingNode.ChildNodes)
                        {
                            if (NPSNode.Name.ToLower() == NodeTypes.Enable.ToString().ToLower())
                            {
                                // The first Enable child receives the flag as text, "0" or "1",
                                // through its first child node.
                                NPSNode.FirstChild.Value = m_NPSConfigEnable.ToString();
                                break;
                            }
                        }

                        break;
                    }
                }
            }
        }

        private Stream GetInputStream()
        {
            var assembly = System.Reflection.Assembly.GetExecutingAssembly();
            string resourceName = "ChromatixFramework.Resources.manual_config.xml";

            // Looked up by the default namespace and file name; the call returns null when no
            // resource has that name.
            return assembly.GetManifestResourceStream(resourceName);
        }
    }
}
