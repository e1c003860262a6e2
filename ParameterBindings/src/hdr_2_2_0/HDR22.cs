using System;
using System.Collections.Generic;
using RalnoZa;
using ispglobalelements;
namespace hdr_2_2_0
{
////////////////////////////////////////////////////////////////////////////////
/// <summary>
/// This module contains the data for the hdr_aec_data definition
/// </summary>
////////////////////////////////////////////////////////////////////////////////

   public class mod_hdr22_hdr_aec_dataTypeClass
   {
      /// <summary>
      ///  HDR control setting
      /// <para>Scope: (None)</para>
      /// <para>Display: (None)</para>
      /// <para>In [library: ispglobalelements, type: trigger_pt_type_aec_hdr] Mas control triggering structure for HDR system.
      /// Mas trigger intended to selectors between hdr data of complex structure.
      /// Mas sensor gain/mode control trigger
      /// Mas exposure control trigger
      /// </para>
      /// </summary>
      public trigger_pt_type_aec_hdrClass           hdr_aec_trigger;

      /// <summary>
      ///  HDR_AEC_DATA section
      /// <para>Scope: (None)</para>
      /// <para>Display: (None)</para>
      /// <para>Contains as 'hdr_aec_data' class</para>
      /// </summary>
      public hdr_aec_dataClass                      hdr_aec_data;

      /// <summary>
      /// Underlying parameter instance.
      /// </summary>
      protected Parameter m_parameter = null;

      /// <summary>
      /// Constructs a new mod_hdr22_hdr_aec_dataTypeClass instance. The instance
      /// can optionally be associated with an existing Parameter object.
      /// </summary>
      /// <param name="parameter"></param>
      public mod_hdr22_hdr_aec_dataTypeClass(Parameter parameter = null)
      {
         // Without a Parameter, the object stays unbound until Parameter is assigned. Until then,
         // the child fields are null.
         if (parameter != null) Initialize(parameter);
      }

      /// <summary>
      /// Instance of Parameter associated with this object
      /// </summary>
      public Parameter Parameter
      {
         get { return m_parameter; }
         set { Initialize(value); }
      }

      /// <summary>
      /// Triggered when the associated Parameter object changes
      /// </summary>
      public event EventHandler Modified;

      /// <summary>
      /// Helper method to initialize all the underlying structures.
      /// </summary>
      /// <param name="parameter"></param>
      private void Initialize(Parameter parameter)
      {
         // The handler is detached from the previous Parameter before rebinding, so reassigning
         // Parameter does not leave the old tree raising Modified on this object, and repeated
         // assignment does not raise it twice.
         if (m_parameter != null)
         {
            m_parameter.Modified -= HeaderObject_Modified;
         }
         m_parameter = parameter;
         // Child wrappers are rebuilt on every rebind, so references taken from these fields
         // before a Parameter assignment still point at the old tree. A child whose Find result is
         // null is left unbound.
         hdr_aec_trigger = new trigger_pt_type_aec_hdrClass(m_parameter.Find("hdr_aec_trigger"));
         hdr_aec_data = new hdr_aec_dataClass(m_parameter.Find("hdr_aec_data"));
         m_parameter.Modified += new EventHandler(HeaderObject_Modified);
      }

      /// <summary>
      /// Called when the parent Parameter is modified, so that
      /// the event can be propogated to owners of this parameter
      /// subtype.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void HeaderObject_Modified(object sender, EventArgs e)
      {
         // The event is re-raised with this wrapper as the sender, so owners see which wrapper
         // changed rather than the raw Parameter.
         if (Modified != null) Modified(this, new EventArgs());
      }

      /// <summary>
      /// This class handles HDR reconstruction process module configure data.
      /// </summary>
      public class hdr_aec_dataClass
      {
         /// <summary>
         /// Underlying parameter instance.
         /// </summary>
         protected Parameter m_parameter = null;

         /// <summary>
         /// Underlying mod_hdr22_aec_data settings instances.
         /// </summary>
         private List<mod_hdr22_aec_dataTypeClass> mod_hdr22_aec_dataList;

         /// <summary>
         /// Constructs a new hdr_aec_dataClass instance. The instance
         /// can optionally be associated with an existing Parameter object.
         /// </summary>
         /// <param name="parameter"></param>
         public hdr_aec_dataClass(Parameter parameter = null)
         {
            // Without a Parameter, the list stays null, so the count, the array and the edit
            // methods fail until Parameter is assigned.
            if (parameter != null) Initialize(parameter);
         }

         /// <summary>
         /// Instance of Parameter associated with this object
         /// </summary>
         public Parameter Parameter
         {
            get { return m_parameter; }
            set { Initialize(value); }
         }

         /// <summary>
         /// Triggered when the associated Parameter object changes
         /// </summary>
         public event EventHandler Modified;

         /// <summary>
         /// Helper method to initialize all the underlying structures.
         /// </summary>
         /// <param name="parameter"></param>
         private void Initialize(Parameter parameter)
         {
            // The handler is detached from the previous Parameter before rebinding, so reassigning
            // Parameter does not leave the old tree raising Modified on this object.
            if (m_parameter != null)
            {
               m_parameter.Modified -= HeaderObject_Modified;
            }
            m_parameter = parameter;
            mod_hdr22_aec_dataList = new List<mod_hdr22_aec_dataTypeClass>();
            // The list starts empty so that assigning the count below builds one wrapper for every
            // element already in the tree. When Find gives null, the list stays empty, as the
            // setter looks up the section by indexer.
            if (m_parameter.Find("mod_hdr22_aec_data") != null)
                mod_hdr22_aec_dataCount = (uint)m_parameter.Find("mod_hdr22_aec_data").Count;

            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
         }

