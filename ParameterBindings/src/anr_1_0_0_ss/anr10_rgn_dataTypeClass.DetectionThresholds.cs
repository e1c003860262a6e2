/*
 * Exposes named entries of a RalnoZa.Parameter tree as typed properties for the luma and chroma
 * detection-threshold groups. Each scalar property looks up its child node by name on every
 * access, casts the node's Value to uint or int on read, and assigns Value directly on write, so
 * scalar reads reflect the node bound at that moment. Each table wrapper binds to one node, builds
 * an element accessor from the child it finds by name, and re-raises that node's Modified event
 * with itself as sender. The chroma group binds the same way and, in Initialize, creates its six
 * table wrappers from children named after each field, so rebinding the group rebuilds all six.
 */
using System;

namespace anr_1_0_0_ss
{
	public partial class anr10_rgn_dataTypeClass {
		
		public partial class luma_filter_detection_thresholdsClass
		{
			  /// <summary>
			  /// The Parameter-suffixed property does a fresh lookup of "u_threshold_far_mod_scale"
			  /// in m_parameter on every call; the typed property below reads and writes only
			  /// through it.
			  /// </summary>
			  public RalnoZa.Parameter u_threshold_far_mod_scaleParameter{ get{ return m_parameter["u_threshold_far_mod_scale"];}}
			/// <summary>
			/// Scales and limits in this group are read as unsigned values, while each matching
			/// offset is read as int.
			/// </summary>
			public uint u_threshold_far_mod_scale
			{
				get
				{
					return (uint)u_threshold_far_mod_scaleParameter.Value;
				}
				set
				{
					u_threshold_far_mod_scaleParameter.Value = value;
				}
			}
			  /// <summary>
			  /// Offsets are typed int, so a negative offset keeps its sign when read back; the
			  /// scale above and this offset are separate nodes, and nothing here ties their values
			  /// together.
			  /// </summary>
			  public RalnoZa.Parameter u_threshold_far_mod_offsetParameter{ get{ return m_parameter["u_threshold_far_mod_offset"];}}
			public int u_threshold_far_mod_offset
			{
				get
				{
					return (int)u_threshold_far_mod_offsetParameter.Value;
				}
				set
				{
					u_threshold_far_mod_offsetParameter.Value = value;
				}
			}
			  /// <summary>
			  /// The external scale and offset pair is stored apart from the plain far scale and
			  /// offset, under its own node names.
			  /// </summary>
			  public RalnoZa.Parameter u_threshold_far_external_mod_scaleParameter{ get{ return m_parameter["u_threshold_far_external_mod_scale"];}}
			public uint u_threshold_far_external_mod_scale
			{
				get
				{
					return (uint)u_threshold_far_external_mod_scaleParameter.Value;
				}
				set
				{
					u_threshold_far_external_mod_scaleParameter.Value = value;
				}
			}
			  /// <summary>
			  /// Signed like the other offsets; the write assigns the int to the node's Value as
			  /// given.
			  /// </summary>
			  public RalnoZa.Parameter u_threshold_far_external_mod_offsetParameter{ get{ return m_parameter["u_threshold_far_external_mod_offset"];}}
			public int u_threshold_far_external_mod_offset
			{
				get
				{
					return (int)u_threshold_far_external_mod_offsetParameter.Value;
				}
				set
				{
					u_threshold_far_external_mod_offsetParameter.Value = value;
				}
			}
			  /// <summary>
			  /// The top and bottom limits are independent unsigned entries; nothing in these
			  /// accessors enforces that top is at or above bottom, so any such rule must be kept
			  /// by callers.
			  /// </summary>
			  public RalnoZa.Parameter v_threshold_top_limitParameter{ get{ return m_parameter["v_threshold_top_limit"];}}
			public uint v_threshold_top_limit
			{
				get
				{
					return (uint)v_threshold_top_limitParameter.Value;
				}
				set
				{
					v_threshold_top_limitParameter.Value = value;
				}
			}
			  /// <summary>
			  /// Each read repeats the name lookup, so a value read here after a rebind comes from
			  /// the newly bound node.
			  /// </summary>
			  public RalnoZa.Parameter v_threshold_bottom_limitParameter{ get{ return m_parameter["v_threshold_bottom_limit"];}}
			public uint v_threshold_bottom_limit
			{
				get
				{
					return (uint)v_threshold_bottom_limitParameter.Value;
				}
				set
				{
					v_threshold_bottom_limitParameter.Value = value;
				}
			}
			  /// <summary>
			  /// The v-channel far scale mirrors the u-channel one in type and access path.
			  /// </summary>
			  public RalnoZa.Parameter v_threshold_far_mod_scaleParameter{ get{ return m_parameter["v_threshold_far_mod_scale"];}}
			public uint v_threshold_far_mod_scale
			{
				get
				{
					return (uint)v_threshold_far_mod_scaleParameter.Value;
				}
				set
				{
					v_threshold_far_mod_scaleParameter.Value = value;
				}
			}
			  /// <summary>
			  /// Signed, matching the u-channel far offset.
			  /// </summary>
			  public RalnoZa.Parameter v_threshold_far_mod_offsetParameter{ get{ return m_parameter["v_threshold_far_mod_offset"];}}
			public int v_threshold_far_mod_offset
			{
				get
				{
					return (int)v_threshold_far_mod_offsetParameter.Value;
				}
				set
				{
					v_threshold_far_mod_offsetParameter.Value = value;
				}
			}
			  /// <summary>
			  /// The external scale for v, read as unsigned through its own named node.
			  /// </summary>
			  public RalnoZa.Parameter v_threshold_far_external_mod_scaleParameter{ get{ return m_parameter["v_threshold_far_external_mod_scale"];}}
			public uint v_threshold_far_external_mod_scale
			{
				get
				{
					return (uint)v_threshold_far_external_mod_scaleParameter.Value;
				}
				set
				{
					v_threshold_far_external_mod_scaleParameter.Value = value;
				}
			}
			  /// <summary>
			  /// Last scalar of the luma group; like the others it performs no caching and no range
			  /// check.
			  /// </summary>
			  public RalnoZa.Parameter v_threshold_far_external_mod_offsetParameter{ get{ return m_parameter["v_threshold_far_external_mod_offset"];}}
			public int v_threshold_far_external_mod_offset
			{
				get
				{
					return (int)v_threshold_far_external_mod_offsetParameter.Value;
				}
				set
				{
					v_threshold_far_external_mod_offsetParameter.Value = value;
				}
			}
			
