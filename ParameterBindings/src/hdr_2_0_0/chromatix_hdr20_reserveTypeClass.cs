/*
 * Exposes a fixed set of reserve settings, held as named children of one RalnoZa.Parameter, as
 * uint properties, and re-raises that parameter's Modified event with this object as sender. Each
 * setting is a pair: a ...Parameter property that looks the child up by name on every access, and
 * a uint property whose getter casts the child's Value and whose setter writes it back. Nothing is
 * cached, so after the Parameter setter rebinds, every property reads the new node.
 */
using System;

namespace hdr_2_0_0
{

// This file defines the C# class for the chromatix_hdr20_reserveType type


public class chromatix_hdr20_reserveTypeClass
{
    /// <summary>
    /// Stays null when the constructor gets null, so Parameter must be assigned before any setting
    /// is read or written.
    /// </summary>
    protected RalnoZa.Parameter m_parameter;

    public chromatix_hdr20_reserveTypeClass(RalnoZa.Parameter parameter = null)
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
        if (m_parameter != null)
            m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
        m_parameter = parameter;
        m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
    }

    void HeaderObject_Modified(object sender, EventArgs e)
    {
        // Sends this wrapper, not the node, as sender, with a fresh empty EventArgs.
        if (Modified != null)
            Modified(this, new EventArgs());
    }

    /// <summary>
    /// The lookup by string key happens on each access, not in Initialize, so the name is only used
    /// when the property is read.
    /// </summary>
    public RalnoZa.Parameter hdr_recon_enParameter
    {
        get { return m_parameter["hdr_recon_en"]; }
    }

    public uint hdr_recon_en
    {
        // The getter converts whatever Value holds with a uint cast, and the setter stores the
        // uint it is given.
        get { return (uint)hdr_recon_enParameter.Value; }
        set { hdr_recon_enParameter.Value = value; }
    }

    public RalnoZa.Parameter hdr_mac_enParameter
    {
        get { return m_parameter["hdr_mac_en"]; }
    }

    public uint hdr_mac_en
    {
        get { return (uint)hdr_mac_enParameter.Value; }
        set { hdr_mac_enParameter.Value = value; }
    }

    public RalnoZa.Parameter hdr_msb_alignParameter
    {
        get { return m_parameter["hdr_msb_align"]; }
    }

    public uint hdr_msb_align
    {
        get { return (uint)hdr_msb_alignParameter.Value; }
        set { hdr_msb_alignParameter.Value = value; }
    }

    /// <summary>
    /// Each pair reads and writes only its own child, so setting hdr_zrec_g_grad_dth_log2 leaves
    /// hdr_zrec_rb_grad_dth_log2 unchanged.
    /// </summary>
    public RalnoZa.Parameter hdr_zrec_g_grad_dth_log2Parameter
    {
        get { return m_parameter["hdr_zrec_g_grad_dth_log2"]; }
    }

    public uint hdr_zrec_g_grad_dth_log2
    {
        get { return (uint)hdr_zrec_g_grad_dth_log2Parameter.Value; }
        set { hdr_zrec_g_grad_dth_log2Parameter.Value = value; }
    }

    public RalnoZa.Parameter hdr_zrec_rb_grad_dth_log2Parameter
    {
        get { return m_parameter["hdr_zrec_rb_grad_dth_log2"]; }
    }

    public uint hdr_zrec_rb_grad_dth_log2
    {
        get { return (uint)hdr_zrec_rb_grad_dth_log2Parameter.Value; }
        set { hdr_zrec_rb_grad_dth_log2Parameter.Value = value; }
    }

    public RalnoZa.Parameter recon_edge_lpf_tap0Parameter
    {
        get { return m_parameter["recon_edge_lpf_tap0"]; }
    }

    public uint recon_edge_lpf_tap0
    {
        get { return (uint)recon_edge_lpf_tap0Parameter.Value; }
        set { recon_edge_lpf_tap0Parameter.Value = value; }
    }

    /// <summary>
    /// Renaming any property leaves its lookup key untouched, because the key string is what ties
    /// the property to a child.
    /// </summary>
    public RalnoZa.Parameter mac_motion_dilationParameter
    {
        get { return m_parameter["mac_motion_dilation"]; }
    }

    public uint mac_motion_dilation
    {
        get { return (uint)mac_motion_dilationParameter.Value; }
        set { mac_motion_dilationParameter.Value = value; }
    }

    public RalnoZa.Parameter mac_motion0_dt0Parameter
    {
        get { return m_parameter["mac_motion0_dt0"]; }
    }

    public uint mac_motion0_dt0
    {
        get { return (uint)mac_motion0_dt0Parameter.Value; }
        set { mac_motion0_dt0Parameter.Value = value; }
    }

    public RalnoZa.Parameter mac_low_light_dth_log2Parameter
    {
        get { return m_parameter["mac_low_light_dth_log2"]; }
    }

    public uint mac_low_light_dth_log2
    {
        get { return (uint)mac_low_light_dth_log2Parameter.Value; }
        set { mac_low_light_dth_log2Parameter.Value = value; }
    }

    public RalnoZa.Parameter mac_smooth_enableParameter
    {
        get { return m_parameter["mac_smooth_enable"]; }
    }

    public uint mac_smooth_enable
    {
        get { return (uint)mac_smooth_enableParameter.Value; }
        set { mac_smooth_enableParameter.Value = value; }
    }

    public RalnoZa.Parameter mac_smooth_th1Parameter
    {
        get { return m_parameter["mac_smooth_th1"]; }
    }

    public uint mac_smooth_th1
    {
        get { return (uint)mac_smooth_th1Parameter.Value; }
        set { mac_smooth_th1Parameter.Value = value; }
    }

    public RalnoZa.Parameter mac_smooth_dth_log2Parameter
    {
        get { return m_parameter["mac_smooth_dth_log2"]; }
    }

    public uint mac_smooth_dth_log2
    {
        get { return (uint)mac_smooth_dth_log2Parameter.Value; }
        set { mac_smooth_dth_log2Parameter.Value = value; }
    }

    public RalnoZa.Parameter mac_smooth_tap0Parameter
    {
        get { return m_parameter["mac_smooth_tap0"]; }
    }

    /// <summary>
    /// The last pair, like the others, has no range check, so any uint is passed to the node as
    /// given.
    /// </summary>
    public uint mac_smooth_tap0
    {
        get { return (uint)mac_smooth_tap0Parameter.Value; }
        set { mac_smooth_tap0Parameter.Value = value; }
    }
}
}