         /// <summary>
         /// Called when the parent Parameter is modified, so that
         /// the event can be propogated to owners of this parameter
         /// subtype.
         /// </summary>
         /// <param name="sender"></param>
         /// <param name="e"></param>
         private void HeaderObject_Modified(object sender, EventArgs e)
         {
            // The event is re-raised with this wrapper as the sender, so owners see which wrapper
            // changed rather than the raw Parameter.
            if (Modified != null) Modified(this, new EventArgs());
         }



         
         /// <summary>
         /// Array of mod_hdr22_aec_data configurations
         /// </summary>
         public uint mod_hdr22_aec_dataCount
         {
            get { return (uint)mod_hdr22_aec_dataList.Count; }
            set
            {
               Parameter sizeParameter = m_parameter["mod_hdr22_aec_data"];
               // The tree is resized first. Then the wrapper list is trimmed or extended to
               // whatever count the tree ends up with, not to the requested value. For example, if
               // the list has 3 entries and the count is set to 1, entries 2 and then 1 are
               // removed. If it is then set to 4, wrappers are added for tree elements 1, 2 and 3.
               // A value above int.MaxValue wraps negative in this cast.
               sizeParameter.Count = (int)value;
               while (mod_hdr22_aec_dataList.Count > sizeParameter.Count)
                  mod_hdr22_aec_dataList.RemoveAt(mod_hdr22_aec_dataList.Count - 1);
               // Each new wrapper binds the tree element at the list's current length, so list
               // position i always wraps tree element i.
               while (mod_hdr22_aec_dataList.Count < sizeParameter.Count)
                  mod_hdr22_aec_dataList.Add(new mod_hdr22_aec_dataTypeClass(sizeParameter[mod_hdr22_aec_dataList.Count]));
            }
         }

         public mod_hdr22_aec_dataTypeClass[] mod_hdr22_aec_data
         {
            // This returns a new array on each call. Reordering or replacing items in it does not
            // change the list, but the wrapper objects are shared.
            get { return mod_hdr22_aec_dataList.ToArray(); }
         }

         public void mod_hdr22_aec_dataInsert(int index)
         {
            Parameter sizeParameter = m_parameter["mod_hdr22_aec_data"];
            // The tree element must be inserted before sizeParameter[index] is read, or the new
            // wrapper would bind the element that was previously at that index.
            sizeParameter.Insert(index);
            mod_hdr22_aec_dataList.Insert(index, new mod_hdr22_aec_dataTypeClass(sizeParameter[index]));
         }

         public void mod_hdr22_aec_dataRemoveAt(int index)
         {
            // The tree and the list are removed at the same index so that position i in both stays
            // paired. If the tree call throws, the list is left unchanged.
            m_parameter["mod_hdr22_aec_data"].RemoveAt(index);
            mod_hdr22_aec_dataList.RemoveAt(index);
         }
      }
   }
////////////////////////////////////////////////////////////////////////////////
/// <summary>
/// This module contains the data for the hdr22_bps chromatix definition
/// </summary>
////////////////////////////////////////////////////////////////////////////////

   public class chromatix_hdr22_coreTypeClass
   {
      /// <summary>
      /// Underlying parameter instance.
      /// </summary>
      protected Parameter m_parameter = null;

      /// <summary>
      /// Underlying mod_hdr22_hdr_aec_data settings instances.
      /// </summary>
      private List<mod_hdr22_hdr_aec_dataTypeClass> mod_hdr22_hdr_aec_dataList;

      /// <summary>
      /// Constructs a new chromatix_hdr22_coreTypeClass instance. The instance
      /// can optionally be associated with an existing Parameter object.
      /// </summary>
      /// <param name="parameter"></param>
      public chromatix_hdr22_coreTypeClass(Parameter parameter = null)
      {
         // Without a Parameter, the list stays null, so the count, the array and the edit methods
         // fail until Parameter is assigned.
         if (parameter != null) Initialize(parameter);
      }

      /// <summary>
      /// Instance of Parameter associated with this object
      /// </summary>
      public Parameter Parameter
      {
         get { return m_parameter; }
         set { Initialize(value); }
      }

      /// <summary>
      /// Triggered when the associated Parameter object changes
      /// </summary>
      public event EventHandler Modified;

      /// <summary>
      /// Helper method to initialize all the underlying structures.
      /// </summary>
      /// <param name="parameter"></param>
      private void Initialize(Parameter parameter)
      {
         // The handler is detached from the previous Parameter before rebinding, so reassigning
         // Parameter does not leave the old tree raising Modified on this object.
         if (m_parameter != null)
         {
            m_parameter.Modified -= HeaderObject_Modified;
         }
         m_parameter = parameter;
         mod_hdr22_hdr_aec_dataList = new List<mod_hdr22_hdr_aec_dataTypeClass>();
         // The list starts empty so that assigning the count below builds one wrapper for every
         // element already in the tree. When Find gives null, the list stays empty, as the setter
         // looks up the section by indexer.
         if (m_parameter.Find("mod_hdr22_hdr_aec_data") != null)
             mod_hdr22_hdr_aec_dataCount = (uint)m_parameter.Find("mod_hdr22_hdr_aec_data").Count;

         m_parameter.Modified += new EventHandler(HeaderObject_Modified);
      }

      /// <summary>
      /// Called when the parent Parameter is modified, so that
      /// the event can be propogated to owners of this parameter
      /// subtype.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void HeaderObject_Modified(object sender, EventArgs e)
      {
         // The event is re-raised with this wrapper as the sender, so owners see which wrapper
         // changed rather than the raw Parameter.
         if (Modified != null) Modified(this, new EventArgs());
      }



      
      /// <summary>
      /// Array of mod_hdr22_hdr_aec_data configurations
      /// </summary>
      public uint mod_hdr22_hdr_aec_dataCount
      {
         get { return (uint)mod_hdr22_hdr_aec_dataList.Count; }
         set
         {
            Parameter sizeParameter = m_parameter["mod_hdr22_hdr_aec_data"];
            // The tree is resized first. Then the wrapper list is trimmed or extended to whatever
            // count the tree ends up with, not to the requested value. For example, if the list
            // has 3 entries and the count is set to 1, entries 2 and then 1 are removed. If it is
            // then set to 4, wrappers are added for tree elements 1, 2 and 3. A value above
            // int.MaxValue wraps negative in this cast.
            sizeParameter.Count = (int)value;
            while (mod_hdr22_hdr_aec_dataList.Count > sizeParameter.Count)
               mod_hdr22_hdr_aec_dataList.RemoveAt(mod_hdr22_hdr_aec_dataList.Count - 1);
            // Each new wrapper binds the tree element at the list's current length, so list
            // position i always wraps tree element i.
            while (mod_hdr22_hdr_aec_dataList.Count < sizeParameter.Count)
               mod_hdr22_hdr_aec_dataList.Add(new mod_hdr22_hdr_aec_dataTypeClass(sizeParameter[mod_hdr22_hdr_aec_dataList.Count]));
         }
      }

      public mod_hdr22_hdr_aec_dataTypeClass[] mod_hdr22_hdr_aec_data
      {
         // This returns a new array on each call. Reordering or replacing items in it does not
         // change the list, but the wrapper objects are shared.
         get { return mod_hdr22_hdr_aec_dataList.ToArray(); }
      }

