/*
 * Wraps parts of a hierarchical `Parameter` tree in typed C# accessors, so callers can read and
 * write values by index or by property instead of by string lookups and casts. Each table class
 * binds to one `Parameter` node through `Initialize`, which runs from the constructor or the
 * `Parameter` setter. `Initialize` finds the named child array, wraps it in a nested element
 * class, and re-raises the node's `Modified` event with the table object as sender. The element
 * classes only forward indexed reads and writes to the child `Parameter`.
 * `luma_filter_detection_thresholdsClass` does the same for six sub-tables and also exposes scalar
 * values looked up by name on every access.
 */
using RalnoZa;
using System;
using System.Linq;

namespace anr_1_0_0_ss
{
    public partial class anr10_rgn_dataTypeClass
    {
        public partial class cnrClass
        {
            public partial class luma_filter_offset_y_tabClass
            {
                /// <summary>
                /// The `parameter` argument may be omitted or null; then `Initialize` is skipped
                /// and the object stays unbound (`Parameter` returns null) until a `Parameter` is
                /// assigned through the setter.
                /// </summary>
                public luma_filter_offset_y_tabClass(Parameter parameter = null)
                {
                    m_parameter = null;
                    if (parameter != null) Initialize(parameter);
                }
                /// <summary>
                /// The getter returns the bound node as is. The setter goes through `Initialize`
                /// rather than a plain field store, so the wrapper field and the event subscription
                /// always follow the node. Unlike the constructor, the setter does no null check,
                /// and `Initialize` calls `Find` on the value straight away.
                /// </summary>
                public Parameter Parameter
                {
                    get { return (m_parameter); }
                    set { Initialize(value); }
                }
                /// <summary>
                /// Raised with this table object as sender, not the underlying `Parameter`,
                /// whenever the bound node raises its own `Modified`.
                /// </summary>
                public event EventHandler Modified;
                /// <summary>
                /// Rebinds the table: it detaches from the previous node, stores the new one,
                /// builds a fresh element wrapper from the named child, then attaches to the new
                /// node. Wrappers handed out earlier keep pointing at the old child, so callers
                /// should read the field again after rebinding.
                /// </summary>
                private void Initialize(Parameter parameter)
                {
                    if (m_parameter != null) m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                    m_parameter = parameter;

                    // `Find` is given the child name and its result goes straight into the wrapper
                    // constructor, which stores it without checking.
                    luma_filter_offset_y = new luma_filter_offset_yClass(m_parameter.Find("luma_filter_offset_y"));

                    // Subscribes last, after the wrapper is built, so the handler is attached only
                    // to the node now held in `m_parameter`.
                    m_parameter.Modified += new EventHandler(HeaderObject_Modified);
                }

                /// <summary>
                /// Forwards the node's change notification. The null check matters because an event
                /// with no subscribers is null, and invoking it would throw.
                /// </summary>
                private void HeaderObject_Modified(object sender, EventArgs e)
                {
                    if (Modified != null) Modified(this, new EventArgs());
                }
                /// <summary>
                /// Looks up the child by name on the bound node at every call rather than using the
                /// cached wrapper, and converts its `Count` to `uint`. It needs a bound node: with
                /// `m_parameter` still null from the parameterless constructor, the indexer access
                /// has nothing to work on.
                /// </summary>
                public uint luma_filter_offset_yCount { get { return ((uint)(m_parameter["luma_filter_offset_y"].Count)); } }

                public partial class luma_filter_offset_yClass
                {
                    /// <summary>
                    /// Holds the child array node passed in by the owning table; it is never
                    /// reassigned after construction.
                    /// </summary>
                    protected Parameter m_parameter;
                    public luma_filter_offset_yClass(Parameter parameter)
                    {
                        m_parameter = parameter;
                    }
                    /// <summary>
                    /// Each access indexes the stored child node afresh; there is no local copy of
                    /// the values. The getter casts `Value` to `int` for a signed view, and the
                    /// setter writes the given `int` back to `Value`.
                    /// </summary>
                    public int this[int index]
                    {
                        get { return ((int)(m_parameter[index].Value)); }
                        set { m_parameter[index].Value = value; }
                    }
                    /// <summary>
                    /// Exposes the wrapped child node, for callers that need more than the element
                    /// values.
                    /// </summary>
                    public Parameter Parameter { get { return (m_parameter); } }
                }

            }

            public partial class luma_filter_offset_u_tabClass
            {
                /// <summary>
                /// Rebuilt on every `Initialize`, so it tracks whichever node is currently bound to
                /// this table.
                /// </summary>
                public luma_filter_offset_uClass luma_filter_offset_u;

