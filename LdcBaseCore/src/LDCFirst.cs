/*
 * Wraps lens distortion correction settings stored as XML configuration nodes and adds grid
 * sizing, calibration checks and grid file import and export on top of them. GridData derives
 * fixed grid and virtual image dimensions from a single geometry node, and LDCISPModel reads and
 * writes this data through LDCConfiguration and wrapper properties that subclasses may override.
 * The constructor hooks paired valid flags and paired geometry nodes so that a change to one
 * member of a pair is copied to the other. The four grid arrays are abstract, and the import,
 * export and node dump methods read or fill them.
 */
using System;
using System.Text;
using System.Xml.Linq;

using DataModel.Xml;
using DataModel.Xsd;
using DataModel.Ini;
using DataModel.ISPCode;
using DataModel.ProjectItems;
using DataModel.Modules;
using DataModel.Simulator;

namespace LdcBaseCore
{
	public class GridData
	{
		// const number
		public int Precision { get { return 3 + (int)((GeometryData==null) ? 0 : GeometryData.Value); } }
		/// <summary>
		/// Fixed at 2, so GridWidth and GridHeight always take the three-cell padding branch.
		/// </summary>
		public int ExtrapolateType { get { return 2; } }
		/// <summary>
		/// Scales a base of 4 by 3 times 2048 with the grid precision; precision 4 gives 4 * 2048 *
		/// 16 = 131072 wide and 98304 high.
		/// </summary>
		public int VirtualWidth { get { return 4 * 2048 * (1 << Precision); } }
		public int VirtualHeight { get { return 3 * 2048 * (1 << Precision); } }
		/// <summary>
		/// Precision is 3 plus the geometry value, or 3 when there is no geometry node. A geometry
		/// value of 1 gives precision 4, so the grid is 4 * 16 + 3 = 67 cells wide and 3 * 16 + 3 =
		/// 51 cells high.
		/// </summary>
		public int GridWidth { get { return 4 * (1 << Precision) + ((ExtrapolateType == 2) ? 3 : 1); } }
		public int GridHeight { get { return 3 * (1 << Precision) + ((ExtrapolateType == 2) ? 3 : 1); } }
		// node wrapper
		public XmlWrapperFix GeometryData { get; private set; }
		// ctor
		public GridData(XmlWrapperFix geometryData)
		{
			GeometryData = geometryData;
		}
	}

	/// <summary>
	/// Maps the four grid arrays to INI keys through the base indexer, with each array held as a
	/// single string value.
	/// </summary>
	public class GridsDataFile: IniFile
	{
		public string ldc_in2out_grid_x { get { return this["ldc_in2out_grid_x"]; } set { this["ldc_in2out_grid_x"] = value; } }
		public string ldc_in2out_grid_y { get { return this["ldc_in2out_grid_y"]; } set { this["ldc_in2out_grid_y"] = value; } }
		public string ldc_out2in_grid_x { get { return this["ldc_out2in_grid_x"]; } set { this["ldc_out2in_grid_x"] = value; } }
		public string ldc_out2in_grid_y { get { return this["ldc_out2in_grid_y"]; } set { this["ldc_out2in_grid_y"] = value; } }
		public GridsDataFile(string path) : base(path) { }
	}