			/// <summary>
			/// Wraps the node for the luma y-per-y table: binding it builds an element accessor and
			/// forwards change notifications from the bound node.
			/// </summary>
			public class y_threshold_per_y_tabClass {
				
				/// <summary>
				/// Rebuilt by Initialize each time Parameter is assigned, so a reference a caller
				/// kept to an earlier accessor still points at the old child node after a rebind.
				/// </summary>
				public anr_1_0_0_ss.anr10_rgn_dataTypeClass.luma_filter_detection_thresholdsClass.y_threshold_per_y_tabClass.y_threshold_per_yClass y_threshold_per_y;
				/// <summary>
				/// The bound node; stays null until a non-null node is passed to the constructor or
				/// assigned to Parameter.
				/// </summary>
				protected RalnoZa.Parameter m_parameter;

				/// <summary>
				/// With the null default the wrapper stays unbound: y_threshold_per_y stays null
				/// and the Count getter cannot be read until Parameter is assigned.
				/// </summary>
				public y_threshold_per_y_tabClass(RalnoZa.Parameter parameter = null)
				{
					m_parameter = null;
					if (parameter != null) {
						Initialize (parameter);
					}
				}

				public RalnoZa.Parameter Parameter {
					
					get {
						return m_parameter;
					}
					set {
						// Assigning always runs Initialize, even with the node already bound; in
						// that case the handler is removed and added again, so exactly one
						// subscription remains. The value must be non-null, since Initialize calls
						// Find on it.
						Initialize (value);
					}
				}

				/// <summary>
				/// Raised with this wrapper as sender whenever the bound node raises Modified;
				/// subscribers do not see the original sender or event arguments.
				/// </summary>
				public event EventHandler Modified;
				void Initialize(RalnoZa.Parameter parameter )
				{
					// Detaching from the previous node first stops it from forwarding changes into
					// this wrapper after rebinding; without this, both old and new nodes would
					// raise this wrapper's Modified, and the old node would keep the wrapper
					// reachable through its delegate.
					if (m_parameter != null)
						m_parameter.Modified -= HeaderObject_Modified;
					m_parameter = parameter;
					// The element accessor is built from the child found under
					// "y_threshold_per_y"; it holds that child node, so element reads and writes
					// go straight to it.
					y_threshold_per_y = new anr_1_0_0_ss.anr10_rgn_dataTypeClass.luma_filter_detection_thresholdsClass.y_threshold_per_y_tabClass.y_threshold_per_yClass(m_parameter.Find("y_threshold_per_y"));
					// Subscribing happens last, after m_parameter and the accessor are both set,
					// so a forwarded event never sees the wrapper half bound.
					m_parameter.Modified += HeaderObject_Modified;
				}
				void HeaderObject_Modified(object sender, EventArgs e)
				{
					// The null check skips raising when nobody has subscribed; a fresh EventArgs
					// is created for each forward.
					if (Modified != null)
						Modified (this, new EventArgs ());
				}

				/// <summary>
				/// Looks up the table child by name on each call and returns its Count cast to
				/// uint; it reflects the currently bound node, not the one the accessor was built
				/// from.
				/// </summary>
				public uint y_threshold_per_yCount
				{
					get
					{
						return (uint)m_parameter["y_threshold_per_y"].Count;
					}
				}
				
				/// <summary>
				/// Indexed view over the entries of one table node, with unsigned elements.
				/// </summary>
				public class y_threshold_per_yClass {
					protected RalnoZa.Parameter m_parameter;
					public y_threshold_per_yClass(RalnoZa.Parameter parameter)
					{
						m_parameter = parameter;
					}

					/// <summary>
					/// The index is passed straight to the node's own indexer with no range check
					/// here, so out-of-range handling is whatever that indexer does.
					/// </summary>
					public uint this[int index]
					{
						get	
						{
							// Each element read casts the child's Value to uint; a write stores
							// the uint as the child's Value.
							return (uint)m_parameter[index].Value;
						}
						set
						{
							m_parameter[index].Value = value;
						}
					}
					/// <summary>
					/// Exposes the table node this accessor was built with; there is no setter, so
					/// rebinding happens only through the owning wrapper.
					/// </summary>
					public RalnoZa.Parameter Parameter {
						get
						{
							return m_parameter;
						}
					}
				}
			}
			
