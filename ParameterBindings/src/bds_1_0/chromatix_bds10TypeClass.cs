/*
 * Wraps a parameter node and its named children in typed views. The top-level class binds one
 * wrapper for each child section, and each wrapper reads and writes values by name through its own
 * node. Binding goes through Initialize, which the constructor calls when given a node and the
 * Parameter setter calls on every assignment. Each rebind drops the subscription to the previous
 * node before it attaches to the new one. Each wrapper re-raises its node's Modified event as its
 * own Modified, with itself as the sender. The top-level Modified is wired only to the top-level
 * node, so events raised by the section wrappers are separate and are not forwarded.
 */
namespace bds_1_0
{
   public class chromatix_bds10TypeClass
   {
       /// <summary>
       /// Section wrappers are replaced with new instances on every rebind, so references taken
       /// before a rebind still point at the previous node's children.
       /// </summary>
       public enable_sectionClass enable_section;
       public module_versionClass module_version;
       public parameter_versionClass parameter_version;
       public control_variablesClass control_variables;
       public control_methodClass control_method;
       public chromatix_bds10_reserveTypeClass chromatix_bds10_reserve;
       public chromatix_bds10_coreTypeClass chromatix_bds10_core;
       /// <summary>
       /// The bound node; it stays null until Initialize runs, which happens only for a non-null
       /// argument.
       /// </summary>
       protected RalnoZa.Parameter m_parameter;

       /// <summary>
       /// With the default null, the object stays unbound and every section field stays null until
       /// Parameter is set.
       /// </summary>
       public chromatix_bds10TypeClass(RalnoZa.Parameter parameter = null)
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
       
           // The setter rebinds rather than just storing, so every section wrapper is rebuilt from
           // the new node. Assigning null removes the old subscription and clears m_parameter,
           // then throws NullReferenceException at the first Find, leaving the object unbound
           // while the old section wrappers remain.
           set
           {
               Initialize(value);
           }
       }
       /// <summary>
       /// Raised with this wrapper as the sender whenever the bound node reports Modified.
       /// </summary>
       public event System.EventHandler Modified;
       private void Initialize(RalnoZa.Parameter parameter) 
       {
           // Unsubscribing first keeps the handler from staying attached to the old node, where it
           // would keep raising Modified for a node that is no longer bound.
           if (m_parameter != null)
           {
               m_parameter.Modified -= HeaderObject_Modified;
           }
           m_parameter = parameter;       
           // Each Find result goes straight to a section constructor. If Find yields null for a
           // missing child, that section is built unbound, and its value accessors throw
           // NullReferenceException when they index m_parameter.
           enable_section = new enable_sectionClass(m_parameter.Find("enable_section"));   
           module_version = new module_versionClass(m_parameter.Find("module_version"));   
           parameter_version = new parameter_versionClass(m_parameter.Find("parameter_version"));   
           control_variables = new control_variablesClass(m_parameter.Find("control_variables"));   
           control_method = new control_methodClass(m_parameter.Find("control_method"));   
           chromatix_bds10_reserve = new chromatix_bds10_reserveTypeClass(m_parameter.Find("chromatix_bds10_reserve"));   
           chromatix_bds10_core = new chromatix_bds10_coreTypeClass(m_parameter.Find("chromatix_bds10_core"));   
           // Subscribing last means that if a Find call or a section constructor throws, no
           // handler is left attached to the new node.
           m_parameter.Modified += HeaderObject_Modified;        
       }
       private void HeaderObject_Modified(object sender, System.EventArgs e)
       {
           // The null check skips raising when nobody has subscribed; a fresh EventArgs is built
           // for each raise.
           if (Modified != null)
           {
               Modified(this, new System.EventArgs());
           }
       }
       /// <summary>
       /// A single-value section that uses the same bind and event pattern as the top-level class,
       /// with one int accessor pair.
       /// </summary>
       public class enable_sectionClass
       {
           protected RalnoZa.Parameter m_parameter;

           public enable_sectionClass(RalnoZa.Parameter parameter = null)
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
           