	/// <summary>
	/// Each property looks up the first child node with that name and casts it with "as", so a
	/// missing node or a wrapper of another type yields null rather than an exception.
	/// </summary>
	public abstract class LDCConfiguration : ISPConfiguration
	{
		// LDC Calculate and Project tab
		public XmlWrapperFix ChessboardMaxResolution { get { return Node["ChessboardMaxResolution", 0] as XmlWrapperFix; } }
		public XmlWrapperFix ldc_model_type { get { return Node["ldc_model_type", 0] as XmlWrapperFix; } }
		public XmlWrapperFix CoefficientsCount { get { return Node["CoefficientsCount", 0] as XmlWrapperFix; } }
		public XmlWrapperFloat focal_length_x { get { return Node["focal_length_x", 0] as XmlWrapperFloat; } }
		public XmlWrapperFloat focal_length_y { get { return Node["focal_length_y", 0] as XmlWrapperFloat; } }
		public XmlWrapperFloat optical_center_x { get { return Node["optical_center_x", 0] as XmlWrapperFloat; } }
		public XmlWrapperFloat optical_center_y { get { return Node["optical_center_y", 0] as XmlWrapperFloat; } }
		public XmlWrapperArrFloat DistortionCoeffs { get { return Node["DistortionCoeffs", 0] as XmlWrapperArrFloat; } }
		public XmlWrapperArrFloat ExtrinsicParameters { get { return Node["ExtrinsicParameters", 0] as XmlWrapperArrFloat; } }
		public XmlWrapperDouble Rms { get { return Node["Rms", 0] as XmlWrapperDouble; } }
		public XmlWrapperBool ShowHideCOI { get { return Node["ShowHideCOI", 0] as XmlWrapperBool; } }
		public XmlWrapperBool ShowHideGrid { get { return Node["ShowHideGrid", 0] as XmlWrapperBool; } }
		public XmlWrapperBool In2OutGrid { get { return Node["In2OutGrid", 0] as XmlWrapperBool; } }
		// RC_LDC tab
		public XmlWrapperFix BoardSize_Width { get { return Node["BoardSize_Width", 0] as XmlWrapperFix; } }
		public XmlWrapperFix BoardSize_Height { get { return Node["BoardSize_Height", 0] as XmlWrapperFix; } }
		public XmlWrapperFix Square_Size { get { return Node["Square_Size", 0] as XmlWrapperFix; } }
		public XmlWrapperEnum Calibrate_Pattern { get { return Node["Calibrate_Pattern", 0] as XmlWrapperEnum; } }
		public XmlWrapperFix Input_FlipAroundHorizontalAxis { get { return Node["Input_FlipAroundHorizontalAxis", 0] as XmlWrapperFix; } }
		public XmlWrapperFix Input_Delay { get { return Node["Input_Delay", 0] as XmlWrapperFix; } }
		public XmlWrapperFix Calibrate_NumOfFrameToUse { get { return Node["Calibrate_NumOfFrameToUse", 0] as XmlWrapperFix; } }
		public XmlWrapperBool Calibrate_FixAspectRatio { get { return Node["Calibrate_FixAspectRatio", 0] as XmlWrapperBool; } }
		public XmlWrapperBool Calibrate_AssumeZeroTangentialDistortion { get { return Node["Calibrate_AssumeZeroTangentialDistortion", 0] as XmlWrapperBool; } }
		public XmlWrapperFix Calibrate_FixPrincipalPointAtTheCenter { get { return Node["Calibrate_FixPrincipalPointAtTheCenter", 0] as XmlWrapperFix; } }
		public XmlWrapperString Write_outputFileName { get { return Node["Write_outputFileName", 0] as XmlWrapperString; } }
		public XmlWrapperFix Write_DetectedFeaturePoints { get { return Node["Write_DetectedFeaturePoints", 0] as XmlWrapperFix; } }
		public XmlWrapperFix Write_extrinsicParameters { get { return Node["Write_extrinsicParameters", 0] as XmlWrapperFix; } }
		public XmlWrapperFix Show_UndistortedImage { get { return Node["Show_UndistortedImage", 0] as XmlWrapperFix; } }

		// ctor
		protected LDCConfiguration(XsdSchema xsdSchema, string xmlBaseContent, ISPBaseModel model)
			: base(xsdSchema, xmlBaseContent, model) { }
	}

	/// <summary>
	/// The member names must match the strings stored in Calibrate_Pattern, because
	/// CalibratePattern converts in both directions by name.
	/// </summary>
	public enum LdcPattern { CHESSBOARD, CIRCLES_GRID, ASYMMETRIC_CIRCLES_GRID }

	public abstract class LDCISPModel : ISPBaseModel
	{
		// LDC configuration instance
		public LDCConfiguration LDCConfig { get { return Configuration as LDCConfiguration; } }

		// algo wrapper accessor
		public GridData LdcGrid { get; private set; }

		// subclassing
		public event System.Action GridChanged;

		#region Reserved
		// Software node wrappers, null unless provided by a subclass
		public virtual XmlWrapperFix ld_u2i_grid_valid { get { return null; } }
		/// <summary>
		/// The base class returns null for these, and the constructor hooks events only when both
		/// members of a pair are non-null.
		/// </summary>
		public virtual XmlWrapperFix ld_i2u_grid_valid { get { return null; } }
		public virtual XmlWrapperFix grid_geometry { get { return null; } }
		public virtual XmlWrapperFix grid_geometry_transform { get { return null; } }
		public virtual XmlWrapperFix ldc_calib_domain { get { return null; } }
		#endregion
		/// <summary>
		/// These forward to the configuration nodes by default, so a subclass can point them at
		/// other nodes without changing CameraMatrix or IsValidMatrix.
		/// </summary>
		public virtual XmlWrapperFix ldc_model_type { get { return LDCConfig.ldc_model_type; } }
		public virtual XmlWrapperFix CoefficientsCount { get { return LDCConfig.CoefficientsCount; } }
		public virtual XmlWrapperArrFloat model_parameters { get { return LDCConfig.DistortionCoeffs; } }

		public virtual XmlWrapperFloat focal_length_x { get { return LDCConfig.focal_length_x; } }
		public virtual XmlWrapperFloat focal_length_y { get { return LDCConfig.focal_length_y; } }
		public virtual XmlWrapperFloat optical_center_x { get { return LDCConfig.optical_center_x; } }
		public virtual XmlWrapperFloat optical_center_y { get { return LDCConfig.optical_center_y; } }

