/*
 * Wraps parts of a region parameter node as typed objects: three tables of chroma detection
 * thresholds, and a dcblend2 group that holds luma and chroma strength-function tables. Each
 * wrapper keeps one Parameter. When it is given one, it binds child wrappers to the named children
 * and re-raises that Parameter's Modified event with itself as the sender. Element wrappers read
 * and write entries by position straight through to the node, so a read returns the node's value
 * at that moment. Only the child wrapper objects are stored, and they are rebuilt each time the
 * Parameter property is assigned.
 */
using System;
using RalnoZa;
using globalelements;
namespace anr_1_0_0_ss {
	public partial class anr10_rgn_dataTypeClass {
		public partial class chroma_filter_detection_thresholdsClass {
			public partial class u_threshold_per_y_tabClass {
				public partial class u_threshold_per_yClass {
					/// <summary>
					/// Exposes the node that the per-Y U threshold entries are read from and
					/// written to, so callers can reach it next to the indexed values.
					/// </summary>
					public Parameter Parameter {
						get { return m_parameter; }
					}

				}
			}
			/// <summary>
			/// Table wrapper for the U thresholds per UV. Its field indexes the values of the child
			/// with the same name. If it is created without a Parameter, it stays unbound and the
			/// field stays null until the Parameter property is assigned.
			/// </summary>
			public class u_threshold_per_uv_tabClass {
				public u_threshold_per_uv_tabClass.u_threshold_per_uvClass u_threshold_per_uv;
				protected Parameter m_parameter;
				/// <summary>
				/// A null argument is allowed and leaves the wrapper unbound. The count property
				/// reads through m_parameter, so it needs a bound node.
				/// </summary>
				public u_threshold_per_uv_tabClass(Parameter parameter=null) {
					m_parameter = null;
					if (parameter != null) Initialize(parameter);
				}
				public Parameter Parameter {
					get { return m_parameter; }
					// Assigning a node rebinds the whole wrapper through Initialize. A new child
					// wrapper object replaces the field, so references taken from the old field
					// still point at the previous node.
					set { Initialize(value); }
				}

				public event EventHandler Modified;
				private void Initialize(Parameter parameter) {
					// Detaches from the node being replaced before switching, so later changes on
					// that node no longer raise this wrapper's Modified.
					if (m_parameter != null) m_parameter.Modified -= HeaderObject_Modified;
					m_parameter = parameter;
					u_threshold_per_uv = new u_threshold_per_uv_tabClass.u_threshold_per_uvClass(m_parameter.Find("u_threshold_per_uv"));
					m_parameter.Modified += HeaderObject_Modified;
				}

				/// <summary>
				/// Forwards a change reported by the bound node as this wrapper's own Modified,
				/// with this wrapper as the sender and empty event data. Nothing is raised when no
				/// handler is attached.
				/// </summary>
				private void HeaderObject_Modified(object sender, EventArgs e) {
					if (Modified != null) Modified(this, new EventArgs());
				}

				/// <summary>
				/// Reads the child's entry count from the node on every call, so it follows inserts
				/// and removals made on the node itself. With four entries under u_threshold_per_uv
				/// it returns 4.
				/// </summary>
				public uint u_threshold_per_uvCount {
					get { return (uint)m_parameter["u_threshold_per_uv"].Count; }
				}
				/// <summary>
				/// View over the element node. It holds only that node and fetches each entry when
				/// it is accessed.
				/// </summary>
				public class u_threshold_per_uvClass {
					protected Parameter m_parameter;
					public u_threshold_per_uvClass(Parameter parameter) { m_parameter = parameter; }

					/// <summary>
					/// Entries here are signed. The getter casts the stored Value to int, and the
					/// setter writes the int back into the element at that position. Bounds
					/// checking is left to the node's indexer.
					/// </summary>
					public int this[int index] {
						get { return (int)m_parameter[index].Value; }
						set { m_parameter[index].Value = value; }
					}
					public Parameter Parameter {
						get { return m_parameter; }
					}

				}
			}
			/// <summary>
			/// Same binding pattern as the UV table above, over the child v_threshold_per_y, but
			/// its entries are handled as uint.
			/// </summary>
			public class v_threshold_per_y_tabClass {
				public v_threshold_per_y_tabClass.v_threshold_per_yClass v_threshold_per_y;
				protected Parameter m_parameter;
				public v_threshold_per_y_tabClass(Parameter parameter=null) {
					m_parameter = null;
					if (parameter != null) Initialize(parameter);
				}
				public Parameter Parameter {
					get { return m_parameter; }
					set { Initialize(value); }
				}

