using System;

namespace eis_1_0_0 {
	/// <summary>
	/// Wrapper over the reserve node. Its general and timing children are rebuilt every time
	/// Parameter is assigned.
	/// </summary>
	public class chromatix_eis10_reserveTypeClass
	{
/// <summary>
/// Public fields that stay null until a parameter is bound. Initialize replaces them with new
/// instances rather than rebinding the existing ones.
/// </summary>
public chromatix_eis10_reserveTypeClass.generalClass general;
		public chromatix_eis10_reserveTypeClass.timingClass timing;

		
/// <summary>
/// Null means unbound. Every value accessor indexes this field, so it throws NullReferenceException
/// while unbound.
/// </summary>
protected RalnoZa.Parameter m_parameter;

/// <summary>
/// Passing null leaves the wrapper unbound and its children null. It becomes usable once Parameter
/// is assigned.
/// </summary>
public chromatix_eis10_reserveTypeClass(RalnoZa.Parameter parameter = null)
{
m_parameter = null;
if (parameter != null)
{
Initialize(parameter);
}
}

/// <summary>
/// Associated Parameter.
/// </summary>
public RalnoZa.Parameter Parameter
{
get
{
return m_parameter;
}
set
{
// Rebinds even when the same parameter is assigned again, which rebuilds all child wrappers.
Initialize(value);
}
}

/// <summary>
/// Invoked after one or more values or a Parameter have changed.
/// </summary>
public event System.EventHandler Modified;


/// <summary>
/// The parameter must be non-null, because Find and the event subscription both dereference it.
/// </summary>
void Initialize(RalnoZa.Parameter parameter)
{
if (m_parameter != null)
{
// Detaching first stops the previous parameter from raising this wrapper's Modified. A fresh
// delegate still removes the earlier one because delegates compare equal by target and method.
m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
}

m_parameter = parameter;
// Handlers attached to the old child wrappers are not moved across. The old children stay
// subscribed to their own nodes.
general = new eis_1_0_0.chromatix_eis10_reserveTypeClass.generalClass(m_parameter.Find("general"));
timing = new eis_1_0_0.chromatix_eis10_reserveTypeClass.timingClass(m_parameter.Find("timing"));

// Subscribing comes after the children are built. If a Find or child constructor throws,
// m_parameter already holds the new parameter, but neither it nor the old one raises Modified
// here.
m_parameter.Modified += new EventHandler(HeaderObject_Modified);
}

/// <summary>
/// Re-raises with this wrapper as sender and new EventArgs, so subscribers never see the underlying
/// Parameter. Modified events of child wrappers are not forwarded through this handler.
/// </summary>
void HeaderObject_Modified(object sender, System.EventArgs e)
{
// Skips raising when no handler is attached.
if (Modified != null)
{
Modified(this, new System.EventArgs());
}
}
/// <summary>
/// Wrapper for the general node. It holds scalar settings plus the two LUT tables as child
/// wrappers.
/// </summary>
public class generalClass
{
public chromatix_eis10_reserveTypeClass.generalClass.res_lut_param_1_tabClass res_lut_param_1_tab;
			public chromatix_eis10_reserveTypeClass.generalClass.res_lut_param_2_tabClass res_lut_param_2_tab;

			
protected RalnoZa.Parameter m_parameter;

public generalClass(RalnoZa.Parameter parameter = null)
{
m_parameter = null;
if (parameter != null)
{
Initialize(parameter);
}
}

/// <summary>
/// Associated Parameter.
/// </summary>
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

/// <summary>
/// Invoked after one or more values or a Parameter have changed.
/// </summary>
public event System.EventHandler Modified;


/// <summary>
/// The parameter must be non-null. Same detach, rebuild, subscribe order as the outer wrapper.
/// </summary>
void Initialize(RalnoZa.Parameter parameter)
{
if (m_parameter != null)
{
m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
}

m_parameter = parameter;
res_lut_param_1_tab = new eis_1_0_0.chromatix_eis10_reserveTypeClass.generalClass.res_lut_param_1_tabClass(m_parameter.Find("res_lut_param_1_tab"));
res_lut_param_2_tab = new eis_1_0_0.chromatix_eis10_reserveTypeClass.generalClass.res_lut_param_2_tabClass(m_parameter.Find("res_lut_param_2_tab"));

m_parameter.Modified += new EventHandler(HeaderObject_Modified);
}

void HeaderObject_Modified(object sender, System.EventArgs e)
{
if (Modified != null)
{
Modified(this, new System.EventArgs());
}
}
/// <summary>
///Margin for virtual capture box.
/// </summary>
public RalnoZa.Parameter virtual_marginParameter
{
get
{
// The value is looked up by name on every access and never cached, so the key must match the node
// name exactly.
return m_parameter["virtual_margin"];
}
}

public float virtual_margin
{
get
{
// If Value is held as object, its boxed type must be exactly float or this cast throws
// InvalidCastException.
return (float)virtual_marginParameter.Value;
}
set
{
// The assigned value is stored as float, which keeps the getter's cast consistent.
virtual_marginParameter.Value = value;
}
}
/// <summary>
///Initial focal length(for fixed focus lens), not of use for other lens types.
/// </summary>
public RalnoZa.Parameter focal_lengthParameter
{
get
{
return m_parameter["focal_length"];
}
}

public uint focal_length
{
get
{
// Unboxing to uint requires the stored value to be a uint. A boxed int of the same number still
// fails the cast.
return (uint)focal_lengthParameter.Value;
}
set
{
// The assigned value is stored as uint, matching the getter's cast.
focal_lengthParameter.Value = value;
}
}
/// <summary>
///Gyro sampling frequency.
/// </summary>
public RalnoZa.Parameter gyro_frequencyParameter
{
get
{
return m_parameter["gyro_frequency"];
}
}

public uint gyro_frequency
{
get
{
return (uint)gyro_frequencyParameter.Value;
}
set
{
gyro_frequencyParameter.Value = value;
}
}
/// <summary>
///Original gyro values lower than this threshold will be filtered; valid only for HSR EIS Txructure. 
/// </summary>
public RalnoZa.Parameter gyro_noise_floorParameter
{
get
{
return m_parameter["gyro_noise_floor"];
}
}

public float gyro_noise_floor
{
get
{
return (float)gyro_noise_floorParameter.Value;
}
set
{
gyro_noise_floorParameter.Value = value;
}
}
/// <summary>
///Scale of gyro value to pixel space; it will be scaled to "frame_width"(2k for JFull and JUHD, lesser for UHD and HFR).
/// </summary>
public RalnoZa.Parameter gyro_pixel_scaleParameter
{
get
{
return m_parameter["gyro_pixel_scale"];
}
}

public float gyro_pixel_scale
{
get
{
return (float)gyro_pixel_scaleParameter.Value;
}
set
{
gyro_pixel_scaleParameter.Value = value;
}
}
/// <summary>
///Parameters to specify reserve based on IS computed from motion data with LUT and linear combining based on switches; LUT1 based on Res1.
/// </summary>
public RalnoZa.Parameter res_param_1Parameter
{
get
{
return m_parameter["res_param_1"];
}
}

public float res_param_1
{
get
{
return (float)res_param_1Parameter.Value;
}
set
{
res_param_1Parameter.Value = value;
}
}
/// <summary>
///Parameters to specify reserve based on IS computed from motion data with LUT and linear combining based on switches; LUT2 based on Res2.
/// </summary>
public RalnoZa.Parameter res_param_2Parameter
{
get
{
return m_parameter["res_param_2"];
}
}

public float res_param_2
{
get
{
return (float)res_param_2Parameter.Value;
}
set
{
res_param_2Parameter.Value = value;
}
}
/// <summary>
///Parameters to specify reserve based on luma count and its motion.
/// </summary>
public RalnoZa.Parameter res_param_3Parameter
{
get
{
return m_parameter["res_param_3"];
}
}

public float res_param_3
{
get
{
return (float)res_param_3Parameter.Value;
}
set
{
res_param_3Parameter.Value = value;
}
}
/// <summary>
///Parameters to specify Reserve increase in only HFR-480 and HFR-720 EIS when motion is high, based on first-Res delta.
/// </summary>
public RalnoZa.Parameter res_param_4Parameter
{
get
{
return m_parameter["res_param_4"];
}
}

public float res_param_4
{
get
{
return (float)res_param_4Parameter.Value;
}
set
{
res_param_4Parameter.Value = value;
}
}
/// <summary>
///Parameters to specify LPF coefficient of counter based DIS Reserve, to balance shaky/smooth clips.
/// </summary>
public RalnoZa.Parameter res_param_5Parameter
{
get
{
return m_parameter["res_param_5"];
}
}

public float res_param_5
{
get
{
return (float)res_param_5Parameter.Value;
}
set
{
res_param_5Parameter.Value = value;
}
}
/// <summary>
///Parameters to specify luma and its delta threshold for Video EIS.
/// </summary>
public RalnoZa.Parameter res_param_6Parameter
{
get
{
return m_parameter["res_param_6"];
}
}

public float res_param_6
{
get
{
return (float)res_param_6Parameter.Value;
}
set
{
res_param_6Parameter.Value = value;
}
}
/// <summary>
///Parameters to specify luma delta adjust factor for Video EIS.
/// </summary>
public RalnoZa.Parameter res_param_7Parameter
{
get
{
return m_parameter["res_param_7"];
}
}

public float res_param_7
{
get
{
return (float)res_param_7Parameter.Value;
}
set
{
res_param_7Parameter.Value = value;
}
}
/// <summary>
///Parameters to specify motion level switch between low-motion Video EIS mode and high-motion Video EIS mode.
/// </summary>
public RalnoZa.Parameter res_param_8Parameter
{
get
{
return m_parameter["res_param_8"];
}
}

public float res_param_8
{
get
{
return (float)res_param_8Parameter.Value;
}
set
{
res_param_8Parameter.Value = value;
}
}
/// <summary>
///Parameters to specify luma-motion reserve as per weighted motion sum.
/// </summary>
public RalnoZa.Parameter res_param_9Parameter
{
get
{
return m_parameter["res_param_9"];
}
}

public float res_param_9
{
get
{
return (float)res_param_9Parameter.Value;
}
set
{
res_param_9Parameter.Value = value;
}
}
/// <summary>
///Parameter to cap Reserve in video SOC EIS.
/// </summary>
public RalnoZa.Parameter res_param_10Parameter
{
get
{
return m_parameter["res_param_10"];
}
}

public float res_param_10
{
get
{
return (float)res_param_10Parameter.Value;
}
set
{
res_param_10Parameter.Value = value;
}
}
			/// <summary>
			/// Wrapper for LUT-1. Its only content is the float array helper.
			/// </summary>
			public class res_lut_param_1_tabClass
			{
				
protected RalnoZa.Parameter m_parameter;

public res_lut_param_1_tabClass(RalnoZa.Parameter parameter = null)
{
m_parameter = null;
if (parameter != null)
{
Initialize(parameter);
}
}

/// <summary>
/// Associated Parameter.
/// </summary>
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

/// <summary>
/// Invoked after one or more values or a Parameter have changed.
/// </summary>
public event System.EventHandler Modified;


void Initialize(RalnoZa.Parameter parameter)
{
if (m_parameter != null)
{
m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
}

m_parameter = parameter;
// The helper wraps whatever Find returns. The private setter means only Initialize replaces it, so
// references taken earlier go stale after a rebind.
res_lut_param_1 = new RalnoZa.ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("res_lut_param_1"));

m_parameter.Modified += new EventHandler(HeaderObject_Modified);
}

void HeaderObject_Modified(object sender, System.EventArgs e)
{
if (Modified != null)
{
Modified(this, new System.EventArgs());
}
}
/// <summary>
///LUT array of LUT-1.
/// </summary>
public RalnoZa.ParameterSimpleTypeArrayHelper<System.Single> res_lut_param_1 { get; private set; }
}
			/// <summary>
			/// Wrapper for LUT-2, laid out the same way as LUT-1.
			/// </summary>
			public class res_lut_param_2_tabClass
			{
				
protected RalnoZa.Parameter m_parameter;

public res_lut_param_2_tabClass(RalnoZa.Parameter parameter = null)
{
m_parameter = null;
if (parameter != null)
{
Initialize(parameter);
}
}

/// <summary>
/// Associated Parameter.
/// </summary>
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

/// <summary>
/// Invoked after one or more values or a Parameter have changed.
/// </summary>
public event System.EventHandler Modified;


void Initialize(RalnoZa.Parameter parameter)
{
if (m_parameter != null)
{
m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
}

m_parameter = parameter;
// The private setter means only Initialize replaces this helper, so references taken earlier go
// stale after a rebind.
res_lut_param_2 = new RalnoZa.ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("res_lut_param_2"));

m_parameter.Modified += new EventHandler(HeaderObject_Modified);
}

void HeaderObject_Modified(object sender, System.EventArgs e)
{
if (Modified != null)
{
Modified(this, new System.EventArgs());
}
}
/// <summary>
///LUT array of LUT-2.
/// </summary>
public RalnoZa.ParameterSimpleTypeArrayHelper<System.Single> res_lut_param_2 { get; private set; }
}
}
/// <summary>
/// Wrapper for the timing node. It has no child wrappers, so Initialize only moves the event
/// subscription.
/// </summary>
public class timingClass
{
protected RalnoZa.Parameter m_parameter;

public timingClass(RalnoZa.Parameter parameter = null)
{
m_parameter = null;
if (parameter != null)
{
Initialize(parameter);
}
}

/// <summary>
/// Associated Parameter.
/// </summary>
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

/// <summary>
/// Invoked after one or more values or a Parameter have changed.
/// </summary>
public event System.EventHandler Modified;


/// <summary>
/// The parameter must be non-null. Nothing else is rebuilt on rebind.
/// </summary>
void Initialize(RalnoZa.Parameter parameter)
{
if (m_parameter != null)
{
m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
}

m_parameter = parameter;
m_parameter.Modified += new EventHandler(HeaderObject_Modified);
}

void HeaderObject_Modified(object sender, System.EventArgs e)
{
if (Modified != null)
{
Modified(this, new System.EventArgs());
}
}
/// <summary>
///offset parameter of S3D based FoV clip safety.
/// </summary>
public RalnoZa.Parameter s3d_offset_1Parameter
{
get
{
return m_parameter["s3d_offset_1"];
}
}

public int s3d_offset_1
{
get
{
// The offsets are read as int, while the thresholds below are read as float. Each getter cast must
// match the stored type.
return (int)s3d_offset_1Parameter.Value;
}
set
{
s3d_offset_1Parameter.Value = value;
}
}
/// <summary>
/// offset parameter of S3D based FoV clip safety.
/// </summary>
public RalnoZa.Parameter s3d_offset_2Parameter
{
get
{
return m_parameter["s3d_offset_2"];
}
}

public int s3d_offset_2
{
get
{
return (int)s3d_offset_2Parameter.Value;
}
set
{
s3d_offset_2Parameter.Value = value;
}
}
/// <summary>
///offset parameter of S3D based FoV clip safety.
/// </summary>
public RalnoZa.Parameter s3d_offset_3Parameter
{
get
{
return m_parameter["s3d_offset_3"];
}
}

public int s3d_offset_3
{
get
{
return (int)s3d_offset_3Parameter.Value;
}
set
{
s3d_offset_3Parameter.Value = value;
}
}
/// <summary>
///offset parameter of S3D based FoV clip safety.
/// </summary>
public RalnoZa.Parameter s3d_offset_4Parameter
{
get
{
return m_parameter["s3d_offset_4"];
}
}

public int s3d_offset_4
{
get
{
return (int)s3d_offset_4Parameter.Value;
}
set
{
s3d_offset_4Parameter.Value = value;
}
}
/// <summary>
///Threshold parameter(in angle misalignment in degrees) of S3D based FoV clip safety.
/// </summary>
public RalnoZa.Parameter s3d_threshold_1Parameter
{
get
{
return m_parameter["s3d_threshold_1"];
}
}

public float s3d_threshold_1
{
get
{
return (float)s3d_threshold_1Parameter.Value;
}
set
{
s3d_threshold_1Parameter.Value = value;
}
}
/// <summary>
///Threshold parameter(in angle misalignment in degrees) of S3D based FoV clip safety.
/// </summary>
public RalnoZa.Parameter s3d_threshold_2Parameter
{
get
{
return m_parameter["s3d_threshold_2"];
}
}

public float s3d_threshold_2
{
get
{
return (float)s3d_threshold_2Parameter.Value;
}
set
{
s3d_threshold_2Parameter.Value = value;
}
}
/// <summary>
///Threshold parameter(in angle misalignment in degrees) of S3D based FoV clip safety.
/// </summary>
public RalnoZa.Parameter s3d_threshold_3Parameter
{
get
{
return m_parameter["s3d_threshold_3"];
}
}

public float s3d_threshold_3
{
get
{
return (float)s3d_threshold_3Parameter.Value;
}
set
{
s3d_threshold_3Parameter.Value = value;
}
}
/// <summary>
///Threshold parameter(in angle misalignment in degrees) of S3D based FoV clip safety.
/// </summary>
public RalnoZa.Parameter s3d_threshold_4_extParameter
{
get
{
return m_parameter["s3d_threshold_4_ext"];
}
}

public float s3d_threshold_4_ext
{
get
{
return (float)s3d_threshold_4_extParameter.Value;
}
set
{
s3d_threshold_4_extParameter.Value = value;
}
}
/// <summary>
///offset parameter of RS based FoV clip safety.
/// </summary>
public RalnoZa.Parameter rs_offset_1Parameter
{
get
{
return m_parameter["rs_offset_1"];
}
}

public int rs_offset_1
{
get
{
return (int)rs_offset_1Parameter.Value;
}
set
{
rs_offset_1Parameter.Value = value;
}
}
/// <summary>
///offset parameter of RS based FoV clip safety.
/// </summary>
public RalnoZa.Parameter rs_offset_2Parameter
{
get
{
return m_parameter["rs_offset_2"];
}
}

public int rs_offset_2
{
get
{
return (int)rs_offset_2Parameter.Value;
}
set
{
rs_offset_2Parameter.Value = value;
}
}
/// <summary>
///offset parameter of RS based FoV clip safety.
/// </summary>
public RalnoZa.Parameter rs_offset_3Parameter
{
get
{
return m_parameter["rs_offset_3"];
}
}

public int rs_offset_3
{
get
{
return (int)rs_offset_3Parameter.Value;
}
set
{
rs_offset_3Parameter.Value = value;
}
}
/// <summary>
///offset parameter of RS based FoV clip safety.
/// </summary>
public RalnoZa.Parameter rs_offset_4Parameter
{
get
{
return m_parameter["rs_offset_4"];
}
}

public int rs_offset_4
{
get
{
return (int)rs_offset_4Parameter.Value;
}
set
{
rs_offset_4Parameter.Value = value;
}
}
/// <summary>
/// Threshold parameter(in angle misalignment in degrees) of RS based FoV clip safety.
/// </summary>
public RalnoZa.Parameter rs_threshold_1Parameter
{
get
{
return m_parameter["rs_threshold_1"];
}
}

public float rs_threshold_1
{
get
{
return (float)rs_threshold_1Parameter.Value;
}
set
{
rs_threshold_1Parameter.Value = value;
}
}
/// <summary>
/// Threshold parameter(in angle misalignment in degrees) of RS based FoV clip safety.
/// </summary>
public RalnoZa.Parameter rs_threshold_2Parameter
{
get
{
return m_parameter["rs_threshold_2"];
}
}

public float rs_threshold_2
{
get
{
return (float)rs_threshold_2Parameter.Value;
}
set
{
rs_threshold_2Parameter.Value = value;
}
}
/// <summary>
///Threshold parameter(in angle misalignment in degrees) of RS based FoV clip safety.
/// </summary>
public RalnoZa.Parameter rs_threshold_3Parameter
{
get
{
return m_parameter["rs_threshold_3"];
}
}

public float rs_threshold_3
{
get
{
return (float)rs_threshold_3Parameter.Value;
}
set
{
rs_threshold_3Parameter.Value = value;
}
}
/// <summary>
/// Threshold parameter(in angle misalignment in degrees) of RS based FoV clip safety.
/// </summary>
public RalnoZa.Parameter rs_threshold_4_extParameter
{
get
{
return m_parameter["rs_threshold_4_ext"];
}
}

public float rs_threshold_4_ext
{
get
{
return (float)rs_threshold_4_extParameter.Value;
}
set
{
rs_threshold_4_extParameter.Value = value;
}
}
}
}}

