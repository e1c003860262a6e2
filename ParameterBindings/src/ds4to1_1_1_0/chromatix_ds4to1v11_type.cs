/*
 * Binds a tree of named Parameter nodes for the ds4to1 v1.1 module to typed C# properties.
 * chromatix_ds4to1v11TypeClass is the root: binding it finds the module_version,
 * parameter_version, control_variables and reserve children and wraps each one. The reserve
 * wrapper hands out list elements as mod_ds4to1v11_pass_reserve_dataTypeClass, and each element
 * wraps its pass_data child and exposes pass_trigger. Every wrapper holds its node in m_parameter,
 * reaches leaf values by name at access time, and re-raises its own node's Modified event with
 * itself as sender.
 */
namespace ds4to1_1_1_0
{
   using System;
   using RalnoZa;

   /// <summary>
   /// A single element of the reserve list: it wraps the element node, binds pass_data as a nested
   /// wrapper and exposes pass_trigger as an enum property.
   /// </summary>
   public class mod_ds4to1v11_pass_reserve_dataTypeClass
   {
      /// <summary>
      /// A new pass_dataClass is created on each Initialize, so references held from before a
      /// rebind keep pointing at the previous child.
      /// </summary>
      public pass_dataClass pass_data;
      protected Parameter m_parameter;

      /// <summary>
      /// A null argument leaves m_parameter and pass_data null until Parameter is assigned.
      /// </summary>
      public mod_ds4to1v11_pass_reserve_dataTypeClass(Parameter parameter = null)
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
         set
         {
            Initialize(value);
         }
      }

      public event EventHandler Modified;

      private void Initialize(Parameter parameter)
      {
         if (m_parameter != null)
         {
            // The old node is detached before the new one is stored, so Modified is never
            // forwarded from a node that is no longer bound.
            m_parameter.Modified -= HeaderObject_Modified;
         }
         m_parameter = parameter;
         // The nested wrapper is built before the subscription is added; a null result from Find
         // leaves it unbound without failing here.
         pass_data = new pass_dataClass(m_parameter.Find("pass_data"));
         m_parameter.Modified += HeaderObject_Modified;
      }

      private void HeaderObject_Modified(object sender, EventArgs e)
      {
         // Forwards only this node's own event; changes reported by the nested pass_data wrapper
         // reach its own Modified subscribers, not this one.
         if (Modified != null)
         {
            Modified(this, new EventArgs());
         }
      }

      /// <summary>
      /// Wraps pass_data and exposes coeff_07, coeff_16 and coeff_25 as uint properties, with the
      /// same binding and event forwarding as the enclosing class.
      /// </summary>
      public class pass_dataClass
      {
         protected Parameter m_parameter;

         public pass_dataClass(Parameter parameter = null)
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
            set
            {
               Initialize(value);
            }
         }

         public event EventHandler Modified;

         private void Initialize(Parameter parameter)
         {
            if (m_parameter != null)
            {
               // Unsubscribing before the rebind keeps exactly one live subscription, on the most
               // recently assigned node.
               m_parameter.Modified -= HeaderObject_Modified;
            }
            m_parameter = parameter;
            m_parameter.Modified += HeaderObject_Modified;
         }

         private void HeaderObject_Modified(object sender, EventArgs e)
         {
            if (Modified != null)
            {
               Modified(this, new EventArgs());
            }
         }

