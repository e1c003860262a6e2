/*
 * Binds one region's tuning settings, stored as named children of a RalnoZa.Parameter, to uint
 * properties, and re-raises the parameter's Modified event with this object as sender. Each
 * setting is a pair: a ...Parameter property that indexes the parent by a fixed key on every call,
 * and a uint property that casts that child's Value on read and assigns it on write.
 * mod_hdr20_aec_dataTypeClass builds this object from its "hdr20_rgn_data" child. If that lookup
 * yields null, the constructor skips Initialize and the wrapper stays unbound.
 */
using System;

namespace hdr_2_0_0
{

// This file defines the C# class for the hdr20_rgn_dataType type


public class hdr20_rgn_dataTypeClass
{
    /// <summary>
    /// Assigned only in Initialize, so until then no setting can be read or written.
    /// </summary>
    protected RalnoZa.Parameter m_parameter;

    public hdr20_rgn_dataTypeClass(RalnoZa.Parameter parameter = null)
    {
        m_parameter = null;

        if (parameter != null)
            Initialize(parameter);
    }

    public RalnoZa.Parameter Parameter
    {
        get { return m_parameter; }
        set { Initialize(value); }
    }

    public event EventHandler Modified;

    private void Initialize(RalnoZa.Parameter parameter)
    {
        // The guard skips unsubscribing on the first binding, when there is no previous node.
        if (m_parameter != null)
            m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
        m_parameter = parameter;
        m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
    }

    void HeaderObject_Modified(object sender, EventArgs e)
    {
        // The null check avoids invoking an event with no listeners, and each forward builds a new
        // EventArgs.
        if (Modified != null)
            Modified(this, new EventArgs());
    }

    /// <summary>
    /// Nothing is cached: each access indexes m_parameter by the key, so after the Parameter setter
    /// rebinds, reads go to the new node.
    /// </summary>
    public RalnoZa.Parameter recon_min_factorParameter
    {
        get { return m_parameter["recon_min_factor"]; }
    }

    public uint recon_min_factor
    {
        // A read followed by a write of the same setting performs two separate lookups of the same
        // key.
        get { return (uint)recon_min_factorParameter.Value; }
        set { recon_min_factorParameter.Value = value; }
    }

    public RalnoZa.Parameter recon_flat_region_thParameter
    {
        get { return m_parameter["recon_flat_region_th"]; }
    }

    public uint recon_flat_region_th
    {
        get { return (uint)recon_flat_region_thParameter.Value; }
        set { recon_flat_region_thParameter.Value = value; }
    }

    public RalnoZa.Parameter recon_h_edge_th1Parameter
    {
        get { return m_parameter["recon_h_edge_th1"]; }
    }

    public uint recon_h_edge_th1
    {
        get { return (uint)recon_h_edge_th1Parameter.Value; }
        set { recon_h_edge_th1Parameter.Value = value; }
    }

    /// <summary>
    /// Settings ending in _log2 are stored and returned as plain uints like the others, and no
    /// shift or exponent is applied here.
    /// </summary>
    public RalnoZa.Parameter recon_h_edge_dth_log2Parameter
    {
        get { return m_parameter["recon_h_edge_dth_log2"]; }
    }

    public uint recon_h_edge_dth_log2
    {
        get { return (uint)recon_h_edge_dth_log2Parameter.Value; }
        set { recon_h_edge_dth_log2Parameter.Value = value; }
    }

    public RalnoZa.Parameter recon_motion_th1Parameter
    {
        get { return m_parameter["recon_motion_th1"]; }
    }

    public uint recon_motion_th1
    {
        get { return (uint)recon_motion_th1Parameter.Value; }
        set { recon_motion_th1Parameter.Value = value; }
    }

    public RalnoZa.Parameter recon_motion_dth_log2Parameter
    {
        get { return m_parameter["recon_motion_dth_log2"]; }
    }

    public uint recon_motion_dth_log2
    {
        get { return (uint)recon_motion_dth_log2Parameter.Value; }
        set { recon_motion_dth_log2Parameter.Value = value; }
    }

    /// <summary>
    /// The dark pair mirrors the motion pair above: a th1 value and a dth_log2 value, each held in
    /// its own child.
    /// </summary>
    public RalnoZa.Parameter recon_dark_th1Parameter
    {
        get { return m_parameter["recon_dark_th1"]; }
    }

    public uint recon_dark_th1
    {
        get { return (uint)recon_dark_th1Parameter.Value; }
        set { recon_dark_th1Parameter.Value = value; }
    }