                /// <summary>
                /// Null until the constructor or the setter binds a node; `Initialize` replaces it.
                /// </summary>
                protected Parameter m_parameter;
                /// <summary>
                /// As with the other tables, a null or omitted argument leaves the instance
                /// unbound.
                /// </summary>
                public luma_filter_offset_u_tabClass(Parameter parameter = null)
                {
                    m_parameter = null;
                    if (parameter != null) Initialize(parameter);
                }
                public Parameter Parameter
                {
                    get { return (m_parameter); }
                    set { Initialize(value); }
                }
                public event EventHandler Modified;
                /// <summary>
                /// Same rebinding sequence, for the child named `luma_filter_offset_u`: detach from
                /// the old node, store the new one, wrap the child, attach to the new node.
                /// </summary>
                private void Initialize(Parameter parameter)
                {
                    // Detaching first stops the previously bound node from still raising this
                    // table's `Modified` after the rebind.
                    if (m_parameter != null) m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                    m_parameter = parameter;

                    luma_filter_offset_u = new luma_filter_offset_uClass(m_parameter.Find("luma_filter_offset_u"));

                    m_parameter.Modified += new EventHandler(HeaderObject_Modified);
                }

                /// <summary>
                /// Relays the bound node's event to this table's subscribers, with this table as
                /// sender.
                /// </summary>
                private void HeaderObject_Modified(object sender, EventArgs e)
                {
                    if (Modified != null) Modified(this, new EventArgs());
                }
                /// <summary>
                /// Element count of the `u` offset array, read through a fresh name lookup on each
                /// call.
                /// </summary>
                public uint luma_filter_offset_uCount { get { return ((uint)(m_parameter["luma_filter_offset_u"].Count)); } }

                public partial class luma_filter_offset_uClass
                {
                    protected Parameter m_parameter;
                    public luma_filter_offset_uClass(Parameter parameter)
                    {
                        m_parameter = parameter;
                    }
                    /// <summary>
                    /// Signed element access: reads cast `Value` to `int`, writes store the `int`
                    /// as given.
                    /// </summary>
                    public int this[int index]
                    {
                        get { return ((int)(m_parameter[index].Value)); }
                        set { m_parameter[index].Value = value; }
                    }
                    public Parameter Parameter { get { return (m_parameter); } }
                }

            }

            public partial class luma_filter_offset_v_tabClass
            {
                /// <summary>
                /// Replaced on every rebind; a reference kept from before a rebind still addresses
                /// the previous node's child.
                /// </summary>
                public luma_filter_offset_vClass luma_filter_offset_v;

                protected Parameter m_parameter;
                /// <summary>
                /// The null guard means `new luma_filter_offset_v_tabClass()` creates an empty
                /// table whose members are unusable until `Parameter` is set.
                /// </summary>
                public luma_filter_offset_v_tabClass(Parameter parameter = null)
                {
                    m_parameter = null;
                    if (parameter != null) Initialize(parameter);
                }
                public Parameter Parameter
                {
                    get { return (m_parameter); }
                    set { Initialize(value); }
                }
                public event EventHandler Modified;
                /// <summary>
                /// Binds to the child named `luma_filter_offset_v` using the same detach, store,
                /// wrap, attach order as the other tables.
                /// </summary>
                private void Initialize(Parameter parameter)
                {
                    if (m_parameter != null) m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                    m_parameter = parameter;

                    luma_filter_offset_v = new luma_filter_offset_vClass(m_parameter.Find("luma_filter_offset_v"));

                    m_parameter.Modified += new EventHandler(HeaderObject_Modified);
                }

                /// <summary>
                /// Forwards the node's change notification only when at least one handler is
                /// attached.
                /// </summary>
                private void HeaderObject_Modified(object sender, EventArgs e)
                {
                    if (Modified != null) Modified(this, new EventArgs());
                }
                /// <summary>
                /// Like the other `Count` properties, this goes through the name indexer on the
                /// bound node, not through the cached wrapper.
                /// </summary>
                public uint luma_filter_offset_vCount { get { return ((uint)(m_parameter["luma_filter_offset_v"].Count)); } }

                public partial class luma_filter_offset_vClass
                {
                    protected Parameter m_parameter;
                    public luma_filter_offset_vClass(Parameter parameter)
                    {
                        m_parameter = parameter;
                    }
                    /// <summary>
                    /// Signed `int` view of each element, the same as the `y` and `u` offset
                    /// tables.
                    /// </summary>
                    public int this[int index]
                    {
                        get { return ((int)(m_parameter[index].Value)); }
                        set { m_parameter[index].Value = value; }
                    }
                    public Parameter Parameter { get { return (m_parameter); } }
                }

            }

