using System;

/// This is auto-generated code please do not edit manually

namespace ica_3_0_0
{
  public class chromatix_ica30_reserveTypeClass
  {
    public chromatix_ica30_reserveTypeClass.model_parameters_tabClass model_parameters_tab;
    public chromatix_ica30_reserveTypeClass.res_lut_param_1_tabClass res_lut_param_1_tab;
    public chromatix_ica30_reserveTypeClass.res_lut_param_2_tabClass res_lut_param_2_tab;
    public RalnoZa.Parameter Parameter
    {
      get
      {
        return m_parameter;
      }
      set
      {
        Initialize(value);
      }
    }

    public event EventHandler Modified;
    public chromatix_ica30_reserveTypeClass(RalnoZa.Parameter parameter = null)
    {
      m_parameter = null;
      if (parameter != null)
      {
        Initialize(parameter);
      }
    }

    protected RalnoZa.Parameter m_parameter;

    private void Initialize(RalnoZa.Parameter parameter)
    {
      if (m_parameter != null)
      {
        m_parameter.Modified -= HeaderObject_Modified;
      }
      m_parameter = parameter;
      model_parameters_tab = new model_parameters_tabClass(m_parameter.Find("model_parameters_tab"));
      res_lut_param_1_tab = new res_lut_param_1_tabClass(m_parameter.Find("res_lut_param_1_tab"));
      res_lut_param_2_tab = new res_lut_param_2_tabClass(m_parameter.Find("res_lut_param_2_tab"));
      m_parameter.Modified += HeaderObject_Modified;
    }

    private void HeaderObject_Modified(object sender, EventArgs e)
    {
      if (Modified != null)
      {
        Modified(this, new EventArgs());
      }
    }

    public RalnoZa.Parameter ctc_grid_transform_geometryParameter
    {
      get
      {
        return m_parameter["ctc_grid_transform_geometry"];
      }
    }

    public UInt32 ctc_grid_transform_geometry
    {
      get
      {
        return (UInt32)ctc_grid_transform_geometryParameter.Value;
      }
      set
      {
        ctc_grid_transform_geometryParameter.Value = value;
      }
    }

    public RalnoZa.Parameter opg_invalid_output_treatment_calculateParameter
    {
      get
      {
        return m_parameter["opg_invalid_output_treatment_calculate"];
      }
    }

    public UInt32 opg_invalid_output_treatment_calculate
    {
      get
      {
        return (UInt32)opg_invalid_output_treatment_calculateParameter.Value;
      }
      set
      {
        opg_invalid_output_treatment_calculateParameter.Value = value;
      }
    }

    public RalnoZa.Parameter opg_invalid_output_treatment_yParameter
    {
      get
      {
        return m_parameter["opg_invalid_output_treatment_y"];
      }
    }

    public UInt32 opg_invalid_output_treatment_y
    {
      get
      {
        return (UInt32)opg_invalid_output_treatment_yParameter.Value;
      }
      set
      {
        opg_invalid_output_treatment_yParameter.Value = value;
      }
    }

    public RalnoZa.Parameter opg_invalid_output_treatment_cbParameter
    {
      get
      {
        return m_parameter["opg_invalid_output_treatment_cb"];
      }
    }

    public UInt32 opg_invalid_output_treatment_cb
    {
      get
      {
        return (UInt32)opg_invalid_output_treatment_cbParameter.Value;
      }
      set
      {
        opg_invalid_output_treatment_cbParameter.Value = value;
      }
    }

    public RalnoZa.Parameter opg_invalid_output_treatment_crParameter
    {
      get
      {
        return m_parameter["opg_invalid_output_treatment_cr"];
      }
    }

    public UInt32 opg_invalid_output_treatment_cr
    {
      get
      {
        return (UInt32)opg_invalid_output_treatment_crParameter.Value;
      }
      set
      {
        opg_invalid_output_treatment_crParameter.Value = value;
      }
    }

    public RalnoZa.Parameter ld_u2i_grid_validParameter
    {
      get
      {
        return m_parameter["ld_u2i_grid_valid"];
      }
    }