			/// <summary>
			/// Same binding and forwarding scheme as the y-per-y wrapper, but for the y-per-uv
			/// table, whose elements are signed.
			/// </summary>
			public class y_threshold_per_uv_tabClass {
				
				/// <summary>
				/// Replaced on every rebind, like the other element accessors.
				/// </summary>
				public anr_1_0_0_ss.anr10_rgn_dataTypeClass.luma_filter_detection_thresholdsClass.y_threshold_per_uv_tabClass.y_threshold_per_uvClass y_threshold_per_uv;
				protected RalnoZa.Parameter m_parameter;

				/// <summary>
				/// Passing null leaves the wrapper unbound until Parameter is set.
				/// </summary>
				public y_threshold_per_uv_tabClass(RalnoZa.Parameter parameter = null)
				{
					m_parameter = null;
					if (parameter != null) {
						Initialize (parameter);
					}
				}

				public RalnoZa.Parameter Parameter {
					
					get {
						return m_parameter;
					}
					set {
						// Rebinds unconditionally; the new node must be non-null.
						Initialize (value);
					}
				}

				public event EventHandler Modified;
				void Initialize(RalnoZa.Parameter parameter )
				{
					if (m_parameter != null)
						m_parameter.Modified -= HeaderObject_Modified;
					m_parameter = parameter;
					// Built from the child found under "y_threshold_per_uv".
					y_threshold_per_uv = new anr_1_0_0_ss.anr10_rgn_dataTypeClass.luma_filter_detection_thresholdsClass.y_threshold_per_uv_tabClass.y_threshold_per_uvClass(m_parameter.Find("y_threshold_per_uv"));
					m_parameter.Modified += HeaderObject_Modified;
				}
				void HeaderObject_Modified(object sender, EventArgs e)
				{
					// Forwards with this wrapper as sender.
					if (Modified != null)
						Modified (this, new EventArgs ());
				}

				/// <summary>
				/// Count comes from a by-name lookup on each call, cast to uint.
				/// </summary>
				public uint y_threshold_per_uvCount
				{
					get
					{
						return (uint)m_parameter["y_threshold_per_uv"].Count;
					}
				}
				
				public class y_threshold_per_uvClass {
					protected RalnoZa.Parameter m_parameter;
					public y_threshold_per_uvClass(RalnoZa.Parameter parameter)
					{
						m_parameter = parameter;
					}

					/// <summary>
					/// Elements of this table are read as int, unlike the y-per-y table, so
					/// negative entries keep their sign.
					/// </summary>
					public int this[int index]
					{
						get	
						{
							return (int)m_parameter[index].Value;
						}
						set
						{
							m_parameter[index].Value = value;
						}
					}
					public RalnoZa.Parameter Parameter {
						get
						{
							return m_parameter;
						}
					}
				}
			}
			
			/// <summary>
			/// Wrapper for the luma u-per-y table; unsigned elements, same rebind rules as the
			/// wrappers above.
			/// </summary>
			public class u_threshold_per_y_tabClass {
				
				public anr_1_0_0_ss.anr10_rgn_dataTypeClass.luma_filter_detection_thresholdsClass.u_threshold_per_y_tabClass.u_threshold_per_yClass u_threshold_per_y;
				protected RalnoZa.Parameter m_parameter;

				public u_threshold_per_y_tabClass(RalnoZa.Parameter parameter = null)
				{
					m_parameter = null;
					if (parameter != null) {
						// Only a non-null node triggers binding at construction.
						Initialize (parameter);
					}
				}

				public RalnoZa.Parameter Parameter {
					
					get {
						return m_parameter;
					}
					set {
						Initialize (value);
					}
				}

				public event EventHandler Modified;
				void Initialize(RalnoZa.Parameter parameter )
				{
					// Detach from the old node before storing the new one.
					if (m_parameter != null)
						m_parameter.Modified -= HeaderObject_Modified;
					m_parameter = parameter;
					// The accessor holds the child found under "u_threshold_per_y".
					u_threshold_per_y = new anr_1_0_0_ss.anr10_rgn_dataTypeClass.luma_filter_detection_thresholdsClass.u_threshold_per_y_tabClass.u_threshold_per_yClass(m_parameter.Find("u_threshold_per_y"));
					// Subscribed after the accessor exists.
					m_parameter.Modified += HeaderObject_Modified;
				}
				void HeaderObject_Modified(object sender, EventArgs e)
				{
					if (Modified != null)
						Modified (this, new EventArgs ());
				}

				public uint u_threshold_per_yCount
				{
					get
					{
						// Entry count of the named child, looked up fresh each call.
						return (uint)m_parameter["u_threshold_per_y"].Count;
					}
				}
				
				public class u_threshold_per_yClass {
					protected RalnoZa.Parameter m_parameter;
					public u_threshold_per_yClass(RalnoZa.Parameter parameter)
					{
						m_parameter = parameter;
					}

					/// <summary>
					/// No bounds check here; the index goes straight to the node's indexer.
					/// </summary>
					public uint this[int index]
					{
						get	
						{
							return (uint)m_parameter[index].Value;
						}
						set
						{
							m_parameter[index].Value = value;
						}
					}
					public RalnoZa.Parameter Parameter {
						get
						{
							return m_parameter;
						}
					}
				}
			}
			