		// subclassing
		public abstract XmlWrapperArrFix XParams { get; }
		/// <summary>
		/// Subclasses provide these grid arrays; import, export and SaveNode index into them
		/// directly.
		/// </summary>
		public abstract XmlWrapperArrFix YParams { get; }
		public abstract XmlWrapperArrFix XDistortedParams { get; }
		public abstract XmlWrapperArrFix YDistortedParams { get; }

		public string CameraMatrix
		{
			get
			{
				// Produces a row-major 3x3 matrix string. For example, fx 1000, cx 960, fy 1000
				// and cy 540 give "1000 0 960 0 1000 540 0 0 1". Indices 0, 2, 4 and 5 are the
				// ones named in the IsValidMatrix messages.
				return string.Format("{0} 0 {1} 0 {2} {3} 0 0 1", focal_length_x.Value, optical_center_x.Value, focal_length_y.Value, optical_center_y.Value);
			}
		}

		public LDCISPModel(ProjectItemModule module,
			SimulatorDumpManager dumper,
			DumpType[] dumpModes,
			DumpType dumpDefault)
			: base(module, dumper, dumpModes, dumpDefault)
		{
			// GridData keeps a reference to the geometry wrapper, so Precision follows later
			// changes to its value instead of a copy made here.
			LdcGrid = new GridData(grid_geometry);

			// hook xml wrapper events
			if ((ld_u2i_grid_valid != null) && (ld_i2u_grid_valid != null))
			{
				// One handler serves both flags, so an update to either one writes its new string
				// to both and keeps them equal.
				ld_u2i_grid_valid.ValueUpdated += SyncLdcGridValid;
				ld_i2u_grid_valid.ValueUpdated += SyncLdcGridValid;
			}
			if ((grid_geometry != null) && (grid_geometry_transform != null))
			{
				grid_geometry.ValueUpdated += SyncLdcGridGeometry;
				grid_geometry_transform.ValueUpdated += SyncLdcGridGeometry;
			}
		}

		#region Callback implementations
		/// <summary>
		/// Ignores the sender and the old value; only the new string is copied to both flags.
		/// </summary>
		protected void SyncLdcGridValid(XmlWrapper sender, string oldValue, string newValue)
		{
			ld_u2i_grid_valid.ValueString = newValue;
			ld_i2u_grid_valid.ValueString = newValue;
		}
		/// <summary>
		/// Virtual so that a subclass can change how the geometry pair is kept in step.
		/// </summary>
		protected virtual void SyncLdcGridGeometry(XmlWrapper sender, string oldValue, string newValue)
		{
			grid_geometry.ValueString = newValue;
			grid_geometry_transform.ValueString = newValue;
		}
		#endregion

		// LDC calibration valid check
		public string IsValidMatrix(int width, int height, float rangeMax)
		{
			StringBuilder sb = new StringBuilder();
			// The accepted band is symmetric in ratio terms. With rangeMax 1.2, rangeMin is about
			// 0.833. For width 1920, a cx of 960 gives ratio 1.0 and passes, while a cx of 700
			// gives about 0.729 and is reported.
			float rangeMin = 1.0f / rangeMax;

			float centerXRatio = optical_center_x.Value / ((float)width / 2.0f);
			float centerYRatio = (float)optical_center_y.Value / ((float)height / 2.0f);
			// Compares the two focal lengths with each other rather than with the image size.
			float focalXYRatio = (float)(focal_length_x.Value / focal_length_y.Value);

			// make sure it is close to image center
			if (centerXRatio < rangeMin || centerXRatio > rangeMax)
			{
				sb.AppendLine(string.Format("cameraMatrix[2] {0} should be close to half of image width {1}.",
					optical_center_x.Value, width / 2.0));
				sb.AppendLine(string.Format("ratio = {0}.", centerXRatio));
			}
			if (centerYRatio < rangeMin || centerYRatio > rangeMax)
			{
				sb.AppendLine(string.Format("cameraMatrix[5] {0} should be close to half of image height {1}.",
					optical_center_y.Value, height / 2.0));
				sb.AppendLine(string.Format("ratio = {0}.", centerYRatio));
			}
			if (focalXYRatio < rangeMin || focalXYRatio > rangeMax)
			{
				sb.AppendLine(string.Format("cameraMatrix[0] {0} should be close to cameraMatrix[4] {1}.",
					focal_length_x.Value, focal_length_y.Value));
				sb.AppendLine(string.Format("ratio = {0}.", focalXYRatio));
			}
			// The advice lines are added only when at least one check failed, so a fully valid
			// matrix returns an empty string.
			if (sb.Length > 0)
			{
				sb.AppendLine("The given content is not good enough for LDC calibration.");
				sb.AppendLine("Please consider replacing/adding more images.");
			}
			return sb.ToString();
		}

