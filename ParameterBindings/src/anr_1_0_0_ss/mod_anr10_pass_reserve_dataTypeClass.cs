/*
 * Presents a RalnoZa.Parameter tree as nested typed classes, one per named group, so callers can
 * read and write settings through fields and properties instead of string lookups. Constructing a
 * group wrapper with a node runs its Initialize. Initialize looks up any named child groups with
 * Find, builds a wrapper for each, and only then subscribes to the node's Modified event. Each
 * group wrapper re-raises that event as its own Modified, with itself as sender. Leaf properties
 * look up their child node by name on every access and cast its Value to uint or to an enum. The
 * two table classes under cnr expose their elements through an int indexer instead.
 */
using System;

namespace anr_1_0_0_ss {
  /// <summary>
  /// Typed wrapper around one node of a RalnoZa.Parameter tree. The wrapper itself holds no
  /// values; every property reads and writes straight through to the node, so two wrappers over the
  /// same node always see each other's changes.
  /// </summary>
  public class mod_anr10_pass_reserve_dataTypeClass {
    /// <summary>
    /// Replaced by every Initialize call. A reference taken before a Parameter assignment keeps
    /// pointing at the wrapper for the previous node, and handlers attached to that old wrapper's
    /// Modified event do not move to the new one.
    /// </summary>
    public pass_dataClass pass_data;
    /// <summary>
    /// Null until Initialize runs. A wrapper built without a node has no children, and any property
    /// access on it indexes this null field and throws.
    /// </summary>
    protected RalnoZa.Parameter m_parameter;
    /// <summary>
    /// The optional argument lets the wrapper be created empty and bound later through the
    /// Parameter setter. Passing null skips Initialize, so pass_data stays null as well.
    /// </summary>
    public mod_anr10_pass_reserve_dataTypeClass(RalnoZa.Parameter parameter = null) {
      m_parameter = null;
      if (parameter != null) {
        Initialize(parameter);
      }
    }
    /// <summary>
    /// Assigning runs the full Initialize: it detaches from the old node, rebuilds pass_data from
    /// the new one and reattaches. The value must be non-null because Initialize calls Find and
    /// subscribes on it. The getter returns the node itself, and since every property reads through
    /// to it, edits made directly on the node show up here too.
    /// </summary>
    public RalnoZa.Parameter Parameter {
      get { return m_parameter; }
      set { Initialize(value); }
    }
    /// <summary>
    /// Raised with this wrapper as sender and a fresh EventArgs, not with the node's own sender and
    /// arguments, so handlers cannot tell from the arguments which node changed. Only the bound
    /// node's Modified event drives it; the pass_data wrapper's event is not chained into it.
    /// </summary>
    public event EventHandler Modified;
    /// <summary>
    /// Unsubscribing before the reference is replaced stops the previous node from calling into
    /// this wrapper after a rebind; without it, a rebound wrapper would raise Modified for changes
    /// to both nodes. Rebinding to the same node removes and re-adds the handler, which leaves a
    /// single subscription. pass_data is built before subscribing, so the child wrapper already
    /// exists when the first notification from this subscription arrives.
    /// </summary>
    private void Initialize(RalnoZa.Parameter parameter) {
      if (m_parameter != null) {
        m_parameter.Modified -= HeaderObject_Modified;
      }
      m_parameter = parameter;
      // Groups are located with Find, while leaf properties use the string indexer. Whatever Find
      // returns for this name is handed to pass_dataClass, which skips its own Initialize only
      // when it receives null.
      pass_data = new pass_dataClass(m_parameter.Find("pass_data"));
      m_parameter.Modified += HeaderObject_Modified;
    }
    /// <summary>
    /// Forwards the node's notification. When nobody has subscribed, the Modified field is null and
    /// nothing is raised.
    /// </summary>
    private void HeaderObject_Modified(object sender, EventArgs e) {
      if (Modified != null) {
        Modified(this, new EventArgs());
      }
    }
    /// <summary>
    /// Looks the child up by name on each access rather than caching it, so every read reflects
    /// whatever child the node returns for that name at that moment.
    /// </summary>
    public RalnoZa.Parameter pass_triggerParameter {
      get { return m_parameter["pass_trigger"]; }
    }
    /// <summary>
    /// The getter casts Value to the enum from ispglobalelements_ss, so the stored value must be
    /// one that cast accepts. The setter hands the enum value itself to Value, not a uint.
    /// </summary>
    public ispglobalelements_ss.trigger_passEnum pass_trigger {
      get { return (ispglobalelements_ss.trigger_passEnum)pass_triggerParameter.Value; }
      set { pass_triggerParameter.Value = value; }
    }
    /// <summary>
    /// Holds one wrapper per named group under the pass_data node: nineteen group fields, all
    /// replaced together whenever Initialize runs. It declares no leaf properties of its own.
    /// </summary>
    public class pass_dataClass {
      public topClass top;
      public power_controlClass power_control;
      public luma_filter_configClass luma_filter_config;
      public chroma_filter_configClass chroma_filter_config;
      public luma_filter_kernelClass luma_filter_kernel;
      public luma_peak_managementClass luma_peak_management;
      public chroma_peak_managementClass chroma_peak_management;
      public inter_length_output_indicationClass inter_length_output_indication;
      public grey_treatmentClass grey_treatment;
      public chroma_filter_extensionClass chroma_filter_extension;
      public luma_smoothing_treatmentClass luma_smoothing_treatment;
      public chroma_smoothing_treatmentClass chroma_smoothing_treatment;
      public lnrClass lnr;
      public cnrClass cnr;
      public luma_filter_detection_thresholdsClass luma_filter_detection_thresholds;
      public chroma_filter_detection_thresholdsClass chroma_filter_detection_thresholds;
      public dcblend1Class dcblend1;
      public dcblend2Class dcblend2;
      public ditheringClass dithering;
      /// <summary>
      /// Kept so Initialize can detach from it on a rebind. Besides the group fields, it is the
      /// only state this class holds.
      /// </summary>
      protected RalnoZa.Parameter m_parameter;
      /// <summary>
      /// The outer wrapper calls this with the result of Find("pass_data"). A null argument leaves
      /// every group field null, and any later access through those fields then fails on the null
      /// reference.
      /// </summary>
      public pass_dataClass(RalnoZa.Parameter parameter = null) {
        m_parameter = null;
        if (parameter != null) {
          Initialize(parameter);
        }
      }
      /// <summary>
      /// Assigning rebuilds all nineteen group wrappers from the new node. Code that cached a group
      /// wrapper, for example top, must fetch it again afterwards.
      /// </summary>
      public RalnoZa.Parameter Parameter {
        get { return m_parameter; }
        set { Initialize(value); }
      }
      /// <summary>
      /// Relays only the pass_data node's own Modified event. Changes reported by a group node
      /// reach subscribers of that group's wrapper, and reach this event only if the pass_data node
      /// itself raises Modified for them.
      /// </summary>
      public event EventHandler Modified;
      /// <summary>
      /// Group wrappers are created in field order, and cnr in turn builds its two table wrappers,
      /// all before this wrapper subscribes. Each group constructor runs its own Initialize, so a
      /// null result from Find leaves just that group unbound while the others still bind.
      /// </summary>
      private void Initialize(RalnoZa.Parameter parameter) {
        if (m_parameter != null) {
          m_parameter.Modified -= HeaderObject_Modified;
        }
        m_parameter = parameter;
        // For example, once Find("top") returns a node, top.enable_luma_noise_reduction_pass reads
        // that node's child named enable_luma_noise_reduction_pass.
        top = new topClass(m_parameter.Find("top"));
        power_control = new power_controlClass(m_parameter.Find("power_control"));
        luma_filter_config = new luma_filter_configClass(m_parameter.Find("luma_filter_config"));
        chroma_filter_config = new chroma_filter_configClass(m_parameter.Find("chroma_filter_config"));
        luma_filter_kernel = new luma_filter_kernelClass(m_parameter.Find("luma_filter_kernel"));
        luma_peak_management = new luma_peak_managementClass(m_parameter.Find("luma_peak_management"));
        chroma_peak_management = new chroma_peak_managementClass(m_parameter.Find("chroma_peak_management"));
        inter_length_output_indication = new inter_length_output_indicationClass(m_parameter.Find("inter_length_output_indication"));
        grey_treatment = new grey_treatmentClass(m_parameter.Find("grey_treatment"));
        chroma_filter_extension = new chroma_filter_extensionClass(m_parameter.Find("chroma_filter_extension"));
        luma_smoothing_treatment = new luma_smoothing_treatmentClass(m_parameter.Find("luma_smoothing_treatment"));
        chroma_smoothing_treatment = new chroma_smoothing_treatmentClass(m_parameter.Find("chroma_smoothing_treatment"));
        lnr = new lnrClass(m_parameter.Find("lnr"));
        cnr = new cnrClass(m_parameter.Find("cnr"));
        luma_filter_detection_thresholds = new luma_filter_detection_thresholdsClass(m_parameter.Find("luma_filter_detection_thresholds"));
        chroma_filter_detection_thresholds = new chroma_filter_detection_thresholdsClass(m_parameter.Find("chroma_filter_detection_thresholds"));
        dcblend1 = new dcblend1Class(m_parameter.Find("dcblend1"));
        dcblend2 = new dcblend2Class(m_parameter.Find("dcblend2"));
        dithering = new ditheringClass(m_parameter.Find("dithering"));
        // Subscribing last has a consequence on failure. If building a group wrapper throws,
        // m_parameter already points at the new node and the old handler is gone, but no handler
        // is attached to the new node.
        m_parameter.Modified += HeaderObject_Modified;
      }
      /// <summary>
      /// Same relay as the outer wrapper: the sender becomes this pass_data wrapper, and nothing is
      /// raised when Modified has no subscribers.
      /// </summary>
      private void HeaderObject_Modified(object sender, EventArgs e) {
        if (Modified != null) {
          Modified(this, new EventArgs());
        }
      }
      /// <summary>
      /// Leaf group with two flags stored on the top node. It owns no child wrappers, so its
      /// Initialize only swaps the event subscription.
      /// </summary>
      public class topClass {
        protected RalnoZa.Parameter m_parameter;
        public topClass(RalnoZa.Parameter parameter = null) {
          m_parameter = null;
          if (parameter != null) {
            Initialize(parameter);
          }
        }
        public RalnoZa.Parameter Parameter {
          get { return m_parameter; }
          set { Initialize(value); }
        }
        public event EventHandler Modified;
        /// <summary>
        /// Detaching and then attaching keeps one handler on the current node. The node must be
        /// non-null because the subscription dereferences it.
        /// </summary>
        private void Initialize(RalnoZa.Parameter parameter) {
          if (m_parameter != null) {
            m_parameter.Modified -= HeaderObject_Modified;
          }
          m_parameter = parameter;
          m_parameter.Modified += HeaderObject_Modified;
        }
        private void HeaderObject_Modified(object sender, EventArgs e) {
          if (Modified != null) {
            Modified(this, new EventArgs());
          }
        }
        /// <summary>
        /// Returns the raw child node so callers can reach it directly; the uint property below
        /// goes through this getter on every read and write.
        /// </summary>
        public RalnoZa.Parameter enable_luma_noise_reduction_passParameter {
          get { return m_parameter["enable_luma_noise_reduction_pass"]; }
        }
        /// <summary>
        /// The cast on read means the node must hold a value the uint cast accepts. Writing stores
        /// the uint as given with no range check here, so 0, 1 or 7 all reach the node unchanged.
        /// </summary>
        public uint enable_luma_noise_reduction_pass {
          get { return (uint)enable_luma_noise_reduction_passParameter.Value; }
          set { enable_luma_noise_reduction_passParameter.Value = value; }
        }
        public RalnoZa.Parameter enable_chroma_noise_reduction_passParameter {
          get { return m_parameter["enable_chroma_noise_reduction_pass"]; }
        }
        public uint enable_chroma_noise_reduction_pass {
          get { return (uint)enable_chroma_noise_reduction_passParameter.Value; }
          set { enable_chroma_noise_reduction_passParameter.Value = value; }
        }
      }
      /// <summary>
      /// Six uint settings under power_control, each reached through its own name lookup. Like the
      /// other leaf groups, it has no children and validates nothing.
      /// </summary>
      public class power_controlClass {
        protected RalnoZa.Parameter m_parameter;
        public power_controlClass(RalnoZa.Parameter parameter = null) {
          m_parameter = null;
          if (parameter != null) {
            Initialize(parameter);
          }
        }
        public RalnoZa.Parameter Parameter {
          get { return m_parameter; }
          set { Initialize(value); }
        }
        public event EventHandler Modified;
        private void Initialize(RalnoZa.Parameter parameter) {
          if (m_parameter != null) {
            m_parameter.Modified -= HeaderObject_Modified;
          }
          m_parameter = parameter;
          m_parameter.Modified += HeaderObject_Modified;
        }
        private void HeaderObject_Modified(object sender, EventArgs e) {
          if (Modified != null) {
            Modified(this, new EventArgs());
          }
        }
        /// <summary>
        /// The string in each indexer must match the tree's child name exactly. A mistyped name
        /// changes which child, if any, the indexer returns, and the compiler cannot catch it.
        /// </summary>
        public RalnoZa.Parameter enable_chroma_filter_extensionParameter {
          get { return m_parameter["enable_chroma_filter_extension"]; }
        }
        public uint enable_chroma_filter_extension {
          get { return (uint)enable_chroma_filter_extensionParameter.Value; }
          set { enable_chroma_filter_extensionParameter.Value = value; }
        }
        public RalnoZa.Parameter enable_luma_smoothing_treatment_and_peak_treatmentParameter {
          get { return m_parameter["enable_luma_smoothing_treatment_and_peak_treatment"]; }
        }
        /// <summary>
        /// Luma and chroma each have a separate flag on the same power_control node. Setting one
        /// leaves the other untouched.
        /// </summary>
        public uint enable_luma_smoothing_treatment_and_peak_treatment {
          get { return (uint)enable_luma_smoothing_treatment_and_peak_treatmentParameter.Value; }
          set { enable_luma_smoothing_treatment_and_peak_treatmentParameter.Value = value; }
        }
        public RalnoZa.Parameter enable_chroma_smoothing_treatment_and_peak_treatmentParameter {
          get { return m_parameter["enable_chroma_smoothing_treatment_and_peak_treatment"]; }
        }
        public uint enable_chroma_smoothing_treatment_and_peak_treatment {
          get { return (uint)enable_chroma_smoothing_treatment_and_peak_treatmentParameter.Value; }
          set { enable_chroma_smoothing_treatment_and_peak_treatmentParameter.Value = value; }
        }
        public RalnoZa.Parameter enable_luma_chroma_filter_all_thresholds_per_uvParameter {
          get { return m_parameter["enable_luma_chroma_filter_all_thresholds_per_uv"]; }
        }
        /// <summary>
        /// This flag and the next are separate child nodes. This wrapper does not relate them or
        /// enforce any combination of values between them.
        /// </summary>
        public uint enable_luma_chroma_filter_all_thresholds_per_uv {
          get { return (uint)enable_luma_chroma_filter_all_thresholds_per_uvParameter.Value; }
          set { enable_luma_chroma_filter_all_thresholds_per_uvParameter.Value = value; }
        }
        public RalnoZa.Parameter enable_luma_chroma_filter_uv_thresholds_per_yuvParameter {
          get { return m_parameter["enable_luma_chroma_filter_uv_thresholds_per_yuv"]; }
        }
        public uint enable_luma_chroma_filter_uv_thresholds_per_yuv {
          get { return (uint)enable_luma_chroma_filter_uv_thresholds_per_yuvParameter.Value; }
          set { enable_luma_chroma_filter_uv_thresholds_per_yuvParameter.Value = value; }
        }
        public RalnoZa.Parameter enable_luma_filter_uv_thresholdsParameter {
          get { return m_parameter["enable_luma_filter_uv_thresholds"]; }
        }
        public uint enable_luma_filter_uv_thresholds {
          get { return (uint)enable_luma_filter_uv_thresholdsParameter.Value; }
          set { enable_luma_filter_uv_thresholdsParameter.Value = value; }
        }
      }
      /// <summary>
      /// Five uint settings. filter_decision_mode and dcind_decision_mode also appear in
      /// chroma_filter_configClass, but each class reads them from its own node, so the two pairs
      /// hold independent values.
      /// </summary>
      public class luma_filter_configClass {
        protected RalnoZa.Parameter m_parameter;
        public luma_filter_configClass(RalnoZa.Parameter parameter = null) {
          m_parameter = null;
          if (parameter != null) {
            Initialize(parameter);
          }
        }
        public RalnoZa.Parameter Parameter {
          get { return m_parameter; }
          set { Initialize(value); }
        }
        public event EventHandler Modified;
        private void Initialize(RalnoZa.Parameter parameter) {
          if (m_parameter != null) {
            m_parameter.Modified -= HeaderObject_Modified;
          }
          m_parameter = parameter;
          m_parameter.Modified += HeaderObject_Modified;
        }
        private void HeaderObject_Modified(object sender, EventArgs e) {
          if (Modified != null) {
            Modified(this, new EventArgs());
          }
        }
        public RalnoZa.Parameter filter_decision_modeParameter {
          get { return m_parameter["filter_decision_mode"]; }
        }
        /// <summary>
        /// Stored as a plain uint. This wrapper neither limits nor names the allowed modes, so any
        /// uint written here reaches the node.
        /// </summary>
        public uint filter_decision_mode {
          get { return (uint)filter_decision_modeParameter.Value; }
          set { filter_decision_modeParameter.Value = value; }
        }
        public RalnoZa.Parameter filter_enable_external_derivativesParameter {
          get { return m_parameter["filter_enable_external_derivatives"]; }
        }
        public uint filter_enable_external_derivatives {
          get { return (uint)filter_enable_external_derivativesParameter.Value; }
          set { filter_enable_external_derivativesParameter.Value = value; }
        }
        public RalnoZa.Parameter dcind_decision_modeParameter {
          get { return m_parameter["dcind_decision_mode"]; }
        }
        public uint dcind_decision_mode {
          get { return (uint)dcind_decision_modeParameter.Value; }
          set { dcind_decision_modeParameter.Value = value; }
        }
        public RalnoZa.Parameter dcind_enable_external_derivativesParameter {
          get { return m_parameter["dcind_enable_external_derivatives"]; }
        }
        public uint dcind_enable_external_derivatives {
          get { return (uint)dcind_enable_external_derivativesParameter.Value; }
          set { dcind_enable_external_derivativesParameter.Value = value; }
        }
        public RalnoZa.Parameter enable_use_second_derivative_for_luma_3x3Parameter {
          get { return m_parameter["enable_use_second_derivative_for_luma_3x3"]; }
        }
        public uint enable_use_second_derivative_for_luma_3x3 {
          get { return (uint)enable_use_second_derivative_for_luma_3x3Parameter.Value; }
          set { enable_use_second_derivative_for_luma_3x3Parameter.Value = value; }
        }
      }
      /// <summary>
      /// Two-setting counterpart of luma_filter_configClass, without the external-derivative and
      /// second-derivative flags. It is bound to the chroma_filter_config node, so writes here
      /// never touch the luma group.
      /// </summary>
      public class chroma_filter_configClass {
        protected RalnoZa.Parameter m_parameter;
        public chroma_filter_configClass(RalnoZa.Parameter parameter = null) {
          m_parameter = null;
          if (parameter != null) {
            Initialize(parameter);
          }
        }
        public RalnoZa.Parameter Parameter {
          get { return m_parameter; }
          set { Initialize(value); }
        }
        public event EventHandler Modified;
        private void Initialize(RalnoZa.Parameter parameter) {
          if (m_parameter != null) {
            m_parameter.Modified -= HeaderObject_Modified;
          }
          m_parameter = parameter;
          m_parameter.Modified += HeaderObject_Modified;
        }
        private void HeaderObject_Modified(object sender, EventArgs e) {
          if (Modified != null) {
            Modified(this, new EventArgs());
          }
        }
        public RalnoZa.Parameter filter_decision_modeParameter {
          get { return m_parameter["filter_decision_mode"]; }
        }
        /// <summary>
        /// Same key name as in luma_filter_configClass, but it is looked up on this class's own
        /// node. Writing 2 here leaves the luma group's value as it was.
        /// </summary>
        public uint filter_decision_mode {
          get { return (uint)filter_decision_modeParameter.Value; }
          set { filter_decision_modeParameter.Value = value; }
        }
        public RalnoZa.Parameter dcind_decision_modeParameter {
          get { return m_parameter["dcind_decision_mode"]; }
        }
        public uint dcind_decision_mode {
          get { return (uint)dcind_decision_modeParameter.Value; }
          set { dcind_decision_modeParameter.Value = value; }
        }
      }
      /// <summary>
      /// Three uint mode settings for the luma_filter_kernel node, plus the usual relay of that
      /// node's Modified event.
      /// </summary>
      public class luma_filter_kernelClass {
        protected RalnoZa.Parameter m_parameter;
        public luma_filter_kernelClass(RalnoZa.Parameter parameter = null) {
          m_parameter = null;
          if (parameter != null) {
            Initialize(parameter);
          }
        }
        public RalnoZa.Parameter Parameter {
          get { return m_parameter; }
          set { Initialize(value); }
        }
        public event EventHandler Modified;
        private void Initialize(RalnoZa.Parameter parameter) {
          if (m_parameter != null) {
            m_parameter.Modified -= HeaderObject_Modified;
          }
          m_parameter = parameter;
          m_parameter.Modified += HeaderObject_Modified;
        }
        private void HeaderObject_Modified(object sender, EventArgs e) {
          if (Modified != null) {
            Modified(this, new EventArgs());
          }
        }
        public RalnoZa.Parameter kernel_definition_modeParameter {
          get { return m_parameter["kernel_definition_mode"]; }
        }
        /// <summary>
        /// Read and written through the child lookup on every access; no kernel data is held by
        /// this class.
        /// </summary>
        public uint kernel_definition_mode {
          get { return (uint)kernel_definition_modeParameter.Value; }
          set { kernel_definition_modeParameter.Value = value; }
        }
        public RalnoZa.Parameter manual_edge_kernel_complement_modeParameter {
          get { return m_parameter["manual_edge_kernel_complement_mode"]; }
        }
        public uint manual_edge_kernel_complement_mode {
          get { return (uint)manual_edge_kernel_complement_modeParameter.Value; }
          set { manual_edge_kernel_complement_modeParameter.Value = value; }
        }
        public RalnoZa.Parameter manual_flat_kernel_complement_modeParameter {
          get { return m_parameter["manual_flat_kernel_complement_mode"]; }
        }
        public uint manual_flat_kernel_complement_mode {
          get { return (uint)manual_flat_kernel_complement_modeParameter.Value; }
          set { manual_flat_kernel_complement_modeParameter.Value = value; }
        }
      }
      /// <summary>
      /// Single-flag group. It still carries its own Parameter, Modified relay and subscription, so
      /// it can be rebound through its public setter independently of pass_data.
      /// </summary>
      public class luma_peak_managementClass {
        protected RalnoZa.Parameter m_parameter;
        public luma_peak_managementClass(RalnoZa.Parameter parameter = null) {
          m_parameter = null;
          if (parameter != null) {
            Initialize(parameter);
          }
        }
        public RalnoZa.Parameter Parameter {
          get { return m_parameter; }
          set { Initialize(value); }
        }
        public event EventHandler Modified;
        private void Initialize(RalnoZa.Parameter parameter) {
          if (m_parameter != null) {
            m_parameter.Modified -= HeaderObject_Modified;
          }
          m_parameter = parameter;
          m_parameter.Modified += HeaderObject_Modified;
        }
        private void HeaderObject_Modified(object sender, EventArgs e) {
          if (Modified != null) {
            Modified(this, new EventArgs());
          }
        }
        public RalnoZa.Parameter enable_luma_peak_managementParameter {
          get { return m_parameter["enable_luma_peak_management"]; }
        }
        public uint enable_luma_peak_management {
          get { return (uint)enable_luma_peak_managementParameter.Value; }
          set { enable_luma_peak_managementParameter.Value = value; }
        }
      }
      /// <summary>
      /// Chroma twin of luma_peak_managementClass, bound to the chroma_peak_management node. A
      /// change there raises this wrapper's Modified, not the luma one.
      /// </summary>
      public class chroma_peak_managementClass {
        protected RalnoZa.Parameter m_parameter;
        public chroma_peak_managementClass(RalnoZa.Parameter parameter = null) {
          m_parameter = null;
          if (parameter != null) {
            Initialize(parameter);
          }
        }
        public RalnoZa.Parameter Parameter {
          get { return m_parameter; }
          set { Initialize(value); }
        }
        public event EventHandler Modified;
        private void Initialize(RalnoZa.Parameter parameter) {
          if (m_parameter != null) {
            m_parameter.Modified -= HeaderObject_Modified;
          }
          m_parameter = parameter;
          m_parameter.Modified += HeaderObject_Modified;
        }
        private void HeaderObject_Modified(object sender, EventArgs e) {
          if (Modified != null) {
            Modified(this, new EventArgs());
          }
        }
        public RalnoZa.Parameter enable_chroma_peak_managementParameter {
          get { return m_parameter["enable_chroma_peak_management"]; }
        }
        public uint enable_chroma_peak_management {
          get { return (uint)enable_chroma_peak_managementParameter.Value; }
          set { enable_chroma_peak_managementParameter.Value = value; }
        }
      }
      /// <summary>
      /// Two neighbour-impact flags, one for luma and one for chroma, kept as separate child nodes
      /// of the same group.
      /// </summary>
      public class inter_length_output_indicationClass {
        protected RalnoZa.Parameter m_parameter;
        public inter_length_output_indicationClass(RalnoZa.Parameter parameter = null) {
          m_parameter = null;
          if (parameter != null) {
            Initialize(parameter);
          }
        }
        public RalnoZa.Parameter Parameter {
          get { return m_parameter; }
          set { Initialize(value); }
        }
        public event EventHandler Modified;
        private void Initialize(RalnoZa.Parameter parameter) {
          if (m_parameter != null) {
            m_parameter.Modified -= HeaderObject_Modified;
          }
          m_parameter = parameter;
          m_parameter.Modified += HeaderObject_Modified;
        }
        private void HeaderObject_Modified(object sender, EventArgs e) {
          if (Modified != null) {
            Modified(this, new EventArgs());
          }
        }
        public RalnoZa.Parameter luma_neighbours_impact_enableParameter {
          get { return m_parameter["luma_neighbours_impact_enable"]; }
        }
        public uint luma_neighbours_impact_enable {
          get { return (uint)luma_neighbours_impact_enableParameter.Value; }
          set { luma_neighbours_impact_enableParameter.Value = value; }
        }
        public RalnoZa.Parameter chroma_neighbours_impact_enableParameter {
          get { return m_parameter["chroma_neighbours_impact_enable"]; }
        }
        public uint chroma_neighbours_impact_enable {
          get { return (uint)chroma_neighbours_impact_enableParameter.Value; }
          set { chroma_neighbours_impact_enableParameter.Value = value; }
        }
      }
      /// <summary>
      /// Two independent flags on the grey_treatment node. Writing one does not alter the other.
      /// </summary>
      public class grey_treatmentClass {
        protected RalnoZa.Parameter m_parameter;
        public grey_treatmentClass(RalnoZa.Parameter parameter = null) {
          m_parameter = null;
          if (parameter != null) {
            Initialize(parameter);
          }
        }
        public RalnoZa.Parameter Parameter {
          get { return m_parameter; }
          set { Initialize(value); }
        }
        public event EventHandler Modified;
        private void Initialize(RalnoZa.Parameter parameter) {
          if (m_parameter != null) {
            m_parameter.Modified -= HeaderObject_Modified;
          }
          m_parameter = parameter;
          m_parameter.Modified += HeaderObject_Modified;
        }
        private void HeaderObject_Modified(object sender, EventArgs e) {
          if (Modified != null) {
            Modified(this, new EventArgs());
          }
        }
        public RalnoZa.Parameter enable_grey_treatment_thr_modificationParameter {
          get { return m_parameter["enable_grey_treatment_thr_modification"]; }
        }
        public uint enable_grey_treatment_thr_modification {
          get { return (uint)enable_grey_treatment_thr_modificationParameter.Value; }
          set { enable_grey_treatment_thr_modificationParameter.Value = value; }
        }
        public RalnoZa.Parameter enable_grey_treatment_isotropic_filter_blendParameter {
          get { return m_parameter["enable_grey_treatment_isotropic_filter_blend"]; }
        }
        public uint enable_grey_treatment_isotropic_filter_blend {
          get { return (uint)enable_grey_treatment_isotropic_filter_blendParameter.Value; }
          set { enable_grey_treatment_isotropic_filter_blendParameter.Value = value; }
        }
      }
      /// <summary>
      /// Median and bilateral flags. power_control holds a separate enable_chroma_filter_extension
      /// setting on a different node, and this code does not link the two.
      /// </summary>
      public class chroma_filter_extensionClass {
        protected RalnoZa.Parameter m_parameter;
        public chroma_filter_extensionClass(RalnoZa.Parameter parameter = null) {
          m_parameter = null;
          if (parameter != null) {
            Initialize(parameter);
          }
        }
        public RalnoZa.Parameter Parameter {
          get { return m_parameter; }
          set { Initialize(value); }
        }
        public event EventHandler Modified;
        private void Initialize(RalnoZa.Parameter parameter) {
          if (m_parameter != null) {
            m_parameter.Modified -= HeaderObject_Modified;
          }
          m_parameter = parameter;
          m_parameter.Modified += HeaderObject_Modified;
        }
        private void HeaderObject_Modified(object sender, EventArgs e) {
          if (Modified != null) {
            Modified(this, new EventArgs());
          }
        }
        public RalnoZa.Parameter enable_chroma_filter_extension_medianParameter {
          get { return m_parameter["enable_chroma_filter_extension_median"]; }
        }
        public uint enable_chroma_filter_extension_median {
          get { return (uint)enable_chroma_filter_extension_medianParameter.Value; }
          set { enable_chroma_filter_extension_medianParameter.Value = value; }
        }
        public RalnoZa.Parameter enable_chroma_filter_extension_bilateralParameter {
          get { return m_parameter["enable_chroma_filter_extension_bilateral"]; }
        }
        public uint enable_chroma_filter_extension_bilateral {
          get { return (uint)enable_chroma_filter_extension_bilateralParameter.Value; }
          set { enable_chroma_filter_extension_bilateralParameter.Value = value; }
        }
      }
      /// <summary>
      /// Two flags for luma smoothing. This node is separate from power_control, whose combined
      /// smoothing-and-peak flag lives elsewhere in the tree.
      /// </summary>
      public class luma_smoothing_treatmentClass {
        protected RalnoZa.Parameter m_parameter;
        public luma_smoothing_treatmentClass(RalnoZa.Parameter parameter = null) {
          m_parameter = null;
          if (parameter != null) {
            Initialize(parameter);
          }
        }
        public RalnoZa.Parameter Parameter {
          get { return m_parameter; }
          set { Initialize(value); }
        }
        public event EventHandler Modified;
        private void Initialize(RalnoZa.Parameter parameter) {
          if (m_parameter != null) {
            m_parameter.Modified -= HeaderObject_Modified;
          }
          m_parameter = parameter;
          m_parameter.Modified += HeaderObject_Modified;
        }
        private void HeaderObject_Modified(object sender, EventArgs e) {
          if (Modified != null) {
            Modified(this, new EventArgs());
          }
        }
        public RalnoZa.Parameter enable_luma_edge_smoothingParameter {
          get { return m_parameter["enable_luma_edge_smoothing"]; }
        }
        public uint enable_luma_edge_smoothing {
          get { return (uint)enable_luma_edge_smoothingParameter.Value; }
          set { enable_luma_edge_smoothingParameter.Value = value; }
        }
        public RalnoZa.Parameter enable_luma_transition_smoothingParameter {
          get { return m_parameter["enable_luma_transition_smoothing"]; }
        }
        public uint enable_luma_transition_smoothing {
          get { return (uint)enable_luma_transition_smoothingParameter.Value; }
          set { enable_luma_transition_smoothingParameter.Value = value; }
        }
      }
      /// <summary>
      /// Chroma counterpart of luma_smoothing_treatmentClass, with the same two flag names prefixed
      /// for chroma.
      /// </summary>
      public class chroma_smoothing_treatmentClass {
        protected RalnoZa.Parameter m_parameter;
        public chroma_smoothing_treatmentClass(RalnoZa.Parameter parameter = null) {
          m_parameter = null;
          if (parameter != null) {
            Initialize(parameter);
          }
        }
        public RalnoZa.Parameter Parameter {
          get { return m_parameter; }
          set { Initialize(value); }
        }
        public event EventHandler Modified;
        private void Initialize(RalnoZa.Parameter parameter) {
          if (m_parameter != null) {
            m_parameter.Modified -= HeaderObject_Modified;
          }
          m_parameter = parameter;
          m_parameter.Modified += HeaderObject_Modified;
        }
        private void HeaderObject_Modified(object sender, EventArgs e) {
          if (Modified != null) {
            Modified(this, new EventArgs());
          }
        }
        public RalnoZa.Parameter enable_chroma_edge_smoothingParameter {
          get { return m_parameter["enable_chroma_edge_smoothing"]; }
        }
        public uint enable_chroma_edge_smoothing {
          get { return (uint)enable_chroma_edge_smoothingParameter.Value; }
          set { enable_chroma_edge_smoothingParameter.Value = value; }
        }
        public RalnoZa.Parameter enable_chroma_transition_smoothingParameter {
          get { return m_parameter["enable_chroma_transition_smoothing"]; }
        }
        public uint enable_chroma_transition_smoothing {
          get { return (uint)enable_chroma_transition_smoothingParameter.Value; }
          set { enable_chroma_transition_smoothingParameter.Value = value; }
        }
      }
      /// <summary>
      /// Two uint settings. use_luts_from_full_pass_configuration is just another value on the lnr
      /// node; this class reads no tables from any other configuration.
      /// </summary>
      public class lnrClass {
        protected RalnoZa.Parameter m_parameter;
        public lnrClass(RalnoZa.Parameter parameter = null) {
          m_parameter = null;
          if (parameter != null) {
            Initialize(parameter);
          }
        }
        public RalnoZa.Parameter Parameter {
          get { return m_parameter; }
          set { Initialize(value); }
        }
        public event EventHandler Modified;
        private void Initialize(RalnoZa.Parameter parameter) {
          if (m_parameter != null) {
            m_parameter.Modified -= HeaderObject_Modified;
          }
          m_parameter = parameter;
          m_parameter.Modified += HeaderObject_Modified;
        }
        private void HeaderObject_Modified(object sender, EventArgs e) {
          if (Modified != null) {
            Modified(this, new EventArgs());
          }
        }
        public RalnoZa.Parameter enable_lnrParameter {
          get { return m_parameter["enable_lnr"]; }
        }
        public uint enable_lnr {
          get { return (uint)enable_lnrParameter.Value; }
          set { enable_lnrParameter.Value = value; }
        }
        public RalnoZa.Parameter use_luts_from_full_pass_configurationParameter {
          get { return m_parameter["use_luts_from_full_pass_configuration"]; }
        }
        public uint use_luts_from_full_pass_configuration {
          get { return (uint)use_luts_from_full_pass_configurationParameter.Value; }
          set { use_luts_from_full_pass_configurationParameter.Value = value; }
        }
      }
      /// <summary>
      /// The only group besides pass_data that builds child wrappers: two table wrappers created in
      /// Initialize, alongside seven uint settings on the cnr node.
      /// </summary>
      public class cnrClass {
        public detect_chromaticity_calc_mode_tabClass detect_chromaticity_calc_mode_tab;
        public face_detection_dependency_tabClass face_detection_dependency_tab;
        protected RalnoZa.Parameter m_parameter;
        public cnrClass(RalnoZa.Parameter parameter = null) {
          m_parameter = null;
          if (parameter != null) {
            Initialize(parameter);
          }
        }
        public RalnoZa.Parameter Parameter {
          get { return m_parameter; }
          set { Initialize(value); }
        }
        public event EventHandler Modified;
        /// <summary>
        /// Both table wrappers are built before subscribing, in field order. Rebinding replaces
        /// them, so references to the old tables keep addressing the old node.
        /// </summary>
        private void Initialize(RalnoZa.Parameter parameter) {
          if (m_parameter != null) {
            m_parameter.Modified -= HeaderObject_Modified;
          }
          m_parameter = parameter;
          detect_chromaticity_calc_mode_tab = new detect_chromaticity_calc_mode_tabClass(m_parameter.Find("detect_chromaticity_calc_mode_tab"));
          face_detection_dependency_tab = new face_detection_dependency_tabClass(m_parameter.Find("face_detection_dependency_tab"));
          m_parameter.Modified += HeaderObject_Modified;
        }
        private void HeaderObject_Modified(object sender, EventArgs e) {
          if (Modified != null) {
            Modified(this, new EventArgs());
          }
        }
        public RalnoZa.Parameter enable_cnrParameter {
          get { return m_parameter["enable_cnr"]; }
        }
        public uint enable_cnr {
          get { return (uint)enable_cnrParameter.Value; }
          set { enable_cnrParameter.Value = value; }
        }
        public RalnoZa.Parameter input_selectParameter {
          get { return m_parameter["input_select"]; }
        }
        public uint input_select {
          get { return (uint)input_selectParameter.Value; }
          set { input_selectParameter.Value = value; }
        }
        public RalnoZa.Parameter number_of_colorsParameter {
          get { return m_parameter["number_of_colors"]; }
        }
        /// <summary>
        /// Stored independently of the tables below. Nothing here ties this value to
        /// detect_chromaticity_calc_modeCount or checks one against the other.
        /// </summary>
        public uint number_of_colors {
          get { return (uint)number_of_colorsParameter.Value; }
          set { number_of_colorsParameter.Value = value; }
        }
        public RalnoZa.Parameter detect_color0_saturation_modeParameter {
          get { return m_parameter["detect_color0_saturation_mode"]; }
        }
        public uint detect_color0_saturation_mode {
          get { return (uint)detect_color0_saturation_modeParameter.Value; }
          set { detect_color0_saturation_modeParameter.Value = value; }
        }
        public RalnoZa.Parameter detect_color0_external_enableParameter {
          get { return m_parameter["detect_color0_external_enable"]; }
        }
        public uint detect_color0_external_enable {
          get { return (uint)detect_color0_external_enableParameter.Value; }
          set { detect_color0_external_enableParameter.Value = value; }
        }
        public RalnoZa.Parameter face_detection_boundaryParameter {
          get { return m_parameter["face_detection_boundary"]; }
        }
        /// <summary>
        /// face_detection_boundary and face_detection_transition are plain uint settings on the cnr
        /// node, separate from the face_detection_dependency table wrapper.
        /// </summary>
        public uint face_detection_boundary {
          get { return (uint)face_detection_boundaryParameter.Value; }
          set { face_detection_boundaryParameter.Value = value; }
        }
        public RalnoZa.Parameter face_detection_transitionParameter {
          get { return m_parameter["face_detection_transition"]; }
        }
        public uint face_detection_transition {
          get { return (uint)face_detection_transitionParameter.Value; }
          set { face_detection_transitionParameter.Value = value; }
        }
        /// <summary>
        /// Wraps the table node that contains the detect_chromaticity_calc_mode array. The array
        /// itself is reached through a separate element wrapper built in Initialize.
        /// </summary>
        public class detect_chromaticity_calc_mode_tabClass {
          public detect_chromaticity_calc_modeClass detect_chromaticity_calc_mode;
          protected RalnoZa.Parameter m_parameter;
          public detect_chromaticity_calc_mode_tabClass(RalnoZa.Parameter parameter = null) {
            m_parameter = null;
            if (parameter != null) {
              Initialize(parameter);
            }
          }
          public RalnoZa.Parameter Parameter {
            get { return m_parameter; }
            set { Initialize(value); }
          }
          public event EventHandler Modified;
          /// <summary>
          /// Creates the element wrapper from Find before subscribing. The element wrapper has no
          /// event, so changes reach subscribers here only through this table node's Modified.
          /// </summary>
          private void Initialize(RalnoZa.Parameter parameter) {
            if (m_parameter != null) {
              m_parameter.Modified -= HeaderObject_Modified;
            }
            m_parameter = parameter;
            detect_chromaticity_calc_mode = new detect_chromaticity_calc_modeClass(m_parameter.Find("detect_chromaticity_calc_mode"));
            m_parameter.Modified += HeaderObject_Modified;
          }
          private void HeaderObject_Modified(object sender, EventArgs e) {
            if (Modified != null) {
              Modified(this, new EventArgs());
            }
          }
          /// <summary>
          /// Looks the array up with the string indexer on each call, not through the stored
          /// element wrapper, which was found with Find; both name the same child. For example, an
          /// array node holding 4 elements yields 4u.
          /// </summary>
          public uint detect_chromaticity_calc_modeCount {
            get { return (uint)m_parameter["detect_chromaticity_calc_mode"].Count; }
          }
          /// <summary>
          /// Has no Modified event and no Parameter setter, so it stays bound to the node it was
          /// created with. Only rebuilding the enclosing table wrapper points it elsewhere.
          /// </summary>
          public class detect_chromaticity_calc_modeClass {
            protected RalnoZa.Parameter m_parameter;
            /// <summary>
            /// Unlike the group constructors, this takes the node as-is with no null check, because
            /// it sets up no subscription. A null node only fails once the indexer is used.
            /// </summary>
            public detect_chromaticity_calc_modeClass(RalnoZa.Parameter parameter) {
              m_parameter = parameter;
            }
            /// <summary>
            /// Each access indexes the array node by position and casts that element's Value to
            /// uint. What an out-of-range position does is decided by the RalnoZa indexer.
            /// </summary>
            public uint this[int index] {
              get { return (uint)m_parameter[index].Value; }
              set { m_parameter[index].Value = value; }
            }
            public RalnoZa.Parameter Parameter {
              get { return m_parameter; }
            }
          }
        }
        /// <summary>
        /// Same shape as detect_chromaticity_calc_mode_tabClass, wrapped around the
        /// face_detection_dependency array.
        /// </summary>
        public class face_detection_dependency_tabClass {
          public face_detection_dependencyClass face_detection_dependency;
          protected RalnoZa.Parameter m_parameter;
          public face_detection_dependency_tabClass(RalnoZa.Parameter parameter = null) {
            m_parameter = null;
            if (parameter != null) {
              Initialize(parameter);
            }
          }
          public RalnoZa.Parameter Parameter {
            get { return m_parameter; }
            set { Initialize(value); }
          }
          public event EventHandler Modified;
          /// <summary>
          /// Builds the element wrapper first and subscribes second, so the element wrapper is in
          /// place before the first relayed Modified.
          /// </summary>
          private void Initialize(RalnoZa.Parameter parameter) {
            if (m_parameter != null) {
              m_parameter.Modified -= HeaderObject_Modified;
            }
            m_parameter = parameter;
            face_detection_dependency = new face_detection_dependencyClass(m_parameter.Find("face_detection_dependency"));
            m_parameter.Modified += HeaderObject_Modified;
          }
          private void HeaderObject_Modified(object sender, EventArgs e) {
            if (Modified != null) {
              Modified(this, new EventArgs());
            }
          }
          /// <summary>
          /// Re-reads the element count through the string indexer each time. A change in the
          /// array's size therefore shows up here without rebinding.
          /// </summary>
          public uint face_detection_dependencyCount {
            get { return (uint)m_parameter["face_detection_dependency"].Count; }
          }
          /// <summary>
          /// Fixed to one array node and offers positional uint access only. Subscribe to the
          /// enclosing table wrapper to hear about changes.
          /// </summary>
          public class face_detection_dependencyClass {
            protected RalnoZa.Parameter m_parameter;
            public face_detection_dependencyClass(RalnoZa.Parameter parameter) {
              m_parameter = parameter;
            }
            /// <summary>
            /// For example, wrapper[2] = 5 stores 5u into the Value of the element the node returns
            /// for position 2, and reading wrapper[2] then gives 5.
            /// </summary>
            public uint this[int index] {
              get { return (uint)m_parameter[index].Value; }
              set { m_parameter[index].Value = value; }
            }
            public RalnoZa.Parameter Parameter {
              get { return m_parameter; }
            }
          }
        }
      }
      /// <summary>
      /// Despite the group name, it exposes only control_per_uv_limit. The same key also lives in
      /// chroma_filter_detection_thresholdsClass on a different node.
      /// </summary>
      public class luma_filter_detection_thresholdsClass {
        protected RalnoZa.Parameter m_parameter;
        public luma_filter_detection_thresholdsClass(RalnoZa.Parameter parameter = null) {
          m_parameter = null;
          if (parameter != null) {
            Initialize(parameter);
          }
        }
        public RalnoZa.Parameter Parameter {
          get { return m_parameter; }
          set { Initialize(value); }
        }
        public event EventHandler Modified;
        private void Initialize(RalnoZa.Parameter parameter) {
          if (m_parameter != null) {
            m_parameter.Modified -= HeaderObject_Modified;
          }
          m_parameter = parameter;
          m_parameter.Modified += HeaderObject_Modified;
        }
        private void HeaderObject_Modified(object sender, EventArgs e) {
          if (Modified != null) {
            Modified(this, new EventArgs());
          }
        }
        public RalnoZa.Parameter control_per_uv_limitParameter {
          get { return m_parameter["control_per_uv_limit"]; }
        }
        /// <summary>
        /// Plain uint with no range check here. Its relation to the per-uv flags in power_control
        /// is not enforced by this wrapper.
        /// </summary>
        public uint control_per_uv_limit {
          get { return (uint)control_per_uv_limitParameter.Value; }
          set { control_per_uv_limitParameter.Value = value; }
        }
      }
      /// <summary>
      /// Chroma counterpart of luma_filter_detection_thresholdsClass. It binds to its own node, so
      /// the two control_per_uv_limit values are independent.
      /// </summary>
      public class chroma_filter_detection_thresholdsClass {
        protected RalnoZa.Parameter m_parameter;
        public chroma_filter_detection_thresholdsClass(RalnoZa.Parameter parameter = null) {
          m_parameter = null;
          if (parameter != null) {
            Initialize(parameter);
          }
        }
        public RalnoZa.Parameter Parameter {
          get { return m_parameter; }
          set { Initialize(value); }
        }
        public event EventHandler Modified;
        private void Initialize(RalnoZa.Parameter parameter) {
          if (m_parameter != null) {
            m_parameter.Modified -= HeaderObject_Modified;
          }
          m_parameter = parameter;
          m_parameter.Modified += HeaderObject_Modified;
        }
        private void HeaderObject_Modified(object sender, EventArgs e) {
          if (Modified != null) {
            Modified(this, new EventArgs());
          }
        }
        public RalnoZa.Parameter control_per_uv_limitParameter {
          get { return m_parameter["control_per_uv_limit"]; }
        }
        public uint control_per_uv_limit {
          get { return (uint)control_per_uv_limitParameter.Value; }
          set { control_per_uv_limitParameter.Value = value; }
        }
      }
      /// <summary>
      /// Holds only a chroma flag, whereas dcblend2Class has both luma and chroma flags. Each class
      /// reads from its own node.
      /// </summary>
      public class dcblend1Class {
        protected RalnoZa.Parameter m_parameter;
        public dcblend1Class(RalnoZa.Parameter parameter = null) {
          m_parameter = null;
          if (parameter != null) {
            Initialize(parameter);
          }
        }
        public RalnoZa.Parameter Parameter {
          get { return m_parameter; }
          set { Initialize(value); }
        }
        public event EventHandler Modified;
        private void Initialize(RalnoZa.Parameter parameter) {
          if (m_parameter != null) {
            m_parameter.Modified -= HeaderObject_Modified;
          }
          m_parameter = parameter;
          m_parameter.Modified += HeaderObject_Modified;
        }
        private void HeaderObject_Modified(object sender, EventArgs e) {
          if (Modified != null) {
            Modified(this, new EventArgs());
          }
        }
        public RalnoZa.Parameter enable_dcblend1_chromaParameter {
          get { return m_parameter["enable_dcblend1_chroma"]; }
        }
        public uint enable_dcblend1_chroma {
          get { return (uint)enable_dcblend1_chromaParameter.Value; }
          set { enable_dcblend1_chromaParameter.Value = value; }
        }
      }
      /// <summary>
      /// Two flags on the dcblend2 node. Setting enable_dcblend2_chroma does not affect
      /// enable_dcblend1_chroma in the dcblend1 group.
      /// </summary>
      public class dcblend2Class {
        protected RalnoZa.Parameter m_parameter;
        public dcblend2Class(RalnoZa.Parameter parameter = null) {
          m_parameter = null;
          if (parameter != null) {
            Initialize(parameter);
          }
        }
        public RalnoZa.Parameter Parameter {
          get { return m_parameter; }
          set { Initialize(value); }
        }
        public event EventHandler Modified;
        private void Initialize(RalnoZa.Parameter parameter) {
          if (m_parameter != null) {
            m_parameter.Modified -= HeaderObject_Modified;
          }
          m_parameter = parameter;
          m_parameter.Modified += HeaderObject_Modified;
        }
        private void HeaderObject_Modified(object sender, EventArgs e) {
          if (Modified != null) {
            Modified(this, new EventArgs());
          }
        }
        public RalnoZa.Parameter enable_dcblend2_lumaParameter {
          get { return m_parameter["enable_dcblend2_luma"]; }
        }
        public uint enable_dcblend2_luma {
          get { return (uint)enable_dcblend2_lumaParameter.Value; }
          set { enable_dcblend2_lumaParameter.Value = value; }
        }
        public RalnoZa.Parameter enable_dcblend2_chromaParameter {
          get { return m_parameter["enable_dcblend2_chroma"]; }
        }
        public uint enable_dcblend2_chroma {
          get { return (uint)enable_dcblend2_chromaParameter.Value; }
          set { enable_dcblend2_chromaParameter.Value = value; }
        }
      }
      /// <summary>
      /// Holds two independent flags, dithering_y_en and dithering_c_en, on the dithering node,
      /// plus the usual Modified relay.
      /// </summary>
      public class ditheringClass {
        protected RalnoZa.Parameter m_parameter;
        public ditheringClass(RalnoZa.Parameter parameter = null) {
          m_parameter = null;
          if (parameter != null) {
            Initialize(parameter);
          }
        }
        public RalnoZa.Parameter Parameter {
          get { return m_parameter; }
          set { Initialize(value); }
        }
        public event EventHandler Modified;
        private void Initialize(RalnoZa.Parameter parameter) {
          if (m_parameter != null) {
            m_parameter.Modified -= HeaderObject_Modified;
          }
          m_parameter = parameter;
          m_parameter.Modified += HeaderObject_Modified;
        }
        private void HeaderObject_Modified(object sender, EventArgs e) {
          if (Modified != null) {
            Modified(this, new EventArgs());
          }
        }
        public RalnoZa.Parameter dithering_y_enParameter {
          get { return m_parameter["dithering_y_en"]; }
        }
        /// <summary>
        /// As with the other leaf flags, any uint is passed through to the node on write, and
        /// reading requires a value the uint cast accepts.
        /// </summary>
        public uint dithering_y_en {
          get { return (uint)dithering_y_enParameter.Value; }
          set { dithering_y_enParameter.Value = value; }
        }
        public RalnoZa.Parameter dithering_c_enParameter {
          get { return m_parameter["dithering_c_en"]; }
        }
        public uint dithering_c_en {
          get { return (uint)dithering_c_enParameter.Value; }
          set { dithering_c_enParameter.Value = value; }
        }
      }
    }
  }
}