			/// <summary>
			/// Wrapper for the luma u-per-uv table; its elements are signed.
			/// </summary>
			public class u_threshold_per_uv_tabClass {
				
				public anr_1_0_0_ss.anr10_rgn_dataTypeClass.luma_filter_detection_thresholdsClass.u_threshold_per_uv_tabClass.u_threshold_per_uvClass u_threshold_per_uv;
				protected RalnoZa.Parameter m_parameter;

				public u_threshold_per_uv_tabClass(RalnoZa.Parameter parameter = null)
				{
					m_parameter = null;
					if (parameter != null) {
						Initialize (parameter);
					}
				}

				public RalnoZa.Parameter Parameter {
					
					get {
						return m_parameter;
					}
					set {
						Initialize (value);
					}
				}

				public event EventHandler Modified;
				void Initialize(RalnoZa.Parameter parameter )
				{
					if (m_parameter != null)
						m_parameter.Modified -= HeaderObject_Modified;
					m_parameter = parameter;
					// Built from the child named "u_threshold_per_uv".
					u_threshold_per_uv = new anr_1_0_0_ss.anr10_rgn_dataTypeClass.luma_filter_detection_thresholdsClass.u_threshold_per_uv_tabClass.u_threshold_per_uvClass(m_parameter.Find("u_threshold_per_uv"));
					m_parameter.Modified += HeaderObject_Modified;
				}
				void HeaderObject_Modified(object sender, EventArgs e)
				{
					if (Modified != null)
						Modified (this, new EventArgs ());
				}

				public uint u_threshold_per_uvCount
				{
					get
					{
						// Entry count via a by-name lookup, cast to uint.
						return (uint)m_parameter["u_threshold_per_uv"].Count;
					}
				}
				
				public class u_threshold_per_uvClass {
					protected RalnoZa.Parameter m_parameter;
					public u_threshold_per_uvClass(RalnoZa.Parameter parameter)
					{
						m_parameter = parameter;
					}

					/// <summary>
					/// Read as int, matching the other per-uv tables.
					/// </summary>
					public int this[int index]
					{
						get	
						{
							return (int)m_parameter[index].Value;
						}
						set
						{
							m_parameter[index].Value = value;
						}
					}
					public RalnoZa.Parameter Parameter {
						get
						{
							return m_parameter;
						}
					}
				}
			}
			
			/// <summary>
			/// Wrapper for the luma v-per-y table; unsigned elements.
			/// </summary>
			public class v_threshold_per_y_tabClass {
				
				public anr_1_0_0_ss.anr10_rgn_dataTypeClass.luma_filter_detection_thresholdsClass.v_threshold_per_y_tabClass.v_threshold_per_yClass v_threshold_per_y;
				protected RalnoZa.Parameter m_parameter;

				public v_threshold_per_y_tabClass(RalnoZa.Parameter parameter = null)
				{
					m_parameter = null;
					if (parameter != null) {
						Initialize (parameter);
					}
				}

				public RalnoZa.Parameter Parameter {
					
					get {
						return m_parameter;
					}
					set {
						Initialize (value);
					}
				}

				public event EventHandler Modified;
				void Initialize(RalnoZa.Parameter parameter )
				{
					if (m_parameter != null)
						m_parameter.Modified -= HeaderObject_Modified;
					m_parameter = parameter;
					// Built from the child named "v_threshold_per_y".
					v_threshold_per_y = new anr_1_0_0_ss.anr10_rgn_dataTypeClass.luma_filter_detection_thresholdsClass.v_threshold_per_y_tabClass.v_threshold_per_yClass(m_parameter.Find("v_threshold_per_y"));
					m_parameter.Modified += HeaderObject_Modified;
				}
				void HeaderObject_Modified(object sender, EventArgs e)
				{
					if (Modified != null)
						Modified (this, new EventArgs ());
				}

				public uint v_threshold_per_yCount
				{
					get
					{
						// Entry count from the named child on each call.
						return (uint)m_parameter["v_threshold_per_y"].Count;
					}
				}
				
				public class v_threshold_per_yClass {
					protected RalnoZa.Parameter m_parameter;
					public v_threshold_per_yClass(RalnoZa.Parameter parameter)
					{
						m_parameter = parameter;
					}

					/// <summary>
					/// Element reads cast to uint; the index is not checked here.
					/// </summary>
					public uint this[int index]
					{
						get	
						{
							return (uint)m_parameter[index].Value;
						}
						set
						{
							m_parameter[index].Value = value;
						}
					}
					public RalnoZa.Parameter Parameter {
						get
						{
							return m_parameter;
						}
					}
				}
			}
			
			/// <summary>
			/// Wrapper for the luma v-per-uv table; signed elements.
			/// </summary>
			public class v_threshold_per_uv_tabClass {
				
				public anr_1_0_0_ss.anr10_rgn_dataTypeClass.luma_filter_detection_thresholdsClass.v_threshold_per_uv_tabClass.v_threshold_per_uvClass v_threshold_per_uv;
				protected RalnoZa.Parameter m_parameter;

				public v_threshold_per_uv_tabClass(RalnoZa.Parameter parameter = null)
				{
					m_parameter = null;
					if (parameter != null) {
						Initialize (parameter);
					}
				}

				public RalnoZa.Parameter Parameter {
					
					get {
						return m_parameter;
					}
					set {
						Initialize (value);
					}
				}

