/*
 * Runs one initial AWB tuning pass: it reads configuration items, maps their coordinates from the
 * configured source patch space into the space measured in the supplied images, and writes the
 * results into the AWB parameter tree. Each config item names its target by a dotted,
 * bracket-indexed path, which GetParameterFromString resolves. SetDependencies must supply the
 * image data before any transform runs, and StoreAWBReferencePoints must run before the two
 * methods that read ReferencePoints. After the triangle mesh is regenerated, a TriangleValidation
 * instance checks it for flipped triangles. If any exist, a modal validator window stays open
 * until the user has resolved them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Threading;
using RalnoZa;
using RALNOZA.WPF.Controls;

namespace ChromatixExtension.Modules.InitialTuningV2
{
    public class ComputationBase : IAWBInitialTuningV2Computation
    {
        /// <summary>
        /// Supplies the lux, point, gain, distance and source-patch configuration; each getter's
        /// result is cast with as to the concrete type the calling method expects.
        /// </summary>
        protected IAWBInitialTuningV2Config ConfigData { get; set; }

        /// <summary>
        /// Only the difference Target minus Reference is used, as the shift that
        /// TransformLuxTrigger applies.
        /// </summary>
        protected Sensitivity Sensitivity { get; set; }

        /// <summary>
        /// Root of the tree that GetParameterFromString walks; every value this class writes lands
        /// somewhere under it.
        /// </summary>
        protected Parameter AWBParameter { get; set; }

        /// <summary>
        /// Set only through SetDependencies; indexed first by illuminant number, then by patch
        /// number through AverageRGBG.
        /// </summary>
        protected ImageData[] ImageData { get; set; }

        /// <summary>
        /// Holds one slot per name in AWBCommon.ReferencePoints, in the same order, so the position
        /// of a name such as D75 in that list is its slot here.
        /// </summary>
        protected Point[] ReferencePoints { get; set; } = new Point[AWBCommon.ReferencePoints.Count()];

        /// <summary>
        /// Only stores the three inputs; no parameter lookup or validation happens until the public
        /// methods are called.
        /// </summary>
        public ComputationBase(IAWBInitialTuningV2Config configData, Sensitivity sensitivity, Parameter parameter)
        {
            ConfigData = configData;
            Sensitivity = sensitivity;
            AWBParameter = parameter;
        }

        protected List<int> OverlappingTriangles { get; set; }

        /// <summary>
        /// Fixed at 1: SetDependencies accepts exactly one argument, the image data array.
        /// </summary>
        protected int DependencyCount
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// Closing handler for the validator window. It revalidates against the vertex values
        /// currently in the parameter tree and cancels the close while any triangle is still
        /// flipped, so the dialog cannot be dismissed with overlaps left.
        /// </summary>
        protected void TrianglesValidatorWindow_Closing(object sender, CancelEventArgs e)
        {
            if(GetOverlappingTriangles().Count > 0)
            {
                Application.Current.Dispatcher.Invoke(new Action(() => { MessageBox.Show("Please fix all overlapping triangles manually before closing this window. Click the 'Validate' button after each triangle adjustment to check if the overlap is fixed", "Warning"); }));
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Throws for any count other than DependencyCount, including zero. The single argument is
        /// cast with as, so a value of another type leaves ImageData null.
        /// </summary>
        public virtual void SetDependencies(int numOfArgs, List<Object> args)
        {
            if (numOfArgs == DependencyCount && numOfArgs > 0)
            {
                ImageData = args[0] as ImageData[];          // extracting preview data from parameter passed in
            }
            else
            {
                throw new Exception(String.Format("Hard-coded dependency count ({0}) is different than the number of objects passed in ({1})", DependencyCount, numOfArgs), new Exception("Error"));
            }
        }

        /// <summary>
        /// Shifts every lux trigger range and every lux level index by the sensitivity difference
        /// and writes them into the parameters named by each entry's Description. An entry whose
        /// path resolves to null stops the pass with an exception, and entries processed before it
        /// stay written.
        /// </summary>
        public virtual void CalculateLuxIndexTriggers()
        {
            LuxConfigData lux = ConfigData.GetLuxConfigData() as LuxConfigData;
            foreach (LuxData it in lux.LuxData)
            {
                // Start and End are truncated to int before the shift is applied.
                int newStart = TransformLuxTrigger(Sensitivity, (Int32)(it.LuxTriggerPoint.Start));
                int newEnd = TransformLuxTrigger(Sensitivity, (Int32)(it.LuxTriggerPoint.End));

                Parameter newLux = GetParameterFromString(it.Description);
                if(newLux != null)
                {
                    newLux["start"].Value = newStart;
                    newLux["end"].Value = newEnd;
                }
                else
                {
                    throw new Exception(String.Format("Error encountered while parsing {0} information", it.Description));
                }
            }

            // convert luxIndex
            foreach (LuxLevel it in lux.LuxLevel)
            {
                int newLuxIndex = TransformLuxTrigger(Sensitivity, it.LuxIndex);

                Parameter newLuxLevel = GetParameterFromString(it.Description);
                if (newLuxLevel != null)
                {
                    newLuxLevel.Value = newLuxIndex;
                }
                else
                {
                    throw new Exception(String.Format("Error encountered while parsing {0} information", it.Description));
                }
            }
        }

        /// <summary>
        /// Handles only PointData items from the shared points list; GainData items in the same
        /// list are left to TransformGains. Points that fail IsPointValid are skipped silently, but
        /// a valid point with any invalid index point throws. The point's RG/BG is mapped through
        /// the triangle of the three patches its index points name, and the result goes into the Rg
        /// and Bg children of its parameter.
        /// </summary>
        public virtual void TransformPoints()
        {
            List<Object> source = ConfigData.GetPointsConfigData() as List<Object>;
            foreach (Object it in source)
            {
                double outX = 0.0f;
                double outY = 0.0f;

                if (it is PointData)
                {
                    PointData point = it as PointData;
                    if (point.IsPointValid())
                    {
                        if (!(point.IndexPoints[0].IsValid() && point.IndexPoints[1].IsValid() && point.IndexPoints[2].IsValid()))
                        {
                            throw new Exception(String.Format("Invalid point configuration data specified for {0}", point.Description));
                        }

                        // update triangle pt
                        GetTranformPtbyAffineTransform(point.IndexPoints[0].IlluminantNum, point.IndexPoints[0].PatchNum,
                                                point.IndexPoints[1].IlluminantNum, point.IndexPoints[1].PatchNum,
                                                point.IndexPoints[2].IlluminantNum, point.IndexPoints[2].PatchNum,
                                                point.Point.RG, point.Point.BG,
                                                ref outX, ref outY);

                        Parameter newPoint = GetParameterFromString(point.Description);
                        if (newPoint != null)
                        {
                            newPoint["Rg"].Value = outX;
                            newPoint["Bg"].Value = outY;
                        }
                        else
                        {
                            throw new Exception(String.Format("Error encountered while parsing {0} information", point.Description));
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Converts a gain triple into ratio space, G/R and G/B, maps that pair through the same
        /// patch-triangle transform as TransformPoints, and converts back with green fixed at 1.
        /// Example: R=2, G=1, B=4 gives r=0.5 and b=0.25. If the transform returned them unchanged,
        /// red would be 1/0.5=2 and blue 1/0.25=4, which are the original gains normalised to
        /// green.
        /// </summary>
        public virtual void TransformGains()
        {
            List<Object> source = ConfigData.GetPointsConfigData() as List<Object>;
            foreach (Object it in source)
            {
                double outX = 0.0f;
                double outY = 0.0f;

                if (it is GainData)
                {
                    GainData gain = it as GainData;
                    if (gain.AreGainsValid())
                    {
                        double r = gain.Gain.Green / gain.Gain.Red;
                        double b = gain.Gain.Green / gain.Gain.Blue;

                        // update triangle gain
                        GetTranformPtbyAffineTransform(gain.IndexPoints[0].IlluminantNum, gain.IndexPoints[0].PatchNum,
                                                gain.IndexPoints[1].IlluminantNum, gain.IndexPoints[1].PatchNum,
                                                gain.IndexPoints[2].IlluminantNum, gain.IndexPoints[2].PatchNum,
                                                r, b,
                                                ref outX, ref outY);

                        double red = 1.0 / outX;
                        double green = 1.0;
                        double blue = 1.0 / outY;

                        Parameter newGain = GetParameterFromString(gain.Description);
                        if (newGain != null)
                        {
                            newGain["red"].Value = red;
                            newGain["green"].Value = green;
                            newGain["blue"].Value = blue;
                        }
                        else
                        {
                            throw new Exception(String.Format("Error encountered while parsing {0} information", gain.Description));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies each reference point's stored RG (element 0) and BG (element 1) from
        /// refPtV1.refPt into ReferencePoints by position. StoreDistanceWeightVectorTriggers and
        /// UpdateDualCamSyncData read these values, so this must run first.
        /// </summary>
        public virtual void StoreAWBReferencePoints()
        {
            Parameter param = AWBParameter["refPtV1"]["refPt"];
            if (param != null)
            {
                for (int i = 0; i < AWBCommon.ReferencePoints.Count(); i++)
                {
                    Point newPoint = new Point(0.0f, 0.0f);
                    newPoint.RG = param[i][0].FloatValue;
                    newPoint.BG = param[i][1].FloatValue;
                    ReferencePoints[i] = newPoint;
                }
            }
            else
            {
                throw new Exception("Reference points parameter was not found");
            }
        }

        /// <summary>
        /// Regenerates the mesh held in triglGAV1, then replaces the TriangleValidation singleton
        /// with one built from this pass's config and images, so ImageData must already be set. If
        /// the regenerated mesh has flipped triangles, the validator window opens on the UI thread.
        /// </summary>
        public virtual void UpdateTriangleGainAdjustData()
        {
            Parameter triangleGainAdjust = AWBParameter["triglGAV1"];
            Parameter referencePoints = AWBParameter["refPtV1"];
            if(triangleGainAdjust != null && referencePoints != null)
            {
                AWBTriangleMesh newTriangles = new AWBTriangleMesh(triangleGainAdjust);
                newTriangles.RegenerateTrianglesAfterInitialTuning();

                // Built afresh from this run's data; GetOverlappingTriangles reuses it after the
                // user's edits.
                if(TriangleValidation.GetInstance(ConfigData, AWBParameter["triglGAV1"], ImageData).GetOverlappingTrianglesBeforeUserIntervention().Count > 0)
                {
                    // Dispatcher.Invoke waits for its delegate, and the dialog inside it is modal,
                    // so the tuning pass blocks here until the window closes.
                    Application.Current.Dispatcher.Invoke(new Action(() => { LaunchTrianglesValidator(); }));
                }

                return;
            }

            throw new Exception("Triangle gain adjust and/or reference points parameters were not found");
        }

        /// <summary>
        /// Scales the configured distance trigger ranges to the spread of the reference points from
        /// D75 through H, inclusive. Both names must be in AWBCommon.ReferencePoints, with D75 at
        /// or before H.
        /// </summary>
        public virtual void StoreDistanceWeightVectorTriggers()
        {
            int idxD75 = Array.IndexOf(AWBCommon.ReferencePoints, "D75");
            int idxH = Array.IndexOf(AWBCommon.ReferencePoints, "H");

            double referenceMin = Math.Min(ReferencePoints[idxD75].RG, ReferencePoints[idxD75].BG);
            double referenceMax = Math.Max(ReferencePoints[idxD75].RG, ReferencePoints[idxD75].BG);
            for (int i = idxD75 + 1; i <= idxH; i++)
            {
                referenceMin = Math.Min(referenceMin, Math.Min(ReferencePoints[i].RG, ReferencePoints[i].BG));
                referenceMax = Math.Max(referenceMax, Math.Max(ReferencePoints[i].RG, ReferencePoints[i].BG));
            }

            // Widens the span below and above before use. Example: values from 0.4 to 1.2 become
            // 0.2 and 1.8, so diff is 1.6; with Delta 0.8 the coefficient is 2, and a trigger
            // Start of 0.1 is written as 0.2.
            referenceMin = referenceMin * 0.5;
            referenceMax = referenceMax * 1.5;
            float diff = (float)(referenceMax - referenceMin);
            DistanceConfigData dist = ConfigData.GetDistanceConfigData() as DistanceConfigData;
            // A zero Delta leaves the triggers unscaled instead of dividing by zero.
            float coeff = dist.Delta != 0 ? diff / dist.Delta : 1; // direct multiplier for distance trigger values

            for (int i = 0; i < dist.DistanceData.Count; i++)
            {
                DistanceData data = dist.DistanceData[i];
                Parameter param = GetParameterFromString(data.Description);
                // Resizes the trigger array to the fixed count before indexing, so the entries
                // written below exist even where the old array was shorter.
                if (param["triggerData"].Count != AWBCommon.NUM_OF_DISTANCE_TRIGGERS)
                {
                    param["triggerData"].Count = AWBCommon.NUM_OF_DISTANCE_TRIGGERS;
                }
                for (int j = 0; j < data.Point.Count<TriggerPoint>(); j++)
                {
                    param["triggerData"][j]["triggerPt"]["Start"].Value = (data.Point[j].Start * coeff);
                    param["triggerData"][j]["triggerPt"]["End"].Value = (data.Point[j].End * coeff);
                }
            }
        }

        /// <summary>
        /// Derives one outlier distance coefficient from the spread of every reference point except
        /// the first and last, widened the same way as the distance triggers. Example: a min of 0.4
        /// and a max of 1.2 become 0.2 and 1.8, and (1.8-0.2)/241.5*14 is about 0.0928.
        /// </summary>
        public virtual void UpdateDualCamSyncData()
        {
            Parameter dual = AWBParameter["dualCamSyncV1"];

            // get raw trigger max & min
            double rawTrigMin = Double.MaxValue, rawTrigMax = Double.MinValue;
            for (int i = 1; i < AWBCommon.ReferencePoints.Count() - 1; i++)
            {
                rawTrigMin = Math.Min(rawTrigMin, Math.Min(ReferencePoints[i].RG, ReferencePoints[i].BG));
                rawTrigMax = Math.Max(rawTrigMax, Math.Max(ReferencePoints[i].RG, ReferencePoints[i].BG));
            }

            // compute new threshold
            rawTrigMin = rawTrigMin * 0.5;
            rawTrigMax = rawTrigMax * 1.5;
            double dsRaw2Q12Coef = (rawTrigMax - rawTrigMin) / 241.5 * 14.0;

            dual["outlierDistance"]["triggerData"][0]["triggerData"][0]["triggerData"]["data"].Value = dsRaw2Q12Coef;
        }

        /// <summary>
        /// Uses the last-built TriangleValidation, which rereads the current vertex positions
        /// first, so the result reflects edits the user made after UpdateTriangleGainAdjustData.
        /// </summary>
        public virtual List<int> GetOverlappingTriangles()
        {
            return (TriangleValidation.GetInstance().GetOverlappingTriangles());
        }

        /// <summary>
        /// Shifts a positive lux value by Target minus Reference and clamps the result at zero;
        /// zero or negative input returns 0. Example: Target 100 and Reference 80 give a shift of
        /// 20, so 50 becomes 70. With Target 50 and Reference 80, 10 becomes -20 and is clamped to
        /// 0.
        /// </summary>
        private int TransformLuxTrigger(Sensitivity sensitivity, int lux)
        {
            int diff = sensitivity.Target - sensitivity.Reference;
            int result = 0;
            if (lux > 0)
            {
                result = lux + diff;
                result = (result < 0) ? 0 : result;
            }
            return result;
        }

        /// <summary>
        /// Maps (px, py) through the triangle whose corners are three (illuminant, patch) pairs.
        /// The corners' configured source points and their measured image averages are passed to
        /// AWBUtils, which writes the mapped point to outx and outy. Negative outputs are clamped
        /// to zero.
        /// </summary>
        private void GetTranformPtbyAffineTransform(int I1x, int I1y, int I2x, int I2y, int I3x, int I3y,
                                                  double px, double py, ref double outx, ref double outy)
        {
            SourceData param = ConfigData.GetSourceData() as SourceData;

            outx = 0.0f;
            outy = 0.0f;

            // When all three pairs name the same patch, the triangle is degenerate. The measured
            // average of that patch is returned directly, and no clamping is applied.
            if (I1x == I2x && I2x == I3x && I1y == I2y && I2y == I3y)
            {
                outx = ImageData[I1x].AverageRGBG[I1y].RG;
                outy = ImageData[I1x].AverageRGBG[I1y].BG;
                return;
            }

            AWBUtils utils = new AWBUtils();
            utils.GetTranformPtbyAffineTransform(param.Illuminant[I1x].Patch[I1y].Point.RG,
                                                  param.Illuminant[I1x].Patch[I1y].Point.BG,
                                                  param.Illuminant[I2x].Patch[I2y].Point.RG,
                                                  param.Illuminant[I2x].Patch[I2y].Point.BG,
                                                  param.Illuminant[I3x].Patch[I3y].Point.RG,
                                                  param.Illuminant[I3x].Patch[I3y].Point.BG,
                                                  ImageData[I1x].AverageRGBG[I1y].RG,
                                                  ImageData[I1x].AverageRGBG[I1y].BG,
                                                  ImageData[I2x].AverageRGBG[I2y].RG,
                                                  ImageData[I2x].AverageRGBG[I2y].BG,
                                                  ImageData[I3x].AverageRGBG[I3y].RG,
                                                  ImageData[I3x].AverageRGBG[I3y].BG,
                                                  px, py, ref outx, ref outy);

            outx = (outx < 0.0f) ? 0.0f : outx;
            outy = (outy < 0.0f) ? 0.0f : outy;
        }

        /// <summary>
        /// Walks AWBParameter along a path split at '.', '[' and ']', with empty pieces dropped:
        /// "a.b[2].c" becomes a, b, 2, c. A piece is read as an index when the current node is an
        /// array, and as a child name otherwise. A null from Find on the last piece is returned to
        /// the caller; a null earlier fails on the next piece and lands in the catch.
        /// </summary>
        private Parameter GetParameterFromString(string description)
        {
            Parameter param = AWBParameter;

            try
            {
                string[] arr = description.Split(new char[] { '.', '[', ']' }, StringSplitOptions.RemoveEmptyEntries);
                if(arr != null)
                {
                    foreach (string it in arr)
                    {
                        // An index equal to Count appends one element. A larger index also appends
                        // only one element and is redirected to it: with Count 3, index 7 grows
                        // the array to 4 and uses element 3. Each Count change is bracketed by
                        // setting BlockACCEvent to true and back to false.
                        if (param.IsArray)
                        {
                            Int32 idx = Int32.Parse(it);
                            if(idx == param.Count)
                            {
                                param.BlockACCEvent = true;
                                param.Count++;
                                param.BlockACCEvent = false;
                            }
                            else if (idx > param.Count)
                            {
                                param.BlockACCEvent = true;
                                param.Count++;
                                param.BlockACCEvent = false;
                                idx = param.Count - 1;
                            }

                            param = param[idx];
                        }
                        else
                        {
                            param = param.Find(it);
                        }
                    }
                }
            }
            catch
            {
                // Any failure, including a non-numeric array index, is shown to the user and then
                // rethrown as a bare Exception that does not carry the original.
                MessageBox.Show(String.Format("Error encountered while parsing {0} information", description), "Error");
                throw new Exception();
            }

            return param;
        }

        /// <summary>
        /// Builds the modal validator: a 1200 by 600 window owned by the main window, with a
        /// closing handler that blocks dismissal while overlaps remain. The TrianglesValidator
        /// content receives this object and the parameter tree.
        /// </summary>
        protected void LaunchTrianglesValidator()
        {
            QWindow window = new QWindow();
            window.Width = 1200;
            window.Height = 600;
            window.Title = "Triangles Validator";
            window.Owner = Application.Current.MainWindow;
            window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            window.Closing += new System.ComponentModel.CancelEventHandler(TrianglesValidatorWindow_Closing);
            TrianglesValidator trianglesValidator = new TrianglesValidator(this, AWBParameter);
            window.Content = trianglesValidator;

            // Show main "Triangles Overlap Resolving" window. 
            Application.Current.Dispatcher.Invoke(DispatcherPriority.Normal, new Action(() =>
            {
                // Invoke runs the delegate on the dispatcher thread and waits for ShowDialog,
                // which returns only once the window is allowed to close.
                window.ShowDialog();
            }));
        }
    }
}
