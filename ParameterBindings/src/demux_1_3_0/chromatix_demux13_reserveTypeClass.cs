/*
 * Wraps one Parameter node so that its green_gain_even, green_gain_odd, blue_gain and red_gain
 * children can be read and written as float properties, and re-raises the node's Modified event as
 * this wrapper's own. The node is bound either through the constructor or by assigning Parameter,
 * and each accessor looks its child up by name at the moment it is called.
 */
namespace demux_1_3_0
{
   using System;
   using RalnoZa;

   public class chromatix_demux13_reserveTypeClass
   {
      protected Parameter m_parameter;

      public chromatix_demux13_reserveTypeClass(Parameter parameter = null)
      {
         // With no argument the wrapper stays unbound until Parameter is assigned; until then any
         // typed accessor throws NullReferenceException on the null m_parameter.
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
         // The handler is detached from the previous node first, so a rebound wrapper forwards
         // changes from the new node only and not from both.
         if (m_parameter != null)
         {
            m_parameter.Modified -= HeaderObject_Modified;
         }
         m_parameter = parameter;
         // A null value passed through the Parameter setter throws on this line, after the old
         // handler has already been removed and m_parameter is already null.
         m_parameter.Modified += HeaderObject_Modified;
      }

      private void HeaderObject_Modified(object sender, EventArgs e)
      {
         // The null check covers the case with no subscribers; listeners receive this wrapper as
         // sender, not the inner Parameter.
         if (Modified != null)
         {
            Modified(this, new EventArgs());
         }
      }

      #region green_gain
      public Parameter green_gain_evenParameter
      {
          get
          {
              return m_parameter["green_gain_even"];
          }
      }
      public float green_gain_even
      {
          get
          {
              // The child is looked up again on every read and its stored Value is cast straight
              // to float; nothing is cached in the wrapper.
              return (float)green_gain_evenParameter.Value;
          }
          set
          {
              green_gain_evenParameter.Value = value;
          }
      }

      public Parameter green_gain_oddParameter
      {
          get
          {
              return m_parameter["green_gain_odd"];
          }
      }
      public float green_gain_odd
      {
          get
          {
              return (float)green_gain_oddParameter.Value;
          }
          set
          {
              green_gain_oddParameter.Value = value;
          }
      }
      #endregion

      #region blue_gain
      public Parameter blue_gainParameter
      {
          get
          {
              return m_parameter["blue_gain"];
          }
      }
      public float blue_gain
      {
          get
          {
              return (float)blue_gainParameter.Value;
          }
          set
          {
              blue_gainParameter.Value = value;
          }
      }
      #endregion

      #region red_gain
      public Parameter red_gainParameter
      {
          get
          {
              return m_parameter["red_gain"];
          }
      }
      public float red_gain
      {
          get
          {
              return (float)red_gainParameter.Value;
          }
          set
          {
              red_gainParameter.Value = value;
          }
      }
      #endregion
   }
}
