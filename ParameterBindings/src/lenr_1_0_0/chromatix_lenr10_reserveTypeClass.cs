/*
 * Wraps a tree of Parameter objects so that one block of settings can be read and written through
 * typed members. The outer class binds to one Parameter and looks up twelve child entries named
 * "X_tab". Each child is handed to a nested class that looks up the entry "X" inside it and
 * exposes it as a ParameterSimpleTypeArrayHelper of float, uint or int. Seven int properties read
 * and write the outer node's scalar entries by name on every access. Each wrapper listens to the
 * Modified event of the Parameter it is bound to and re-raises it as its own Modified, with itself
 * as the sender.
 */
using RalnoZa;
using System;

namespace lenr_1_0_0
{
   /// <summary>
   /// Binding happens in Initialize, which runs from the constructor when a Parameter is passed and
   /// again on every assignment to Parameter. Until then the twelve table fields stay null and the
   /// scalar properties cannot be used.
   /// </summary>
   public  class chromatix_lenr10_reserveTypeClass
   {
       /// <summary>
       /// Every nested table class below follows the same pattern: it binds one Parameter, builds
       /// one typed array helper from that Parameter's child entry, and re-raises that Parameter's
       /// Modified event. Here the child is "bltr_rnr_thrd_arr", read as float elements.
       /// </summary>
       public class bltr_rnr_thrd_arr_tabClass
       {
           /// <summary>
           /// This is the Parameter the instance is currently subscribed to. Initialize uses it to
           /// find the old subscription to remove, so it must only be changed inside Initialize.
           /// </summary>
           protected Parameter m_parameter;

           /// <summary>
           /// The default null lets the wrapper be built unbound. In that case no lookup or
           /// subscription happens, and the helper property keeps its default of null.
           /// </summary>
           public bltr_rnr_thrd_arr_tabClass(Parameter parameter = null)
           {
               m_parameter = null;
               // A null check is made only here, so an unbound instance is valid only until
               // something is assigned through the Parameter property.
               if (parameter != null)
                   Initialize(parameter);
           }

           public Parameter Parameter
           {
               get { return m_parameter; }
               // Assigning a new Parameter rebinds the whole object: the old event subscription is
               // dropped, a new helper is built, and a new subscription is made. Assigning the
               // same Parameter again also goes through all three steps, so the result is still
               // exactly one subscription.
               set { Initialize(value); }
           }

           /// <summary>
           /// Subscribers receive this wrapper as the sender, not the underlying Parameter.
           /// </summary>
           public event EventHandler Modified;

           private void Initialize(Parameter parameter)
           {
               // A delegate built from the same instance method compares equal to the one added
               // earlier, so this removes the earlier subscription. This step has to run before
               // m_parameter is overwritten, because afterwards the old reference is gone and it
               // would keep raising Modified on this wrapper.
               if (m_parameter != null)
                   m_parameter.Modified -= new EventHandler(HeaderObject_Modified);

               m_parameter = parameter;

               // A fresh helper is built on every bind, so code that kept the previous helper
               // object will not see the new binding.
               bltr_rnr_thrd_arr = new ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("bltr_rnr_thrd_arr"));

               // The subscription is added last, after the helper exists. A Modified event from
               // the new Parameter therefore never reaches listeners while the wrapper is still
               // half-built.
               m_parameter.Modified += new EventHandler(HeaderObject_Modified);
           }

           void HeaderObject_Modified(object sender, EventArgs e)
           {
               // The null check skips raising the event when nobody has subscribed. The event
               // arguments carry no data, so listeners must read current values back through the
               // helper.
               if( Modified != null )
                   Modified(this, new EventArgs());
           }

           /// <summary>
           /// The private setter means the helper can only be replaced by rebinding through
           /// Initialize.
           /// </summary>
           public ParameterSimpleTypeArrayHelper<float> bltr_rnr_thrd_arr { get; private set; }
       }

       /// <summary>
       /// The same pattern, bound to the child entry "lce_rnr_thrd_arr" and read as float elements.
       /// </summary>
       public class lce_rnr_thrd_arr_tabClass
       {
           protected Parameter m_parameter;