      public void mod_hdr22_hdr_aec_dataInsert(int index)
      {
         Parameter sizeParameter = m_parameter["mod_hdr22_hdr_aec_data"];
         // The tree element must be inserted before sizeParameter[index] is read, or the new
         // wrapper would bind the element that was previously at that index.
         sizeParameter.Insert(index);
         mod_hdr22_hdr_aec_dataList.Insert(index, new mod_hdr22_hdr_aec_dataTypeClass(sizeParameter[index]));
      }

      public void mod_hdr22_hdr_aec_dataRemoveAt(int index)
      {
         // The tree and the list are removed at the same index so that position i in both stays
         // paired. If the tree call throws, the list is left unchanged.
         m_parameter["mod_hdr22_hdr_aec_data"].RemoveAt(index);
         mod_hdr22_hdr_aec_dataList.RemoveAt(index);
      }
   }
////////////////////////////////////////////////////////////////////////////////
/// <summary>
/// This module contains the data for the hdr22_bps chromatix definition
/// </summary>
////////////////////////////////////////////////////////////////////////////////

   public class chromatix_hdr22_reserveTypeClass
   {
      /// <summary>
      /// Underlying parameter instance.
      /// </summary>
      protected Parameter m_parameter = null;

      /// <summary>
      /// Constructs a new chromatix_hdr22_reserveTypeClass instance. The instance
      /// can optionally be associated with an existing Parameter object.
      /// </summary>
      /// <param name="parameter"></param>
      public chromatix_hdr22_reserveTypeClass(Parameter parameter = null)
      {
         if (parameter != null) Initialize(parameter);
      }

      /// <summary>
      /// Instance of Parameter associated with this object
      /// </summary>
      public Parameter Parameter
      {
         get { return m_parameter; }
         set { Initialize(value); }
      }

      /// <summary>
      /// Triggered when the associated Parameter object changes
      /// </summary>
      public event EventHandler Modified;

      /// <summary>
      /// Helper method to initialize all the underlying structures.
      /// </summary>
      /// <param name="parameter"></param>
      private void Initialize(Parameter parameter)
      {
         if (m_parameter != null)
         {
            m_parameter.Modified -= HeaderObject_Modified;
         }
         m_parameter = parameter;

         m_parameter.Modified += new EventHandler(HeaderObject_Modified);
      }

      /// <summary>
      /// Called when the parent Parameter is modified, so that
      /// the event can be propogated to owners of this parameter
      /// subtype.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void HeaderObject_Modified(object sender, EventArgs e)
      {
         if (Modified != null) Modified(this, new EventArgs());
      }



      
      /// <summary>
      /// Reserver word for HDR Reconstruction Module enable/disable setting.
      /// <para>Scope: (None)</para>
      /// <para>Display: HDR RECON ENABLE</para>
      /// </summary>
      public Parameter       hdr_recon_enParameter
      {
         get { return m_parameter["hdr_recon_en"]; }
      }

      public uint            hdr_recon_en
      {
         // An unboxing cast needs the stored value to be boxed as exactly uint. A value held as
         // another integer type throws InvalidCastException here.
         get { return (uint)hdr_recon_enParameter.Value; }
         set { hdr_recon_enParameter.Value = value; }
      }

      /// <summary>
      /// Reserver word for HDR Motion Artifact Correction Module enable/disable setting.
      /// <para>Scope: (None)</para>
      /// <para>Display: HDR MAC ENABLE</para>
      /// </summary>
      public Parameter       hdr_mac_enParameter
      {
         get { return m_parameter["hdr_mac_en"]; }
      }

      public uint            hdr_mac_en
      {
         get { return (uint)hdr_mac_enParameter.Value; }
         set { hdr_mac_enParameter.Value = value; }
      }

      /// <summary>
      /// Software Reserver word for bit-sum align control
      /// <para>Scope: (None)</para>
      /// <para>Display: HDR MSB ALIGN</para>
      /// </summary>
      public Parameter       hdr_msb_alignParameter
      {
         get { return m_parameter["hdr_msb_align"]; }
      }

      public uint            hdr_msb_align
      {
         get { return (uint)hdr_msb_alignParameter.Value; }
         set { hdr_msb_alignParameter.Value = value; }
      }

      /// <summary>
      /// Reserver word for HDR Reconstruction Module 
      /// The threshold to check B/Gr less than base condition noise level.
      /// <para>Scope: (None)</para>
      /// <para>Display: HDR ZREC G GRAD DTH LOG2</para>
      /// </summary>
      public Parameter       hdr_zrec_g_grad_dth_log2Parameter
      {
         get { return m_parameter["hdr_zrec_g_grad_dth_log2"]; }
      }

      public uint            hdr_zrec_g_grad_dth_log2
      {
         get { return (uint)hdr_zrec_g_grad_dth_log2Parameter.Value; }
         set { hdr_zrec_g_grad_dth_log2Parameter.Value = value; }
      }

      /// <summary>
      /// Reserver word for HDR Reconstruction Module 
      /// The threshold to check R/Gr less than base condition noise level.
      /// <para>Scope: (None)</para>
      /// <para>Display: HDR ZREC RB GRAD DTH LOG2</para>
      /// </summary>
      public Parameter       hdr_zrec_rb_grad_dth_log2Parameter
      {
         get { return m_parameter["hdr_zrec_rb_grad_dth_log2"]; }
      }

      public uint            hdr_zrec_rb_grad_dth_log2
      {
         get { return (uint)hdr_zrec_rb_grad_dth_log2Parameter.Value; }
         set { hdr_zrec_rb_grad_dth_log2Parameter.Value = value; }
      }

      /// <summary>
      /// Reserver word for HDR Reconstruction Module 
      /// the highpass filter tap0 for  threshold of grad check.
      /// <para>Scope: (None)</para>
      /// <para>Display: HDR RECON EDGE LPF TAP0</para>
      /// </summary>
      public Parameter       recon_edge_lpf_tap0Parameter
      {
         get { return m_parameter["recon_edge_lpf_tap0"]; }
      }

      public uint            recon_edge_lpf_tap0
      {
         get { return (uint)recon_edge_lpf_tap0Parameter.Value; }
         set { recon_edge_lpf_tap0Parameter.Value = value; }
      }

      /// <summary>
      /// Reserver word for HDR MAC Module 
      /// The motion dilation factor.
      /// <para>Scope: (None)</para>
      /// <para>Display: HDR MAC MOTION DILATION</para>
      /// </summary>
      public Parameter       mac_motion_dilationParameter
      {
         get { return m_parameter["mac_motion_dilation"]; }
      }