				public event EventHandler Modified;
				void Initialize(RalnoZa.Parameter parameter )
				{
					if (m_parameter != null)
						m_parameter.Modified -= HeaderObject_Modified;
					m_parameter = parameter;
					// Built from the child named "v_threshold_per_uv".
					v_threshold_per_uv = new anr_1_0_0_ss.anr10_rgn_dataTypeClass.luma_filter_detection_thresholdsClass.v_threshold_per_uv_tabClass.v_threshold_per_uvClass(m_parameter.Find("v_threshold_per_uv"));
					m_parameter.Modified += HeaderObject_Modified;
				}
				void HeaderObject_Modified(object sender, EventArgs e)
				{
					if (Modified != null)
						Modified (this, new EventArgs ());
				}

				public uint v_threshold_per_uvCount
				{
					get
					{
						// Entry count of the named child, cast to uint.
						return (uint)m_parameter["v_threshold_per_uv"].Count;
					}
				}
				
				public class v_threshold_per_uvClass {
					protected RalnoZa.Parameter m_parameter;
					public v_threshold_per_uvClass(RalnoZa.Parameter parameter)
					{
						m_parameter = parameter;
					}

					/// <summary>
					/// Read as int; negative entries keep their sign.
					/// </summary>
					public int this[int index]
					{
						get	
						{
							return (int)m_parameter[index].Value;
						}
						set
						{
							m_parameter[index].Value = value;
						}
					}
					public RalnoZa.Parameter Parameter {
						get
						{
							return m_parameter;
						}
					}
				}
			}
		}
		
		public partial class chroma_filter_detection_thresholdsClass {
			
			/// <summary>
			/// Each of the six table fields is replaced with a new wrapper whenever this group is
			/// rebound, so subscriptions made on an earlier wrapper's Modified event are not
			/// carried over.
			/// </summary>
			public anr_1_0_0_ss.anr10_rgn_dataTypeClass.chroma_filter_detection_thresholdsClass.y_threshold_per_y_tabClass y_threshold_per_y_tab;
			
			public anr_1_0_0_ss.anr10_rgn_dataTypeClass.chroma_filter_detection_thresholdsClass.y_threshold_per_uv_tabClass y_threshold_per_uv_tab;
			
			public anr_1_0_0_ss.anr10_rgn_dataTypeClass.chroma_filter_detection_thresholdsClass.u_threshold_per_y_tabClass u_threshold_per_y_tab;
			
			public anr_1_0_0_ss.anr10_rgn_dataTypeClass.chroma_filter_detection_thresholdsClass.u_threshold_per_uv_tabClass u_threshold_per_uv_tab;
			
			public anr_1_0_0_ss.anr10_rgn_dataTypeClass.chroma_filter_detection_thresholdsClass.v_threshold_per_y_tabClass v_threshold_per_y_tab;
			
			public anr_1_0_0_ss.anr10_rgn_dataTypeClass.chroma_filter_detection_thresholdsClass.v_threshold_per_uv_tabClass v_threshold_per_uv_tab;
			/// <summary>
			/// The group's bound node; null when constructed without one.
			/// </summary>
			protected RalnoZa.Parameter m_parameter;

			/// <summary>
			/// Null leaves all six table fields null and the scalar properties unusable until
			/// Parameter is assigned.
			/// </summary>
			public chroma_filter_detection_thresholdsClass(RalnoZa.Parameter parameter = null)
			{
				m_parameter = null;
				if (parameter != null) {
					Initialize (parameter);
				}
			}

			public RalnoZa.Parameter Parameter {
				
				get {
					return m_parameter;
				}
				set {
					// Assigning rebuilds all six table wrappers; the value must be non-null.
					Initialize (value);
				}
			}

