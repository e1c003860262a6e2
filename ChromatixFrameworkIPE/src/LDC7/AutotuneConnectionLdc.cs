using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Xml.Linq;
using RalnoZa;
using ChromatixFrameworkIPE.AutotuneConnection;
using DataModel.Autotune;
using DataModel.Xml;
using LdcBaseCore;

namespace ChromatixFrameworkIPE.LDC7
{
    /// <summary>
    /// Base of the LDC Autotune connections: the starter node names the results file and holds the
    /// image frames; the tool answers in the results file only, so there is no Chromatix output to
    /// read back.
    /// </summary>
    public abstract class AutotuneConnectionLdc : AutotuneBase
    {
        /// <summary>
        /// Main LDC core
        /// </summary>
        protected readonly LDCISPModel m_ldcCore;
        /// <summary>
        /// Image the tool works on
        /// </summary>
        protected readonly ChromatixYuvImage m_image;

        protected AutotuneConnectionLdc(string name, LDCISPModel model, AutotuneRef aRef, ChromatixYuvImage image)
            : base(name, null, model, aRef)
        {
            m_ldcCore = model;
            m_image = image;
        }

        protected override void SaveNode(XElement xldc)
        {
            ResultXml.Save(xldc);
            xldc.Add(new AutotuneFileLdc(m_image, Model.Configuration).Save());
        }

        public override void ReadOutput()
        {
        }

        /// <summary>
        /// Calibration pattern settings of the RC_LDC tab.
        /// </summary>
        protected XElement SavePattern()
        {
            LDCConfiguration config = m_ldcCore.LDCConfig;
            return new XElement("Pattern",
                new XAttribute("Type", config.Calibrate_Pattern.Value),
                new XAttribute("BoardWidth", config.BoardSize_Width.Value),
                new XAttribute("BoardHeight", config.BoardSize_Height.Value),
                new XAttribute("SquareSize", config.Square_Size.Value),
                new XAttribute("ChessboardMaxResolution", config.ChessboardMaxResolution.Value),
                new XAttribute("FlipAroundHorizontalAxis", config.Input_FlipAroundHorizontalAxis.Value));
        }

        /// <summary>
        /// Grid layout of the software node (precision, bits, grid and image size).
        /// </summary>
        protected XElement SaveGrid()
        {
            var xgrid = new XElement("Grid");
            m_ldcCore.SaveNode(xgrid, m_image.YuvInfo.Width, m_image.YuvInfo.Height);
            return xgrid;
        }

        /// <summary>
        /// Points of one frame: &lt;Frame Index Success&gt;&lt;Point X Y/&gt;...&lt;/Frame&gt;, in image pixels.
        /// </summary>
        protected static XElement SaveFrame(int index, bool success, List<Point> points)
        {
            var xframe = new XElement("Frame", new XAttribute("Index", index), new XAttribute("Success", success));
            foreach (Point point in points)
            {
                xframe.Add(new XElement("Point", new XAttribute("X", point.X), new XAttribute("Y", point.Y)));
            }
            return xframe;
        }

        protected static List<Point> ReadPoints(XElement xframe)
        {
            return xframe.Elements("Point").Select(p => new Point((double)p.Attribute("X"), (double)p.Attribute("Y"))).ToList();
        }

        /// <summary>
        /// The grids come back as GridX and GridY, whitespace separated; a missing one leaves the
        /// model grid as it is.
        /// </summary>
        protected static void ReadGrid(XElement xresult, XmlWrapperArrFix x, XmlWrapperArrFix y)
        {
            XElement xgridX = xresult.Element("GridX");
            XElement xgridY = xresult.Element("GridY");
            if (xgridX != null && xgridY != null)
            {
                x.ValueString = xgridX.Value.Trim();
                y.ValueString = xgridY.Value.Trim();
            }
        }
    }

    /// <summary>
    /// Finds the circles of interest (pattern points) of every frame with the OpenCV finder.
    /// </summary>
    public class AutotuneConnectionLdcOpenCVFindCOI : AutotuneConnectionLdc
    {
        private readonly List<List<Point>> m_points;
        private readonly List<bool> m_success;

        public AutotuneConnectionLdcOpenCVFindCOI(LDCISPModel model, AutotuneRef aRef, ChromatixYuvImage image, List<List<Point>> points, List<bool> success)
            : this("LDC_OpenCVFindCOI", model, aRef, image, points, success)
        {
        }