               set
               {
                   Initialize(value);
               }
           }
           public event System.EventHandler Modified;
           /// <summary>
           /// Initialize makes no Find calls here, so a child missing from the node surfaces only
           /// when an accessor indexes it.
           /// </summary>
           private void Initialize(RalnoZa.Parameter parameter) 
           {
               if (m_parameter != null)
               {
                   m_parameter.Modified -= HeaderObject_Modified;
               }
               m_parameter = parameter;        
               m_parameter.Modified += HeaderObject_Modified;        
           }
           private void HeaderObject_Modified(object sender, System.EventArgs e)
           {
               if (Modified != null)
               {
                   Modified(this, new System.EventArgs());
               }
           }
           /// <summary>
           /// Looks the child up by name on every get. Nothing is cached, so reads follow whatever
           /// node is bound at that moment.
           /// </summary>
           public RalnoZa.Parameter bds_enableParameter
           {
               get
               {
                   return m_parameter["bds_enable"];
               }       
           }
           /// <summary>
           /// The getter casts the child's Value to int, and the setter stores the int back on the
           /// same child. Neither one raises this section's Modified event directly.
           /// </summary>
           public int bds_enable
           {
               get
               {
                   return (int)bds_enableParameter.Value;
               }
           
               set
               {
                   bds_enableParameter.Value = value;   
               }      
           }
       }
       /// <summary>
       /// Holds three int accessor pairs over the major_revision, minor_revision and incr_revision
       /// children, each resolved by name on every access.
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
           public event System.EventHandler Modified;
           private void Initialize(RalnoZa.Parameter parameter) 
           {
               if (m_parameter != null)
               {
                   m_parameter.Modified -= HeaderObject_Modified;
               }
               m_parameter = parameter;        
               m_parameter.Modified += HeaderObject_Modified;        
           }
           private void HeaderObject_Modified(object sender, System.EventArgs e)
           {
               if (Modified != null)
               {
                   Modified(this, new System.EventArgs());
               }
           }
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
                   return (int)major_revisionParameter.Value;
               }
           
               set
               {
                   major_revisionParameter.Value = value;   
               }      
           }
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
       /// Holds a single string-valued child; the getter casts its Value to string.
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
           public event System.EventHandler Modified;
           private void Initialize(RalnoZa.Parameter parameter) 
           {
               if (m_parameter != null)
               {
                   m_parameter.Modified -= HeaderObject_Modified;
               }
               m_parameter = parameter;        
               m_parameter.Modified += HeaderObject_Modified;        
           }
           private void HeaderObject_Modified(object sender, System.EventArgs e)
           {
               if (Modified != null)
               {
                   Modified(this, new System.EventArgs());
               }
           }
           public RalnoZa.Parameter revisionParameter
           {
               get
               {
                   return m_parameter["revision"];
               }       
           }
           /// <summary>
           /// The setter passes the string through unchanged to the child's Value, including null.
           /// </summary>
           public string revision
           {
               get
               {
                   return (string)revisionParameter.Value;
               }
           
               set
               {
                   revisionParameter.Value = value;   
               }      
           }
       }
       /// <summary>
       /// Unlike the other sections, this one holds a helper object instead of a name-indexed
       /// accessor, and builds that helper once per bind.
       /// </summary>
       public class control_variablesClass
       {
           protected RalnoZa.Parameter m_parameter;

           public control_variablesClass(RalnoZa.Parameter parameter = null)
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
           
               set
               {
                   Initialize(value);
               }
           }
           public event System.EventHandler Modified;
           private void Initialize(RalnoZa.Parameter parameter) 
           {
               if (m_parameter != null)
               {
                   m_parameter.Modified -= HeaderObject_Modified;
               }
               m_parameter = parameter;        
               // The helper is rebuilt from the Find result before subscribing. After a rebind,
               // control_var_type refers to the new node's child, while any helper reference taken
               // earlier stays on the old node.
               control_var_type = new RalnoZa.ParameterSimpleTypeArrayHelper<System.Enum>(m_parameter.Find("control_var_type"));  
               m_parameter.Modified += HeaderObject_Modified;        
           }
           private void HeaderObject_Modified(object sender, System.EventArgs e)
           {
               if (Modified != null)
               {
                   Modified(this, new System.EventArgs());
               }
           }       
           /// <summary>
           /// The setter is private, so only Initialize replaces this helper; it is null while the
           /// section is unbound.
           /// </summary>
           public RalnoZa.ParameterSimpleTypeArrayHelper<System.Enum> control_var_type { get; private set; } 
       }
       /// <summary>
       /// Holds two accessor pairs typed as enums from ispglobalelements, each converted by a
       /// direct cast of the child's Value.
       /// </summary>
       public class control_methodClass
       {
           protected RalnoZa.Parameter m_parameter;

           public control_methodClass(RalnoZa.Parameter parameter = null)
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
           
               set
               {
                   Initialize(value);
               }
           }
           public event System.EventHandler Modified;
           private void Initialize(RalnoZa.Parameter parameter) 
           {
               if (m_parameter != null)
               {
                   m_parameter.Modified -= HeaderObject_Modified;
               }
               m_parameter = parameter;        
               m_parameter.Modified += HeaderObject_Modified;        
           }
           private void HeaderObject_Modified(object sender, System.EventArgs e)
           {
               if (Modified != null)
               {
                   Modified(this, new System.EventArgs());
               }
           }
           public RalnoZa.Parameter aec_exp_controlParameter
           {
               get
               {
                   return m_parameter["aec_exp_control"];
               }       
           }
           /// <summary>
           /// The getter casts Value to the enum type, and the setter hands the enum value to the
           /// child's Value unchanged.
           /// </summary>
           public ispglobalelements.tuning_control_aec_typeEnum aec_exp_control
           {
               get
               {
                   return (ispglobalelements.tuning_control_aec_typeEnum)aec_exp_controlParameter.Value;
               }
           
               set
               {
                   aec_exp_controlParameter.Value = value;   
               }      
           }
           public RalnoZa.Parameter aec_hdr_controlParameter
           {
               get
               {
                   return m_parameter["aec_hdr_control"];
               }       
           }
           /// <summary>
           /// Uses the same pattern for the aec_hdr_control child, with its own enum type.
           /// </summary>
           public ispglobalelements.tuning_control_aec_hdr_typeEnum aec_hdr_control
           {
               get
               {
                   return (ispglobalelements.tuning_control_aec_hdr_typeEnum)aec_hdr_controlParameter.Value;
               }
           
               set
               {
                   aec_hdr_controlParameter.Value = value;   
               }      
           }
       }
   }
}