    public UInt32 ld_u2i_grid_valid
    {
      get
      {
        return (UInt32)ld_u2i_grid_validParameter.Value;
      }
      set
      {
        ld_u2i_grid_validParameter.Value = value;
      }
    }

    public RalnoZa.Parameter ld_i2u_grid_validParameter
    {
      get
      {
        return m_parameter["ld_i2u_grid_valid"];
      }
    }

    public UInt32 ld_i2u_grid_valid
    {
      get
      {
        return (UInt32)ld_i2u_grid_validParameter.Value;
      }
      set
      {
        ld_i2u_grid_validParameter.Value = value;
      }
    }

    public RalnoZa.Parameter ld_i2u_grid_geometryParameter
    {
      get
      {
        return m_parameter["ld_i2u_grid_geometry"];
      }
    }

    public UInt32 ld_i2u_grid_geometry
    {
      get
      {
        return (UInt32)ld_i2u_grid_geometryParameter.Value;
      }
      set
      {
        ld_i2u_grid_geometryParameter.Value = value;
      }
    }

    public RalnoZa.Parameter ld_full_out_widthParameter
    {
      get
      {
        return m_parameter["ld_full_out_width"];
      }
    }

    public UInt32 ld_full_out_width
    {
      get
      {
        return (UInt32)ld_full_out_widthParameter.Value;
      }
      set
      {
        ld_full_out_widthParameter.Value = value;
      }
    }

    public RalnoZa.Parameter ld_full_out_heightParameter
    {
      get
      {
        return m_parameter["ld_full_out_height"];
      }
    }

    public UInt32 ld_full_out_height
    {
      get
      {
        return (UInt32)ld_full_out_heightParameter.Value;
      }
      set
      {
        ld_full_out_heightParameter.Value = value;
      }
    }

    public RalnoZa.Parameter ldc_model_typeParameter
    {
      get
      {
        return m_parameter["ldc_model_type"];
      }
    }

    public UInt32 ldc_model_type
    {
      get
      {
        return (UInt32)ldc_model_typeParameter.Value;
      }
      set
      {
        ldc_model_typeParameter.Value = value;
      }
    }

    public RalnoZa.Parameter focal_length_xParameter
    {
      get
      {
        return m_parameter["focal_length_x"];
      }
    }

    public Single focal_length_x
    {
      get
      {
        return (Single)focal_length_xParameter.Value;
      }
      set
      {
        focal_length_xParameter.Value = value;
      }
    }

    public RalnoZa.Parameter focal_length_yParameter
    {
      get
      {
        return m_parameter["focal_length_y"];
      }
    }

    public Single focal_length_y
    {
      get
      {
        return (Single)focal_length_yParameter.Value;
      }
      set
      {
        focal_length_yParameter.Value = value;
      }
    }

    public RalnoZa.Parameter optical_center_xParameter
    {
      get
      {
        return m_parameter["optical_center_x"];
      }
    }

    public Single optical_center_x
    {
      get
      {
        return (Single)optical_center_xParameter.Value;
      }
      set
      {
        optical_center_xParameter.Value = value;
      }
    }

    public RalnoZa.Parameter optical_center_yParameter
    {
      get
      {
        return m_parameter["optical_center_y"];
      }
    }

    public Single optical_center_y
    {
      get
      {
        return (Single)optical_center_yParameter.Value;
      }
      set
      {
        optical_center_yParameter.Value = value;
      }
    }

    public RalnoZa.Parameter image_size_distorted_xParameter
    {
      get
      {
        return m_parameter["image_size_distorted_x"];
      }
    }

    public UInt32 image_size_distorted_x
    {
      get
      {
        return (UInt32)image_size_distorted_xParameter.Value;
      }
      set
      {
        image_size_distorted_xParameter.Value = value;
      }
    }

    public RalnoZa.Parameter image_size_distorted_yParameter
    {
      get
      {
        return m_parameter["image_size_distorted_y"];
      }
    }

    public UInt32 image_size_distorted_y
    {
      get
      {
        return (UInt32)image_size_distorted_yParameter.Value;
      }
      set
      {
        image_size_distorted_yParameter.Value = value;
      }
    }