        protected AutotuneConnectionLdcOpenCVFindCOI(string name, LDCISPModel model, AutotuneRef aRef, ChromatixYuvImage image, List<List<Point>> points, List<bool> success)
            : base(name, model, aRef, image)
        {
            m_points = points;
            m_success = success;
        }

        protected override void SaveNode(XElement xldc)
        {
            base.SaveNode(xldc);
            xldc.Add(SavePattern());
        }

        /// <summary>
        /// One Frame element per image frame, in frame order, replaces the lists.
        /// </summary>
        protected override void GetResults(XElement xresult)
        {
            m_points.Clear();
            m_success.Clear();
            foreach (XElement xframe in xresult.Elements("Frame"))
            {
                m_success.Add((bool)xframe.Attribute("Success"));
                m_points.Add(ReadPoints(xframe));
            }
        }
    }

    /// <summary>
    /// Finds the circles of interest with the tool's own finder.
    /// </summary>
    public class AutotuneConnectionLdcInnerFindCOI : AutotuneConnectionLdcOpenCVFindCOI
    {
        public AutotuneConnectionLdcInnerFindCOI(LDCISPModel model, AutotuneRef aRef, ChromatixYuvImage image, List<List<Point>> points, List<bool> success)
            : base("LDC_InnerFindCOI", model, aRef, image, points, success)
        {
        }
    }

    /// <summary>
    /// Calibrates the camera from the points found: camera matrix, distortion coefficients and
    /// extrinsic parameters are written back to their nodes, and Rms is the reprojection error.
    /// </summary>
    public class AutotuneConnectionLdcOpenCVCalcMatrix : AutotuneConnectionLdc
    {
        private readonly XmlWrapperFloat m_focalLengthX;
        private readonly XmlWrapperFloat m_focalLengthY;
        private readonly XmlWrapperFloat m_opticalCenterX;
        private readonly XmlWrapperFloat m_opticalCenterY;
        private readonly XmlWrapperArrFloat m_modelParameters;
        private readonly XmlWrapperArrFloat m_extrinsicParameters;
        private readonly List<List<Point>> m_points;
        private readonly List<bool> m_success;

        /// <summary>
        /// Reprojection error in pixels of the processed image
        /// </summary>
        public double Rms { get; private set; }

        public AutotuneConnectionLdcOpenCVCalcMatrix(LDCISPModel model, AutotuneRef aRef, ChromatixYuvImage image,
            XmlWrapperFloat focalLengthX, XmlWrapperFloat focalLengthY, XmlWrapperFloat opticalCenterX, XmlWrapperFloat opticalCenterY,
            XmlWrapperArrFloat modelParameters, XmlWrapperArrFloat extrinsicParameters, List<List<Point>> points, List<bool> success)
            : base("LDC_OpenCVCalcMatrix", model, aRef, image)
        {
            m_focalLengthX = focalLengthX;
            m_focalLengthY = focalLengthY;
            m_opticalCenterX = opticalCenterX;
            m_opticalCenterY = opticalCenterY;
            m_modelParameters = modelParameters;
            m_extrinsicParameters = extrinsicParameters;
            m_points = points;
            m_success = success;
        }

        /// <summary>
        /// Only frames whose points were found are sent.
        /// </summary>
        protected override void SaveNode(XElement xldc)
        {
            base.SaveNode(xldc);
            xldc.Add(SavePattern());
            LDCConfiguration config = m_ldcCore.LDCConfig;
            xldc.Add(new XElement("Model",
                new XAttribute("Type", m_ldcCore.ldc_model_type.Value),
                new XAttribute("CoefficientsCount", m_ldcCore.CoefficientsCount.Value),
                new XAttribute("FixAspectRatio", config.Calibrate_FixAspectRatio.Value),
                new XAttribute("ZeroTangentialDistortion", config.Calibrate_AssumeZeroTangentialDistortion.Value),
                new XAttribute("FixPrincipalPointAtTheCenter", config.Calibrate_FixPrincipalPointAtTheCenter.Value)));
            xldc.Add(new XElement("CameraMatrix", string.Format(CultureInfo.InvariantCulture, "{0} 0 {1} 0 {2} {3} 0 0 1",
                m_focalLengthX.Value, m_opticalCenterX.Value, m_focalLengthY.Value, m_opticalCenterY.Value)));
            xldc.Add(new XElement("DistortionCoeffs", m_modelParameters.NodeValue));
            xldc.Add(new XElement("ExtrinsicParameters", m_extrinsicParameters.NodeValue));
            for (int i = 0; i < m_points.Count && i < m_success.Count; i++)
            {
                if (m_success[i])
                {
                    xldc.Add(SaveFrame(i, true, m_points[i]));
                }
            }
        }