			/// <summary>
			/// Fires only for Modified raised by this group's own node; the table wrappers raise
			/// their own Modified events separately, and this class does not subscribe to them.
			/// </summary>
			public event EventHandler Modified;
			void Initialize(RalnoZa.Parameter parameter )
			{
				// Detach from the previous group node first so it stops forwarding into this
				// object.
				if (m_parameter != null)
					m_parameter.Modified -= HeaderObject_Modified;
				m_parameter = parameter;
				// Each table wrapper is created from the child found under its "_tab" name; each
				// wrapper binds only if its node is non-null and otherwise stays unbound.
				y_threshold_per_y_tab = new anr_1_0_0_ss.anr10_rgn_dataTypeClass.chroma_filter_detection_thresholdsClass.y_threshold_per_y_tabClass(m_parameter.Find("y_threshold_per_y_tab"));
				y_threshold_per_uv_tab = new anr_1_0_0_ss.anr10_rgn_dataTypeClass.chroma_filter_detection_thresholdsClass.y_threshold_per_uv_tabClass(m_parameter.Find("y_threshold_per_uv_tab"));
				u_threshold_per_y_tab = new anr_1_0_0_ss.anr10_rgn_dataTypeClass.chroma_filter_detection_thresholdsClass.u_threshold_per_y_tabClass(m_parameter.Find("u_threshold_per_y_tab"));
				u_threshold_per_uv_tab = new anr_1_0_0_ss.anr10_rgn_dataTypeClass.chroma_filter_detection_thresholdsClass.u_threshold_per_uv_tabClass(m_parameter.Find("u_threshold_per_uv_tab"));
				v_threshold_per_y_tab = new anr_1_0_0_ss.anr10_rgn_dataTypeClass.chroma_filter_detection_thresholdsClass.v_threshold_per_y_tabClass(m_parameter.Find("v_threshold_per_y_tab"));
				v_threshold_per_uv_tab = new anr_1_0_0_ss.anr10_rgn_dataTypeClass.chroma_filter_detection_thresholdsClass.v_threshold_per_uv_tabClass(m_parameter.Find("v_threshold_per_uv_tab"));
				// Subscribing after all six wrappers exist means a forwarded event sees a fully
				// rebuilt group.
				m_parameter.Modified += HeaderObject_Modified;
			}
			void HeaderObject_Modified(object sender, EventArgs e)
			{
				// Forwards with this group as sender and fresh EventArgs.
				if (Modified != null)
					Modified (this, new EventArgs ());
			}
			  /// <summary>
			  /// Scalars in the chroma group follow the same lookup-per-access pattern: the
			  /// Parameter-suffixed property finds the child by name and the typed property casts
			  /// its Value.
			  /// </summary>
			  public RalnoZa.Parameter y_threshold_top_limitParameter{ get{ return m_parameter["y_threshold_top_limit"];}}
			public uint y_threshold_top_limit
			{
				get
				{
					return (uint)y_threshold_top_limitParameter.Value;
				}
				set
				{
					y_threshold_top_limitParameter.Value = value;
				}
			}
			  /// <summary>
			  /// Top and bottom limits are independent; no ordering between them is enforced here.
			  /// </summary>
			  public RalnoZa.Parameter y_threshold_bottom_limitParameter{ get{ return m_parameter["y_threshold_bottom_limit"];}}
			public uint y_threshold_bottom_limit
			{
				get
				{
					return (uint)y_threshold_bottom_limitParameter.Value;
				}
				set
				{
					y_threshold_bottom_limitParameter.Value = value;
				}
			}
			  /// <summary>
			  /// Unsigned scale paired with the signed offset below.
			  /// </summary>
			  public RalnoZa.Parameter y_threshold_far_mod_scaleParameter{ get{ return m_parameter["y_threshold_far_mod_scale"];}}
			public uint y_threshold_far_mod_scale
			{
				get
				{
					return (uint)y_threshold_far_mod_scaleParameter.Value;
				}
				set
				{
					y_threshold_far_mod_scaleParameter.Value = value;
				}
			}
			  /// <summary>
			  /// Signed offset for the y channel's far modulation.
			  /// </summary>
			  public RalnoZa.Parameter y_threshold_far_mod_offsetParameter{ get{ return m_parameter["y_threshold_far_mod_offset"];}}
			public int y_threshold_far_mod_offset
			{
				get
				{
					return (int)y_threshold_far_mod_offsetParameter.Value;
				}
				set
				{
					y_threshold_far_mod_offsetParameter.Value = value;
				}
			}
			  /// <summary>
			  /// The u-channel limits repeat the y-channel layout under their own node names.
			  /// </summary>
			  public RalnoZa.Parameter u_threshold_top_limitParameter{ get{ return m_parameter["u_threshold_top_limit"];}}
			public uint u_threshold_top_limit
			{
				get
				{
					return (uint)u_threshold_top_limitParameter.Value;
				}
				set
				{
					u_threshold_top_limitParameter.Value = value;
				}
			}
			  public RalnoZa.Parameter u_threshold_bottom_limitParameter{ get{ return m_parameter["u_threshold_bottom_limit"];}}
			public uint u_threshold_bottom_limit
			{
				get
				{
					return (uint)u_threshold_bottom_limitParameter.Value;
				}
				set
				{
					u_threshold_bottom_limitParameter.Value = value;
				}
			}
			  /// <summary>
			  /// The chroma group carries far and distant scale/offset pairs for u and v, each
			  /// under its own node names.
			  /// </summary>
			  public RalnoZa.Parameter u_threshold_far_mod_scaleParameter{ get{ return m_parameter["u_threshold_far_mod_scale"];}}
			public uint u_threshold_far_mod_scale
			{
				get
				{
					return (uint)u_threshold_far_mod_scaleParameter.Value;
				}
				set
				{
					u_threshold_far_mod_scaleParameter.Value = value;
				}
			}
			  public RalnoZa.Parameter u_threshold_far_mod_offsetParameter{ get{ return m_parameter["u_threshold_far_mod_offset"];}}
			public int u_threshold_far_mod_offset
			{
				get
				{
					return (int)u_threshold_far_mod_offsetParameter.Value;
				}
				set
				{
					u_threshold_far_mod_offsetParameter.Value = value;
				}
			}
			  /// <summary>
			  /// The distant pair is separate from the far pair; setting one does not change the
			  /// other.
			  /// </summary>
			  public RalnoZa.Parameter u_threshold_distant_mod_scaleParameter{ get{ return m_parameter["u_threshold_distant_mod_scale"];}}
			public uint u_threshold_distant_mod_scale
			{
				get
				{
					return (uint)u_threshold_distant_mod_scaleParameter.Value;
				}
				set
				{
					u_threshold_distant_mod_scaleParameter.Value = value;
				}
			}
			  /// <summary>
			  /// Signed like every offset in this file.
			  /// </summary>
			  public RalnoZa.Parameter u_threshold_distant_mod_offsetParameter{ get{ return m_parameter["u_threshold_distant_mod_offset"];}}
			public int u_threshold_distant_mod_offset
			{
				get
				{
					return (int)u_threshold_distant_mod_offsetParameter.Value;
				}
				set
				{
					u_threshold_distant_mod_offsetParameter.Value = value;
				}
			}
			  /// <summary>
			  /// The v-channel limits, read as unsigned.
			  /// </summary>
			  public RalnoZa.Parameter v_threshold_top_limitParameter{ get{ return m_parameter["v_threshold_top_limit"];}}
			public uint v_threshold_top_limit
			{
				get
				{
					return (uint)v_threshold_top_limitParameter.Value;
				}
				set
				{
					v_threshold_top_limitParameter.Value = value;
				}
			}
			  public RalnoZa.Parameter v_threshold_bottom_limitParameter{ get{ return m_parameter["v_threshold_bottom_limit"];}}
			public uint v_threshold_bottom_limit
			{
				get
				{
					return (uint)v_threshold_bottom_limitParameter.Value;
				}
				set
				{
					v_threshold_bottom_limitParameter.Value = value;
				}
			}
			  /// <summary>
			  /// The v-channel far scale, unsigned.
			  /// </summary>
			  public RalnoZa.Parameter v_threshold_far_mod_scaleParameter{ get{ return m_parameter["v_threshold_far_mod_scale"];}}
			public uint v_threshold_far_mod_scale
			{
				get
				{
					return (uint)v_threshold_far_mod_scaleParameter.Value;
				}
				set
				{
					v_threshold_far_mod_scaleParameter.Value = value;
				}
			}
			  /// <summary>
			  /// The v-channel far offset, signed.
			  /// </summary>
			  public RalnoZa.Parameter v_threshold_far_mod_offsetParameter{ get{ return m_parameter["v_threshold_far_mod_offset"];}}
			public int v_threshold_far_mod_offset
			{
				get
				{
					return (int)v_threshold_far_mod_offsetParameter.Value;
				}
				set
				{
					v_threshold_far_mod_offsetParameter.Value = value;
				}
			}
			  /// <summary>
			  /// The v-channel distant scale, unsigned.
			  /// </summary>
			  public RalnoZa.Parameter v_threshold_distant_mod_scaleParameter{ get{ return m_parameter["v_threshold_distant_mod_scale"];}}
			public uint v_threshold_distant_mod_scale
			{
				get
				{
					return (uint)v_threshold_distant_mod_scaleParameter.Value;
				}
				set
				{
					v_threshold_distant_mod_scaleParameter.Value = value;
				}
			}
			  /// <summary>
			  /// The final chroma scalar; each read repeats the name lookup.
			  /// </summary>
			  public RalnoZa.Parameter v_threshold_distant_mod_offsetParameter{ get{ return m_parameter["v_threshold_distant_mod_offset"];}}
			public int v_threshold_distant_mod_offset
			{
				get
				{
					return (int)v_threshold_distant_mod_offsetParameter.Value;
				}
				set
				{
					v_threshold_distant_mod_offsetParameter.Value = value;
				}
			}
			