      public uint            mac_motion_dilation
      {
         get { return (uint)mac_motion_dilationParameter.Value; }
         set { mac_motion_dilationParameter.Value = value; }
      }

      /// <summary>
      /// Reserver word for HDR MAC Module 
      /// The LEF file dth0 value.
      /// <para>Scope: (None)</para>
      /// <para>Display: HDR MAC MOTION0 DT0</para>
      /// </summary>
      public Parameter       mac_motion0_dt0Parameter
      {
         get { return m_parameter["mac_motion0_dt0"]; }
      }

      public uint            mac_motion0_dt0
      {
         get { return (uint)mac_motion0_dt0Parameter.Value; }
         set { mac_motion0_dt0Parameter.Value = value; }
      }

      /// <summary>
      /// Reserver word for HDR MAC Module 
      /// the threshold for low light BID value can be use.
      /// <para>Scope: (None)</para>
      /// <para>Display: HDR MAC LOW LIGHT DTH LOG2</para>
      /// </summary>
      public Parameter       mac_low_light_dth_log2Parameter
      {
         get { return m_parameter["mac_low_light_dth_log2"]; }
      }

      public uint            mac_low_light_dth_log2
      {
         get { return (uint)mac_low_light_dth_log2Parameter.Value; }
         set { mac_low_light_dth_log2Parameter.Value = value; }
      }

      /// <summary>
      /// Reserver word for HDR MAC Module 
      /// module enable for MAC smoothen.
      /// <para>Scope: (None)</para>
      /// <para>Display: HDR MAC SMOOTH ENBLE</para>
      /// </summary>
      public Parameter       mac_smooth_enableParameter
      {
         get { return m_parameter["mac_smooth_enable"]; }
      }

      public uint            mac_smooth_enable
      {
         get { return (uint)mac_smooth_enableParameter.Value; }
         set { mac_smooth_enableParameter.Value = value; }
      }

      /// <summary>
      /// Reserver word for HDR MAC Module 
      /// the No Motion BID threshold that can use smoothen.
      /// <para>Scope: (None)</para>
      /// <para>Display: HDR MAC SMOOTH TH1</para>
      /// </summary>
      public Parameter       mac_smooth_th1Parameter
      {
         get { return m_parameter["mac_smooth_th1"]; }
      }

      public uint            mac_smooth_th1
      {
         get { return (uint)mac_smooth_th1Parameter.Value; }
         set { mac_smooth_th1Parameter.Value = value; }
      }

      /// <summary>
      /// Reserver word for HDR MAC Module 
      /// the difference threshold between each sample and any neighborhood sample.
      /// <para>Scope: (None)</para>
      /// <para>Display: HDR MAC SMOOTH DTH LOG2</para>
      /// </summary>
      public Parameter       mac_smooth_dth_log2Parameter
      {
         get { return m_parameter["mac_smooth_dth_log2"]; }
      }

      public uint            mac_smooth_dth_log2
      {
         get { return (uint)mac_smooth_dth_log2Parameter.Value; }
         set { mac_smooth_dth_log2Parameter.Value = value; }
      }

      /// <summary>
      /// Reserver word for HDR MAC Module 
      /// the smoothen lpf tap value.
      /// <para>Scope: (None)</para>
      /// <para>Display: HDR MAC SMOOTH TAP0</para>
      /// </summary>
      public Parameter       mac_smooth_tap0Parameter
      {
         get { return m_parameter["mac_smooth_tap0"]; }
      }

      public uint            mac_smooth_tap0
      {
         get { return (uint)mac_smooth_tap0Parameter.Value; }
         set { mac_smooth_tap0Parameter.Value = value; }
      }


   }

////////////////////////////////////////////////////////////////////////////////
/// <summary>
/// This file contains definitions of Chromatix structures. 
/// 
/// HDR Data Structure in chromatix xml
/// 1. hdr parameters are shared for both sensor and AEC in HDR (separate instances in sensor/AEC chromatix)
///  no cross update
/// 2. hdr data controlled by hdr trigger control
/// 3. motion data controlled by hdr trigger control
/// 4. Reserved rod for hdr module fine tuning & enable/disable
/// </summary>
////////////////////////////////////////////////////////////////////////////////

   public class chromatix_hdr22TypeClass
   {
      public enable_sectionClass    enable_section;

      public module_versionClass    module_version;

      public parameter_versionClass parameter_version;

      public control_variablesClass control_variables;

      public control_methodClass    control_method;


      public dynamic_enable_triggersClass    dynamic_enable_triggers;

      public chromatix_hdr22_reserveTypeClass chromatix_hdr22_reserve;

      public chromatix_hdr22_coreTypeClass               chromatix_hdr22_core;

      /// <summary>
      /// Underlying parameter instance.
      /// </summary>
      protected Parameter m_parameter = null;

      /// <summary>
      /// Constructs a new chromatix_hdr22TypeClass instance. The instance
      /// can optionally be associated with an existing Parameter object.
      /// </summary>
      /// <param name="parameter"></param>
      public chromatix_hdr22TypeClass(Parameter parameter = null)
      {
         if (parameter != null) Initialize(parameter);
      }

      /// <summary>
      /// Instance of Parameter associated with this object
      /// </summary>
      public Parameter Parameter
      {
         get { return m_parameter; }
         set { Initialize(value); }
      }

      /// <summary>
      /// Triggered when the associated Parameter object changes
      /// </summary>
      public event EventHandler Modified;

      /// <summary>
      /// Helper method to initialize all the underlying structures.
      /// </summary>
      /// <param name="parameter"></param>
      private void Initialize(Parameter parameter)
      {
         // The handler is detached from the previous Parameter before rebinding, so reassigning
         // Parameter does not leave the old tree raising Modified on this object.
         if (m_parameter != null)
         {
            m_parameter.Modified -= HeaderObject_Modified;
         }
         m_parameter = parameter;
         // Every section wrapper is rebuilt from the new tree. A section that Find does not locate
         // gets a wrapper with no Parameter, and its value properties will fail when read.
         enable_section = new enable_sectionClass(m_parameter.Find("enable_section"));
         module_version = new module_versionClass(m_parameter.Find("module_version"));
         parameter_version = new parameter_versionClass(m_parameter.Find("parameter_version"));
         control_variables = new control_variablesClass(m_parameter.Find("control_variables"));
         control_method = new control_methodClass(m_parameter.Find("control_method"));
         dynamic_enable_triggers = new dynamic_enable_triggersClass(m_parameter.Find("dynamic_enable_triggers"));
         chromatix_hdr22_reserve = new chromatix_hdr22_reserveTypeClass(m_parameter.Find("chromatix_hdr22_reserve"));
         chromatix_hdr22_core = new chromatix_hdr22_coreTypeClass(m_parameter.Find("chromatix_hdr22_core"));
         // Subscribing happens last, so a failure while building the sections above leaves this
         // object unsubscribed from the new Parameter.
         m_parameter.Modified += new EventHandler(HeaderObject_Modified);
      }