            public partial class chroma_filter_threshold_scale_y_tabClass
            {
                /// <summary>
                /// Element wrapper for the `chroma_filter_threshold_scale_y` child. Unlike the
                /// offset tables, its indexer is typed `uint`.
                /// </summary>
                public chroma_filter_threshold_scale_yClass chroma_filter_threshold_scale_y;

                protected Parameter m_parameter;
                /// <summary>
                /// Passing null leaves the table unbound, exactly as in the offset tables.
                /// </summary>
                public chroma_filter_threshold_scale_y_tabClass(Parameter parameter = null)
                {
                    m_parameter = null;
                    if (parameter != null) Initialize(parameter);
                }
                public Parameter Parameter
                {
                    get { return (m_parameter); }
                    set { Initialize(value); }
                }
                public event EventHandler Modified;
                /// <summary>
                /// Same rebinding steps; the only differences from the offset tables are the child
                /// name and the element type of the wrapper.
                /// </summary>
                private void Initialize(Parameter parameter)
                {
                    if (m_parameter != null) m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                    m_parameter = parameter;

                    chroma_filter_threshold_scale_y = new chroma_filter_threshold_scale_yClass(m_parameter.Find("chroma_filter_threshold_scale_y"));

                    m_parameter.Modified += new EventHandler(HeaderObject_Modified);
                }

                private void HeaderObject_Modified(object sender, EventArgs e)
                {
                    if (Modified != null) Modified(this, new EventArgs());
                }
                /// <summary>
                /// Counts the elements of the `y` scale array by looking it up again on each call.
                /// </summary>
                public uint chroma_filter_threshold_scale_yCount { get { return ((uint)(m_parameter["chroma_filter_threshold_scale_y"].Count)); } }

                public partial class chroma_filter_threshold_scale_yClass
                {
                    protected Parameter m_parameter;
                    public chroma_filter_threshold_scale_yClass(Parameter parameter)
                    {
                        m_parameter = parameter;
                    }
                    /// <summary>
                    /// Unsigned view: the getter casts `Value` to `uint`, and the setter stores a
                    /// `uint`, so a negative number cannot be passed in.
                    /// </summary>
                    public uint this[int index]
                    {
                        get { return ((uint)(m_parameter[index].Value)); }
                        set { m_parameter[index].Value = value; }
                    }
                    public Parameter Parameter { get { return (m_parameter); } }
                }

            }

            public partial class chroma_filter_threshold_scale_uv_tabClass
            {
                /// <summary>
                /// Rebuilt on every `Initialize`, like the other element wrappers.
                /// </summary>
                public chroma_filter_threshold_scale_uvClass chroma_filter_threshold_scale_uv;

                protected Parameter m_parameter;
                public chroma_filter_threshold_scale_uv_tabClass(Parameter parameter = null)
                {
                    m_parameter = null;
                    if (parameter != null) Initialize(parameter);
                }
                public Parameter Parameter
                {
                    get { return (m_parameter); }
                    set { Initialize(value); }
                }
                public event EventHandler Modified;
                /// <summary>
                /// Binds to the `chroma_filter_threshold_scale_uv` child. Here one table serves
                /// both chroma planes, instead of separate `u` and `v` tables as the offsets have.
                /// </summary>
                private void Initialize(Parameter parameter)
                {
                    if (m_parameter != null) m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                    m_parameter = parameter;

                    chroma_filter_threshold_scale_uv = new chroma_filter_threshold_scale_uvClass(m_parameter.Find("chroma_filter_threshold_scale_uv"));

                    m_parameter.Modified += new EventHandler(HeaderObject_Modified);
                }

                /// <summary>
                /// Relays the node's event with this table as sender.
                /// </summary>
                private void HeaderObject_Modified(object sender, EventArgs e)
                {
                    if (Modified != null) Modified(this, new EventArgs());
                }
                /// <summary>
                /// Length of the shared `uv` scale array, found by name on every call.
                /// </summary>
                public uint chroma_filter_threshold_scale_uvCount { get { return ((uint)(m_parameter["chroma_filter_threshold_scale_uv"].Count)); } }