         #region coeff_07
         public Parameter coeff_07Parameter
         {
             get
             {
                 // The lookup by name happens on every access; the wrapper keeps no reference to
                 // the child node.
                 return m_parameter["coeff_07"];
             }
         }
         public uint coeff_07
         {
             get
             {
                 return (uint)coeff_07Parameter.Value;
             }
             set
             {
                 coeff_07Parameter.Value = value;
             }
         }
         #endregion
         #region coeff_16
         public Parameter coeff_16Parameter
         {
             get
             {
                 return m_parameter["coeff_16"];
             }
         }
         public uint coeff_16
         {
             get
             {
                 return (uint)coeff_16Parameter.Value;
             }
             set
             {
                 coeff_16Parameter.Value = value;
             }
         }
         #endregion
         #region coeff_25
         public Parameter coeff_25Parameter
         {
             get
             {
                 return m_parameter["coeff_25"];
             }
         }
         public uint coeff_25
         {
             get
             {
                 return (uint)coeff_25Parameter.Value;
             }
             set
             {
                 coeff_25Parameter.Value = value;
             }
         }
         #endregion
      }

      #region pass_trigger
      public Parameter pass_triggerParameter
      {
          get
          {
              return m_parameter["pass_trigger"];
          }
      }
      /// <summary>
      /// A read casts the stored Value to ispglobalelements.trigger_passEnum; a write stores the
      /// enum value as given.
      /// </summary>
      public ispglobalelements.trigger_passEnum pass_trigger
      {
          get
          {
              return (ispglobalelements.trigger_passEnum)pass_triggerParameter.Value;
          }
          set
          {
              pass_triggerParameter.Value = value;
          }
      }
      #endregion
   }
   /// <summary>
   /// Wraps the reserve node, whose only content is the list of pass reserve elements, bound once
   /// per Initialize through Find.
   /// </summary>
   public class chromatix_ds4to1v11_reserveTypeClass
   {
      public mod_ds4to1v11_pass_reserve_dataClass mod_ds4to1v11_pass_reserve_data;
      protected Parameter m_parameter;

      public chromatix_ds4to1v11_reserveTypeClass(Parameter parameter = null)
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
         set
         {
            Initialize(value);
         }
      }

      public event EventHandler Modified;

      private void Initialize(Parameter parameter)
      {
         if (m_parameter != null)
         {
            m_parameter.Modified -= HeaderObject_Modified;
         }
         m_parameter = parameter;
         // Whatever Find returns goes into the list wrapper without a null check, and the list
         // wrapper subscribes to no events.
         mod_ds4to1v11_pass_reserve_data = new mod_ds4to1v11_pass_reserve_dataClass(m_parameter.Find("mod_ds4to1v11_pass_reserve_data"));
         m_parameter.Modified += HeaderObject_Modified;
      }

      private void HeaderObject_Modified(object sender, EventArgs e)
      {
         if (Modified != null)
         {
            Modified(this, new EventArgs());
         }
      }

      /// <summary>
      /// The count is read through the node's name indexer each time, not through the node stored
      /// in the list field, and is then cast to uint.
      /// </summary>
      public uint mod_ds4to1v11_pass_reserve_dataCount
      {
         get
         {
            return (uint)m_parameter["mod_ds4to1v11_pass_reserve_data"].Count;
         }
      }

      #region mod_ds4to1v11_pass_reserve_data
      /// <summary>
      /// A thin view over the list node that creates a typed element wrapper for each index it is
      /// asked for; it raises no Modified event.
      /// </summary>
      public class mod_ds4to1v11_pass_reserve_dataClass
      {
          protected Parameter m_parameter;

          public mod_ds4to1v11_pass_reserve_dataClass(Parameter parameter)
          {
              m_parameter = parameter;
          }

          public mod_ds4to1v11_pass_reserve_dataTypeClass this[int index]
          {
              get
              {
                  // Every access builds a new element wrapper, so a handler attached to
                  // list[0].Modified belongs to that instance only; the index is handed to the
                  // node's int indexer unchecked.
                  return new mod_ds4to1v11_pass_reserve_dataTypeClass(m_parameter[index]);
              }
          }

          public Parameter Parameter
          {
              get
              {
                  return m_parameter;
              }
          }
      }
      #endregion
   }
   /// <summary>
   /// Root binding for a ds4to1 v1.1 node; the pipeline-specific classes in this namespace derive
   /// from it and bind it to a named ParameterSet entry.
   /// </summary>
   public class chromatix_ds4to1v11TypeClass
   {
      public module_versionClass module_version;
      public parameter_versionClass parameter_version;
      public control_variablesClass control_variables;
      /// <summary>
      /// All four child wrappers are rebuilt on every Initialize, so callers must read them again
      /// after assigning Parameter.
      /// </summary>
      public chromatix_ds4to1v11_reserveTypeClass chromatix_ds4to1v11_reserve;
      protected Parameter m_parameter;

      public chromatix_ds4to1v11TypeClass(Parameter parameter = null)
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
         set
         {
            Initialize(value);
         }
      }

      public event EventHandler Modified;

      private void Initialize(Parameter parameter)
      {
         if (m_parameter != null)
         {
            m_parameter.Modified -= HeaderObject_Modified;
         }
         // The new node is stored before the children are looked up, so an exception from any Find
         // or child constructor leaves it bound without a Modified subscription.
         m_parameter = parameter;
         module_version = new module_versionClass(m_parameter.Find("module_version"));
         parameter_version = new parameter_versionClass(m_parameter.Find("parameter_version"));
         control_variables = new control_variablesClass(m_parameter.Find("control_variables"));
         chromatix_ds4to1v11_reserve = new chromatix_ds4to1v11_reserveTypeClass(m_parameter.Find("chromatix_ds4to1v11_reserve"));
         // The subscription is added last, so a Modified raised while the children are being built
         // is not forwarded.
         m_parameter.Modified += HeaderObject_Modified;
      }

      private void HeaderObject_Modified(object sender, EventArgs e)
      {
         if (Modified != null)
         {
            Modified(this, new EventArgs());
         }
      }

      /// <summary>
      /// Exposes major_revision, minor_revision and incr_revision as int properties, reached by
      /// name.
      /// </summary>
      public class module_versionClass
      {
         protected Parameter m_parameter;

         public module_versionClass(Parameter parameter = null)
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
            set
            {
               Initialize(value);
            }
         }

         public event EventHandler Modified;

         private void Initialize(Parameter parameter)
         {
            if (m_parameter != null)
            {
               m_parameter.Modified -= HeaderObject_Modified;
            }
            m_parameter = parameter;
            m_parameter.Modified += HeaderObject_Modified;
         }

         private void HeaderObject_Modified(object sender, EventArgs e)
         {
            if (Modified != null)
            {
               Modified(this, new EventArgs());
            }
         }

         #region major_revision
         public Parameter major_revisionParameter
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
                 // The stored Value is converted with an explicit int cast; the three revision
                 // numbers are not checked against each other.
                 return (int)major_revisionParameter.Value;
             }
             set
             {
                 major_revisionParameter.Value = value;
             }
         }
         #endregion
         #region minor_revision
         public Parameter minor_revisionParameter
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
         #endregion
         #region incr_revision
         public Parameter incr_revisionParameter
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
         #endregion
      }
      /// <summary>
      /// Holds the revision child, which is read and written as a string.
      /// </summary>
      public class parameter_versionClass
      {
         protected Parameter m_parameter;

         public parameter_versionClass(Parameter parameter = null)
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
            set
            {
               Initialize(value);
            }
         }

         public event EventHandler Modified;

         private void Initialize(Parameter parameter)
         {
            if (m_parameter != null)
            {
               m_parameter.Modified -= HeaderObject_Modified;
            }
            m_parameter = parameter;
            m_parameter.Modified += HeaderObject_Modified;
         }

         private void HeaderObject_Modified(object sender, EventArgs e)
         {
            if (Modified != null)
            {
               Modified(this, new EventArgs());
            }
         }

         #region revision
         public Parameter revisionParameter
         {
             get
             {
                 return m_parameter["revision"];
             }
         }
         public string revision
         {
             get
             {
                 // A null stored Value reads back as a null string, since a reference cast of null
                 // does not throw.
                 return (string)revisionParameter.Value;
             }
             set
             {
                 revisionParameter.Value = value;
             }
         }
         #endregion
      }
      /// <summary>
      /// Binds control_variables and forwards its Modified event, but offers no value accessors
      /// beyond declaring control_var_typeEnum.
      /// </summary>
      public class control_variablesClass
      {
         protected Parameter m_parameter;

         public control_variablesClass(Parameter parameter = null)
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
            set
            {
               Initialize(value);
            }
         }

         public event EventHandler Modified;

         private void Initialize(Parameter parameter)
         {
            if (m_parameter != null)
            {
               m_parameter.Modified -= HeaderObject_Modified;
            }
            m_parameter = parameter;
            m_parameter.Modified += HeaderObject_Modified;
         }

         private void HeaderObject_Modified(object sender, EventArgs e)
         {
            if (Modified != null)
            {
               Modified(this, new EventArgs());
            }
         }

         public enum control_var_typeEnum
         {
            control_pass = 15,
         };
      }
   }
}