      /// <summary>
      /// Called when the parent Parameter is modified, so that
      /// the event can be propogated to owners of this parameter
      /// subtype.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void HeaderObject_Modified(object sender, EventArgs e)
      {
         // The event is re-raised with this wrapper as the sender, so owners see which wrapper
         // changed rather than the raw Parameter.
         if (Modified != null) Modified(this, new EventArgs());
      }


      public class enable_sectionClass
      {
         /// <summary>
         /// Underlying parameter instance.
         /// </summary>
         protected Parameter m_parameter = null;

         /// <summary>
         /// Constructs a new enable_sectionClass instance. The instance
         /// can optionally be associated with an existing Parameter object.
         /// </summary>
         /// <param name="parameter"></param>
         public enable_sectionClass(Parameter parameter = null)
         {
            if (parameter != null) Initialize(parameter);
         }

         /// <summary>
         /// Instance of Parameter associated with this object
         /// </summary>
         public Parameter Parameter
         {
            get { return m_parameter; }
            set { Initialize(value); }
         }

         /// <summary>
         /// Triggered when the associated Parameter object changes
         /// </summary>
         public event EventHandler Modified;

         /// <summary>
         /// Helper method to initialize all the underlying structures.
         /// </summary>
         /// <param name="parameter"></param>
         private void Initialize(Parameter parameter)
         {
            if (m_parameter != null)
            {
               m_parameter.Modified -= HeaderObject_Modified;
            }
            m_parameter = parameter;

            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
         }

         /// <summary>
         /// Called when the parent Parameter is modified, so that
         /// the event can be propogated to owners of this parameter
         /// subtype.
         /// </summary>
         /// <param name="sender"></param>
         /// <param name="e"></param>
         private void HeaderObject_Modified(object sender, EventArgs e)
         {
            if (Modified != null) Modified(this, new EventArgs());
         }



         
         /// <summary>
         /// Module level enable for chromatix support
         /// <para>Scope: (None)</para>
         /// <para>Display: Enable HDR</para>
         /// </summary>
         public Parameter       hdr_enableParameter
         {
            get { return m_parameter["hdr_enable"]; }
         }

         public int             hdr_enable
         {
            // An unboxing cast needs the stored value to be boxed as exactly int.
            get { return (int)hdr_enableParameter.Value; }
            set { hdr_enableParameter.Value = value; }
         }


      }

      public class module_versionClass
      {
         /// <summary>
         /// Underlying parameter instance.
         /// </summary>
         protected Parameter m_parameter = null;

         /// <summary>
         /// Constructs a new module_versionClass instance. The instance
         /// can optionally be associated with an existing Parameter object.
         /// </summary>
         /// <param name="parameter"></param>
         public module_versionClass(Parameter parameter = null)
         {
            if (parameter != null) Initialize(parameter);
         }

         /// <summary>
         /// Instance of Parameter associated with this object
         /// </summary>
         public Parameter Parameter
         {
            get { return m_parameter; }
            set { Initialize(value); }
         }

         /// <summary>
         /// Triggered when the associated Parameter object changes
         /// </summary>
         public event EventHandler Modified;

         /// <summary>
         /// Helper method to initialize all the underlying structures.
         /// </summary>
         /// <param name="parameter"></param>
         private void Initialize(Parameter parameter)
         {
            if (m_parameter != null)
            {
               m_parameter.Modified -= HeaderObject_Modified;
            }
            m_parameter = parameter;

            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
         }

         /// <summary>
         /// Called when the parent Parameter is modified, so that
         /// the event can be propogated to owners of this parameter
         /// subtype.
         /// </summary>
         /// <param name="sender"></param>
         /// <param name="e"></param>
         private void HeaderObject_Modified(object sender, EventArgs e)
         {
            if (Modified != null) Modified(this, new EventArgs());
         }



         
         /// <summary>
         /// Module Major revsion
         /// <para>Scope: (None)</para>
         /// <para>Display: Major Revision</para>
         /// </summary>
         public Parameter       major_revisionParameter
         {
            get { return m_parameter["major_revision"]; }
         }

         public int             major_revision
         {
            get { return (int)major_revisionParameter.Value; }
            set { major_revisionParameter.Value = value; }
         }

         /// <summary>
         /// Module minor revision
         /// <para>Scope: (None)</para>
         /// <para>Display: Minor Revision</para>
         /// </summary>
         public Parameter       minor_revisionParameter
         {
            get { return m_parameter["minor_revision"]; }
         }

         public int             minor_revision
         {
            get { return (int)minor_revisionParameter.Value; }
            set { minor_revisionParameter.Value = value; }
         }

         /// <summary>
         /// Module In cremental revision
         /// <para>Scope: (None)</para>
         /// <para>Display: Incremental Revision</para>
         /// </summary>
         public Parameter       incr_revisionParameter
         {
            get { return m_parameter["incr_revision"]; }
         }

         public int             incr_revision
         {
            get { return (int)incr_revisionParameter.Value; }
            set { incr_revisionParameter.Value = value; }
         }


      }

      public class parameter_versionClass
      {
         /// <summary>
         /// Underlying parameter instance.
         /// </summary>
         protected Parameter m_parameter = null;

         /// <summary>
         /// Constructs a new parameter_versionClass instance. The instance
         /// can optionally be associated with an existing Parameter object.
         /// </summary>
         /// <param name="parameter"></param>
         public parameter_versionClass(Parameter parameter = null)
         {
            if (parameter != null) Initialize(parameter);
         }

         /// <summary>
         /// Instance of Parameter associated with this object
         /// </summary>
         public Parameter Parameter
         {
            get { return m_parameter; }
            set { Initialize(value); }
         }

         /// <summary>
         /// Triggered when the associated Parameter object changes
         /// </summary>
         public event EventHandler Modified;

         /// <summary>
         /// Helper method to initialize all the underlying structures.
         /// </summary>
         /// <param name="parameter"></param>
         private void Initialize(Parameter parameter)
         {
            if (m_parameter != null)
            {
               m_parameter.Modified -= HeaderObject_Modified;
            }
            m_parameter = parameter;

            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
         }