                public partial class chroma_filter_threshold_scale_uvClass
                {
                    protected Parameter m_parameter;
                    public chroma_filter_threshold_scale_uvClass(Parameter parameter)
                    {
                        m_parameter = parameter;
                    }
                    /// <summary>
                    /// Unsigned element access, matching the `y` scale table.
                    /// </summary>
                    public uint this[int index]
                    {
                        get { return ((uint)(m_parameter[index].Value)); }
                        set { m_parameter[index].Value = value; }
                    }
                    public Parameter Parameter { get { return (m_parameter); } }
                }

            }

            public partial class chroma_filter_offset_y_tabClass
            {
                /// <summary>
                /// Element wrapper for the signed `chroma_filter_offset_y` array.
                /// </summary>
                public chroma_filter_offset_yClass chroma_filter_offset_y;

                protected Parameter m_parameter;
                public chroma_filter_offset_y_tabClass(Parameter parameter = null)
                {
                    m_parameter = null;
                    if (parameter != null) Initialize(parameter);
                }
                public Parameter Parameter
                {
                    get { return (m_parameter); }
                    set { Initialize(value); }
                }
                public event EventHandler Modified;
                /// <summary>
                /// Rebinds to the child named `chroma_filter_offset_y`. Unsubscribing before the
                /// overwrite keeps events from the old node from reaching this table.
                /// </summary>
                private void Initialize(Parameter parameter)
                {
                    if (m_parameter != null) m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                    m_parameter = parameter;

                    chroma_filter_offset_y = new chroma_filter_offset_yClass(m_parameter.Find("chroma_filter_offset_y"));

                    m_parameter.Modified += new EventHandler(HeaderObject_Modified);
                }

                private void HeaderObject_Modified(object sender, EventArgs e)
                {
                    if (Modified != null) Modified(this, new EventArgs());
                }
                /// <summary>
                /// Each call reads `Count` from a fresh lookup of `chroma_filter_offset_y`.
                /// </summary>
                public uint chroma_filter_offset_yCount { get { return ((uint)(m_parameter["chroma_filter_offset_y"].Count)); } }

                public partial class chroma_filter_offset_yClass
                {
                    protected Parameter m_parameter;
                    public chroma_filter_offset_yClass(Parameter parameter)
                    {
                        m_parameter = parameter;
                    }
                    /// <summary>
                    /// Signed `int` access, as in the luma offset tables.
                    /// </summary>
                    public int this[int index]
                    {
                        get { return ((int)(m_parameter[index].Value)); }
                        set { m_parameter[index].Value = value; }
                    }
                    public Parameter Parameter { get { return (m_parameter); } }
                }

            }

            public partial class chroma_filter_offset_u_tabClass
            {
                /// <summary>
                /// Element wrapper for the signed `chroma_filter_offset_u` array.
                /// </summary>
                public chroma_filter_offset_uClass chroma_filter_offset_u;

                protected Parameter m_parameter;
                public chroma_filter_offset_u_tabClass(Parameter parameter = null)
                {
                    m_parameter = null;
                    if (parameter != null) Initialize(parameter);
                }
                public Parameter Parameter
                {
                    get { return (m_parameter); }
                    set { Initialize(value); }
                }
                public event EventHandler Modified;
                /// <summary>
                /// Same rebind sequence, for the child named `chroma_filter_offset_u`.
                /// </summary>
                private void Initialize(Parameter parameter)
                {
                    if (m_parameter != null) m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                    m_parameter = parameter;

                    chroma_filter_offset_u = new chroma_filter_offset_uClass(m_parameter.Find("chroma_filter_offset_u"));

                    m_parameter.Modified += new EventHandler(HeaderObject_Modified);
                }

                private void HeaderObject_Modified(object sender, EventArgs e)
                {
                    if (Modified != null) Modified(this, new EventArgs());
                }
                /// <summary>
                /// Element count of the `u` chroma offset array, looked up by name on each call.
                /// </summary>
                public uint chroma_filter_offset_uCount { get { return ((uint)(m_parameter["chroma_filter_offset_u"].Count)); } }

                public partial class chroma_filter_offset_uClass
                {
                    protected Parameter m_parameter;
                    public chroma_filter_offset_uClass(Parameter parameter)
                    {
                        m_parameter = parameter;
                    }
                    /// <summary>
                    /// Reads cast `Value` to `int`; writes store the given `int`.
                    /// </summary>
                    public int this[int index]
                    {
                        get { return ((int)(m_parameter[index].Value)); }
                        set { m_parameter[index].Value = value; }
                    }
                    public Parameter Parameter { get { return (m_parameter); } }
                }

            }

            public partial class chroma_filter_offset_v_tabClass
            {
                /// <summary>
                /// Element wrapper for the signed `chroma_filter_offset_v` array.
                /// </summary>
                public chroma_filter_offset_vClass chroma_filter_offset_v;

