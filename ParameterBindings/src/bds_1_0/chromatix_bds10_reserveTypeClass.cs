/*
 * Binds a section node and exposes eight uint values. Each value is read and written by name
 * through a typed property, paired with an accessor that returns the raw child node. Initialize
 * attaches to the node's Modified event after dropping any earlier subscription, and the handler
 * re-raises the event with this wrapper as the sender.
 */
namespace bds_1_0
{
   public class chromatix_bds10_reserveTypeClass
   {
       protected RalnoZa.Parameter m_parameter;

       /// <summary>
       /// A null argument leaves the section unbound, and every accessor then throws
       /// NullReferenceException when it indexes m_parameter.
       /// </summary>
       public chromatix_bds10_reserveTypeClass(RalnoZa.Parameter parameter = null)
       {
           m_parameter = null;
           if (parameter != null)
           {
               Initialize(parameter);
           }
       }
       public RalnoZa.Parameter Parameter
       {
           get
           {
               return m_parameter;
           }
       
           // Setting null clears the binding after unsubscribing, then throws
           // NullReferenceException at the subscribe step.
           set
           {
               Initialize(value);
           }
       }
       public event System.EventHandler Modified;
       private void Initialize(RalnoZa.Parameter parameter) 
       {
           // Skipped on the first bind, when no node has been attached yet.
           if (m_parameter != null)
           {
               m_parameter.Modified -= HeaderObject_Modified;
           }
           m_parameter = parameter;        
           // Subscribed on every bind, so rebinding even to the same node leaves exactly one
           // handler attached to it.
           m_parameter.Modified += HeaderObject_Modified;        
       }
       private void HeaderObject_Modified(object sender, System.EventArgs e)
       {
           // Raises nothing when there are no subscribers.
           if (Modified != null)
           {
               Modified(this, new System.EventArgs());
           }
       }
       /// <summary>
       /// Returns the raw child by name on every get, so callers can work on the node itself;
       /// nothing is cached.
       /// </summary>
       public RalnoZa.Parameter white_balance_enableParameter
       {
           get
           {
               return m_parameter["white_balance_enable"];
           }       
       }
       /// <summary>
       /// The getter casts the child's Value to uint, and the setter stores the uint back on the
       /// same child.
       /// </summary>
       public uint white_balance_enable
       {
           get
           {
               return (uint)white_balance_enableParameter.Value;
           }
       
           set
           {
               // The setter passes the value straight to the child with no range check; whether a
               // write raises the node's Modified is left to the node.
               white_balance_enableParameter.Value = value;   
           }      
       }
       /// <summary>
       /// dpc_enable follows the same lookup-and-cast pattern as white_balance_enable, under its
       /// own child name.
       /// </summary>
       public RalnoZa.Parameter dpc_enableParameter
       {
           get
           {
               return m_parameter["dpc_enable"];
           }       
       }
       public uint dpc_enable
       {
           get
           {
               return (uint)dpc_enableParameter.Value;
           }
       
           set
           {
               dpc_enableParameter.Value = value;   
           }      
       }
       /// <summary>
       /// This and the following rounding-pattern pairs, horizontal and vertical, each look up
       /// their own child name and follow the same uint pattern.
       /// </summary>
       public RalnoZa.Parameter horizontal_output_rounding_pattern_TL_BLParameter
       {
           get
           {
               return m_parameter["horizontal_output_rounding_pattern_TL_BL"];
           }       
       }
       public uint horizontal_output_rounding_pattern_TL_BL
       {
           get
           {
               return (uint)horizontal_output_rounding_pattern_TL_BLParameter.Value;
           }
       
           set
           {
               horizontal_output_rounding_pattern_TL_BLParameter.Value = value;   
           }      
       }
       public RalnoZa.Parameter horizontal_output_rounding_pattern_TR_BRParameter
       {
           get
           {
               return m_parameter["horizontal_output_rounding_pattern_TR_BR"];
           }       
       }
       public uint horizontal_output_rounding_pattern_TR_BR
       {
           get
           {
               return (uint)horizontal_output_rounding_pattern_TR_BRParameter.Value;
           }
       
           set
           {
               horizontal_output_rounding_pattern_TR_BRParameter.Value = value;   
           }      
       }
       public RalnoZa.Parameter vertical_output_rounding_pattern_TL_TRParameter
       {
           get
           {
               return m_parameter["vertical_output_rounding_pattern_TL_TR"];
           }       
       }
       public uint vertical_output_rounding_pattern_TL_TR
       {
           get
           {
               return (uint)vertical_output_rounding_pattern_TL_TRParameter.Value;
           }
       
           set
           {
               vertical_output_rounding_pattern_TL_TRParameter.Value = value;   
           }      
       }
       public RalnoZa.Parameter vertical_output_rounding_pattern_BL_BRParameter
       {
           get
           {
               return m_parameter["vertical_output_rounding_pattern_BL_BR"];
           }       
       }
       public uint vertical_output_rounding_pattern_BL_BR
       {
           get
           {
               return (uint)vertical_output_rounding_pattern_BL_BRParameter.Value;
           }
       
           set
           {
               vertical_output_rounding_pattern_BL_BRParameter.Value = value;   
           }      
       }
       public RalnoZa.Parameter horizontal_output_rounding_pattern_YParameter
       {
           get
           {
               return m_parameter["horizontal_output_rounding_pattern_Y"];
           }       
       }
       public uint horizontal_output_rounding_pattern_Y
       {
           get
           {
               return (uint)horizontal_output_rounding_pattern_YParameter.Value;
           }
       
           set
           {
               horizontal_output_rounding_pattern_YParameter.Value = value;   
           }      
       }
       public RalnoZa.Parameter vertical_output_rounding_pattern_YParameter
       {
           get
           {
               return m_parameter["vertical_output_rounding_pattern_Y"];
           }       
       }
       /// <summary>
       /// The last accessor pair; like the others, it accepts any uint and reaches the child only
       /// through a fresh lookup by name.
       /// </summary>
       public uint vertical_output_rounding_pattern_Y
       {
           get
           {
               return (uint)vertical_output_rounding_pattern_YParameter.Value;
           }
       
           set
           {
               vertical_output_rounding_pattern_YParameter.Value = value;   
           }      
       }
   }
}