         /// <summary>
         /// Called when the parent Parameter is modified, so that
         /// the event can be propogated to owners of this parameter
         /// subtype.
         /// </summary>
         /// <param name="sender"></param>
         /// <param name="e"></param>
         private void HeaderObject_Modified(object sender, EventArgs e)
         {
            if (Modified != null) Modified(this, new EventArgs());
         }



         
         /// <summary>
         /// Revision for Chromatix file used
         /// <para>Scope: (None)</para>
         /// <para>Display: Revision</para>
         /// </summary>
         public Parameter       revisionParameter
         {
            get { return m_parameter["revision"]; }
         }

         public string          revision
         {
            // The stored value must be a string or null. Any other type throws
            // InvalidCastException.
            get { return (string)revisionParameter.Value; }
            set { revisionParameter.Value = value; }
         }


      }

      public class control_variablesClass
      {
         /// <summary>
         /// Underlying parameter instance.
         /// </summary>
         protected Parameter m_parameter = null;

         /// <summary>
         /// Constructs a new control_variablesClass instance. The instance
         /// can optionally be associated with an existing Parameter object.
         /// </summary>
         /// <param name="parameter"></param>
         public control_variablesClass(Parameter parameter = null)
         {
            if (parameter != null) Initialize(parameter);
         }

         /// <summary>
         /// Instance of Parameter associated with this object
         /// </summary>
         public Parameter Parameter
         {
            get { return m_parameter; }
            set { Initialize(value); }
         }

         /// <summary>
         /// Triggered when the associated Parameter object changes
         /// </summary>
         public event EventHandler Modified;

         /// <summary>
         /// Helper method to initialize all the underlying structures.
         /// </summary>
         /// <param name="parameter"></param>
         private void Initialize(Parameter parameter)
         {
            if (m_parameter != null)
            {
               m_parameter.Modified -= HeaderObject_Modified;
            }
            m_parameter = parameter;
            // control_var_type is rebuilt before the handler is attached on the same line. Both
            // steps belong to this rebind.
            control_var_type = new ParameterSimpleTypeArrayHelper<Enum>(m_parameter.Find("control_var_type"));            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
         }

         /// <summary>
         /// Called when the parent Parameter is modified, so that
         /// the event can be propogated to owners of this parameter
         /// subtype.
         /// </summary>
         /// <param name="sender"></param>
         /// <param name="e"></param>
         private void HeaderObject_Modified(object sender, EventArgs e)
         {
            if (Modified != null) Modified(this, new EventArgs());
         }

         /// <summary>
         /// The trigger controlling chromatix selection
         /// <para>Scope: (auto,,,)</para>
         /// <para>Display: Control variable</para>
         /// </summary>
         public ParameterSimpleTypeArrayHelper<Enum>              control_var_type { get; private set; }
      }

      public class control_methodClass
      {
         /// <summary>
         /// Underlying parameter instance.
         /// </summary>
         protected Parameter m_parameter = null;

         /// <summary>
         /// Constructs a new control_methodClass instance. The instance
         /// can optionally be associated with an existing Parameter object.
         /// </summary>
         /// <param name="parameter"></param>
         public control_methodClass(Parameter parameter = null)
         {
            if (parameter != null) Initialize(parameter);
         }

         /// <summary>
         /// Instance of Parameter associated with this object
         /// </summary>
         public Parameter Parameter
         {
            get { return m_parameter; }
            set { Initialize(value); }
         }

         /// <summary>
         /// Triggered when the associated Parameter object changes
         /// </summary>
         public event EventHandler Modified;

         /// <summary>
         /// Helper method to initialize all the underlying structures.
         /// </summary>
         /// <param name="parameter"></param>
         private void Initialize(Parameter parameter)
         {
            if (m_parameter != null)
            {
               m_parameter.Modified -= HeaderObject_Modified;
            }
            m_parameter = parameter;

            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
         }

         /// <summary>
         /// Called when the parent Parameter is modified, so that
         /// the event can be propogated to owners of this parameter
         /// subtype.
         /// </summary>
         /// <param name="sender"></param>
         /// <param name="e"></param>
         private void HeaderObject_Modified(object sender, EventArgs e)
         {
            if (Modified != null) Modified(this, new EventArgs());
         }



         
         /// <summary>
         /// Exposure Control Method
         /// <para>Scope: (None)</para>
         /// <para>Display: AEC Exposure Control</para>
         /// <para>Default: AEC_EXP_AFR(0)
         /// AEC_EXP_EXT(1)
         /// </para>
         /// </summary>
         public Parameter       aec_exp_controlParameter
         {
            get { return m_parameter["aec_exp_control"]; }
         }

         public tuning_control_aec_typeEnum aec_exp_control
         {
            // The stored value must be boxed as this enum type, or as its underlying integer type,
            // for the cast to succeed.
            get { return (tuning_control_aec_typeEnum)aec_exp_controlParameter.Value; }
            set { aec_exp_controlParameter.Value = value; }
         }

         /// <summary>
         /// HDR Control Method
         /// <para>Scope: (None)</para>
         /// <para>Display: AEC HDR Control</para>
         /// <para>Default: AEC_HDR_DEF_EXP_SET(0)
         /// AEC_HDR_EXP_FROM_BF(1)
         /// AEC_HDR_EXPOSURE_T1(2)
         /// AEC_HDR_EXPOSURE_T2(3)
         /// AEC_HDR_EXPOSURE_T3(4)
         /// </para>
         /// </summary>
         public Parameter       aec_hdr_controlParameter
         {
            get { return m_parameter["aec_hdr_control"]; }
         }

         public tuning_control_aec_hdr_typeEnum aec_hdr_control
         {
            // The stored value must be boxed as this enum type, or as its underlying integer type,
            // for the cast to succeed.
            get { return (tuning_control_aec_hdr_typeEnum)aec_hdr_controlParameter.Value; }
            set { aec_hdr_controlParameter.Value = value; }
         }


      }

      public class dynamic_enable_triggersClass
      {
         /// <summary>
         /// This data set control the HDR ISP modules.
         /// </summary>
         public hdr_recon_enClass                     hdr_recon_en;

         /// <summary>
         /// This data set control the HDR ISP modules.
         /// </summary>
         public hdr_mac_enClass                     hdr_mac_en;

         /// <summary>
         /// Underlying parameter instance.
         /// </summary>
         protected Parameter m_parameter = null;