                protected Parameter m_parameter;
                public chroma_filter_offset_v_tabClass(Parameter parameter = null)
                {
                    m_parameter = null;
                    if (parameter != null) Initialize(parameter);
                }
                public Parameter Parameter
                {
                    get { return (m_parameter); }
                    set { Initialize(value); }
                }
                public event EventHandler Modified;
                /// <summary>
                /// Same rebind sequence, for the child named `chroma_filter_offset_v`.
                /// </summary>
                private void Initialize(Parameter parameter)
                {
                    if (m_parameter != null) m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                    m_parameter = parameter;

                    chroma_filter_offset_v = new chroma_filter_offset_vClass(m_parameter.Find("chroma_filter_offset_v"));

                    m_parameter.Modified += new EventHandler(HeaderObject_Modified);
                }

                private void HeaderObject_Modified(object sender, EventArgs e)
                {
                    if (Modified != null) Modified(this, new EventArgs());
                }
                /// <summary>
                /// Element count of the `v` chroma offset array, looked up by name on each call.
                /// </summary>
                public uint chroma_filter_offset_vCount { get { return ((uint)(m_parameter["chroma_filter_offset_v"].Count)); } }

                public partial class chroma_filter_offset_vClass
                {
                    protected Parameter m_parameter;
                    public chroma_filter_offset_vClass(Parameter parameter)
                    {
                        m_parameter = parameter;
                    }
                    /// <summary>
                    /// Signed access, consistent with the other offset tables.
                    /// </summary>
                    public int this[int index]
                    {
                        get { return ((int)(m_parameter[index].Value)); }
                        set { m_parameter[index].Value = value; }
                    }
                    public Parameter Parameter { get { return (m_parameter); } }
                }

            }

            public partial class luma_dcblend2_weight_scale_tabClass
            {
                /// <summary>
                /// Element wrapper for `luma_dcblend2_weight_scale`, whose indexer is typed `uint`.
                /// </summary>
                public luma_dcblend2_weight_scaleClass luma_dcblend2_weight_scale;

                protected Parameter m_parameter;
                public luma_dcblend2_weight_scale_tabClass(Parameter parameter = null)
                {
                    m_parameter = null;
                    if (parameter != null) Initialize(parameter);
                }
                public Parameter Parameter
                {
                    get { return (m_parameter); }
                    set { Initialize(value); }
                }
                public event EventHandler Modified;
                /// <summary>
                /// Rebinds to the `luma_dcblend2_weight_scale` child in the usual order.
                /// </summary>
                private void Initialize(Parameter parameter)
                {
                    if (m_parameter != null) m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                    m_parameter = parameter;

                    luma_dcblend2_weight_scale = new luma_dcblend2_weight_scaleClass(m_parameter.Find("luma_dcblend2_weight_scale"));

                    m_parameter.Modified += new EventHandler(HeaderObject_Modified);
                }

                private void HeaderObject_Modified(object sender, EventArgs e)
                {
                    if (Modified != null) Modified(this, new EventArgs());
                }
                /// <summary>
                /// Length of the weight scale array, through a fresh name lookup on each call.
                /// </summary>
                public uint luma_dcblend2_weight_scaleCount { get { return ((uint)(m_parameter["luma_dcblend2_weight_scale"].Count)); } }

                public partial class luma_dcblend2_weight_scaleClass
                {
                    protected Parameter m_parameter;
                    public luma_dcblend2_weight_scaleClass(Parameter parameter)
                    {
                        m_parameter = parameter;
                    }
                    /// <summary>
                    /// Unsigned view of each weight scale element.
                    /// </summary>
                    public uint this[int index]
                    {
                        get { return ((uint)(m_parameter[index].Value)); }
                        set { m_parameter[index].Value = value; }
                    }
                    public Parameter Parameter { get { return (m_parameter); } }
                }

            }

            public partial class chroma_dcblend2_weight_restricted_scale_tabClass
            {
                /// <summary>
                /// Element wrapper for `chroma_dcblend2_weight_restricted_scale`, typed `uint`.
                /// </summary>
                public chroma_dcblend2_weight_restricted_scaleClass chroma_dcblend2_weight_restricted_scale;

