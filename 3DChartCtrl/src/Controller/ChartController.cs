/*
 * Builds the WPF 3D scene for a surface chart from one Data instance: a height-textured surface,
 * wireframe lines that follow it, axis grid tubes, tick marks, alternating painted bands on the
 * floor and two back walls, and billboard text labels. CreateModel computes per-axis step sizes,
 * then the X, Y and Z face builders add tubes into shared MeshBuilders, labels into the caller's
 * ModelVisual3D and painted bands straight into the returned group. Each builder then becomes one
 * GeometryModel3D. Geometry is placed in normalized coordinates, while label texts come from the
 * raw data range.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using _3DChartCtrl.Model;
using HelixToolkit.Wpf;

namespace _3DChartCtrl.Controller
{
    public class ChartController
    {
        /// <summary>
        /// Source of the points and of both the raw and normalized range of each axis; every method
        /// reads it, so the constructor must have received a non-null value.
        /// </summary>
        Data data;
        Theme theme;
        /// <summary>
        /// Length of the sliding window of recent band colors: a band's color flips only when the
        /// previous this-many bands all agree, so bands come in runs of this many grid strips.
        /// </summary>
        static int paintedGridInterval = 4;
        double wireframeThickness;
        double axisThickness;
        double axisFont;
        double scaleThickness;
        double scaleFont;
        /// <summary>
        /// Subtracted from the Z coordinate of grid lines, ticks, painted bands and back edges, so
        /// floor geometry sits just below surface points lying exactly at the minimum height
        /// instead of in the same plane.
        /// </summary>
        double zAxisOffset;
        /// <summary>
        /// Grid strips per axis, four per labelled scale division, so each four-strip color run of
        /// the painted bands covers one division.
        /// </summary>
        double meshgridDividers;
        /// <summary>
        /// Colors of the last paintedGridInterval bands; shared by CreateYFace and CreateZFace,
        /// each of which resets it before its band loop.
        /// </summary>
        Queue<bool> paintedGridQueue;
        /// <summary>
        /// Counts of the two dimensions of data.Points: the first dimension (rows) is walked by the
        /// X wireframe, the second (columns) by the Y wireframe.
        /// </summary>
        int rows;
        int columns;



        /// <summary>
        /// Stores the data, loads the currently selected theme and fixes the drawing constants in
        /// normalized units. A null argument shows an error box and ends the process when the box
        /// returns OK; otherwise the fields stay unset.
        /// </summary>
        public ChartController(Data data)
        {
            if (data != null)
            {
                this.data = data;
                theme = ThemeHelper.GetSelectedTheme();
                wireframeThickness = 0.0008;
                axisThickness = 0.001;
                axisFont = 24;
                scaleThickness = 0.003;
                scaleFont = 16;
                zAxisOffset = 0.0012;
                meshgridDividers = data.ScaleDividers * 4;
                paintedGridQueue = new Queue<bool>(paintedGridInterval);
                // GetUpperBound returns the last index, so adding one gives the count: a 20-by-30
                // point grid gives rows 20 and columns 30.
                rows = data.Points.GetUpperBound(0) + 1;
                columns = data.Points.GetUpperBound(1) + 1;
            }
            else
            {
                var result = MessageBox.Show("The data for chart generation is empty.", "Error", MessageBoxButton.OK,
                    MessageBoxImage.Error);
                if (result == MessageBoxResult.OK) Environment.Exit(Environment.ExitCode);     
            }
        }



        /// <summary>
        /// Returns the chart geometry for the given surface brush. Text labels are not in the
        /// returned model; they are added to visualChild. Each call adds a fresh set of labels
        /// there without removing earlier ones.
        /// </summary>
        public Model3D CreateModel(Brush surfaceBrush, ModelVisual3D visualChild)
        {
            Model3DGroup plotModel = new Model3DGroup();
            //Interval covers one division in data values
            double intervalX = (data.X.Max - data.X.Min) / data.ScaleDividers;
            double intervalY = (data.Y.Max - data.Y.Min) / data.ScaleDividers;
            double intervalZ = (data.Z.Max - data.Z.Min) / data.ScaleDividers;
            //Interval covers one division in normalized values
            double intervalScaleX = (data.X.NormalizedMax - data.X.NormalizedMin) / data.ScaleDividers;
            double intervalScaleY = (data.Y.NormalizedMax - data.Y.NormalizedMin) / data.ScaleDividers;
            double intervalScaleZ = (data.Z.NormalizedMax - data.Z.NormalizedMin) / data.ScaleDividers;
            // Grid lines and painted strips step by meshgridDividers, so with ScaleDividers 5
            // there are 20 strips per axis and the step on a 0..1 axis is 0.05.
            double intervalMeshgridX = (data.X.NormalizedMax - data.X.NormalizedMin) / meshgridDividers;
            double intervalMeshgridY = (data.Y.NormalizedMax - data.Y.NormalizedMin) / meshgridDividers;
            double intervalMeshgridZ = (data.Z.NormalizedMax - data.Z.NormalizedMin) / meshgridDividers;
            // Wireframe spacing comes from WireframeDividers, independent of the scale ticks.
            double intervalWireframeX = (data.X.NormalizedMax - data.X.NormalizedMin) / data.WireframeDividers;
            double intervalWireframeY = (data.Y.NormalizedMax - data.Y.NormalizedMin) / data.WireframeDividers;
            double intervalWireframeZ = (data.Z.NormalizedMax - data.Z.NormalizedMin) / data.WireframeDividers;

            // Each builder collects tubes for one material; the X and Y faces fill the wireframe
            // and axes builders, and the Z face fills only the axes builder.
            MeshBuilder rectMeshBuilder = new MeshBuilder();
            MeshBuilder axesMeshBuilder = new MeshBuilder();
            MeshBuilder wireframeMeshBuilder = new MeshBuilder();
            // The faces must run before the builders are turned into meshes below. Painted bands
            // are added to plotModel here, so they come before the surface among its children.
            CreateXFace(visualChild, wireframeMeshBuilder, axesMeshBuilder, intervalWireframeX, intervalScaleX, intervalMeshgridX, intervalX);
            CreateYFace(visualChild, wireframeMeshBuilder, axesMeshBuilder, plotModel, intervalWireframeY, intervalScaleY, intervalMeshgridY, intervalY);
            CreateZFace(visualChild, axesMeshBuilder, plotModel, intervalMeshgridZ, intervalScaleZ, intervalZ);

            // The surface is a grid over data.Points whose texture coordinates encode height, so
            // surfaceBrush is sampled by height rather than stretched over the surface.
            rectMeshBuilder.AddRectangularMesh(data.Points, ChartHelper.GenerateTextureCoordinates(data, rows, columns));

            //create model of axes and grid
            //axes are colored 
            GeometryModel3D axesModel = new GeometryModel3D(axesMeshBuilder.ToMesh(), theme.AxisMaterial);
            //backside of wireframe is colored (behind the paint)
            GeometryModel3D wireframeModel = new GeometryModel3D(wireframeMeshBuilder.ToMesh(), theme.WireframeMaterial);
            GeometryModel3D surfaceModel = new GeometryModel3D(rectMeshBuilder.ToMesh(), MaterialHelper.CreateMaterial(surfaceBrush));
            // Reusing the front material on the back keeps the surface colored when viewed from
            // underneath.
            surfaceModel.BackMaterial = surfaceModel.Material;
            plotModel.Children.Add(surfaceModel);
            plotModel.Children.Add(wireframeModel);
            plotModel.Children.Add(axesModel);
            plotModel.Children.Add(CreateBacksideWireframe());
            return plotModel;
        }

        /// <summary>
        /// Draws what belongs to the X axis: wireframe lines at fixed fractional columns, ticks and
        /// value labels along the YMin edge, L-shaped grid lines across the floor and up the back
        /// wall at YMax, and the axis title.
        /// </summary>
        void CreateXFace(ModelVisual3D visualChild, MeshBuilder wireframeMeshBuilder, MeshBuilder axesMeshBuilder, double intervalWireframeX, double intervalScaleX, double intervalMeshgridX, double intervalX)
        {
            AddAxisWireframe(wireframeMeshBuilder, data.X.NormalizedMin, data.X.NormalizedMax, intervalWireframeX, true);
            // The first tick, where x equals NormalizedMin, prints labelX unchanged; each later
            // tick adds intervalX first. With X from 0 to 10 and ScaleDividers 5, the labels read
            // 0, 2, 4, 6, 8, 10.
            double labelX = data.X.Min;
            // Rounding to 3 decimals absorbs floating-point drift from repeated addition: a sum
            // meant to equal NormalizedMax can land slightly above it, and without rounding the
            // last tick would be dropped.
            for (double x = data.X.NormalizedMin; Math.Round(x, 3) <= data.X.NormalizedMax; x += intervalScaleX)
            {
                List<Point3D> subAxisPoints = new List<Point3D>();
                subAxisPoints.Add(new Point3D(x, data.Y.NormalizedMin, data.Z.NormalizedMin - zAxisOffset));
                // The tick is a stub 0.02 long pointing away from the plot in -Y.
                subAxisPoints.Add(new Point3D(x, data.Y.NormalizedMin - 0.02, data.Z.NormalizedMin - zAxisOffset));
                axesMeshBuilder.AddTube(subAxisPoints, scaleThickness, 9, false, false, false);


                // Each label reads one interval more than the one before it.
                CreateLabel(visualChild, Math.Round(x <= data.X.NormalizedMin ? labelX : labelX += intervalX, 3).ToString(),
                    new Point3D(x, data.Y.NormalizedMin - data.FontSize * 4, data.Z.NormalizedMin),
                    scaleFont);
            }
            // Four grid lines per tick; each runs from YMin to YMax on the floor, then up the back
            // wall at YMax to ZMax, as one tube.
            for (double x = data.X.NormalizedMin; Math.Round(x, 3) <= data.X.NormalizedMax; x += intervalMeshgridX)
            {
                List<Point3D> axisLine = new List<Point3D>();
                axisLine.Add(new Point3D(x, data.Y.NormalizedMin, data.Z.NormalizedMin - zAxisOffset));
                axisLine.Add(new Point3D(x, data.Y.NormalizedMax, data.Z.NormalizedMin - zAxisOffset));
                axisLine.Add(new Point3D(x, data.Y.NormalizedMax, data.Z.NormalizedMax - zAxisOffset));
                axesMeshBuilder.AddTube(axisLine, axisThickness, 9, false, false, false);
            }
            //change axis label according to the selected axis
            CreateLabel(visualChild, data.X.Label,
                    new Point3D(0.5, -0.2, 0),
                    axisFont);
        }


        /// <summary>
        /// Same pattern as the X face with the axes swapped: ticks point in -X along the XMin edge.
        /// Painted floor bands are added between consecutive grid lines.
        /// </summary>
        void CreateYFace(ModelVisual3D visualChild, MeshBuilder wireframeMeshBuilder, MeshBuilder axesMeshBuilder, Model3DGroup plotModel, double intervalWireframeY, double intervalScaleY, double intervalMeshgridY, double intervalY)
        {
            AddAxisWireframe(wireframeMeshBuilder, data.Y.NormalizedMin, data.Y.NormalizedMax, intervalWireframeY, false);
            double labelY = data.Y.Min;
            for (double y = data.Y.NormalizedMin; Math.Round(y, 3) <= data.Y.NormalizedMax; y += intervalScaleY)
            {
                List<Point3D> subAxisPoints = new List<Point3D>();
                subAxisPoints.Add(new Point3D(data.X.NormalizedMin, y, data.Z.NormalizedMin - zAxisOffset));
                subAxisPoints.Add(new Point3D(data.X.NormalizedMin - 0.02, y, data.Z.NormalizedMin - zAxisOffset));

                axesMeshBuilder.AddTube(subAxisPoints, scaleThickness, 9, false, false, false);


                // Same first-tick rule as the X labels: the raw minimum first, then one intervalY
                // more per tick.
                CreateLabel(visualChild, Math.Round(y <= data.Y.NormalizedMin ? labelY : labelY += intervalY, 3).ToString(),
                    new Point3D(data.X.NormalizedMin - data.FontSize * 4, y, data.Z.NormalizedMin),
                    scaleFont);



            }
            // Starts true because the first pass, at y = NormalizedMin, finds the freshly reset
            // queue uniform and flips the flag to false. That strip, lying below YMin, gets the
            // background material. The queue stays all false, so the next strip flips to true and
            // begins a painted run.
            bool alternatingGridFlag = true;
            ResetPaintedGridQueue();
            for (double y = data.Y.NormalizedMin; Math.Round(y, 3) <= data.Y.NormalizedMax; y += intervalMeshgridY)
            {
                List<Point3D> axisLine = new List<Point3D>();
                axisLine.Add(new Point3D(data.X.NormalizedMin, y, data.Z.NormalizedMin - zAxisOffset));
                axisLine.Add(new Point3D(data.X.NormalizedMax, y, data.Z.NormalizedMin - zAxisOffset));
                axisLine.Add(new Point3D(data.X.NormalizedMax, y, data.Z.NormalizedMax - zAxisOffset));


                axesMeshBuilder.AddTube(axisLine, axisThickness, 9, false, false, false);
                // Distinct().Skip(1).Any() is false only when every queued value is the same, so
                // the color flips only after paintedGridInterval strips of one color. After the
                // Ymin strip, strips 1 to 4 are painted, 5 to 8 background, 9 to 12 painted, and
                // so on.
                if (!paintedGridQueue.Distinct().Skip(1).Any()) alternatingGridFlag = !alternatingGridFlag;
                // Each strip lies flat just under ZMin, spanning the full X range between y -
                // intervalMeshgridY and y.
                plotModel.Children.Add(CreatePaintedGridZ(data.Z.NormalizedMin, data.X.NormalizedMax, data.X.NormalizedMin, y, intervalMeshgridY,
                    alternatingGridFlag
                        ? theme.PaintedGridMaterial
                        : MaterialHelper.CreateMaterial(theme.BackgroundBrush, 100, 255, true)));

                // Dequeueing before enqueueing keeps the window at exactly paintedGridInterval
                // entries, which the uniformity test depends on.
                paintedGridQueue.Dequeue();
                paintedGridQueue.Enqueue(alternatingGridFlag);
            }



            //change axis label according to the selected axis
            CreateLabel(visualChild, data.Y.Label,
                    new Point3D(-0.2, 0.5, 0),
                    axisFont);
        }

        /// <summary>
        /// Handles the vertical axis: ticks and labels up the back corner at XMin and YMax,
        /// horizontal grid lines around the two back walls (Y = YMax and X = XMax), and painted
        /// bands on both walls.
        /// </summary>
        void CreateZFace(ModelVisual3D visualChild, MeshBuilder axesMeshBuilder, Model3DGroup plotModel, double intervalMeshgridZ, double intervalScaleZ, double intervalZ)
        {

            double labelZ = data.Z.Min;
            // Starts one interval above NormalizedMin, so no tick or label is drawn at the base;
            // rounding to 5 decimals tolerates drift. Since z never equals NormalizedMin here,
            // every label adds intervalZ first: Z from 0 to 100 with 5 dividers gives 20, 40, 60,
            // 80, 100.
            for (double z = data.Z.NormalizedMin + intervalScaleZ; Math.Round(z, 5) <= data.Z.NormalizedMax; z += intervalScaleZ)
            {
                List<Point3D> subAxisPoints = new List<Point3D>();
                subAxisPoints.Add(new Point3D(data.X.NormalizedMin, data.Y.NormalizedMax, z - zAxisOffset));
                subAxisPoints.Add(new Point3D(data.X.NormalizedMin - 0.02, data.Y.NormalizedMax, z - zAxisOffset));

                axesMeshBuilder.AddTube(subAxisPoints, scaleThickness, 9, false, false, false);



                CreateLabel(visualChild, Math.Round(z <= data.Z.NormalizedMin ? labelZ : labelZ += intervalZ, 3).ToString(),
                    new Point3D(data.X.NormalizedMin - data.FontSize * 5, data.Y.NormalizedMax, z),
                    scaleFont);
            }


            ResetPaintedGridQueue();

            // Starts false because the NormalizedMin pass is skipped below. The first band,
            // between ZMin and the first grid line, therefore flips straight to true and is
            // painted, matching the lowest Y band.
            bool alternatingGridFlag = false;
            for (double z = data.Z.NormalizedMin; Math.Round(z, 5) <= data.Z.NormalizedMax; z += intervalMeshgridZ)
            {
                List<Point3D> axisLine = new List<Point3D>();
                // Each line runs along the YMax wall from XMin to XMax, then along the XMax wall
                // back to YMin.
                axisLine.Add(new Point3D(data.X.NormalizedMin, data.Y.NormalizedMax, z - zAxisOffset));
                axisLine.Add(new Point3D(data.X.NormalizedMax, data.Y.NormalizedMax, z - zAxisOffset));
                axisLine.Add(new Point3D(data.X.NormalizedMax, data.Y.NormalizedMin, z - zAxisOffset));

                axesMeshBuilder.AddTube(axisLine, axisThickness, 9, false, false, false);
                // On the first pass z was assigned NormalizedMin directly, so this exact test
                // matches it; no band is drawn there because it would reach below the floor.
                if (z != data.Z.NormalizedMin)
                {
                    if (!paintedGridQueue.Distinct().Skip(1).Any()) alternatingGridFlag = !alternatingGridFlag;
                    // Both walls take the same flag at each height, so their stripes line up
                    // around the corner.
                    plotModel.Children.Add(CreatePaintedGridX(data.Y.NormalizedMax, data.X.NormalizedMax, data.X.NormalizedMin, z, intervalMeshgridZ,
                        alternatingGridFlag ? theme.PaintedGridMaterial : MaterialHelper.CreateMaterial(theme.BackgroundBrush, 100, 255, true)));

                    plotModel.Children.Add(CreatePaintedGridY(data.X.NormalizedMax, data.Y.NormalizedMax, data.Y.NormalizedMin, z, intervalMeshgridZ,
                        alternatingGridFlag ? theme.PaintedGridMaterial : MaterialHelper.CreateMaterial(theme.BackgroundBrush, 100, 255, true)));

                    paintedGridQueue.Dequeue();
                    paintedGridQueue.Enqueue(alternatingGridFlag);
                }
            }



            //change axis label according to the selected axis
            
            CreateLabel(visualChild, data.Z.Label,
                    new Point3D(-0.2, 1, 0.25),
                    axisFont);
        }

        /// <summary>
        /// Refills the window with paintedGridInterval false values. The starting flags in both
        /// band loops assume this all-false state, so it must run before each loop.
        /// </summary>
        void ResetPaintedGridQueue()
        {
            paintedGridQueue.Clear();
            for (int i = 0; i < paintedGridInterval; i++)
                paintedGridQueue.Enqueue(false);
        }


        /// <summary>
        /// Adds one tube per step, following the surface at a fixed fractional grid index. For X
        /// the index is a column and the tube crosses all rows; for Y it is a row and the tube
        /// crosses all columns. Bilinear interpolation lets lines fall between data samples.
        /// </summary>
        void AddAxisWireframe(MeshBuilder wireframeMeshBuilder, double normalizedMin, double normalizedMax, double intervalWireframe, bool isXAxis)
        {
            // Decimal stepping avoids binary drift in the loop count. The bound is exclusive, so
            // no line is drawn at normalizedMax itself: a 0..1 range with step 0.1 gives ten
            // lines, at 0 through 0.9.
            for (decimal x = Convert.ToDecimal(normalizedMin); x < Convert.ToDecimal(normalizedMax); x += Convert.ToDecimal(intervalWireframe))
            {
                // tempAxis maps the position to 0..1, and j scales it to a fractional index: with
                // 21 columns, x = 0.35 gives j = 7.
                var tempAxis = (Convert.ToDouble(x) - normalizedMin) / (normalizedMax - normalizedMin);
                var j = tempAxis * (isXAxis ? columns - 1 : rows - 1);
                List<Point3D> wireframeTube = new List<Point3D>();
                for (int t = 0; t < (isXAxis ? rows : columns); t++)
                {
                    var tempBilinear = isXAxis
                        ? ChartHelper.BilinearInterpolation(data.Points, t, j)
                        : ChartHelper.BilinearInterpolation(data.Points, j, t);
                    wireframeTube.Add(tempBilinear);
                }
                wireframeMeshBuilder.AddTube(wireframeTube, wireframeThickness, 9, false, false, false);
            }
        }


        /// <summary>
        /// Places camera-facing text in the theme's label color at a scene position and attaches it
        /// to visualChild.
        /// </summary>
        void CreateLabel(ModelVisual3D visualChild, string text, Point3D position, double fontSize)
        {
            var label = new BillboardTextVisual3D
            {
                FontSize = fontSize,
                Foreground = theme.LabelsBrush,
                Text = text
            };
            label.Position = position;
            visualChild.Children.Add(label);
        }


        /// <summary>
        /// Builds one band on the wall at Y = fixedAxisMax, spanning the X range and running from
        /// height - heightIntervalNormalized up to height; the six positions form two triangles
        /// covering the rectangle.
        /// </summary>
        GeometryModel3D CreatePaintedGridX(double fixedAxisMax, double changeableAxisMax, double changeableAxisMin, double height, double heightIntervalNormalized, Material gridColor)
        {
            // With no TriangleIndices set, WPF treats each consecutive three positions as one
            // triangle.
            var points = new Point3DCollection
            {
                new Point3D(changeableAxisMax, fixedAxisMax, height - heightIntervalNormalized - zAxisOffset),
                new Point3D(changeableAxisMin, fixedAxisMax, height - heightIntervalNormalized - zAxisOffset),
                new Point3D(changeableAxisMin, fixedAxisMax, height - zAxisOffset),
                new Point3D(changeableAxisMin, fixedAxisMax, height - zAxisOffset),
                new Point3D(changeableAxisMax, fixedAxisMax, height - zAxisOffset),
                new Point3D(changeableAxisMax, fixedAxisMax, height - heightIntervalNormalized - zAxisOffset)
            };

            return CreatePaintedGridGeometryModel(points, false, gridColor);
        }

        /// <summary>
        /// Same band on the wall at X = fixedAxisMax, spanning the Y range instead.
        /// </summary>
        GeometryModel3D CreatePaintedGridY(double fixedAxisMax, double changeableAxisMax, double changeableAxisMin, double height, double heightIntervalNormalized, Material gridColor)
        {
            var points = new Point3DCollection
            {
                new Point3D(fixedAxisMax, changeableAxisMax, height - heightIntervalNormalized - zAxisOffset),
                new Point3D(fixedAxisMax, changeableAxisMin, height - heightIntervalNormalized - zAxisOffset),
                new Point3D(fixedAxisMax, changeableAxisMin, height - zAxisOffset),
                new Point3D(fixedAxisMax, changeableAxisMin, height - zAxisOffset),
                new Point3D(fixedAxisMax, changeableAxisMax, height - zAxisOffset),
                new Point3D(fixedAxisMax, changeableAxisMax, height - heightIntervalNormalized - zAxisOffset)
            };

            return CreatePaintedGridGeometryModel(points, true, gridColor);
        }

        /// <summary>
        /// Band lying flat on the floor at Z = fixedAxisMin; here height is a Y position, and the
        /// band spans the X range between height - heightIntervalNormalized and height.
        /// </summary>
        GeometryModel3D CreatePaintedGridZ(double fixedAxisMin, double changeableAxisMax, double changeableAxisMin, double height, double heightIntervalNormalized, Material gridColor)
        {
            var points = new Point3DCollection
            {
                new Point3D(changeableAxisMax, height - heightIntervalNormalized, fixedAxisMin - zAxisOffset),
                new Point3D(changeableAxisMin, height - heightIntervalNormalized, fixedAxisMin - zAxisOffset),
                new Point3D(changeableAxisMin, height, fixedAxisMin - zAxisOffset),
                new Point3D(changeableAxisMin, height, fixedAxisMin - zAxisOffset),
                new Point3D(changeableAxisMax, height, fixedAxisMin - zAxisOffset),
                new Point3D(changeableAxisMax, height - heightIntervalNormalized, fixedAxisMin - zAxisOffset)
            };

            return CreatePaintedGridGeometryModel(points, false, gridColor);
        }

        /// <summary>
        /// Uses the same material on both faces, so the band shows from either side regardless of
        /// triangle winding.
        /// </summary>
        GeometryModel3D CreatePaintedGridGeometryModel(Point3DCollection pointCollection, bool isYAxis, Material gridColor)
        {
            var geometry = new MeshGeometry3D
            {
                Positions = pointCollection
            };

            var paintedGridModel = new GeometryModel3D
            {
                Geometry = geometry,
                Material = gridColor,
                BackMaterial = gridColor
            };

            return paintedGridModel;
        }

        /// <summary>
        /// Adds three edges meeting at the back floor corner (XMax, YMax, ZMin): the vertical edge
        /// up to ZMax and the two floor edges reaching that corner from YMin and from XMin.
        /// </summary>
        GeometryModel3D CreateBacksideWireframe()
        {
            MeshBuilder wireframeMeshBuilder = new MeshBuilder();

            CreateBacksideMeshBuilder(wireframeMeshBuilder, data.X.NormalizedMax, data.Y.NormalizedMax, data.Z.NormalizedMax);

            CreateBacksideMeshBuilder(wireframeMeshBuilder, data.X.NormalizedMax, data.Y.NormalizedMin, data.Z.NormalizedMin);

            CreateBacksideMeshBuilder(wireframeMeshBuilder, data.X.NormalizedMin, data.Y.NormalizedMax, data.Z.NormalizedMin);

            return new GeometryModel3D(wireframeMeshBuilder.ToMesh(), theme.BacksideWireframeMaterial);
        }

        /// <summary>
        /// Draws one tube from (x, y) at floor height to (XMax, YMax) at height z, so the arguments
        /// that differ from that corner set the edge's direction. The builder passed in is
        /// returned.
        /// </summary>
        MeshBuilder CreateBacksideMeshBuilder(MeshBuilder wireframeMeshBuilder, double x, double y, double z)
        {
            List<Point3D> backsideLine = new List<Point3D>();
            backsideLine.Add(new Point3D(x, y, data.Z.NormalizedMin - zAxisOffset));
            backsideLine.Add(new Point3D(data.X.NormalizedMax, data.Y.NormalizedMax, z - zAxisOffset));
            wireframeMeshBuilder.AddTube(backsideLine, 0.002, 9, false, false, false);

            return wireframeMeshBuilder;
        }
    }
}