    public RalnoZa.Parameter res_param_1Parameter
    {
      get
      {
        return m_parameter["res_param_1"];
      }
    }

    public Single res_param_1
    {
      get
      {
        return (Single)res_param_1Parameter.Value;
      }
      set
      {
        res_param_1Parameter.Value = value;
      }
    }

    public RalnoZa.Parameter res_param_2Parameter
    {
      get
      {
        return m_parameter["res_param_2"];
      }
    }

    public Single res_param_2
    {
      get
      {
        return (Single)res_param_2Parameter.Value;
      }
      set
      {
        res_param_2Parameter.Value = value;
      }
    }

    public RalnoZa.Parameter res_param_3Parameter
    {
      get
      {
        return m_parameter["res_param_3"];
      }
    }

    public Single res_param_3
    {
      get
      {
        return (Single)res_param_3Parameter.Value;
      }
      set
      {
        res_param_3Parameter.Value = value;
      }
    }

    public RalnoZa.Parameter res_param_4Parameter
    {
      get
      {
        return m_parameter["res_param_4"];
      }
    }

    public Single res_param_4
    {
      get
      {
        return (Single)res_param_4Parameter.Value;
      }
      set
      {
        res_param_4Parameter.Value = value;
      }
    }

    public RalnoZa.Parameter res_param_5Parameter
    {
      get
      {
        return m_parameter["res_param_5"];
      }
    }

    public Single res_param_5
    {
      get
      {
        return (Single)res_param_5Parameter.Value;
      }
      set
      {
        res_param_5Parameter.Value = value;
      }
    }

    public RalnoZa.Parameter res_param_6Parameter
    {
      get
      {
        return m_parameter["res_param_6"];
      }
    }

    public Single res_param_6
    {
      get
      {
        return (Single)res_param_6Parameter.Value;
      }
      set
      {
        res_param_6Parameter.Value = value;
      }
    }

    public RalnoZa.Parameter res_param_7Parameter
    {
      get
      {
        return m_parameter["res_param_7"];
      }
    }

    public Single res_param_7
    {
      get
      {
        return (Single)res_param_7Parameter.Value;
      }
      set
      {
        res_param_7Parameter.Value = value;
      }
    }

    public RalnoZa.Parameter res_param_8Parameter
    {
      get
      {
        return m_parameter["res_param_8"];
      }
    }

    public Single res_param_8
    {
      get
      {
        return (Single)res_param_8Parameter.Value;
      }
      set
      {
        res_param_8Parameter.Value = value;
      }
    }

    public RalnoZa.Parameter res_param_9Parameter
    {
      get
      {
        return m_parameter["res_param_9"];
      }
    }

    public Single res_param_9
    {
      get
      {
        return (Single)res_param_9Parameter.Value;
      }
      set
      {
        res_param_9Parameter.Value = value;
      }
    }

    public RalnoZa.Parameter res_param_10Parameter
    {
      get
      {
        return m_parameter["res_param_10"];
      }
    }

    public Single res_param_10
    {
      get
      {
        return (Single)res_param_10Parameter.Value;
      }
      set
      {
        res_param_10Parameter.Value = value;
      }
    }