namespace eis_1_0_0 {
	/// <summary>
	/// Root wrapper for the module. It exposes the version nodes and the reserve node as child
	/// wrappers.
	/// </summary>
	public class chromatix_eis10TypeClass
	{
public chromatix_eis10TypeClass.module_versionClass module_version;
		public chromatix_eis10TypeClass.parameter_versionClass parameter_version;
		public eis_1_0_0.chromatix_eis10_reserveTypeClass chromatix_eis10_reserve;

		
protected RalnoZa.Parameter m_parameter;

public chromatix_eis10TypeClass(RalnoZa.Parameter parameter = null)
{
m_parameter = null;
if (parameter != null)
{
Initialize(parameter);
}
}

/// <summary>
/// Associated Parameter.
/// </summary>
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

/// <summary>
/// Invoked after one or more values or a Parameter have changed.
/// </summary>
public event System.EventHandler Modified;


/// <summary>
/// The parameter must be non-null. Every child, including the reserve subtree, is rebuilt on each
/// rebind.
/// </summary>
void Initialize(RalnoZa.Parameter parameter)
{
if (m_parameter != null)
{
m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
}

m_parameter = parameter;
module_version = new eis_1_0_0.chromatix_eis10TypeClass.module_versionClass(m_parameter.Find("module_version"));
parameter_version = new eis_1_0_0.chromatix_eis10TypeClass.parameter_versionClass(m_parameter.Find("parameter_version"));
// The reserve child is a separate wrapper with its own Modified event. This class does not relay
// that event.
chromatix_eis10_reserve = new eis_1_0_0.chromatix_eis10_reserveTypeClass(m_parameter.Find("chromatix_eis10_reserve"));

m_parameter.Modified += new EventHandler(HeaderObject_Modified);
}

void HeaderObject_Modified(object sender, System.EventArgs e)
{
if (Modified != null)
{
Modified(this, new System.EventArgs());
}
}
/// <summary>
/// Three integer parts of the algorithm version, each read and written independently.
/// </summary>
public class module_versionClass
{
protected RalnoZa.Parameter m_parameter;

public module_versionClass(RalnoZa.Parameter parameter = null)
{
m_parameter = null;
if (parameter != null)
{
Initialize(parameter);
}
}

/// <summary>
/// Associated Parameter.
/// </summary>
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

/// <summary>
/// Invoked after one or more values or a Parameter have changed.
/// </summary>
public event System.EventHandler Modified;


void Initialize(RalnoZa.Parameter parameter)
{
if (m_parameter != null)
{
m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
}

m_parameter = parameter;
m_parameter.Modified += new EventHandler(HeaderObject_Modified);
}

void HeaderObject_Modified(object sender, System.EventArgs e)
{
if (Modified != null)
{
Modified(this, new System.EventArgs());
}
}
/// <summary>
///The major revision of EIS algorithm.
/// </summary>
public RalnoZa.Parameter major_revisionParameter
{
get
{
return m_parameter["major_revision"];
}
}

public int major_revision
{
get
{
// The stored value must be an int for this cast to succeed.
return (int)major_revisionParameter.Value;
}
set
{
major_revisionParameter.Value = value;
}
}
/// <summary>
///The minor revision of EIS algorithm.
/// </summary>
public RalnoZa.Parameter minor_revisionParameter
{
get
{
return m_parameter["minor_revision"];
}
}

public int minor_revision
{
get
{
return (int)minor_revisionParameter.Value;
}
set
{
minor_revisionParameter.Value = value;
}
}
/// <summary>
///The incremental revision of EIS algorithm.
/// </summary>
public RalnoZa.Parameter incr_revisionParameter
{
get
{
return m_parameter["incr_revision"];
}
}

public int incr_revision
{
get
{
return (int)incr_revisionParameter.Value;
}
set
{
incr_revisionParameter.Value = value;
}
}
}
/// <summary>
/// Holds the parameter revision as a single string value.
/// </summary>
public class parameter_versionClass
{
protected RalnoZa.Parameter m_parameter;

public parameter_versionClass(RalnoZa.Parameter parameter = null)
{
m_parameter = null;
if (parameter != null)
{
Initialize(parameter);
}
}

/// <summary>
/// Associated Parameter.
/// </summary>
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

/// <summary>
/// Invoked after one or more values or a Parameter have changed.
/// </summary>
public event System.EventHandler Modified;


void Initialize(RalnoZa.Parameter parameter)
{
if (m_parameter != null)
{
m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
}

m_parameter = parameter;
m_parameter.Modified += new EventHandler(HeaderObject_Modified);
}

void HeaderObject_Modified(object sender, System.EventArgs e)
{
if (Modified != null)
{
Modified(this, new System.EventArgs());
}
}
/// <summary>
///Revision number of current parameters as per date..
/// </summary>
public RalnoZa.Parameter revisionParameter
{
get
{
return m_parameter["revision"];
}
}

public string revision
{
get
{
// If Value is held as object, it must be a string or null. A null Value returns null instead of
// throwing.
return (string)revisionParameter.Value;
}
set
{
revisionParameter.Value = value;
}
}
}
}
}

