/*
 * Wraps one parameter node and exposes its named children as float properties, each paired with an
 * accessor for the raw child node. The constructor or the Parameter setter calls Initialize, which
 * stores the node and subscribes to its Modified event. HeaderObject_Modified then re-raises that
 * event as this object's Modified. Every property reads through m_parameter on each call, so
 * nothing is cached between calls and a rebound node is seen at once.
 */
using System;
using RalnoZa;

namespace cv_1_2_0
{
    public class cv12_rgn_dataTypeClass
    {
      	/// <summary>
      	/// Null until a node is attached. With no node, every typed property throws a
      	/// NullReferenceException, because each one indexes m_parameter.
      	/// </summary>
      	protected Parameter m_parameter;

      	/// <summary>
      	/// A null argument leaves the wrapper detached, so a caller can build it first and attach a
      	/// node later through Parameter.
      	/// </summary>
      	public cv12_rgn_dataTypeClass(Parameter parameter = null)
      	{
            m_parameter = null;
            if (parameter != null)
      		{
      			Initialize(parameter);
      		}
      	}
      	public Parameter Parameter
      	{
      		get
      		{
                return m_parameter;
      		}
            // Rebinding goes through Initialize so the event handler moves from the old node to
            // the new one. The value must be non-null, since Initialize subscribes to its Modified
            // event.
            set
            {
                Initialize(value);
            }
      	}
      	public event EventHandler Modified;

      	/// <summary>
      	/// Unsubscribing before the node is replaced stops the old node's changes from raising this
      	/// Modified. Passing the same node again unsubscribes and then resubscribes, so the handler
      	/// stays attached once, not twice.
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
      	/// Forwards with this wrapper as sender and a new EventArgs, so listeners see the wrapper
      	/// rather than the node. The null check covers the case of no subscribers.
      	/// </summary>
      	private void HeaderObject_Modified(object sender, EventArgs e)
      	{
      		if (Modified != null)
      			Modified(this, new EventArgs());
      	}
      
        /// <summary>
        /// Looks the child up by name on every access. The result is not stored, so after a rebind
        /// it comes from the new node.
        /// </summary>
        public Parameter r_to_yParameter
        {
      		get
      		{
                return m_parameter["r_to_y"];
      		}
        }
        /// <summary>
        /// The read casts the child's Value to float and fails if the stored value cannot be cast
        /// that way. The write stores the float as given, with no range check here.
        /// </summary>
        public float r_to_y
        {
      		get
      		{
                return (float)r_to_yParameter.Value;
            }
      		set
      		{
                r_to_yParameter.Value = value;
      		}
        }
        public Parameter g_to_yParameter
        {
      		get
      		{
                return m_parameter["g_to_y"];
      		}
        }
        public float g_to_y
        {
      		get
      		{
                return (float)g_to_yParameter.Value;
            }
      		set
      		{
                g_to_yParameter.Value = value;
      		}
        }
        public Parameter b_to_yParameter
        {
      		get
      		{
                return m_parameter["b_to_y"];
      		}
        }
        public float b_to_y
        {
      		get
      		{
                return (float)b_to_yParameter.Value;
            }
      		set
      		{
                b_to_yParameter.Value = value;
      		}
        }
        public Parameter y_offsetParameter
        {
      		get
      		{
                return m_parameter["y_offset"];
      		}
        }
        public float y_offset
        {
      		get
      		{
                return (float)y_offsetParameter.Value;
            }
      		set
      		{
                y_offsetParameter.Value = value;
      		}
        }
        /// <summary>
        /// The remaining pairs repeat the same pattern. The name string is the only link between a
        /// property and its child node, so a misspelled name is not caught at compile time and
        /// surfaces only when the property is used.
        /// </summary>
        public Parameter apParameter
        {
      		get
      		{
                return m_parameter["ap"];
      		}
        }
        public float ap
        {
      		get
      		{
                return (float)apParameter.Value;
            }
      		set
      		{
                apParameter.Value = value;
      		}
        }
        public Parameter amParameter
        {
      		get
      		{
                return m_parameter["am"];
      		}
        }
        public float am
        {
      		get
      		{
                return (float)amParameter.Value;
            }
      		set
      		{
                amParameter.Value = value;
      		}
        }
        public Parameter bpParameter
        {
      		get
      		{
                return m_parameter["bp"];
      		}
        }
        public float bp
        {
      		get
      		{
                return (float)bpParameter.Value;
            }
      		set
      		{
                bpParameter.Value = value;
      		}
        }
        public Parameter bmParameter
        {
      		get
      		{
                return m_parameter["bm"];
      		}
        }
        public float bm
        {
      		get
      		{
                return (float)bmParameter.Value;
            }
      		set
      		{
                bmParameter.Value = value;
      		}
        }
        public Parameter cpParameter
        {
      		get
      		{
                return m_parameter["cp"];
      		}
        }
        public float cp
        {
      		get
      		{
                return (float)cpParameter.Value;
            }
      		set
      		{
                cpParameter.Value = value;
      		}
        }
        public Parameter cmParameter
        {
      		get
      		{
                return m_parameter["cm"];
      		}
        }
        public float cm
        {
      		get
      		{
                return (float)cmParameter.Value;
            }
      		set
      		{
                cmParameter.Value = value;
      		}
        }
        public Parameter dpParameter
        {
      		get
      		{
                return m_parameter["dp"];
      		}
        }
        public float dp
        {
      		get
      		{
                return (float)dpParameter.Value;
            }
      		set
      		{
                dpParameter.Value = value;
      		}
        }
        public Parameter dmParameter
        {
      		get
      		{
                return m_parameter["dm"];
      		}
        }
        public float dm
        {
      		get
      		{
                return (float)dmParameter.Value;
            }
      		set
      		{
                dmParameter.Value = value;
      		}
        }
        public Parameter kcrParameter
        {
      		get
      		{
                return m_parameter["kcr"];
      		}
        }
        /// <summary>
        /// Writes go straight to the node's Value. Any Modified the node raises in response reaches
        /// this wrapper's listeners through HeaderObject_Modified.
        /// </summary>
        public float kcr
        {
      		get
      		{
                return (float)kcrParameter.Value;
            }
      		set
      		{
                kcrParameter.Value = value;
      		}
        }
        public Parameter kcbParameter
        {
      		get
      		{
                return m_parameter["kcb"];
      		}
        }
        public float kcb
        {
      		get
      		{
                return (float)kcbParameter.Value;
            }
      		set
      		{
                kcbParameter.Value = value;
      		}
        }
    }
}