    public class model_parameters_tabClass
    {
      public RalnoZa.Parameter Parameter
      {
        get
        {
          return m_parameter;
        }
        set
        {
          Initialize(value);
        }
      }
      public event EventHandler Modified;
      public model_parameters_tabClass(RalnoZa.Parameter parameter = null)
      {
        m_parameter = null;
        if (parameter != null)
        {
          Initialize(parameter);
        }
      }
      protected RalnoZa.Parameter m_parameter;
      private void Initialize(RalnoZa.Parameter parameter)
      {
        if (m_parameter != null)
        {
          m_parameter.Modified -= HeaderObject_Modified;
        }
        m_parameter = parameter;
        model_parameters = new RalnoZa.ParameterSimpleTypeArrayHelper<Single>(m_parameter.Find("model_parameters"));
        m_parameter.Modified += HeaderObject_Modified;
      }
      private void HeaderObject_Modified(object sender, EventArgs e)
      {
        if (Modified != null)
        {
          Modified(this, new EventArgs());
        }
      }
      public RalnoZa.ParameterSimpleTypeArrayHelper<Single> model_parameters { get; private set; }
    }
    public class res_lut_param_1_tabClass
    {
      public RalnoZa.Parameter Parameter
      {
        get
        {
          return m_parameter;
        }
        set
        {
          Initialize(value);
        }
      }
      public event EventHandler Modified;
      public res_lut_param_1_tabClass(RalnoZa.Parameter parameter = null)
      {
        m_parameter = null;
        if (parameter != null)
        {
          Initialize(parameter);
        }
      }
      protected RalnoZa.Parameter m_parameter;
      private void Initialize(RalnoZa.Parameter parameter)
      {
        if (m_parameter != null)
        {
          m_parameter.Modified -= HeaderObject_Modified;
        }
        m_parameter = parameter;
        res_lut_param_1 = new RalnoZa.ParameterSimpleTypeArrayHelper<Single>(m_parameter.Find("res_lut_param_1"));
        m_parameter.Modified += HeaderObject_Modified;
      }
      private void HeaderObject_Modified(object sender, EventArgs e)
      {
        if (Modified != null)
        {
          Modified(this, new EventArgs());
        }
      }
      public RalnoZa.ParameterSimpleTypeArrayHelper<Single> res_lut_param_1 { get; private set; }
    }
    public class res_lut_param_2_tabClass
    {
      public RalnoZa.Parameter Parameter
      {
        get
        {
          return m_parameter;
        }
        set
        {
          Initialize(value);
        }
      }
      public event EventHandler Modified;
      public res_lut_param_2_tabClass(RalnoZa.Parameter parameter = null)
      {
        m_parameter = null;
        if (parameter != null)
        {
          Initialize(parameter);
        }
      }
      protected RalnoZa.Parameter m_parameter;
      private void Initialize(RalnoZa.Parameter parameter)
      {
        if (m_parameter != null)
        {
          m_parameter.Modified -= HeaderObject_Modified;
        }
        m_parameter = parameter;
        res_lut_param_2 = new RalnoZa.ParameterSimpleTypeArrayHelper<Single>(m_parameter.Find("res_lut_param_2"));
        m_parameter.Modified += HeaderObject_Modified;
      }
      private void HeaderObject_Modified(object sender, EventArgs e)
      {
        if (Modified != null)
        {
          Modified(this, new EventArgs());
        }
      }
      public RalnoZa.ParameterSimpleTypeArrayHelper<Single> res_lut_param_2 { get; private set; }
    }
  }
  public class ica30_rgn_dataTypeClass
  {
    public ctc_grid_x_tabClass ctc_grid_x_tab;
    public ica30_rgn_dataTypeClass.ctc_grid_y_tabClass ctc_grid_y_tab;
    public ica30_rgn_dataTypeClass.opg_interpolation_lut_0_tabClass opg_interpolation_lut_0_tab;
    public ica30_rgn_dataTypeClass.opg_interpolation_lut_1_tabClass opg_interpolation_lut_1_tab;
    public ica30_rgn_dataTypeClass.opg_interpolation_lut_2_tabClass opg_interpolation_lut_2_tab;
    public ica30_rgn_dataTypeClass.ld_i2u_grid_x_tabClass ld_i2u_grid_x_tab;
    public ica30_rgn_dataTypeClass.ld_i2u_grid_y_tabClass ld_i2u_grid_y_tab;
    public RalnoZa.Parameter Parameter
    {
      get
      {
        return m_parameter;
      }
      set
      {
        Initialize(value);
      }
    }

    public event EventHandler Modified;
    public ica30_rgn_dataTypeClass(RalnoZa.Parameter parameter = null)
    {
      m_parameter = null;
      if (parameter != null)
      {
        Initialize(parameter);
      }
    }

    protected RalnoZa.Parameter m_parameter;