		// invoke by managed LDC data
		public void OnGridChanged()
		{
			// The null check avoids raising the event when nothing has subscribed.
			if (GridChanged != null)
			{
				GridChanged();
			}
		}

		// LDC configuration shortcut
		public LdcPattern CalibratePattern
		{
			get
			{
				// Enum.Parse is case-sensitive here and throws if the stored string is not one of
				// the LdcPattern names.
				return (LdcPattern)Enum.Parse(typeof(LdcPattern), LDCConfig.Calibrate_Pattern.Value);
			}
			set
			{
				LDCConfig.Calibrate_Pattern.Value = value.ToString();
			}
		}

		// software node dump
		public void SaveNode(XElement xldc, int width, int height)
		{
			// save isp software node
			xldc.Add(new XAttribute("Precision", LdcGrid.Precision));
			// Bits and Quantisation are taken from XParams alone and written once for all four
			// arrays.
			xldc.Add(new XAttribute("Bits", XParams.Bits));
			xldc.Add(new XAttribute("Quantisation", XParams.Quantisation));
			xldc.Add(new XAttribute("ExtrapolateType", LdcGrid.ExtrapolateType));
			xldc.Add(new XAttribute("GridWidth", LdcGrid.GridWidth));
			xldc.Add(new XAttribute("GridHeight", LdcGrid.GridHeight));
			xldc.Add(new XAttribute("Width", width));
			xldc.Add(new XAttribute("Height", height));
		}

		/// <summary>
		/// Keys named out2in fill XParams and YParams and drive ld_u2i_grid_valid, while keys named
		/// in2out fill the distorted arrays and drive ld_i2u_grid_valid. Flags are only ever set to
		/// 1 and are never cleared. A token counts as zero only when it is exactly "0", so "0.0"
		/// marks the grid as valid.
		/// </summary>
		public bool ImportGridsFromFile(string fileName)
		{
			// import grid data from ini file
			var gridFile = new GridsDataFile(fileName);
			char[] separator = { ' ', '\t', ',' };
			bool isNonZero = false;

			// check raw grid valid flag
			var contents = gridFile.Split(string.Empty, "ldc_out2in_grid_x", separator);
			// Tokens are written by position, so element i of the array receives the i-th token of
			// the key.
			for (int i = 0; i < contents.Length; ++i)
			{
				XParams[i] = contents[i];
				if (contents[i] != "0") { isNonZero = true; }
			}
			contents = gridFile.Split(string.Empty, "ldc_out2in_grid_y", separator);
			for (int i = 0; i < contents.Length; ++i)
			{
				YParams[i] = contents[i];
				if (contents[i] != "0") { isNonZero = true; }
			}
			if (isNonZero)
			{
				if (ld_u2i_grid_valid != null) { ld_u2i_grid_valid.Value = 1; }
			}

			// check distorted grid valid flag
			isNonZero = false;
			contents = gridFile.Split(string.Empty, "ldc_in2out_grid_x", separator);
			for (int i = 0; i < contents.Length; ++i)
			{
				XDistortedParams[i] = contents[i];
				if (contents[i] != "0") { isNonZero = true; }
			}
			contents = gridFile.Split(string.Empty, "ldc_in2out_grid_y", separator);
			for (int i = 0; i < contents.Length; ++i)
			{
				YDistortedParams[i] = contents[i];
				if (contents[i] != "0") { isNonZero = true; }
			}
			if (isNonZero)
			{
				if (ld_i2u_grid_valid != null) { ld_i2u_grid_valid.Value = 1; }
			}
			return isNonZero;
		}

		public void ExportGridsToFile(string fileName)
		{
			// ouput grid data to ini file
			var gridFile = new GridsDataFile(fileName);
			// The key-to-array mapping mirrors ImportGridsFromFile, so an exported file can be
			// imported back into the same arrays.
			gridFile.ldc_in2out_grid_x = XDistortedParams.NodeValue;
			gridFile.ldc_in2out_grid_y = YDistortedParams.NodeValue;
			gridFile.ldc_out2in_grid_x = XParams.NodeValue;
			gridFile.ldc_out2in_grid_y = YParams.NodeValue;
			gridFile.Save(null);
		}

		// sync hook invoked before saving, empty by default
		protected virtual void ConfigSync() { }
		/// <summary>
		/// ConfigSync runs before base.Save, so any values a subclass pushes into the configuration
		/// are included in what gets saved.
		/// </summary>
		public override void Save()
		{
			ConfigSync();

			// save config
			base.Save();
		}
	}

	// simulator mode
	public class SimulatorDumpManagerLdc : SimulatorDumpManager
	{
		public SimulatorDumpManagerLdc() : base() { }
	}
}
