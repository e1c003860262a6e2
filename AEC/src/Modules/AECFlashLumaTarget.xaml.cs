/*
 * A WPF control for editing the flash luma target. The constructor reads a parameter tree and
 * binds its values to the enable checkbox, the trigger grid and the interpolation editors. The
 * trigger tree is kept in m_FlashTriggers. UpdateChart draws the luma target from a loaded JPEG's
 * metadata, the selected trigger's project value, or both, depending on the chosen radio button.
 * Dragging the project point writes the new value back into that trigger and refreshes the grid.
 * Selecting a grid row, switching radio buttons or loading an image redraws the chart from the
 * shared fields.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Win32;
using RALNOZA.WPF.Controls;
using RalnoZa;
using ChromatixFramework;
using ChromatixExtension.TriggerTuning;

namespace ChromatixExtension.Modules
{
    public partial class AECFlashLumaTarget : UserControl
    {
        #region Fields

        /// <summary>
        /// Row index into m_FlashTriggers, set by a grid selection; UpdateChart reads and
        /// PointValue_Changed writes that row's data.
        /// </summary>
        private int m_SelectedTrigger;
        /// <summary>
        /// Which source UpdateChart plots: 0 is the project trigger, 1 is the image metadata, 2 is
        /// both.
        /// </summary>
        private int m_radioValue;
        /// <summary>
        /// Luma target read from the image metadata; -1 means no image value has been loaded, and
        /// UpdateChart skips the image point while it is negative.
        /// </summary>
        private float m_picdata;

        IISPService m_ISP;
        /// <summary>
        /// The trigger tree bound to AECTrigger; while it is null the chart shows a message and
        /// drags are ignored.
        /// </summary>
        Parameter m_FlashTriggers;

        #endregion

        public AECFlashLumaTarget(Parameter parameter)
        {
            this.InitializeComponent();
            this.DataContext = this;

            m_radioValue = 0;
            m_picdata = -1;
            m_SelectedTrigger = 0;
            m_FlashTriggers = null; 

            // With a null parameter no editor is bound, so the chart later plots the project point
            // at 0.
            if (parameter != null)
            {
                ParseAECData(parameter);
            }
        }

        /// <summary>
        /// Drops only the trigger reference; the bound editors keep their parameters.
        /// </summary>
        public void clearAECFlashLumaTarget()
        {
            m_FlashTriggers = null; 
        }

        #region Properties

        public IISPService ISP
        {
            get { return m_ISP; }
            set { m_ISP = value; }
        }

        /// <summary>
        /// Builds a new list on each read; these are the two column titles of the trigger grid.
        /// </summary>
        public List<string> TitleStrings
        {
            get
            {
                return new List<string> { "Trigger", "Data" };
            }
        }
        #endregion

        #region Methods
        public void ParseAECData(Parameter parameter)
        {
            // The enable flag, trigger grid and influence interpolation come from the flashMtr
            // subtree, while the lux trigger below comes from flashExt and is bound whether or not
            // this subtree exists.
            Parameter aecparams = parameter["flash"]["flashMtr"]["flashLumaTarget"];
            if (aecparams != null)
            {
                EnableFlashTarget.ShowName = true;
                EnableFlashTarget.Parameter = aecparams.Find("enableFlashTarget");
                // Exact, case-sensitive comparison: only the text "False" disables the grid, and
                // any other value enables it.
                if (EnableFlashTarget.Parameter.Value.ToString().CompareTo("False") == 0)
                {
                    AECTrigger.IsEnabled = false;
                }
                else
                {
                    AECTrigger.IsEnabled = true;
                }

                // Keeps the trigger only once the grid has been given its titles and parameter and
                // has been initialized, so chart edits always refer to rows the grid shows.
                Parameter LuxTriggerParam = aecparams["flashTarget"].Find("luxLumaTargetZone");
                if(LuxTriggerParam != null)
                {
                    AECTrigger.Title = TitleStrings;
                    AECTrigger.Parameter = LuxTriggerParam;
                    AECTrigger.Initialize();
                    //do the initialize first
                    m_FlashTriggers = LuxTriggerParam;
                }
                Parameter flashInfluenceTargetInterploaton = aecparams.Find("flashInfluenceTargetInterpolation");
                if (flashInfluenceTargetInterploaton != null)
                {
                    FlashInfluenceTargetStart.Parameter = flashInfluenceTargetInterploaton.Find("start");
                    FlashInfluenceTargetEnd.Parameter = flashInfluenceTargetInterploaton.Find("end");
                }
            }
            
            Parameter flashluxTriggerParams = parameter["flash"]["flashExt"]["flashLuxTrigger"];
            if (flashluxTriggerParams != null)
            {
                FlashLuxTriggerStart.Parameter = flashluxTriggerParams.Find("start");
                FlashLuxTriggerEnd.Parameter = flashluxTriggerParams.Find("end");
            }
        }

        /// <summary>
        /// Rebuilds the chart from scratch each time, so every caller just changes a field and
        /// calls here.
        /// </summary>
        void UpdateChart()
        {
            if (FlashImagePlot == null)
                return;

            FlashImagePlot.ClearLines();
            List<QCColor[]> plotColors = new List<QCColor[]>();
            // Entry 0 (black) is for the image point and entry 1 (red) is for the project point.
            plotColors.Add(new QCColor[] { QCColor.Black, QCColor.Black });
            plotColors.Add(new QCColor[] { QCColor.Red, QCColor.Red });
            
            if (m_radioValue == 1 || m_radioValue == 2) // image data
            {
                if (m_picdata >= 0)
                {
                    try
                    {
                        // The image point is fixed at (m_picdata, 0) and cannot be edited.
                        ChartLine image = FlashImagePlot.AddLine(LineType.Line, plotColors[0][0], plotColors[0][0], null, MarkerType.Diamond, 5, null, false);
                        ChartPoint p_image = image.AddPoint("Luma Target", new PointD(m_picdata, 0), "", "", false, null, false);

                    }
                    catch (Exception e)
                    {
                        System.Windows.MessageBox.Show(e.Message);
                    }
                }
            }
            if (m_radioValue == 0 || m_radioValue == 2)// project file data
            {
                ChartLine prj = FlashImagePlot.AddLine(LineType.Line, plotColors[1][0], plotColors[1][0], null, MarkerType.None, 0, null, false);
                prj.XEditable = true;
                //get trigger luma target
                float targetLuma = 0;
                if (m_FlashTriggers != null)
                {
                    // Child [1][0] of the selected row is its data value. float.Parse throws on
                    // non-numeric text, and this call is not inside a try.
                    targetLuma = float.Parse((m_FlashTriggers[m_SelectedTrigger][1][0].Value).ToString());
                }
                else
                {
                    System.Windows.MessageBox.Show("Trigger Luma Target is not find.");
                }
                // Passing true lets the point be dragged; if no trigger was found, it is still
                // drawn at 0.
                ChartPoint p_prj = prj.AddPoint("Trigger Luma Target", new PointD(targetLuma, 0), "", "", false, null, true);
                p_prj.Control = true;

                // Removing the handler before adding it keeps one subscription on this point.
                p_prj.ValueChanged -= PointValue_Changed;
                p_prj.ValueChanged += PointValue_Changed;
            }
            FlashImagePlot.Refresh();
        }

        #endregion

        #region Event Handler
        /// <summary>
        /// Runs when the project point is dragged and pushes the new X position into the selected
        /// trigger.
        /// </summary>
        private void PointValue_Changed(Object sender, ChartPoint.ValueChangeEventData e)
        {
            ChartPoint point = sender as ChartPoint;
            string pointID = point.Title as string;
            if (m_FlashTriggers == null)
                return;
           

            // update the trigger value
            if (e.NewValue.X >= 0 && e.NewValue.X < 255)
            {
                // The value is stored as text rounded to two decimals, so 57.456 becomes "57.46".
                m_FlashTriggers[m_SelectedTrigger][1][0].Value = Math.Round(point.X, 2).ToString();
            }
            else
            {
                // An out-of-range drag writes nothing to the trigger; instead it replaces the
                // event's new value.
                if (e.NewValue.X < 0)
                    e.NewValue = new PointD(100, 0);
                else
                    e.NewValue = new PointD(255, 0);
            }

            // update the trigger grid
            AECTrigger.Refresh();

        }
        /// <summary>
        /// Starts DualLedTuning.exe from the current working directory at below-normal priority. It
        /// then pumps UI events until the process exits, so the window keeps painting while this
        /// handler waits.
        /// </summary>
        private void FlashTuningTool_Click(object sender, RoutedEventArgs e)
        {
            string path = Directory.GetCurrentDirectory();

            Process process = new Process();
            ProcessStartInfo startInfo = new ProcessStartInfo(Path.GetFullPath(Path.Combine(path, @"DualLedTuning.exe")));
            startInfo.UseShellExecute = false;
            process.StartInfo = startInfo;

            try
            {
                if (process.Start())
                {
                    process.PriorityClass = ProcessPriorityClass.BelowNormal;
                    do
                    {
                        WPFUtilities.DoEvents();
                    }
                    while (process != null && !(process.HasExited));
                    process.Close();
                    process = null;
                    WPFUtilities.DoEvents();
                }
                else
                {
                    RalnoZa.Message.Show("failed to start Dual LED Tuning");
                }
            }
            catch (Exception Ex)
            {
                RalnoZa.Message.Show(Ex.Message);
            }
        }

        /// <summary>
        /// Asks the ISP service to load a JPEG as YCbCr 4:2:0 line data, then reads the flash luma
        /// target from the image's 3A metadata.
        /// </summary>
        private void buttonLoadFile_Click(object sender, RoutedEventArgs e)
        {
            this.Cursor = Cursors.Wait;
            ChromatixMain.Log("[INFO] Loading image ...");            
            ChromatixImage result = ((ISPService)ISP).loadImage(null, ImageFileFormat.JPEG, ImageType.AUTO, null, true, false, false, ImageDataFormat.YCbCr420LineMode);
            if (result != null)
            {
                textBoxLoadFile.Text = result.FilePath.ToString();
                if (result.IsJPEG)
                {
                    IMetadata metadata = result.GetFirstChromatixImageData().Metadata;
                    if (metadata != null)
                    {
                        // Searches for the metadata section whose name is exactly "AEC Flash"; if
                        // no such section exists, m_picdata is left unchanged.
                        MetadataObject metaAFflash = Array.Find(metadata.Sections, x => x.Name == "AEC Flash");
                        if (metaAFflash != null)
                        {
                            try
                            {
                                if (metaAFflash["aggregate luma snapshot target"].Value != null)
                                {
                                    // A parse failure is caught below and shown as a message, and
                                    // the earlier m_picdata is kept.
                                    m_picdata = float.Parse((metaAFflash["aggregate luma snapshot target"].Value).ToString());
                                }
                                else
                                {
                                    System.Windows.MessageBox.Show("Luma target is not find in metadata.");
                                }

                            }
                            catch (Exception Ex)
                            {
                                System.Windows.MessageBox.Show(Ex.Message);
                            }
                            
                        }
                    }
                    else
                    {
                        ChromatixMain.Log("[ERROR] failed to extract 3A data from Jpeg file.");
                        System.Windows.MessageBox.Show("failed to extract 3A data from Jpeg file.");
                    }
                }
                this.Cursor = null;
                ChromatixMain.Log("[INFO] Image loading successed.");
                // Redraws only when a value exists, which may be one left from an earlier image if
                // this file had none.
                if (m_picdata >= 0) UpdateChart();
            }
            else
            {
                this.Cursor = null;
                ChromatixMain.Log("[INFO] No image file is selected.");
            }
        }

        /// <summary>
        /// Plots both the image and project points.
        /// </summary>
        private void radiobuttonBoth_Checked(object sender, RoutedEventArgs e)
        {
            m_radioValue = 2;
            UpdateChart();
        }

        /// <summary>
        /// Plots the image metadata point only.
        /// </summary>
        private void radiobuttonImage_Checked(object sender, RoutedEventArgs e)
        {
            m_radioValue = 1;
            UpdateChart();
        }

        /// <summary>
        /// Plots the editable project trigger point only.
        /// </summary>
        private void radiobuttonProject_Checked(object sender, RoutedEventArgs e)
        {
            m_radioValue = 0;
            UpdateChart();
        }
        /// <summary>
        /// Ignores nodes that have no parent array, so m_SelectedTrigger always comes from a row of
        /// the trigger grid.
        /// </summary>
        private void AECTrigger_SelectionClick(AECTriggerNode selection)
        {
            if (selection != null && selection.ParentArray != null)
            {
                m_SelectedTrigger = selection.Index;
                UpdateChart();
            }

        }
        #endregion

        /// <summary>
        /// Keeps the grid's enabled state in step with the checkbox after the initial state set in
        /// ParseAECData.
        /// </summary>
        private void EnableFlashTarget_Checked(object sender, RoutedEventArgs e)
        {
            AECTrigger.IsEnabled = true;
        }

        private void EnableFlashTarget_Unchecked(object sender, RoutedEventArgs e)
        {
            AECTrigger.IsEnabled = false;
        }
    }
}