    private void Initialize(RalnoZa.Parameter parameter)
    {
      if (m_parameter != null)
      {
        m_parameter.Modified -= HeaderObject_Modified;
      }
      m_parameter = parameter;
      ctc_grid_x_tab = new ctc_grid_x_tabClass(m_parameter.Find("ctc_grid_x_tab"));
      ctc_grid_y_tab = new ica30_rgn_dataTypeClass.ctc_grid_y_tabClass(m_parameter.Find("ctc_grid_y_tab"));
      opg_interpolation_lut_0_tab = new ica30_rgn_dataTypeClass.opg_interpolation_lut_0_tabClass(m_parameter.Find("opg_interpolation_lut_0_tab"));
      opg_interpolation_lut_1_tab = new ica30_rgn_dataTypeClass.opg_interpolation_lut_1_tabClass(m_parameter.Find("opg_interpolation_lut_1_tab"));
      opg_interpolation_lut_2_tab = new ica30_rgn_dataTypeClass.opg_interpolation_lut_2_tabClass(m_parameter.Find("opg_interpolation_lut_2_tab"));
      ld_i2u_grid_x_tab = new ica30_rgn_dataTypeClass.ld_i2u_grid_x_tabClass(m_parameter.Find("ld_i2u_grid_x_tab"));
      ld_i2u_grid_y_tab = new ica30_rgn_dataTypeClass.ld_i2u_grid_y_tabClass(m_parameter.Find("ld_i2u_grid_y_tab"));
      m_parameter.Modified += HeaderObject_Modified;
    }

    private void HeaderObject_Modified(object sender, EventArgs e)
    {
      if (Modified != null)
      {
        Modified(this, new EventArgs());
      }
    }

    public RalnoZa.Parameter y_interpolation_typeParameter
    {
      get
      {
        return m_parameter["y_interpolation_type"];
      }
    }

    public UInt32 y_interpolation_type
    {
      get
      {
        return (UInt32)y_interpolation_typeParameter.Value;
      }
      set
      {
        y_interpolation_typeParameter.Value = value;
      }
    }

    public RalnoZa.Parameter ldc_calib_domainParameter
    {
      get
      {
        return m_parameter["ldc_calib_domain"];
      }
    }

    public UInt32 ldc_calib_domain
    {
      get
      {
        return (UInt32)ldc_calib_domainParameter.Value;
      }
      set
      {
        ldc_calib_domainParameter.Value = value;
      }
    }