         /// <summary>
         /// Constructs a new dynamic_enable_triggersClass instance. The instance
         /// can optionally be associated with an existing Parameter object.
         /// </summary>
         /// <param name="parameter"></param>
         public dynamic_enable_triggersClass(Parameter parameter = null)
         {
            if (parameter != null) Initialize(parameter);
         }

         /// <summary>
         /// Instance of Parameter associated with this object
         /// </summary>
         public Parameter Parameter
         {
            get { return m_parameter; }
            set { Initialize(value); }
         }

         /// <summary>
         /// Triggered when the associated Parameter object changes
         /// </summary>
         public event EventHandler Modified;

         /// <summary>
         /// Helper method to initialize all the underlying structures.
         /// </summary>
         /// <param name="parameter"></param>
         private void Initialize(Parameter parameter)
         {
            if (m_parameter != null)
            {
               m_parameter.Modified -= HeaderObject_Modified;
            }
            m_parameter = parameter;
            // Both trigger wrappers are rebuilt from the new tree. A missing section leaves that
            // wrapper unbound.
            hdr_recon_en = new hdr_recon_enClass(m_parameter.Find("hdr_recon_en"));
            hdr_mac_en = new hdr_mac_enClass(m_parameter.Find("hdr_mac_en"));
            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
         }

         /// <summary>
         /// Called when the parent Parameter is modified, so that
         /// the event can be propogated to owners of this parameter
         /// subtype.
         /// </summary>
         /// <param name="sender"></param>
         /// <param name="e"></param>
         private void HeaderObject_Modified(object sender, EventArgs e)
         {
            if (Modified != null) Modified(this, new EventArgs());
         }

         public class hdr_recon_enClass
         {
            /// <summary>
            /// Defines a pair of trigger points, which may be controlled in a
            /// hysteretic fashion.
            /// For increasing control variables, hysteresis controls a pair of
            /// thresholds as the high_trigger and low_trigger.
            /// For decreasing control variables, hysteresis controls a pair of
            /// thresholds as the low_trigger an high_trigger.
            ///
            /// When an hysteretic trigger is employed to control data selection,
            /// the trigger switches into the non-default state when the control
            /// variable equals or exceeds high_trigger. The trigger then
            /// returns to the default state once the control variable drops
            /// below low_trigger
            /// </summary>
            public trigger_pt_couplet_typeClass       hyst_trigger;

            /// <summary>
            /// Underlying parameter instance.
            /// </summary>
            protected Parameter m_parameter = null;

            /// <summary>
            /// Constructs a new hdr_recon_enClass instance. The instance
            /// can optionally be associated with an existing Parameter object.
            /// </summary>
            /// <param name="parameter"></param>
            public hdr_recon_enClass(Parameter parameter = null)
            {
               if (parameter != null) Initialize(parameter);
            }

            /// <summary>
            /// Instance of Parameter associated with this object
            /// </summary>
            public Parameter Parameter
            {
               get { return m_parameter; }
               set { Initialize(value); }
            }

            /// <summary>
            /// Triggered when the associated Parameter object changes
            /// </summary>
            public event EventHandler Modified;

            /// <summary>
            /// Helper method to initialize all the underlying structures.
            /// </summary>
            /// <param name="parameter"></param>
            private void Initialize(Parameter parameter)
            {
               if (m_parameter != null)
               {
                  m_parameter.Modified -= HeaderObject_Modified;
               }
               m_parameter = parameter;
               // The hysteresis pair is rebuilt on every rebind. A missing hyst_trigger section
               // leaves it unbound.
               hyst_trigger = new trigger_pt_couplet_typeClass(m_parameter.Find("hyst_trigger"));
               m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            /// <summary>
            /// Called when the parent Parameter is modified, so that
            /// the event can be propogated to owners of this parameter
            /// subtype.
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
               if (Modified != null) Modified(this, new EventArgs());
            }



            
            /// <summary>
            /// Module Enable for dynamic enabale
            /// <para>Scope: (None)</para>
            /// <para>Display: (None)</para>
            /// </summary>
            public Parameter       enableParameter
            {
               get { return m_parameter["enable"]; }
            }

            public int             enable
            {
               get { return (int)enableParameter.Value; }
               set { enableParameter.Value = value; }
            }

            /// <summary>
            /// Word string to indicate the control variable type used for hysteresis. Refer to control_var_type in control_variables
            /// <para>Scope: (None)</para>
            /// <para>Display: (None)</para>
            /// <para>Default: GAIN(0)
            /// EXPOSURE_TIME(1)
            /// EXPOSURE_INDEX(2)
            /// AWB_R_GAIN(3)
            /// AWB_G_GAIN(4)
            /// AWB_B_GAIN(5)
            /// COLOR_TEMP(6)
            /// STROBE(7)
            /// INVALID_CTRL_VAR(8)
            /// </para>
            /// </summary>
            public Parameter       hyst_control_varParameter
            {
               get { return m_parameter["hyst_control_var"]; }
            }

            public control_var_typeEnum hyst_control_var
            {
               // The stored value must be boxed as this enum type, or as its underlying integer
               // type, for the cast to succeed.
               get { return (control_var_typeEnum)hyst_control_varParameter.Value; }
               set { hyst_control_varParameter.Value = value; }
            }

            /// <summary>
            /// Direction of hysteresis for "non-default state."
            /// increase: non-def state is entered when control var equals/exceeds high_trigger; non-def state is exited when control var falls below low_trigger.
            /// decrease: non-default state is entered when control var equals/falls below low_trigger; non-def state is exited when control var exceeds high_trigger.
            /// <para>Scope: (None)</para>
            /// <para>Display: (None)</para>
            /// <para>Default: increase(0)
            /// decrease(1)
            /// </para>
            /// </summary>
            public Parameter       hyst_modeParameter
            {
               get { return m_parameter["hyst_mode"]; }
            }

            public hyst_directionEnum hyst_mode
            {
               // The stored value must be boxed as this enum type, or as its underlying integer
               // type, for the cast to succeed.
               get { return (hyst_directionEnum)hyst_modeParameter.Value; }
               set { hyst_modeParameter.Value = value; }
            }

         }

         public class hdr_mac_enClass
         {
            /// <summary>
            /// Defines a pair of trigger points, which may be controlled in a
            /// hysteretic fashion.
            /// For increasing control variables, hysteresis controls a pair of
            /// thresholds as the high_trigger and low_trigger.
            /// For decreasing control variables, hysteresis controls a pair of
            /// thresholds as the low_trigger an high_trigger.
            ///
            /// When an hysteretic trigger is employed to control data selection,
            /// the trigger switches into the non-default state when the control
            /// variable equals or exceeds high_trigger. The trigger then
            /// returns to the default state once the control variable drops
            /// below low_trigger
            /// </summary>
            public trigger_pt_couplet_typeClass       hyst_trigger;