				public event EventHandler Modified;
				private void Initialize(Parameter parameter) {
					if (m_parameter != null) m_parameter.Modified -= HeaderObject_Modified;
					m_parameter = parameter;
					v_threshold_per_y = new v_threshold_per_y_tabClass.v_threshold_per_yClass(m_parameter.Find("v_threshold_per_y"));
					m_parameter.Modified += HeaderObject_Modified;
				}

				private void HeaderObject_Modified(object sender, EventArgs e) {
					if (Modified != null) Modified(this, new EventArgs());
				}

				public uint v_threshold_per_yCount {
					get { return (uint)m_parameter["v_threshold_per_y"].Count; }
				}
				public class v_threshold_per_yClass {
					protected Parameter m_parameter;
					public v_threshold_per_yClass(Parameter parameter) { m_parameter = parameter; }

					/// <summary>
					/// Unsigned access: a read casts the value to uint, and a write stores the uint
					/// as given.
					/// </summary>
					public uint this[int index] {
						get { return (uint)m_parameter[index].Value; }
						set { m_parameter[index].Value = value; }
					}
					public Parameter Parameter {
						get { return m_parameter; }
					}

				}
			}
			/// <summary>
			/// Same pattern again for v_threshold_per_uv, with signed int entries like the U-per-UV
			/// table.
			/// </summary>
			public class v_threshold_per_uv_tabClass {
				public v_threshold_per_uv_tabClass.v_threshold_per_uvClass v_threshold_per_uv;
				protected Parameter m_parameter;
				public v_threshold_per_uv_tabClass(Parameter parameter=null) {
					m_parameter = null;
					if (parameter != null) Initialize(parameter);
				}
				public Parameter Parameter {
					get { return m_parameter; }
					set { Initialize(value); }
				}

				public event EventHandler Modified;
				private void Initialize(Parameter parameter) {
					if (m_parameter != null) m_parameter.Modified -= HeaderObject_Modified;
					m_parameter = parameter;
					v_threshold_per_uv = new v_threshold_per_uv_tabClass.v_threshold_per_uvClass(m_parameter.Find("v_threshold_per_uv"));
					m_parameter.Modified += HeaderObject_Modified;
				}

				private void HeaderObject_Modified(object sender, EventArgs e) {
					if (Modified != null) Modified(this, new EventArgs());
				}

				public uint v_threshold_per_uvCount {
					get { return (uint)m_parameter["v_threshold_per_uv"].Count; }
				}
				public class v_threshold_per_uvClass {
					protected Parameter m_parameter;
					public v_threshold_per_uvClass(Parameter parameter) { m_parameter = parameter; }

					public int this[int index] {
						get { return (int)m_parameter[index].Value; }
						set { m_parameter[index].Value = value; }
					}
					public Parameter Parameter {
						get { return m_parameter; }
					}

				}
			}
		}
		/// <summary>
		/// Groups two strength-function tables under one node. Initialize binds them to the
		/// children dcblend2_luma_strength_function_tab and dcblend2_chroma_strength_function_tab.
		/// </summary>
		public class dcblend2Class {
			public dcblend2Class.dcblend2_luma_strength_function_tabClass dcblend2_luma_strength_function_tab;
			public dcblend2Class.dcblend2_chroma_strength_function_tabClass dcblend2_chroma_strength_function_tab;
			protected Parameter m_parameter;
			public dcblend2Class(Parameter parameter=null) {
				m_parameter = null;
				if (parameter != null) Initialize(parameter);
			}
			public Parameter Parameter {
				get { return m_parameter; }
				set { Initialize(value); }
			}

			public event EventHandler Modified;
			private void Initialize(Parameter parameter) {
				if (m_parameter != null) m_parameter.Modified -= HeaderObject_Modified;
				m_parameter = parameter;
				// Both children are fetched with Find. If Find returns null, the table wrapper's
				// constructor skips binding and that table stays unbound, while the other table is
				// still bound.
				dcblend2_luma_strength_function_tab = new dcblend2Class.dcblend2_luma_strength_function_tabClass(m_parameter.Find("dcblend2_luma_strength_function_tab"));
				dcblend2_chroma_strength_function_tab = new dcblend2Class.dcblend2_chroma_strength_function_tabClass(m_parameter.Find("dcblend2_chroma_strength_function_tab"));
				m_parameter.Modified += HeaderObject_Modified;
			}