namespace eis_1_0_0 {
    using RalnoZa;
    
    /// <summary>
    /// Entry point bound to the eis10_sw entry of a pipeline. MAJOR, MINOR and PATCH mirror the
    /// 1_0_0 in the namespace name.
    /// </summary>
    public class eis10_swClass : chromatix_eis10TypeClass
    {
        
        /// <summary>
        /// MAJOR_VERSION
        /// </summary>
        public const ushort MAJOR = 1;
        
        /// <summary>
        /// MINOR_VERSION
        /// </summary>
        public const ushort MINOR = 0;
        
        /// <summary>
        /// REVISION
        /// </summary>
        public const ushort PATCH = 0;
        
        /// <summary>
        /// Set only in the constructor. Later Parameter assignments do not update it.
        /// </summary>
        bool m_valid;
        
        /// <summary>
        /// Passing null to the base constructor leaves it unbound. Binding happens in the body,
        /// where failures can be caught.
        /// </summary>
        public eis10_swClass(ParameterSet pipeline) : 
                base(null)
        {
            // Starts true and is cleared only if binding throws.
            m_valid = true;
            try
            {
                // Goes through the Parameter setter, so the lookup and the whole child rebuild run
                // inside the try block.
                this.Parameter = pipeline["eis10_sw"];
            }
            catch
            {
                // Any exception from the lookup or from building children is swallowed. The object
                // still exists, unbound or partly bound, and is flagged through Valid.
                m_valid = false;
            }
        }
        
        /// <summary>
        /// Callers should check this before touching any value, since a failed bind leaves children
        /// null or stale.
        /// </summary>
        public bool Valid
        {
            get
            {
                return m_valid;
            }
        }
    }
}