        /// <summary>
        /// CameraMatrix is row major (fx 0 cx 0 fy cy 0 0 1), as the node is sent.
        /// </summary>
        protected override void GetResults(XElement xresult)
        {
            Rms = (double?)xresult.Attribute("Rms") ?? 0;
            string[] matrix = xresult.Element("CameraMatrix")?.Value.Split(new[] { ' ', '\t', '\r', '\n' }, System.StringSplitOptions.RemoveEmptyEntries);
            if (matrix != null && matrix.Length == 9)
            {
                m_focalLengthX.Value = float.Parse(matrix[0], CultureInfo.InvariantCulture);
                m_opticalCenterX.Value = float.Parse(matrix[2], CultureInfo.InvariantCulture);
                m_focalLengthY.Value = float.Parse(matrix[4], CultureInfo.InvariantCulture);
                m_opticalCenterY.Value = float.Parse(matrix[5], CultureInfo.InvariantCulture);
            }
            XElement xcoeffs = xresult.Element("DistortionCoeffs");
            if (xcoeffs != null)
            {
                m_modelParameters.ValueString = xcoeffs.Value.Trim();
            }
            XElement xextrinsic = xresult.Element("ExtrinsicParameters");
            if (xextrinsic != null)
            {
                m_extrinsicParameters.ValueString = xextrinsic.Value.Trim();
            }
        }
    }

    /// <summary>
    /// Calculates the undistorted-to-input grid (XParams, YParams) from the camera model.
    /// </summary>
    public class AutotuneConnectionLdcGridCalc : AutotuneConnectionLdc
    {
        private readonly string m_cameraMatrix;
        private readonly XmlWrapperArrFloat m_modelParameters;
        private readonly XmlWrapperArrFloat m_extrinsicParameters;

        public AutotuneConnectionLdcGridCalc(LDCISPModel model, AutotuneRef aRef, ChromatixYuvImage image, string cameraMatrix, XmlWrapperArrFloat modelParameters, XmlWrapperArrFloat extrinsicParameters)
            : base("LDC_GridCalc", model, aRef, image)
        {
            m_cameraMatrix = cameraMatrix;
            m_modelParameters = modelParameters;
            m_extrinsicParameters = extrinsicParameters;
        }

        protected override void SaveNode(XElement xldc)
        {
            base.SaveNode(xldc);
            xldc.Add(SaveGrid());
            xldc.Add(new XElement("Model", new XAttribute("Type", m_ldcCore.ldc_model_type.Value)));
            xldc.Add(new XElement("CameraMatrix", m_cameraMatrix));
            xldc.Add(new XElement("DistortionCoeffs", m_modelParameters.NodeValue));
            xldc.Add(new XElement("ExtrinsicParameters", m_extrinsicParameters.NodeValue));
        }

        protected override void GetResults(XElement xresult)
        {
            ReadGrid(xresult, m_ldcCore.XParams, m_ldcCore.YParams);
        }
    }

    /// <summary>
    /// Calculates the input-to-undistorted grid (XDistortedParams, YDistortedParams) as the inverse
    /// of the undistorted-to-input grid.
    /// </summary>
    public class AutotuneConnectionLdcGridReverse : AutotuneConnectionLdc
    {
        public AutotuneConnectionLdcGridReverse(LDCISPModel model, AutotuneRef aRef, ChromatixYuvImage image)
            : base("LDC_GridReverse", model, aRef, image)
        {
        }

        protected override void SaveNode(XElement xldc)
        {
            base.SaveNode(xldc);
            xldc.Add(SaveGrid());
            xldc.Add(new XElement("GridX", m_ldcCore.XParams.NodeValue));
            xldc.Add(new XElement("GridY", m_ldcCore.YParams.NodeValue));
        }

        protected override void GetResults(XElement xresult)
        {
            ReadGrid(xresult, m_ldcCore.XDistortedParams, m_ldcCore.YDistortedParams);
        }
    }
}
