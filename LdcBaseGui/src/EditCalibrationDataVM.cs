using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using DataModel.Xml;
using LdcBaseCore;

namespace LdcBaseGui
{
  /// <summary>
  /// View model of the calibration data dialog: the camera matrix values and distortion
  /// coefficients of the model, and the points of its grid.
  /// </summary>
  public class EditCalibrationDataVM
  {
    /// <summary>
    /// Grid entries are whole numbers; other input is ignored by GridLine.
    /// </summary>
    static readonly Regex m_gridValueRegex = new Regex("^[-+]?[0-9]+$");

    public XmlWrapperFloat focal_length_x { get; }
    public XmlWrapperFloat focal_length_y { get; }
    public XmlWrapperFloat optical_center_x { get; }
    public XmlWrapperFloat optical_center_y { get; }
    public XmlWrapperArrFloat model_parameters { get; }

    public List<GridLine> GridLines { get; } = new List<GridLine>();

    public EditCalibrationDataVM(LDCISPModel model)
    {
      focal_length_x = model.focal_length_x;
      focal_length_y = model.focal_length_y;
      optical_center_x = model.optical_center_x;
      optical_center_y = model.optical_center_y;
      model_parameters = model.model_parameters;

      // One line per grid point, over the entries both coordinate arrays hold.
      int count = Math.Min(model.XParams.ArrLength, model.YParams.ArrLength);
      for (int i = 0; i < count; i++)
      {
        GridLines.Add(new GridLine(i, model.XParams, model.YParams, m_gridValueRegex));
      }
    }
  }
}