                protected Parameter m_parameter;
                public chroma_dcblend2_weight_restricted_scale_tabClass(Parameter parameter = null)
                {
                    m_parameter = null;
                    if (parameter != null) Initialize(parameter);
                }
                public Parameter Parameter
                {
                    get { return (m_parameter); }
                    set { Initialize(value); }
                }
                public event EventHandler Modified;
                /// <summary>
                /// Rebinds to the `chroma_dcblend2_weight_restricted_scale` child with the same
                /// detach, store, wrap, attach steps.
                /// </summary>
                private void Initialize(Parameter parameter)
                {
                    if (m_parameter != null) m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                    m_parameter = parameter;

                    chroma_dcblend2_weight_restricted_scale = new chroma_dcblend2_weight_restricted_scaleClass(m_parameter.Find("chroma_dcblend2_weight_restricted_scale"));

                    m_parameter.Modified += new EventHandler(HeaderObject_Modified);
                }

                private void HeaderObject_Modified(object sender, EventArgs e)
                {
                    if (Modified != null) Modified(this, new EventArgs());
                }
                /// <summary>
                /// Element count of the restricted scale array, looked up by name on each call.
                /// </summary>
                public uint chroma_dcblend2_weight_restricted_scaleCount { get { return ((uint)(m_parameter["chroma_dcblend2_weight_restricted_scale"].Count)); } }

                public partial class chroma_dcblend2_weight_restricted_scaleClass
                {
                    protected Parameter m_parameter;
                    public chroma_dcblend2_weight_restricted_scaleClass(Parameter parameter)
                    {
                        m_parameter = parameter;
                    }
                    /// <summary>
                    /// Unsigned element access: the getter casts to `uint` and the setter stores a
                    /// `uint`.
                    /// </summary>
                    public uint this[int index]
                    {
                        get { return ((uint)(m_parameter[index].Value)); }
                        set { m_parameter[index].Value = value; }
                    }
                    public Parameter Parameter { get { return (m_parameter); } }
                }

            }

            public partial class luma_flat_kernel_blend_weight_scale_tabClass
            {
                /// <summary>
                /// Element wrapper for `luma_flat_kernel_blend_weight_scale`, typed `uint`.
                /// </summary>
                public luma_flat_kernel_blend_weight_scaleClass luma_flat_kernel_blend_weight_scale;

                protected Parameter m_parameter;
                public luma_flat_kernel_blend_weight_scale_tabClass(Parameter parameter = null)
                {
                    m_parameter = null;
                    if (parameter != null) Initialize(parameter);
                }
                public Parameter Parameter
                {
                    get { return (m_parameter); }
                    set { Initialize(value); }
                }
                public event EventHandler Modified;
                /// <summary>
                /// Rebinds to the `luma_flat_kernel_blend_weight_scale` child in the same order as
                /// every other table here.
                /// </summary>
                private void Initialize(Parameter parameter)
                {
                    if (m_parameter != null) m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                    m_parameter = parameter;

                    luma_flat_kernel_blend_weight_scale = new luma_flat_kernel_blend_weight_scaleClass(m_parameter.Find("luma_flat_kernel_blend_weight_scale"));

                    m_parameter.Modified += new EventHandler(HeaderObject_Modified);
                }

                private void HeaderObject_Modified(object sender, EventArgs e)
                {
                    if (Modified != null) Modified(this, new EventArgs());
                }
                /// <summary>
                /// Length of the flat kernel weight array, found by name on each call.
                /// </summary>
                public uint luma_flat_kernel_blend_weight_scaleCount { get { return ((uint)(m_parameter["luma_flat_kernel_blend_weight_scale"].Count)); } }

                public partial class luma_flat_kernel_blend_weight_scaleClass
                {
                    protected Parameter m_parameter;
                    public luma_flat_kernel_blend_weight_scaleClass(Parameter parameter)
                    {
                        m_parameter = parameter;
                    }
                    /// <summary>
                    /// Unsigned view of the flat kernel blend weights.
                    /// </summary>
                    public uint this[int index]
                    {
                        get { return ((uint)(m_parameter[index].Value)); }
                        set { m_parameter[index].Value = value; }
                    }
                    public Parameter Parameter { get { return (m_parameter); } }
                }

            }

        }

        public partial class luma_filter_detection_thresholdsClass
        {
            /// <summary>
            /// The six sub-table fields are built by `Initialize`, each from its own child node,
            /// and they are replaced as a group on every rebind.
            /// </summary>
            public y_threshold_per_y_tabClass y_threshold_per_y_tab;

            public y_threshold_per_uv_tabClass y_threshold_per_uv_tab;

            public u_threshold_per_y_tabClass u_threshold_per_y_tab;

            public u_threshold_per_uv_tabClass u_threshold_per_uv_tab;

            public v_threshold_per_y_tabClass v_threshold_per_y_tab;