            /// <summary>
            /// Underlying parameter instance.
            /// </summary>
            protected Parameter m_parameter = null;

            /// <summary>
            /// Constructs a new hdr_mac_enClass instance. The instance
            /// can optionally be associated with an existing Parameter object.
            /// </summary>
            /// <param name="parameter"></param>
            public hdr_mac_enClass(Parameter parameter = null)
            {
               if (parameter != null) Initialize(parameter);
            }

            /// <summary>
            /// Instance of Parameter associated with this object
            /// </summary>
            public Parameter Parameter
            {
               get { return m_parameter; }
               set { Initialize(value); }
            }

            /// <summary>
            /// Triggered when the associated Parameter object changes
            /// </summary>
            public event EventHandler Modified;

            /// <summary>
            /// Helper method to initialize all the underlying structures.
            /// </summary>
            /// <param name="parameter"></param>
            private void Initialize(Parameter parameter)
            {
               if (m_parameter != null)
               {
                  m_parameter.Modified -= HeaderObject_Modified;
               }
               m_parameter = parameter;
               // The hysteresis pair is rebuilt on every rebind. A missing hyst_trigger section
               // leaves it unbound.
               hyst_trigger = new trigger_pt_couplet_typeClass(m_parameter.Find("hyst_trigger"));
               m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            /// <summary>
            /// Called when the parent Parameter is modified, so that
            /// the event can be propogated to owners of this parameter
            /// subtype.
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
               if (Modified != null) Modified(this, new EventArgs());
            }



            
            /// <summary>
            /// Module Enable for dynamic enabale
            /// <para>Scope: (None)</para>
            /// <para>Display: (None)</para>
            /// </summary>
            public Parameter       enableParameter
            {
               get { return m_parameter["enable"]; }
            }

            public int             enable
            {
               get { return (int)enableParameter.Value; }
               set { enableParameter.Value = value; }
            }

            /// <summary>
            /// Word string to indicate the control variable type used for hysteresis. Refer to control_var_type in control_variables
            /// <para>Scope: (None)</para>
            /// <para>Display: (None)</para>
            /// <para>Default: GAIN(0)
            /// EXPOSURE_TIME(1)
            /// EXPOSURE_INDEX(2)
            /// AWB_R_GAIN(3)
            /// AWB_G_GAIN(4)
            /// AWB_B_GAIN(5)
            /// COLOR_TEMP(6)
            /// STROBE(7)
            /// INVALID_CTRL_VAR(8)
            /// </para>
            /// </summary>
            public Parameter       hyst_control_varParameter
            {
               get { return m_parameter["hyst_control_var"]; }
            }

            public control_var_typeEnum hyst_control_var
            {
               get { return (control_var_typeEnum)hyst_control_varParameter.Value; }
               set { hyst_control_varParameter.Value = value; }
            }

            /// <summary>
            /// Direction of hysteresis for "non-default state."
            /// increase: non-def state is entered when control var equals/exceeds high_trigger; non-def state is exited when control var falls below low_trigger.
            /// decrease: non-default state is entered when control var equals/falls below low_trigger; non-def state is exited when control var exceeds high_trigger.
            /// <para>Scope: (None)</para>
            /// <para>Display: (None)</para>
            /// <para>Default: increase(0)
            /// decrease(1)
            /// </para>
            /// </summary>
            public Parameter       hyst_modeParameter
            {
               get { return m_parameter["hyst_mode"]; }
            }

            public hyst_directionEnum hyst_mode
            {
               get { return (hyst_directionEnum)hyst_modeParameter.Value; }
               set { hyst_modeParameter.Value = value; }
            }

         }
      }
   }

////////////////////////////////////////////////////////////////////////////////
/// <summary>
/// These types may be assigned to a ParameterSet (chromatix)
/// in order to provide structures for the defined tokens.
/// This is a separate file because these structures may not be present in
/// all chromatix header definitions, and these tokens require the above
/// structure definition.
/// </summary>
////////////////////////////////////////////////////////////////////////////////

   public class hdr22_bpsClass : chromatix_hdr22TypeClass
   {
      /// <summary>
      /// These constants give the version numbers 2, 2 and 0, matching the hdr_2_2_0 namespace.
      /// They are not checked against module_version.
      /// </summary>
      public const ushort MAJOR = 2;
      public const ushort MINOR = 2;
      public const ushort PATCH = 0;
      private bool m_valid;

      /// <summary>
      /// The base class is built unbound. It is bound only through the Parameter assignment below.
      /// </summary>
      public hdr22_bpsClass(ParameterSet pipeline) : base()
      {
         m_valid = true;
         try
         {
            // Any exception raised by the lookup or by building the section wrappers is caught and
            // reported through Valid. In that case, the object may be partly bound.
            Parameter = pipeline["hdr22_bps"];
         }
         catch { m_valid = false; }
      }

      /// <summary>
      /// This is false when binding to the pipeline section threw. Callers should check it before
      /// reading any section.
      /// </summary>
      public bool Valid
      {
         get { return m_valid; }
      }
   }
////////////////////////////////////////////////////////////////////////////////
/// <summary>
/// These types may be assigned to a ParameterSet (chromatix)
/// in order to provide structures for the defined tokens.
/// This is a separate file because these structures may not be present in
/// all chromatix header definitions, and these tokens require the above
/// structure definition.
/// </summary>
////////////////////////////////////////////////////////////////////////////////

   public class hdr22_ifeClass : chromatix_hdr22TypeClass
   {
      public const ushort MAJOR = 2;
      public const ushort MINOR = 2;
      public const ushort PATCH = 0;
      private bool m_valid;

      /// <summary>
      /// The base class is built unbound. It is bound only through the Parameter assignment below.
      /// </summary>
      public hdr22_ifeClass(ParameterSet pipeline) : base()
      {
         m_valid = true;
         try
         {
            // Any exception raised by the lookup or by building the section wrappers is caught and
            // reported through Valid. In that case, the object may be partly bound.
            Parameter = pipeline["hdr22_ife"];
         }
         catch { m_valid = false; }
      }

      /// <summary>
      /// This is false when binding to the pipeline section threw. Callers should check it before
      /// reading any section.
      /// </summary>
      public bool Valid
      {
         get { return m_valid; }
      }
   }
}