			/// <summary>
			/// Chroma y-per-y table wrapper; it mirrors the luma wrapper of the same name but nests
			/// under the chroma group, so it is a distinct type.
			/// </summary>
			public class y_threshold_per_y_tabClass {
				
				/// <summary>
				/// Rebuilt on each rebind; earlier references keep the old child node.
				/// </summary>
				public anr_1_0_0_ss.anr10_rgn_dataTypeClass.chroma_filter_detection_thresholdsClass.y_threshold_per_y_tabClass.y_threshold_per_yClass y_threshold_per_y;
				protected RalnoZa.Parameter m_parameter;

				/// <summary>
				/// Null leaves the wrapper unbound until Parameter is assigned.
				/// </summary>
				public y_threshold_per_y_tabClass(RalnoZa.Parameter parameter = null)
				{
					m_parameter = null;
					if (parameter != null) {
						Initialize (parameter);
					}
				}

				public RalnoZa.Parameter Parameter {
					
					get {
						return m_parameter;
					}
					set {
						// Reassigning the same node leaves one subscription, because Initialize
						// removes before it adds.
						Initialize (value);
					}
				}

				public event EventHandler Modified;
				void Initialize(RalnoZa.Parameter parameter )
				{
					// Detach from the old node before switching.
					if (m_parameter != null)
						m_parameter.Modified -= HeaderObject_Modified;
					m_parameter = parameter;
					// Built from the child named "y_threshold_per_y" under this table's node.
					y_threshold_per_y = new anr_1_0_0_ss.anr10_rgn_dataTypeClass.chroma_filter_detection_thresholdsClass.y_threshold_per_y_tabClass.y_threshold_per_yClass(m_parameter.Find("y_threshold_per_y"));
					// Subscribed once the accessor is in place.
					m_parameter.Modified += HeaderObject_Modified;
				}
				void HeaderObject_Modified(object sender, EventArgs e)
				{
					if (Modified != null)
						Modified (this, new EventArgs ());
				}

				public uint y_threshold_per_yCount
				{
					get
					{
						// Entry count of the named child, looked up fresh each call.
						return (uint)m_parameter["y_threshold_per_y"].Count;
					}
				}
				
				public class y_threshold_per_yClass {
					protected RalnoZa.Parameter m_parameter;
					public y_threshold_per_yClass(RalnoZa.Parameter parameter)
					{
						m_parameter = parameter;
					}