            public v_threshold_per_uv_tabClass v_threshold_per_uv_tab;

            protected Parameter m_parameter;
            /// <summary>
            /// A null argument skips `Initialize`, so all six sub-table fields stay null and the
            /// scalar properties have no node to look up in.
            /// </summary>
            public luma_filter_detection_thresholdsClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null) Initialize(parameter);
            }
            public Parameter Parameter
            {
                get { return (m_parameter); }
                set { Initialize(value); }
            }
            public event EventHandler Modified;
            /// <summary>
            /// Detaches from the old node, stores the new one, builds the six sub-tables in a fixed
            /// order from children found by name, then attaches to the new node. Only this node's
            /// own `Modified` is forwarded here; the sub-tables carry their own events.
            /// </summary>
            private void Initialize(Parameter parameter)
            {
                // Unsubscribing before the overwrite means rebinding leaves exactly one handler,
                // attached to the current node.
                if (m_parameter != null) m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                m_parameter = parameter;

                // Each sub-table is given whatever `Find` returns for its name and binds itself to
                // that child.
                y_threshold_per_y_tab = new y_threshold_per_y_tabClass(m_parameter.Find("y_threshold_per_y_tab"));

                y_threshold_per_uv_tab = new y_threshold_per_uv_tabClass(m_parameter.Find("y_threshold_per_uv_tab"));

                u_threshold_per_y_tab = new u_threshold_per_y_tabClass(m_parameter.Find("u_threshold_per_y_tab"));

                u_threshold_per_uv_tab = new u_threshold_per_uv_tabClass(m_parameter.Find("u_threshold_per_uv_tab"));

                v_threshold_per_y_tab = new v_threshold_per_y_tabClass(m_parameter.Find("v_threshold_per_y_tab"));

                v_threshold_per_uv_tab = new v_threshold_per_uv_tabClass(m_parameter.Find("v_threshold_per_uv_tab"));

                // Attached only after all six sub-tables exist, so the handler is on the node
                // whose children they wrap.
                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            /// <summary>
            /// Re-raises the node's change with this object as sender, and only when someone is
            /// listening.
            /// </summary>
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null) Modified(this, new EventArgs());
            }
            /// <summary>
            /// Fetches the child node by name on every access and caches nothing, so it always
            /// reflects the currently bound node.
            /// </summary>
            public Parameter y_threshold_top_limitParameter { get { return (m_parameter["y_threshold_top_limit"]); } }
            /// <summary>
            /// Typed wrapper over the named node: the getter casts `Value` to `uint`, and the
            /// setter writes the new number into the node itself.
            /// </summary>
            public uint y_threshold_top_limit
            {
                get { return ((uint)(y_threshold_top_limitParameter.Value)); }
                set { y_threshold_top_limitParameter.Value = value; }
            }
            public Parameter y_threshold_bottom_limitParameter { get { return (m_parameter["y_threshold_bottom_limit"]); } }
            /// <summary>
            /// Lower bound for the `y` threshold, stored unsigned like the top limit.
            /// </summary>
            public uint y_threshold_bottom_limit
            {
                get { return ((uint)(y_threshold_bottom_limitParameter.Value)); }
                set { y_threshold_bottom_limitParameter.Value = value; }
            }
            public Parameter y_threshold_close3_mod_scaleParameter { get { return (m_parameter["y_threshold_close3_mod_scale"]); } }
            /// <summary>
            /// The `_scale` values in this class are typed `uint`, and the matching `_offset`
            /// values are typed `int`. For example, this scale is read as an unsigned number, while
            /// the offset below it can hold a negative value such as -3.
            /// </summary>
            public uint y_threshold_close3_mod_scale
            {
                get { return ((uint)(y_threshold_close3_mod_scaleParameter.Value)); }
                set { y_threshold_close3_mod_scaleParameter.Value = value; }
            }
            public Parameter y_threshold_close3_mod_offsetParameter { get { return (m_parameter["y_threshold_close3_mod_offset"]); } }
            /// <summary>
            /// Signed partner of the `close3` scale just above.
            /// </summary>
            public int y_threshold_close3_mod_offset
            {
                get { return ((int)(y_threshold_close3_mod_offsetParameter.Value)); }
                set { y_threshold_close3_mod_offsetParameter.Value = value; }
            }
            public Parameter y_threshold_der2_close3_mod_scaleParameter { get { return (m_parameter["y_threshold_der2_close3_mod_scale"]); } }
            /// <summary>
            /// Unsigned scale for the `der2_close3` modifier, paired with the signed offset that
            /// follows.
            /// </summary>
            public uint y_threshold_der2_close3_mod_scale
            {
                get { return ((uint)(y_threshold_der2_close3_mod_scaleParameter.Value)); }
                set { y_threshold_der2_close3_mod_scaleParameter.Value = value; }
            }
            public Parameter y_threshold_der2_close3_mod_offsetParameter { get { return (m_parameter["y_threshold_der2_close3_mod_offset"]); } }
            /// <summary>
            /// Signed offset for the `der2_close3` modifier.
            /// </summary>
            public int y_threshold_der2_close3_mod_offset
            {
                get { return ((int)(y_threshold_der2_close3_mod_offsetParameter.Value)); }
                set { y_threshold_der2_close3_mod_offsetParameter.Value = value; }
            }
            public Parameter y_threshold_far_mod_scaleParameter { get { return (m_parameter["y_threshold_far_mod_scale"]); } }
            /// <summary>
            /// Unsigned scale for the `far` modifier.
            /// </summary>
            public uint y_threshold_far_mod_scale
            {
                get { return ((uint)(y_threshold_far_mod_scaleParameter.Value)); }
                set { y_threshold_far_mod_scaleParameter.Value = value; }
            }
            public Parameter y_threshold_far_mod_offsetParameter { get { return (m_parameter["y_threshold_far_mod_offset"]); } }
            /// <summary>
            /// Signed offset for the `far` modifier.
            /// </summary>
            public int y_threshold_far_mod_offset
            {
                get { return ((int)(y_threshold_far_mod_offsetParameter.Value)); }
                set { y_threshold_far_mod_offsetParameter.Value = value; }
            }
            public Parameter y_threshold_close_external_mod_scaleParameter { get { return (m_parameter["y_threshold_close_external_mod_scale"]); } }
            /// <summary>
            /// Unsigned scale for the `close_external` modifier.
            /// </summary>
            public uint y_threshold_close_external_mod_scale
            {
                get { return ((uint)(y_threshold_close_external_mod_scaleParameter.Value)); }
                set { y_threshold_close_external_mod_scaleParameter.Value = value; }
            }
            public Parameter y_threshold_close_external_mod_offsetParameter { get { return (m_parameter["y_threshold_close_external_mod_offset"]); } }
            /// <summary>
            /// Signed offset for the `close_external` modifier.
            /// </summary>
            public int y_threshold_close_external_mod_offset
            {
                get { return ((int)(y_threshold_close_external_mod_offsetParameter.Value)); }
                set { y_threshold_close_external_mod_offsetParameter.Value = value; }
            }
            public Parameter y_threshold_far_external_mod_scaleParameter { get { return (m_parameter["y_threshold_far_external_mod_scale"]); } }
            /// <summary>
            /// Unsigned scale for the `far_external` modifier.
            /// </summary>
            public uint y_threshold_far_external_mod_scale
            {
                get { return ((uint)(y_threshold_far_external_mod_scaleParameter.Value)); }
                set { y_threshold_far_external_mod_scaleParameter.Value = value; }
            }
            public Parameter y_threshold_far_external_mod_offsetParameter { get { return (m_parameter["y_threshold_far_external_mod_offset"]); } }
            /// <summary>
            /// Signed offset for the `far_external` modifier, the last `y` entry before the `u`
            /// limits.
            /// </summary>
            public int y_threshold_far_external_mod_offset
            {
                get { return ((int)(y_threshold_far_external_mod_offsetParameter.Value)); }
                set { y_threshold_far_external_mod_offsetParameter.Value = value; }
            }
            public Parameter u_threshold_top_limitParameter { get { return (m_parameter["u_threshold_top_limit"]); } }
            /// <summary>
            /// Upper limit for `u`, read and written through a fresh name lookup on the bound node,
            /// like the `y` limits.
            /// </summary>
            public uint u_threshold_top_limit
            {
                get { return ((uint)(u_threshold_top_limitParameter.Value)); }
                set { u_threshold_top_limitParameter.Value = value; }
            }
            public Parameter u_threshold_bottom_limitParameter { get { return (m_parameter["u_threshold_bottom_limit"]); } }
            /// <summary>
            /// Lower limit for `u`, stored unsigned. Its setter writes to the node named
            /// `u_threshold_bottom_limit` that the lookup finds at the time of the call.
            /// </summary>
            public uint u_threshold_bottom_limit
            {
                get { return ((uint)(u_threshold_bottom_limitParameter.Value)); }
                set { u_threshold_bottom_limitParameter.Value = value; }
            }
        }

    }
}
