using System;

namespace dsx_1_0_0 {
	/// <summary>
	/// Wrapper for the reserve node with a single calculation-mode value and no child wrappers.
	/// </summary>
	public class chromatix_dsx10_reserveTypeClass
	{
		
protected RalnoZa.Parameter m_parameter;

public chromatix_dsx10_reserveTypeClass(RalnoZa.Parameter parameter = null)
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
/// The parameter must be non-null. Rebinding only moves the event subscription.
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
///Modes to calculate parameters from table vs. sensor config.
/// </summary>
public RalnoZa.Parameter param_calc_modeParameter
{
get
{
// Looked up by name on each access.
return m_parameter["param_calc_mode"];
}
}

public uint param_calc_mode
{
get
{
// Unboxing to uint requires the stored value to be a uint.
return (uint)param_calc_modeParameter.Value;
}
set
{
param_calc_modeParameter.Value = value;
}
}
}
}