					/// <summary>
					/// Unsigned elements; the index is not range-checked here.
					/// </summary>
					public uint this[int index]
					{
						get	
						{
							return (uint)m_parameter[index].Value;
						}
						set
						{
							m_parameter[index].Value = value;
						}
					}
					public RalnoZa.Parameter Parameter {
						get
						{
							return m_parameter;
						}
					}
				}
			}
			
			/// <summary>
			/// Chroma y-per-uv table wrapper; signed elements.
			/// </summary>
			public class y_threshold_per_uv_tabClass {
				
				public anr_1_0_0_ss.anr10_rgn_dataTypeClass.chroma_filter_detection_thresholdsClass.y_threshold_per_uv_tabClass.y_threshold_per_uvClass y_threshold_per_uv;
				protected RalnoZa.Parameter m_parameter;

				public y_threshold_per_uv_tabClass(RalnoZa.Parameter parameter = null)
				{
					m_parameter = null;
					if (parameter != null) {
						Initialize (parameter);
					}
				}

				public RalnoZa.Parameter Parameter {
					
					get {
						return m_parameter;
					}
					set {
						Initialize (value);
					}
				}

				public event EventHandler Modified;
				void Initialize(RalnoZa.Parameter parameter )
				{
					if (m_parameter != null)
						m_parameter.Modified -= HeaderObject_Modified;
					m_parameter = parameter;
					// Built from the child named "y_threshold_per_uv".
					y_threshold_per_uv = new anr_1_0_0_ss.anr10_rgn_dataTypeClass.chroma_filter_detection_thresholdsClass.y_threshold_per_uv_tabClass.y_threshold_per_uvClass(m_parameter.Find("y_threshold_per_uv"));
					m_parameter.Modified += HeaderObject_Modified;
				}
				void HeaderObject_Modified(object sender, EventArgs e)
				{
					if (Modified != null)
						Modified (this, new EventArgs ());
				}

				public uint y_threshold_per_uvCount
				{
					get
					{
						// Count via a by-name lookup, cast to uint.
						return (uint)m_parameter["y_threshold_per_uv"].Count;
					}
				}
				
				public class y_threshold_per_uvClass {
					protected RalnoZa.Parameter m_parameter;
					public y_threshold_per_uvClass(RalnoZa.Parameter parameter)
					{
						m_parameter = parameter;
					}

					/// <summary>
					/// Read as int so negative entries keep their sign.
					/// </summary>
					public int this[int index]
					{
						get	
						{
							return (int)m_parameter[index].Value;
						}
						set
						{
							m_parameter[index].Value = value;
						}
					}
					public RalnoZa.Parameter Parameter {
						get
						{
							return m_parameter;
						}
					}
				}
			}
			
			public partial class u_threshold_per_y_tabClass {
				
				/// <summary>
				/// Element accessor for the chroma u-per-y table, replaced on every rebind.
				/// </summary>
				public anr_1_0_0_ss.anr10_rgn_dataTypeClass.chroma_filter_detection_thresholdsClass.u_threshold_per_y_tabClass.u_threshold_per_yClass u_threshold_per_y;
				protected RalnoZa.Parameter m_parameter;

				/// <summary>
				/// Null leaves m_parameter null until Parameter is set.
				/// </summary>
				public u_threshold_per_y_tabClass(RalnoZa.Parameter parameter = null)
				{
					m_parameter = null;
					if (parameter != null) {
						Initialize (parameter);
					}
				}

				public RalnoZa.Parameter Parameter {
					
					get {
						return m_parameter;
					}
					set {
						// Always rebinds; the node must be non-null.
						Initialize (value);
					}
				}

				public event EventHandler Modified;
				void Initialize(RalnoZa.Parameter parameter )
				{
					// Removing the handler first keeps only the current node forwarding changes.
					if (m_parameter != null)
						m_parameter.Modified -= HeaderObject_Modified;
					m_parameter = parameter;
					// Built from the child named "u_threshold_per_y".
					u_threshold_per_y = new anr_1_0_0_ss.anr10_rgn_dataTypeClass.chroma_filter_detection_thresholdsClass.u_threshold_per_y_tabClass.u_threshold_per_yClass(m_parameter.Find("u_threshold_per_y"));
					// Subscribed after the accessor is built.
					m_parameter.Modified += HeaderObject_Modified;
				}
				void HeaderObject_Modified(object sender, EventArgs e)
				{
					// Forwards with this wrapper as sender.
					if (Modified != null)
						Modified (this, new EventArgs ());
				}

				public uint u_threshold_per_yCount
				{
					get
					{
						// Entry count of the named child on each call.
						return (uint)m_parameter["u_threshold_per_y"].Count;
					}
				}
				
				public partial class u_threshold_per_yClass {
					/// <summary>
					/// Holds the table node passed in; this element class does not rebind on its
					/// own.
					/// </summary>
					protected RalnoZa.Parameter m_parameter;
					public u_threshold_per_yClass(RalnoZa.Parameter parameter)
					{
						m_parameter = parameter;
					}

					/// <summary>
					/// Unsigned elements; the index goes straight to the node's indexer.
					/// </summary>
					public uint this[int index]
					{
						get	
						{
							// The read casts the child's Value to uint, and a write stores the
							// uint directly.
							return (uint)m_parameter[index].Value;
						}
						set
						{
							m_parameter[index].Value = value;
						}
					}
				}
			}
		}
	}
}