           public lce_rnr_thrd_arr_tabClass(Parameter parameter = null)
           {
               m_parameter = null;
               if (parameter != null)
                   Initialize(parameter);
           }

           public Parameter Parameter
           {
               get { return m_parameter; }
               set { Initialize(value); }
           }

           public event EventHandler Modified;

           private void Initialize(Parameter parameter)
           {
               if (m_parameter != null)
                   m_parameter.Modified -= new EventHandler(HeaderObject_Modified);

               m_parameter = parameter;

               // The key looked up here is the field name of the outer class with its "_tab"
               // suffix removed. The outer class looks up "lce_rnr_thrd_arr_tab", and this class
               // looks up "lce_rnr_thrd_arr" inside it.
               lce_rnr_thrd_arr = new ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("lce_rnr_thrd_arr"));

               m_parameter.Modified += new EventHandler(HeaderObject_Modified);
           }

           void HeaderObject_Modified(object sender, EventArgs e)
           {
               if( Modified != null )
                   Modified(this, new EventArgs());
           }

           public ParameterSimpleTypeArrayHelper<float> lce_rnr_thrd_arr { get; private set; }
       }

       /// <summary>
       /// The same pattern, bound to "lenr_dn4_8_16_bltr_clamp_en" and read as uint elements.
       /// </summary>
       public class lenr_dn4_8_16_bltr_clamp_en_tabClass
       {
           protected Parameter m_parameter;

           public lenr_dn4_8_16_bltr_clamp_en_tabClass(Parameter parameter = null)
           {
               m_parameter = null;
               if (parameter != null)
                   Initialize(parameter);
           }

           public Parameter Parameter
           {
               get { return m_parameter; }
               set { Initialize(value); }
           }

           public event EventHandler Modified;

           private void Initialize(Parameter parameter)
           {
               if (m_parameter != null)
                   m_parameter.Modified -= new EventHandler(HeaderObject_Modified);

               m_parameter = parameter;

               lenr_dn4_8_16_bltr_clamp_en = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("lenr_dn4_8_16_bltr_clamp_en"));

               m_parameter.Modified += new EventHandler(HeaderObject_Modified);
           }

           void HeaderObject_Modified(object sender, EventArgs e)
           {
               if( Modified != null )
                   Modified(this, new EventArgs());
           }

           public ParameterSimpleTypeArrayHelper<uint> lenr_dn4_8_16_bltr_clamp_en { get; private set; }
       }

       /// <summary>
       /// The same pattern, bound to "lenr_dn4_8_16_bltr_clamp_p" and read as signed int elements,
       /// unlike the uint element type of the matching _en table.
       /// </summary>
       public class lenr_dn4_8_16_bltr_clamp_p_tabClass
       {
           protected Parameter m_parameter;

           public lenr_dn4_8_16_bltr_clamp_p_tabClass(Parameter parameter = null)
           {
               m_parameter = null;
               if (parameter != null)
                   Initialize(parameter);
           }

           public Parameter Parameter
           {
               get { return m_parameter; }
               set { Initialize(value); }
           }

           public event EventHandler Modified;

           private void Initialize(Parameter parameter)
           {
               if (m_parameter != null)
                   m_parameter.Modified -= new EventHandler(HeaderObject_Modified);

               m_parameter = parameter;

               lenr_dn4_8_16_bltr_clamp_p = new ParameterSimpleTypeArrayHelper<int>(m_parameter.Find("lenr_dn4_8_16_bltr_clamp_p"));

               m_parameter.Modified += new EventHandler(HeaderObject_Modified);
           }

           void HeaderObject_Modified(object sender, EventArgs e)
           {
               if( Modified != null )
                   Modified(this, new EventArgs());
           }

           public ParameterSimpleTypeArrayHelper<int> lenr_dn4_8_16_bltr_clamp_p { get; private set; }
       }

       /// <summary>
       /// The same pattern, bound to "lenr_dn4_8_16_bltr_clamp_n" and read as signed int elements,
       /// matching the _p table.
       /// </summary>
       public class lenr_dn4_8_16_bltr_clamp_n_tabClass
       {
           protected Parameter m_parameter;

           public lenr_dn4_8_16_bltr_clamp_n_tabClass(Parameter parameter = null)
           {
               m_parameter = null;
               if (parameter != null)
                   Initialize(parameter);
           }

           public Parameter Parameter
           {
               get { return m_parameter; }
               set { Initialize(value); }
           }

           public event EventHandler Modified;

           private void Initialize(Parameter parameter)
           {
               if (m_parameter != null)
                   m_parameter.Modified -= new EventHandler(HeaderObject_Modified);

               m_parameter = parameter;

               lenr_dn4_8_16_bltr_clamp_n = new ParameterSimpleTypeArrayHelper<int>(m_parameter.Find("lenr_dn4_8_16_bltr_clamp_n"));

               m_parameter.Modified += new EventHandler(HeaderObject_Modified);
           }

           void HeaderObject_Modified(object sender, EventArgs e)
           {
               if( Modified != null )
                   Modified(this, new EventArgs());
           }

           public ParameterSimpleTypeArrayHelper<int> lenr_dn4_8_16_bltr_clamp_n { get; private set; }
       }

       /// <summary>
       /// The same pattern, bound to "lenr_dn4_bltr_fnr_gain_arr" and read as uint elements. The
       /// dn8 and dn16 classes that follow differ from this one only in that key.
       /// </summary>
       public class lenr_dn4_bltr_fnr_gain_arr_tabClass
       {
           protected Parameter m_parameter;

           public lenr_dn4_bltr_fnr_gain_arr_tabClass(Parameter parameter = null)
           {
               m_parameter = null;
               if (parameter != null)
                   Initialize(parameter);
           }

           public Parameter Parameter
           {
               get { return m_parameter; }
               set { Initialize(value); }
           }

           public event EventHandler Modified;

           private void Initialize(Parameter parameter)
           {
               if (m_parameter != null)
                   m_parameter.Modified -= new EventHandler(HeaderObject_Modified);

               m_parameter = parameter;

               lenr_dn4_bltr_fnr_gain_arr = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("lenr_dn4_bltr_fnr_gain_arr"));

               m_parameter.Modified += new EventHandler(HeaderObject_Modified);
           }

           void HeaderObject_Modified(object sender, EventArgs e)
           {
               if( Modified != null )
                   Modified(this, new EventArgs());
           }

           public ParameterSimpleTypeArrayHelper<uint> lenr_dn4_bltr_fnr_gain_arr { get; private set; }
       }

       /// <summary>
       /// The same pattern, bound to "lenr_dn8_bltr_fnr_gain_arr" and read as uint elements.
       /// </summary>
       public class lenr_dn8_bltr_fnr_gain_arr_tabClass
       {
           protected Parameter m_parameter;

           public lenr_dn8_bltr_fnr_gain_arr_tabClass(Parameter parameter = null)
           {
               m_parameter = null;
               if (parameter != null)
                   Initialize(parameter);
           }

           public Parameter Parameter
           {
               get { return m_parameter; }
               set { Initialize(value); }
           }

           public event EventHandler Modified;

           private void Initialize(Parameter parameter)
           {
               if (m_parameter != null)
                   m_parameter.Modified -= new EventHandler(HeaderObject_Modified);

               m_parameter = parameter;

               lenr_dn8_bltr_fnr_gain_arr = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("lenr_dn8_bltr_fnr_gain_arr"));

               m_parameter.Modified += new EventHandler(HeaderObject_Modified);
           }

           void HeaderObject_Modified(object sender, EventArgs e)
           {
               if( Modified != null )
                   Modified(this, new EventArgs());
           }

           public ParameterSimpleTypeArrayHelper<uint> lenr_dn8_bltr_fnr_gain_arr { get; private set; }
       }

       /// <summary>
       /// The same pattern, bound to "lenr_dn16_bltr_fnr_gain_arr" and read as uint elements.
       /// </summary>
       public class lenr_dn16_bltr_fnr_gain_arr_tabClass
       {
           protected Parameter m_parameter;

           public lenr_dn16_bltr_fnr_gain_arr_tabClass(Parameter parameter = null)
           {
               m_parameter = null;
               if (parameter != null)
                   Initialize(parameter);
           }

           public Parameter Parameter
           {
               get { return m_parameter; }
               set { Initialize(value); }
           }

           public event EventHandler Modified;

           private void Initialize(Parameter parameter)
           {
               if (m_parameter != null)
                   m_parameter.Modified -= new EventHandler(HeaderObject_Modified);

               m_parameter = parameter;

               lenr_dn16_bltr_fnr_gain_arr = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("lenr_dn16_bltr_fnr_gain_arr"));

               m_parameter.Modified += new EventHandler(HeaderObject_Modified);
           }

           void HeaderObject_Modified(object sender, EventArgs e)
           {
               if( Modified != null )
                   Modified(this, new EventArgs());
           }

           public ParameterSimpleTypeArrayHelper<uint> lenr_dn16_bltr_fnr_gain_arr { get; private set; }
       }

       /// <summary>
       /// The same pattern, bound to "lenr_dn4_lce_fnr_gain_arr" and read as uint elements. The dn8
       /// and dn16 variants that follow differ only in that key.
       /// </summary>
       public class lenr_dn4_lce_fnr_gain_arr_tabClass
       {
           protected Parameter m_parameter;

           public lenr_dn4_lce_fnr_gain_arr_tabClass(Parameter parameter = null)
           {
               m_parameter = null;
               if (parameter != null)
                   Initialize(parameter);
           }

           public Parameter Parameter
           {
               get { return m_parameter; }
               set { Initialize(value); }
           }

           public event EventHandler Modified;

           private void Initialize(Parameter parameter)
           {
               if (m_parameter != null)
                   m_parameter.Modified -= new EventHandler(HeaderObject_Modified);

               m_parameter = parameter;

               lenr_dn4_lce_fnr_gain_arr = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("lenr_dn4_lce_fnr_gain_arr"));

               m_parameter.Modified += new EventHandler(HeaderObject_Modified);
           }

           void HeaderObject_Modified(object sender, EventArgs e)
           {
               if( Modified != null )
                   Modified(this, new EventArgs());
           }

           public ParameterSimpleTypeArrayHelper<uint> lenr_dn4_lce_fnr_gain_arr { get; private set; }
       }

       /// <summary>
       /// The same pattern, bound to "lenr_dn8_lce_fnr_gain_arr" and read as uint elements.
       /// </summary>
       public class lenr_dn8_lce_fnr_gain_arr_tabClass
       {
           protected Parameter m_parameter;

           public lenr_dn8_lce_fnr_gain_arr_tabClass(Parameter parameter = null)
           {
               m_parameter = null;
               if (parameter != null)
                   Initialize(parameter);
           }

           public Parameter Parameter
           {
               get { return m_parameter; }
               set { Initialize(value); }
           }

           public event EventHandler Modified;

           private void Initialize(Parameter parameter)
           {
               if (m_parameter != null)
                   m_parameter.Modified -= new EventHandler(HeaderObject_Modified);

               m_parameter = parameter;

               lenr_dn8_lce_fnr_gain_arr = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("lenr_dn8_lce_fnr_gain_arr"));

               m_parameter.Modified += new EventHandler(HeaderObject_Modified);
           }

           void HeaderObject_Modified(object sender, EventArgs e)
           {
               if( Modified != null )
                   Modified(this, new EventArgs());
           }

           public ParameterSimpleTypeArrayHelper<uint> lenr_dn8_lce_fnr_gain_arr { get; private set; }
       }

       /// <summary>
       /// The same pattern, bound to "lenr_dn16_lce_fnr_gain_arr" and read as uint elements.
       /// </summary>
       public class lenr_dn16_lce_fnr_gain_arr_tabClass
       {
           protected Parameter m_parameter;

           public lenr_dn16_lce_fnr_gain_arr_tabClass(Parameter parameter = null)
           {
               m_parameter = null;
               if (parameter != null)
                   Initialize(parameter);
           }

           public Parameter Parameter
           {
               get { return m_parameter; }
               set { Initialize(value); }
           }

           public event EventHandler Modified;

           private void Initialize(Parameter parameter)
           {
               if (m_parameter != null)
                   m_parameter.Modified -= new EventHandler(HeaderObject_Modified);

               m_parameter = parameter;

               lenr_dn16_lce_fnr_gain_arr = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("lenr_dn16_lce_fnr_gain_arr"));

               m_parameter.Modified += new EventHandler(HeaderObject_Modified);
           }

           void HeaderObject_Modified(object sender, EventArgs e)
           {
               if( Modified != null )
                   Modified(this, new EventArgs());
           }

           public ParameterSimpleTypeArrayHelper<uint> lenr_dn16_lce_fnr_gain_arr { get; private set; }
       }

       /// <summary>
       /// The same pattern, bound to "lenr_all_lce_kernel" and read as signed int elements.
       /// </summary>
       public class lenr_all_lce_kernel_tabClass
       {
           protected Parameter m_parameter;

           public lenr_all_lce_kernel_tabClass(Parameter parameter = null)
           {
               m_parameter = null;
               if (parameter != null)
                   Initialize(parameter);
           }

           public Parameter Parameter
           {
               get { return m_parameter; }
               set { Initialize(value); }
           }

           public event EventHandler Modified;

           private void Initialize(Parameter parameter)
           {
               if (m_parameter != null)
                   m_parameter.Modified -= new EventHandler(HeaderObject_Modified);

               m_parameter = parameter;

               lenr_all_lce_kernel = new ParameterSimpleTypeArrayHelper<int>(m_parameter.Find("lenr_all_lce_kernel"));

               m_parameter.Modified += new EventHandler(HeaderObject_Modified);
           }

           void HeaderObject_Modified(object sender, EventArgs e)
           {
               if( Modified != null )
                   Modified(this, new EventArgs());
           }

           public ParameterSimpleTypeArrayHelper<int> lenr_all_lce_kernel { get; private set; }
       }

       /// <summary>
       /// The twelve table fields are public and writable, yet Initialize replaces all of them with
       /// new instances on every bind. Code should reach them through this object each time rather
       /// than keep references across a rebind.
       /// </summary>
       public bltr_rnr_thrd_arr_tabClass bltr_rnr_thrd_arr_tab;
       public lce_rnr_thrd_arr_tabClass lce_rnr_thrd_arr_tab;
       public lenr_dn4_8_16_bltr_clamp_en_tabClass lenr_dn4_8_16_bltr_clamp_en_tab;
       public lenr_dn4_8_16_bltr_clamp_p_tabClass lenr_dn4_8_16_bltr_clamp_p_tab;
       public lenr_dn4_8_16_bltr_clamp_n_tabClass lenr_dn4_8_16_bltr_clamp_n_tab;
       public lenr_dn4_bltr_fnr_gain_arr_tabClass lenr_dn4_bltr_fnr_gain_arr_tab;
       public lenr_dn8_bltr_fnr_gain_arr_tabClass lenr_dn8_bltr_fnr_gain_arr_tab;
       public lenr_dn16_bltr_fnr_gain_arr_tabClass lenr_dn16_bltr_fnr_gain_arr_tab;
       public lenr_dn4_lce_fnr_gain_arr_tabClass lenr_dn4_lce_fnr_gain_arr_tab;
       public lenr_dn8_lce_fnr_gain_arr_tabClass lenr_dn8_lce_fnr_gain_arr_tab;
       public lenr_dn16_lce_fnr_gain_arr_tabClass lenr_dn16_lce_fnr_gain_arr_tab;
       public lenr_all_lce_kernel_tabClass lenr_all_lce_kernel_tab;

       /// <summary>
       /// This is the outer node the twelve tables and seven scalar entries are looked up in.
       /// Initialize uses it to find the old subscription to remove.
       /// </summary>
       protected Parameter m_parameter;

       /// <summary>
       /// As with the nested classes, passing nothing leaves every table field null and m_parameter
       /// null, until a Parameter is assigned.
       /// </summary>
       public chromatix_lenr10_reserveTypeClass(Parameter parameter = null)
       {
           m_parameter = null;
           if (parameter != null)
               Initialize(parameter);
       }

       public Parameter Parameter
       {
           get { return m_parameter; }
           // Assigning here rebuilds all twelve table wrappers from the new node's children and
           // moves the event subscription over to that node.
           set { Initialize(value); }
       }

       /// <summary>
       /// This event is raised only from the outer node's own Modified event. The table objects'
       /// Modified events are not forwarded here, so listen to them separately if their changes
       /// matter.
       /// </summary>
       public event EventHandler Modified;

       private void Initialize(Parameter parameter)
       {
           // The old subscription is removed before m_parameter is replaced. Without this, a
           // discarded node would keep raising Modified on this object.
           if (m_parameter != null)
               m_parameter.Modified -= new EventHandler(HeaderObject_Modified);

           m_parameter = parameter;

           // Each child is handed straight to a table constructor. If a Find call yields null,
           // that table's constructor skips binding, leaving the table unbound with a null helper.
           bltr_rnr_thrd_arr_tab = new bltr_rnr_thrd_arr_tabClass(m_parameter.Find("bltr_rnr_thrd_arr_tab"));
           lce_rnr_thrd_arr_tab = new lce_rnr_thrd_arr_tabClass(m_parameter.Find("lce_rnr_thrd_arr_tab"));
           lenr_dn4_8_16_bltr_clamp_en_tab = new lenr_dn4_8_16_bltr_clamp_en_tabClass(m_parameter.Find("lenr_dn4_8_16_bltr_clamp_en_tab"));
           lenr_dn4_8_16_bltr_clamp_p_tab = new lenr_dn4_8_16_bltr_clamp_p_tabClass(m_parameter.Find("lenr_dn4_8_16_bltr_clamp_p_tab"));
           lenr_dn4_8_16_bltr_clamp_n_tab = new lenr_dn4_8_16_bltr_clamp_n_tabClass(m_parameter.Find("lenr_dn4_8_16_bltr_clamp_n_tab"));
           lenr_dn4_bltr_fnr_gain_arr_tab = new lenr_dn4_bltr_fnr_gain_arr_tabClass(m_parameter.Find("lenr_dn4_bltr_fnr_gain_arr_tab"));
           lenr_dn8_bltr_fnr_gain_arr_tab = new lenr_dn8_bltr_fnr_gain_arr_tabClass(m_parameter.Find("lenr_dn8_bltr_fnr_gain_arr_tab"));
           lenr_dn16_bltr_fnr_gain_arr_tab = new lenr_dn16_bltr_fnr_gain_arr_tabClass(m_parameter.Find("lenr_dn16_bltr_fnr_gain_arr_tab"));
           lenr_dn4_lce_fnr_gain_arr_tab = new lenr_dn4_lce_fnr_gain_arr_tabClass(m_parameter.Find("lenr_dn4_lce_fnr_gain_arr_tab"));
           lenr_dn8_lce_fnr_gain_arr_tab = new lenr_dn8_lce_fnr_gain_arr_tabClass(m_parameter.Find("lenr_dn8_lce_fnr_gain_arr_tab"));
           lenr_dn16_lce_fnr_gain_arr_tab = new lenr_dn16_lce_fnr_gain_arr_tabClass(m_parameter.Find("lenr_dn16_lce_fnr_gain_arr_tab"));
           // By the time this line finishes, all twelve tables are built, in the order of the
           // field declarations, and the outer subscription is still not in place.
           lenr_all_lce_kernel_tab = new lenr_all_lce_kernel_tabClass(m_parameter.Find("lenr_all_lce_kernel_tab"));

           // The outer node is subscribed only after every table exists, so a handler reacting to
           // Modified can reach all twelve table fields.
           m_parameter.Modified += new EventHandler(HeaderObject_Modified);
       }

       /// <summary>
       /// Re-raises the outer node's Modified with this object as the sender and empty event
       /// arguments.
       /// </summary>
       void HeaderObject_Modified(object sender, EventArgs e)
       {
           if( Modified != null )
               Modified(this, new EventArgs());
       }

       /// <summary>
       /// The entry is looked up by name on every access, through the node's indexer, and is not
       /// cached. After a rebind it therefore refers to the new node's entry.
       /// </summary>
       public Parameter rnr_enParameter
       {
           get { return m_parameter["rnr_en"]; }
       }

       /// <summary>
       /// The getter casts the entry's Value to int, and the setter writes an int into the same
       /// entry. For example, setting rnr_en to 1 stores 1 in the Value of the "rnr_en" entry.
       /// </summary>
       public int rnr_en
       {
           get { return (int)rnr_enParameter.Value; }
           set { rnr_enParameter.Value = value; }
       }

       /// <summary>
       /// Built the same way as rnr_enParameter, for the entry "snr_en".
       /// </summary>
       public Parameter snr_enParameter
       {
           get { return m_parameter["snr_en"]; }
       }

       /// <summary>
       /// Reads and writes an int through the "snr_en" entry, casting on read just as rnr_en does.
       /// </summary>
       public int snr_en
       {
           get { return (int)snr_enParameter.Value; }
           set { snr_enParameter.Value = value; }
       }

       /// <summary>
       /// Looks up the entry "fd_snr_en" in the current outer node.
       /// </summary>
       public Parameter fd_snr_enParameter
       {
           get { return m_parameter["fd_snr_en"]; }
       }

       /// <summary>
       /// An int view of the "fd_snr_en" entry. A value written here is stored in that entry's
       /// Value, so it is seen by any wrapper bound to the same node.
       /// </summary>
       public int fd_snr_en
       {
           get { return (int)fd_snr_enParameter.Value; }
           set { fd_snr_enParameter.Value = value; }
       }

       /// <summary>
       /// Looks up the entry "fnr_en" in the current outer node.
       /// </summary>
       public Parameter fnr_enParameter
       {
           get { return m_parameter["fnr_en"]; }
       }

       /// <summary>
       /// An int view of the "fnr_en" entry, cast on read and stored unchanged on write.
       /// </summary>
       public int fnr_en
       {
           get { return (int)fnr_enParameter.Value; }
           set { fnr_enParameter.Value = value; }
       }

       /// <summary>
       /// Looks up the entry "lenr_bltr_layer1_only" in the current outer node.
       /// </summary>
       public Parameter lenr_bltr_layer1_onlyParameter
       {
           get { return m_parameter["lenr_bltr_layer1_only"]; }
       }

       /// <summary>
       /// An int view of the "lenr_bltr_layer1_only" entry. No range check is made here, so any int
       /// is written through as given.
       /// </summary>
       public int lenr_bltr_layer1_only
       {
           get { return (int)lenr_bltr_layer1_onlyParameter.Value; }
           set { lenr_bltr_layer1_onlyParameter.Value = value; }
       }

       /// <summary>
       /// Looks up the entry "lenr_all_fnr_shift" in the current outer node.
       /// </summary>
       public Parameter lenr_all_fnr_shiftParameter
       {
           get { return m_parameter["lenr_all_fnr_shift"]; }
       }

       /// <summary>
       /// An int view of the "lenr_all_fnr_shift" entry. Negative or large values are passed
       /// straight to the entry, since this property does no clamping.
       /// </summary>
       public int lenr_all_fnr_shift
       {
           get { return (int)lenr_all_fnr_shiftParameter.Value; }
           set { lenr_all_fnr_shiftParameter.Value = value; }
       }

       /// <summary>
       /// Looks up the entry "cnr_scale" in the current outer node.
       /// </summary>
       public Parameter cnr_scaleParameter
       {
           get { return m_parameter["cnr_scale"]; }
       }

       /// <summary>
       /// An int view of the "cnr_scale" entry, the last of the seven scalar accessors. Like the
       /// others, it goes through the indexer afresh on every get and set.
       /// </summary>
       public int cnr_scale
       {
           get { return (int)cnr_scaleParameter.Value; }
           set { cnr_scaleParameter.Value = value; }
       }
   }
}
