/*
 * Fills a stream Parameter tree with image size, stride, Bayer pattern, bit depth, packing and YUV
 * layout, then writes it as stream_config.xml. The constructor applies the current sensor's
 * values. InitImage reapplies them and then lets the given image, custom resolution, crop and
 * scaler settings override size, bit depth and format. WriteXML saves the tree and strips one node
 * beside module_version from the saved file.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using System.IO;
using RalnoZa;
using ChromatixFramework.Simulation;
using System.Windows;
using System.Windows.Media.Media3D;

namespace ChromatixFramework
{
    public class SimulationStreamConfig
    {
        /// <summary>
        /// Stays null when the constructor receives null, in which case Init is skipped; UpdateBPP
        /// and UpdateYUVFormatType check for that.
        /// </summary>
        private Parameter m_streamParam;

        public SimulationStreamConfig(Parameter streamParam)
        {
            if (streamParam != null)
            {
                m_streamParam = streamParam;
                Init();
            }
        }

        /// <summary>
        /// Matches child names case-insensitively through ToLower, so "Width" and "FULLWIDTH" both
        /// receive the sensor's full width. With no current sensor nothing is changed.
        /// </summary>
        private void Init()
        {
            SensorData sensorData = ChromatixMain.Instance.GetCurrentSensor();
            if (sensorData != null)
            {
                foreach (Parameter param in m_streamParam.Children)
                {
                    if (param.Name.ToLower() == "width" || param.Name.ToLower() == "fullwidth")
                    {
                        param.Value = sensorData.FullWidth;
                    }
                    if (param.Name.ToLower() == "stride")
                    {
                        // if sensor stride equals 0,setting stride equal to width
                        if (sensorData.Stride != 0)
                            param.Value = sensorData.Stride;
                        else
                            param.Value = sensorData.FullWidth;
                    }
                    if (param.Name.ToLower() == "height" || param.Name.ToLower() == "fullheight")
                    {
                        param.Value = sensorData.FullHeight;
                    }
                    if (param.Name.ToLower() == "bayerpattern")
                    {
                        // Enum values are stored as their int codes.
                        param.Value = (int)sensorData.Pattern;
                    }
                    if (param.Name.ToLower() == "bitsperpixel")
                    {
                        param.Value = sensorData.BPP;
                    }
                    if (param.Name.ToLower() == "packedtype")
                    {
                        param.Value = (int)sensorData.Pack;
                    }
                }
            }
        }

        /// <summary>
        /// Order matters: Init first restores the sensor values, so the image-specific updates that
        /// follow win over them.
        /// </summary>
        public void InitImage(ChromatixImage image)
        {
            Init();
            UpdateHeightWidth(image);
            UpdateBPP(image);
            UpdateYUVFormatType(image);
        }

        /// <summary>
        /// A null or empty output falls back to the current scenario's simulation directory.
        /// </summary>
        public string GetFileName(string output = null)
        {
            ChromatixMain settings = ChromatixMain.Instance;
            string outputDir;
            outputDir = !string.IsNullOrEmpty(output) ? output : settings.Project.GetCurrentScenarioSimulationDirectory();
            return Path.Combine(outputDir, "stream_config.xml");
        }

        /// <summary>
        /// Later steps override earlier ones: custom resolution or else the sensor's full size,
        /// then the ISP crop size, then the scaler output size when a luma size change is set and
        /// the image is scaled. Example: a 4000x3000 sensor with a 2000x1500 crop enabled and no
        /// scaling logs Width = 2000, Height = 1500. The exact names "Width" and "Height" are
        /// looked up.
        /// </summary>
        private void UpdateHeightWidth(ChromatixImage image)
        {
            Parameter width = m_streamParam.Find("Width");
            Parameter height = m_streamParam.Find("Height");

            if (Simulator.Instance?.CustomResolution == true)
            {
                width.Value = Simulator.Instance.CustomWidth;
                height.Value = Simulator.Instance.CustomHeight;
            }
            else
            {
                if (ChromatixMain.Instance.GetCurrentSensor() != null)
                {
                    width.Value = ChromatixMain.Instance.GetCurrentSensor().FullWidth;
                    height.Value = ChromatixMain.Instance.GetCurrentSensor().FullHeight;
                }
            }

            if (ChromatixMain.Instance.Project != null)
            {
                if (ChromatixMain.Instance.Project.Settings.ROISettings.m_ISPCropEnabled)
                {
                    width.Value = image.GetFirstChromatixImageData().ChannelCropWidth;
                    height.Value = image.GetFirstChromatixImageData().ChannelCropHeight;
                }
            }

            ChromatixProject.ProjectSettings.ScalarSetting scalarSetting = ChromatixMain.Instance.Project?.Settings.ScalarSettings;
            if (scalarSetting != null && scalarSetting.LumaImgSizeChange > 0 && scalarSetting.ImageScaled)
            {
                width.Value = scalarSetting.OutLumaWidth;
                height.Value = scalarSetting.OutLumaHeight;
            }
            ChromatixMain.Log(String.Format("Simulation Width = {0}, Height = {1}", width.Value, height.Value));

        }

        private void UpdateBPP(ChromatixImage image)
        {
            if (m_streamParam != null)
            {
                Parameter param = m_streamParam.Find("BitsPerPixel");
                if (param != null)
                {
                    param.Value = image.GetFirstChromatixImageData().BPP;
                    // For a .yuv file that is a YUV image, the YUV reader's Bpp replaces the image
                    // data's BPP.
                    if (image.FilePath != null && Path.GetExtension(image.FilePath).ToLower() == ".yuv" && image.IsYUV)
                    {
                        param.Value = (image as ChromatixYuvImage)?.YuvInfo.Bpp;
                    }
                }
            }
        }

        /// <summary>
        /// Only the first child named yuvformattype is set. Planar YUV gives 0, Y_CBCR420 and NV12
        /// give 1, Y_CRCB420 and NV21 give 2, and the remaining listed formats give 4. Any other
        /// format leaves the value as it was.
        /// </summary>
        public void UpdateYUVFormatType(ChromatixImage image)
        {
            if (m_streamParam != null)
            {
                foreach (Parameter param in m_streamParam.Children)
                {
                    if (param.Name.ToLower() == "yuvformattype")
                    {
                        YCbCrImageReaderInfo info = (image as ChromatixYuvImage)?.YuvInfo;
                        if (info != null && info.PixelLayoutFormat == YCbCrImageReaderInfo.LayoutFormat.Planar)
                        {
                            param.Value = 0;
                        }
                        else
                        {
                            switch (image.GetFirstChromatixImageData().Format)
                            {
                                case ImageDataFormat.Y_CBCR420:
                                case ImageDataFormat.NV12:
                                    param.Value = 1;
                                    break;
                                case ImageDataFormat.Y_CRCB420:
                                case ImageDataFormat.NV21:
                                    param.Value = 2;
                                    break;
                                case ImageDataFormat.BIN:
                                case ImageDataFormat.YUYV:
                                case ImageDataFormat.YVYU:
                                case ImageDataFormat.CRYCBY:
                                case ImageDataFormat.YUV:                                
                                case ImageDataFormat.Y_CBCR422:
                                case ImageDataFormat.Y_CRCB422:
                                    param.Value = 4;
                                    break;
                            }
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Both steps pass the same outFolder to GetFileName, so the file reformatted is the one
        /// just written.
        /// </summary>
        public void WriteXML(string outFolder = null)
        {
            m_streamParam.WriteXML(GetFileName(outFolder), true, 4095u);
            TempFormatUpdateForSim(outFolder);
        }

        /// <summary>
        /// Only the first module_version element is handled, and its parent's first child is
        /// removed. Unlike in the metadata file, no text is reformatted.
        /// </summary>
        public void TempFormatUpdateForSim(string outFolder)
        {
            XmlDocument document = new XmlDocument();
            document.Load(GetFileName(outFolder));
            foreach (XmlNode node in document.GetElementsByTagName("module_version"))
            {
                node.ParentNode.RemoveChild(node.ParentNode.FirstChild);
                break;
            }
            document.Save(GetFileName(outFolder));

        }
    }

}