			/// <summary>
			/// Raised only for changes that the dcblend2 node itself reports. The two table
			/// wrappers have their own Modified events and are not forwarded here.
			/// </summary>
			private void HeaderObject_Modified(object sender, EventArgs e) {
				if (Modified != null) Modified(this, new EventArgs());
			}

			/// <summary>
			/// Table wrapper for the luma strength function. As in the threshold tables, its count
			/// and element reads go to the node on each access.
			/// </summary>
			public class dcblend2_luma_strength_function_tabClass {
				public dcblend2_luma_strength_function_tabClass.dcblend2_luma_strength_functionClass dcblend2_luma_strength_function;
				protected Parameter m_parameter;
				public dcblend2_luma_strength_function_tabClass(Parameter parameter=null) {
					m_parameter = null;
					if (parameter != null) Initialize(parameter);
				}
				public Parameter Parameter {
					get { return m_parameter; }
					set { Initialize(value); }
				}

				public event EventHandler Modified;
				private void Initialize(Parameter parameter) {
					if (m_parameter != null) m_parameter.Modified -= HeaderObject_Modified;
					m_parameter = parameter;
					dcblend2_luma_strength_function = new dcblend2_luma_strength_function_tabClass.dcblend2_luma_strength_functionClass(m_parameter.Find("dcblend2_luma_strength_function"));
					m_parameter.Modified += HeaderObject_Modified;
				}

				private void HeaderObject_Modified(object sender, EventArgs e) {
					if (Modified != null) Modified(this, new EventArgs());
				}

				public uint dcblend2_luma_strength_functionCount {
					get { return (uint)m_parameter["dcblend2_luma_strength_function"].Count; }
				}
				public class dcblend2_luma_strength_functionClass {
					protected Parameter m_parameter;
					public dcblend2_luma_strength_functionClass(Parameter parameter) { m_parameter = parameter; }

					/// <summary>
					/// Strength values are read and written as uint.
					/// </summary>
					public uint this[int index] {
						get { return (uint)m_parameter[index].Value; }
						set { m_parameter[index].Value = value; }
					}
					public Parameter Parameter {
						get { return m_parameter; }
					}

				}
			}
			/// <summary>
			/// Chroma counterpart of the luma table, bound to the child
			/// dcblend2_chroma_strength_function.
			/// </summary>
			public class dcblend2_chroma_strength_function_tabClass {
				public dcblend2_chroma_strength_function_tabClass.dcblend2_chroma_strength_functionClass dcblend2_chroma_strength_function;
				protected Parameter m_parameter;
				public dcblend2_chroma_strength_function_tabClass(Parameter parameter=null) {
					m_parameter = null;
					if (parameter != null) Initialize(parameter);
				}
				public Parameter Parameter {
					get { return m_parameter; }
					set { Initialize(value); }
				}

				public event EventHandler Modified;
				private void Initialize(Parameter parameter) {
					if (m_parameter != null) m_parameter.Modified -= HeaderObject_Modified;
					m_parameter = parameter;
					dcblend2_chroma_strength_function = new dcblend2_chroma_strength_function_tabClass.dcblend2_chroma_strength_functionClass(m_parameter.Find("dcblend2_chroma_strength_function"));
					m_parameter.Modified += HeaderObject_Modified;
				}

				private void HeaderObject_Modified(object sender, EventArgs e) {
					if (Modified != null) Modified(this, new EventArgs());
				}

				/// <summary>
				/// Count taken live from the node, as in the luma table. Reading it on a wrapper
				/// that was never bound dereferences a null m_parameter.
				/// </summary>
				public uint dcblend2_chroma_strength_functionCount {
					get { return (uint)m_parameter["dcblend2_chroma_strength_function"].Count; }
				}
				public class dcblend2_chroma_strength_functionClass {
					protected Parameter m_parameter;
					public dcblend2_chroma_strength_functionClass(Parameter parameter) { m_parameter = parameter; }

					/// <summary>
					/// Same uint element access as the luma function.
					/// </summary>
					public uint this[int index] {
						get { return (uint)m_parameter[index].Value; }
						set { m_parameter[index].Value = value; }
					}
					public Parameter Parameter {
						get { return m_parameter; }
					}

				}
			}
		}
	}
}