    public RalnoZa.Parameter recon_dark_dth_log2Parameter
    {
        get { return m_parameter["recon_dark_dth_log2"]; }
    }

    public uint recon_dark_dth_log2
    {
        get { return (uint)recon_dark_dth_log2Parameter.Value; }
        set { recon_dark_dth_log2Parameter.Value = value; }
    }

    /// <summary>
    /// Setters pass the value straight to Value, with no clamping in this class, whether it is 0 or
    /// uint.MaxValue.
    /// </summary>
    public RalnoZa.Parameter hdr_zrec_prefilt_tap0Parameter
    {
        get { return m_parameter["hdr_zrec_prefilt_tap0"]; }
    }

    public uint hdr_zrec_prefilt_tap0
    {
        get { return (uint)hdr_zrec_prefilt_tap0Parameter.Value; }
        set { hdr_zrec_prefilt_tap0Parameter.Value = value; }
    }

    public RalnoZa.Parameter hdr_zrec_g_grad_th1Parameter
    {
        get { return m_parameter["hdr_zrec_g_grad_th1"]; }
    }

    public uint hdr_zrec_g_grad_th1
    {
        get { return (uint)hdr_zrec_g_grad_th1Parameter.Value; }
        set { hdr_zrec_g_grad_th1Parameter.Value = value; }
    }

    public RalnoZa.Parameter hdr_zrec_rb_grad_th1Parameter
    {
        get { return m_parameter["hdr_zrec_rb_grad_th1"]; }
    }

    public uint hdr_zrec_rb_grad_th1
    {
        get { return (uint)hdr_zrec_rb_grad_th1Parameter.Value; }
        set { hdr_zrec_rb_grad_th1Parameter.Value = value; }
    }

    /// <summary>
    /// The code keeps no ordering between mac_motion0_th1 and mac_motion0_th2, so either one may be
    /// set larger.
    /// </summary>
    public RalnoZa.Parameter mac_motion0_th1Parameter
    {
        get { return m_parameter["mac_motion0_th1"]; }
    }

    public uint mac_motion0_th1
    {
        get { return (uint)mac_motion0_th1Parameter.Value; }
        set { mac_motion0_th1Parameter.Value = value; }
    }

    public RalnoZa.Parameter mac_motion0_th2Parameter
    {
        get { return m_parameter["mac_motion0_th2"]; }
    }

    public uint mac_motion0_th2
    {
        get { return (uint)mac_motion0_th2Parameter.Value; }
        set { mac_motion0_th2Parameter.Value = value; }
    }

    public RalnoZa.Parameter mac_motion0_strengthParameter
    {
        get { return m_parameter["mac_motion0_strength"]; }
    }

    public uint mac_motion0_strength
    {
        get { return (uint)mac_motion0_strengthParameter.Value; }
        set { mac_motion0_strengthParameter.Value = value; }
    }

    /// <summary>
    /// A change made through this wrapper raises Modified here only if the node itself raises
    /// Modified when a child's Value changes.
    /// </summary>
    public RalnoZa.Parameter mac_low_light_th1Parameter
    {
        get { return m_parameter["mac_low_light_th1"]; }
    }

    public uint mac_low_light_th1
    {
        get { return (uint)mac_low_light_th1Parameter.Value; }
        set { mac_low_light_th1Parameter.Value = value; }
    }

    public RalnoZa.Parameter mac_low_light_strengthParameter
    {
        get { return m_parameter["mac_low_light_strength"]; }
    }

    public uint mac_low_light_strength
    {
        get { return (uint)mac_low_light_strengthParameter.Value; }
        set { mac_low_light_strengthParameter.Value = value; }
    }

    public RalnoZa.Parameter mac_high_light_th1Parameter
    {
        get { return m_parameter["mac_high_light_th1"]; }
    }

    public uint mac_high_light_th1
    {
        get { return (uint)mac_high_light_th1Parameter.Value; }
        set { mac_high_light_th1Parameter.Value = value; }
    }

    /// <summary>
    /// The key string alone ties each property to its child, so renaming a property does not move
    /// the data it reads.
    /// </summary>
    public RalnoZa.Parameter mac_high_light_dth_log2Parameter
    {
        get { return m_parameter["mac_high_light_dth_log2"]; }
    }

    public uint mac_high_light_dth_log2
    {
        get { return (uint)mac_high_light_dth_log2Parameter.Value; }
        set { mac_high_light_dth_log2Parameter.Value = value; }
    }
}
}
