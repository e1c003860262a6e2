using System;
using RalnoZa;
namespace demuxblklevel_1_4_0 {
  /// <summary>
  /// Wraps the reserve node, which holds the per-channel gains. Every accessor looks up its child
  /// by name on each call, so nothing is cached here.
  /// </summary>
  public class chromatix_demuxblklevel14_reserveTypeClass
  {
    ///<summary>Internal link to Chromatix parameter</summary>
    protected Parameter m_parameter;
    ///<summary>Constructor with optional parameter</summary>
    public chromatix_demuxblklevel14_reserveTypeClass(Parameter parameter = null)
    {
      m_parameter = null;
      if (parameter != null)
      {
        Initialize(parameter);
      }
    }

    ///<summary>Access internal Chromatix parameter</summary>
    public Parameter Parameter
    {
      get { return m_parameter; }
      set { Initialize(value); }
    }

    ///<summary>Notification of change to Chromatix data</summary>
    public event System.EventHandler Modified;

    /// <summary>
    /// Moves the Modified subscription from the previous node to the new one. A null node throws on
    /// the subscribe.
    /// </summary>
    private void Initialize(Parameter parameter)
    {
      if (m_parameter != null)
      {
        m_parameter.Modified -= HeaderObject_Modified;
      }
      m_parameter = parameter;
      m_parameter.Modified += HeaderObject_Modified;
    }

    /// <summary>
    /// Passes changes in the node on to this wrapper's listeners, with this wrapper as the sender.
    /// </summary>
    private void HeaderObject_Modified(object sender, EventArgs e)
    {
      if (Modified != null)
      {
        Modified(this, new EventArgs());
      }
    }

    ///<summary>
    /// green_gain_even (Gain for Even Frame Greens)
    ///<para>type: float</para><para>max: 65535</para><para>min: 0</para><para>step: This helps change the step size both in linear and log</para>
    ///</summary>
    public Parameter green_gain_evenParameter
    {
      // Looked up by name on each access. The float accessors below cast the stored value
      // directly, so the node's value must already be a boxed float.
      get { return m_parameter["green_gain_even"]; }
    }
    ///<summary>
    /// chromatix_demuxblklevel14_reserve.green_gain_even (Gain for Even Frame Greens)
    ///<para>type: float</para><para>max: 65535</para><para>min: 0</para><para>step: This helps change the step size both in linear and log</para>
    ///</summary>
    public float green_gain_even
    {
      // An unboxing cast: if the value is boxed as another numeric type, it throws instead of
      // converting.
      get { return (float)green_gain_evenParameter.Value; }
      // Nothing here clamps the value to the 0 to 65535 range in the summary. Any range checks are
      // left to the Parameter.
      set { green_gain_evenParameter.Value = (float)value; }
    }
    ///<summary>
    /// green_gain_odd (Gain for Odd Frame Greens)
    ///<para>type: float</para><para>max: 65535</para><para>min: 0</para><para>step: This helps change the step size both in linear and log</para>
    ///</summary>
    public Parameter green_gain_oddParameter
    {
      get { return m_parameter["green_gain_odd"]; }
    }
    ///<summary>
    /// chromatix_demuxblklevel14_reserve.green_gain_odd (Gain for Odd Frame Greens)
    ///<para>type: float</para><para>max: 65535</para><para>min: 0</para><para>step: This helps change the step size both in linear and log</para>
    ///</summary>
    public float green_gain_odd
    {
      // Reads the odd-frame green gain with the same unboxing rule as green_gain_even.
      get { return (float)green_gain_oddParameter.Value; }
      set { green_gain_oddParameter.Value = (float)value; }
    }
    ///<summary>
    /// blue_gain (Gain for Blue Channel)
    ///<para>type: float</para><para>max: 65535</para><para>min: 0</para><para>step: This helps change the step size both in linear and log</para>
    ///</summary>
    public Parameter blue_gainParameter
    {
      get { return m_parameter["blue_gain"]; }
    }
    ///<summary>
    /// chromatix_demuxblklevel14_reserve.blue_gain (Gain for Blue Channel)
    ///<para>type: float</para><para>max: 65535</para><para>min: 0</para><para>step: This helps change the step size both in linear and log</para>
    ///</summary>
    public float blue_gain
    {
      // The blue gain follows the same unboxing and range rules as the green gains.
      get { return (float)blue_gainParameter.Value; }
      set { blue_gainParameter.Value = (float)value; }
    }
    ///<summary>
    /// red_gain (Gain for Red Channel)
    ///<para>type: float</para><para>max: 65535</para><para>min: 0</para><para>step: This helps change the step size both in linear and log</para>
    ///</summary>
    public Parameter red_gainParameter
    {
      get { return m_parameter["red_gain"]; }
    }
    ///<summary>
    /// chromatix_demuxblklevel14_reserve.red_gain (Gain for Red Channel)
    ///<para>type: float</para><para>max: 65535</para><para>min: 0</para><para>step: This helps change the step size both in linear and log</para>
    ///</summary>
    public float red_gain
    {
      // The red gain follows the same unboxing and range rules as the green gains.
      get { return (float)red_gainParameter.Value; }
      set { red_gainParameter.Value = (float)value; }
    }
  }
}