    public class ctc_grid_x_tabClass
    {
      public RalnoZa.Parameter Parameter
      {
        get
        {
          return m_parameter;
        }
        set
        {
          Initialize(value);
        }
      }
      public event EventHandler Modified;
      public ctc_grid_x_tabClass(RalnoZa.Parameter parameter = null)
      {
        m_parameter = null;
        if (parameter != null)
        {
          Initialize(parameter);
        }
      }
      protected RalnoZa.Parameter m_parameter;
      private void Initialize(RalnoZa.Parameter parameter)
      {
        if (m_parameter != null)
        {
          m_parameter.Modified -= HeaderObject_Modified;
        }
        m_parameter = parameter;
        ctc_grid_x = new RalnoZa.ParameterSimpleTypeArrayHelper<Int32>(m_parameter.Find("ctc_grid_x"));
        m_parameter.Modified += HeaderObject_Modified;
      }
      private void HeaderObject_Modified(object sender, EventArgs e)
      {
        if (Modified != null)
        {
          Modified(this, new EventArgs());
        }
      }
      public RalnoZa.ParameterSimpleTypeArrayHelper<Int32> ctc_grid_x { get; private set; }
    }
    public class ctc_grid_y_tabClass
    {
      public RalnoZa.Parameter Parameter
      {
        get
        {
          return m_parameter;
        }
        set
        {
          Initialize(value);
        }
      }
      public event EventHandler Modified;
      public ctc_grid_y_tabClass(RalnoZa.Parameter parameter = null)
      {
        m_parameter = null;
        if (parameter != null)
        {
          Initialize(parameter);
        }
      }
      protected RalnoZa.Parameter m_parameter;
      private void Initialize(RalnoZa.Parameter parameter)
      {
        if (m_parameter != null)
        {
          m_parameter.Modified -= HeaderObject_Modified;
        }
        m_parameter = parameter;
        ctc_grid_y = new RalnoZa.ParameterSimpleTypeArrayHelper<Int32>(m_parameter.Find("ctc_grid_y"));
        m_parameter.Modified += HeaderObject_Modified;
      }
      private void HeaderObject_Modified(object sender, EventArgs e)
      {
        if (Modified != null)
        {
          Modified(this, new EventArgs());
        }
      }
      public RalnoZa.ParameterSimpleTypeArrayHelper<Int32> ctc_grid_y { get; private set; }
    }
    public class opg_interpolation_lut_0_tabClass
    {
      public RalnoZa.Parameter Parameter
      {
        get
        {
          return m_parameter;
        }
        set
        {
          Initialize(value);
        }
      }
      public event EventHandler Modified;
      public opg_interpolation_lut_0_tabClass(RalnoZa.Parameter parameter = null)
      {
        m_parameter = null;
        if (parameter != null)
        {
          Initialize(parameter);
        }
      }
      protected RalnoZa.Parameter m_parameter;
      private void Initialize(RalnoZa.Parameter parameter)
      {
        if (m_parameter != null)
        {
          m_parameter.Modified -= HeaderObject_Modified;
        }
        m_parameter = parameter;
        opg_interpolation_lut_0 = new RalnoZa.ParameterSimpleTypeArrayHelper<Int32>(m_parameter.Find("opg_interpolation_lut_0"));
        m_parameter.Modified += HeaderObject_Modified;
      }
      private void HeaderObject_Modified(object sender, EventArgs e)
      {
        if (Modified != null)
        {
          Modified(this, new EventArgs());
        }
      }
      public RalnoZa.ParameterSimpleTypeArrayHelper<Int32> opg_interpolation_lut_0 { get; private set; }
    }
    public class opg_interpolation_lut_1_tabClass
    {
      public RalnoZa.Parameter Parameter
      {
        get
        {
          return m_parameter;
        }
        set
        {
          Initialize(value);
        }
      }
      public event EventHandler Modified;
      public opg_interpolation_lut_1_tabClass(RalnoZa.Parameter parameter = null)
      {
        m_parameter = null;
        if (parameter != null)
        {
          Initialize(parameter);
        }
      }
      protected RalnoZa.Parameter m_parameter;
      private void Initialize(RalnoZa.Parameter parameter)
      {
        if (m_parameter != null)
        {
          m_parameter.Modified -= HeaderObject_Modified;
        }
        m_parameter = parameter;
        opg_interpolation_lut_1 = new RalnoZa.ParameterSimpleTypeArrayHelper<Int32>(m_parameter.Find("opg_interpolation_lut_1"));
        m_parameter.Modified += HeaderObject_Modified;
      }
      private void HeaderObject_Modified(object sender, EventArgs e)
      {
        if (Modified != null)
        {
          Modified(this, new EventArgs());
        }
      }
      public RalnoZa.ParameterSimpleTypeArrayHelper<Int32> opg_interpolation_lut_1 { get; private set; }
    }
    public class opg_interpolation_lut_2_tabClass
    {
      public RalnoZa.Parameter Parameter
      {
        get
        {
          return m_parameter;
        }
        set
        {
          Initialize(value);
        }
      }
      public event EventHandler Modified;
      public opg_interpolation_lut_2_tabClass(RalnoZa.Parameter parameter = null)
      {
        m_parameter = null;
        if (parameter != null)
        {
          Initialize(parameter);
        }
      }
      protected RalnoZa.Parameter m_parameter;
      private void Initialize(RalnoZa.Parameter parameter)
      {
        if (m_parameter != null)
        {
          m_parameter.Modified -= HeaderObject_Modified;
        }
        m_parameter = parameter;
        opg_interpolation_lut_2 = new RalnoZa.ParameterSimpleTypeArrayHelper<Int32>(m_parameter.Find("opg_interpolation_lut_2"));
        m_parameter.Modified += HeaderObject_Modified;
      }
      private void HeaderObject_Modified(object sender, EventArgs e)
      {
        if (Modified != null)
        {
          Modified(this, new EventArgs());
        }
      }
      public RalnoZa.ParameterSimpleTypeArrayHelper<Int32> opg_interpolation_lut_2 { get; private set; }
    }
    public class ld_i2u_grid_x_tabClass
    {
      public RalnoZa.Parameter Parameter
      {
        get
        {
          return m_parameter;
        }
        set
        {
          Initialize(value);
        }
      }
      public event EventHandler Modified;
      public ld_i2u_grid_x_tabClass(RalnoZa.Parameter parameter = null)
      {
        m_parameter = null;
        if (parameter != null)
        {
          Initialize(parameter);
        }
      }
      protected RalnoZa.Parameter m_parameter;
      private void Initialize(RalnoZa.Parameter parameter)
      {
        if (m_parameter != null)
        {
          m_parameter.Modified -= HeaderObject_Modified;
        }
        m_parameter = parameter;
        ld_i2u_grid_x = new RalnoZa.ParameterSimpleTypeArrayHelper<Int32>(m_parameter.Find("ld_i2u_grid_x"));
        m_parameter.Modified += HeaderObject_Modified;
      }
      private void HeaderObject_Modified(object sender, EventArgs e)
      {
        if (Modified != null)
        {
          Modified(this, new EventArgs());
        }
      }
      public RalnoZa.ParameterSimpleTypeArrayHelper<Int32> ld_i2u_grid_x { get; private set; }
    }
    public class ld_i2u_grid_y_tabClass
    {
      public RalnoZa.Parameter Parameter
      {
        get
        {
          return m_parameter;
        }
        set
        {
          Initialize(value);
        }
      }
      public event EventHandler Modified;
      public ld_i2u_grid_y_tabClass(RalnoZa.Parameter parameter = null)
      {
        m_parameter = null;
        if (parameter != null)
        {
          Initialize(parameter);
        }
      }
      protected RalnoZa.Parameter m_parameter;
      private void Initialize(RalnoZa.Parameter parameter)
      {
        if (m_parameter != null)
        {
          m_parameter.Modified -= HeaderObject_Modified;
        }
        m_parameter = parameter;
        ld_i2u_grid_y = new RalnoZa.ParameterSimpleTypeArrayHelper<Int32>(m_parameter.Find("ld_i2u_grid_y"));
        m_parameter.Modified += HeaderObject_Modified;
      }
      private void HeaderObject_Modified(object sender, EventArgs e)
      {
        if (Modified != null)
        {
          Modified(this, new EventArgs());
        }
      }
      public RalnoZa.ParameterSimpleTypeArrayHelper<Int32> ld_i2u_grid_y { get; private set; }
    }
  }
  public class mod_ica30_aec_dataTypeClass
  {
    public globalelements.trigger_pt_type_aecClass aec_trigger;
    public ica30_rgn_dataTypeClass ica30_rgn_data;
    public RalnoZa.Parameter Parameter
    {
      get
      {
        return m_parameter;
      }
      set
      {
        Initialize(value);
      }
    }

    public event EventHandler Modified;
    public mod_ica30_aec_dataTypeClass(RalnoZa.Parameter parameter = null)
    {
      m_parameter = null;
      if (parameter != null)
      {
        Initialize(parameter);
      }
    }

    protected RalnoZa.Parameter m_parameter;

    private void Initialize(RalnoZa.Parameter parameter)
    {
      if (m_parameter != null)
      {
        m_parameter.Modified -= HeaderObject_Modified;
      }
      m_parameter = parameter;
      aec_trigger = new globalelements.trigger_pt_type_aecClass(m_parameter.Find("aec_trigger"));
      ica30_rgn_data = new ica30_rgn_dataTypeClass(m_parameter.Find("ica30_rgn_data"));
      m_parameter.Modified += HeaderObject_Modified;
    }

    private void HeaderObject_Modified(object sender, EventArgs e)
    {
      if (Modified != null)
      {
        Modified(this, new EventArgs());
      }
    }
  }
}
