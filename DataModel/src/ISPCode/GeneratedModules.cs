/*
 * Gives typed read access to an XML parameter tree, grouped by module and by module version. Each
 * class passes the model and node it is built with to its base, and every property getter looks up
 * a named child of Node at index 0 and returns it as a specific wrapper type. The abstract bases
 * declare the parameters their module versions share and a static Get that turns a System.Version
 * into the matching concrete subclass. Get throws for any major.minor pair it does not list.
 * Callers obtain an instance through Get, then downcast to the concrete class to reach the
 * parameters only that version declares.
 */
using System;

namespace DataModel.ISPCode
{
        // TModuleReserve
        public class TMC_1_2_0Reserve : TMCReserve
        {
            /// <summary>
            /// Declared only on TMC_1_2_0Reserve, in addition to whatever its base TMCReserve
            /// exposes. The getter hands back the wrapper object, not a number, so reads and writes
            /// go through that wrapper.
            /// </summary>
            public DataModel.Xml.XmlWrapperFix curve_model
            {
                get
                {
                    // The "as" cast yields null when the child found is not an XmlWrapperFix, so
                    // callers should check for null rather than expect an exception on a type
                    // mismatch.
                    return Node[@"curve_model", 0] as DataModel.Xml.XmlWrapperFix;
                }
            }
            public DataModel.Xml.XmlWrapperFix curve_order
            {
                get
                {
                    // Same single-level lookup as curve_model. Only the element name differs, and
                    // each access repeats the search in Node.
                    return Node[@"curve_order", 0] as DataModel.Xml.XmlWrapperFix;
                }
            }
            /// <summary>
            /// Unlike the two properties above, this one expects a Float wrapper. The requested
            /// type has to match the wrapper the tree holds for this element, or the getter returns
            /// null.
            /// </summary>
            public DataModel.Xml.XmlWrapperFloat tone_max_ratio
            {
                get
                {
                    return Node[@"tone_max_ratio", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            /// <summary>
            /// Internal, so only code in this assembly can create the object. The model and node go
            /// to the base unchanged.
            /// </summary>
            internal TMC_1_2_0Reserve(ISPBaseModel model,  DataModel.Xml.XmlWrapper node):base(model,  node)
            {
            }
        }  
        // TModuleCore
        abstract public class TMCCore : DataModel.Xml.XmlWrappersGroop
        {
            /// <summary>
            /// TMCCore declares the eight parameters that every TMC core version inherits. Any
            /// object returned by TMCCore.Get can read them without a cast, whatever version it was
            /// built for.
            /// </summary>
            public DataModel.Xml.XmlWrapperFloat gtm_percentage
            {
                get
                {
                    // Nothing is cached: each read indexes Node again. Hoist the result into a
                    // local when it is used many times in a loop.
                    return Node[@"gtm_percentage", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            public DataModel.Xml.XmlWrapperFloat ltm_percentage
            {
                get
                {
                    return Node[@"ltm_percentage", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            /// <summary>
            /// dark_boost_ratio is shared by all core versions. Only TMC_1_2_0Core adds a matching
            /// dark_boost_offset.
            /// </summary>
            public DataModel.Xml.XmlWrapperFloat dark_boost_ratio
            {
                get
                {
                    return Node[@"dark_boost_ratio", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            /// <summary>
            /// The five core_rsv_para properties are plain Float lookups that differ only by their
            /// numeric suffix. The code gives none of them special handling.
            /// </summary>
            public DataModel.Xml.XmlWrapperFloat core_rsv_para1
            {
                get
                {
                    return Node[@"core_rsv_para1", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            public DataModel.Xml.XmlWrapperFloat core_rsv_para2
            {
                get
                {
                    return Node[@"core_rsv_para2", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            public DataModel.Xml.XmlWrapperFloat core_rsv_para3
            {
                get
                {
                    return Node[@"core_rsv_para3", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            public DataModel.Xml.XmlWrapperFloat core_rsv_para4
            {
                get
                {
                    return Node[@"core_rsv_para4", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            public DataModel.Xml.XmlWrapperFloat core_rsv_para5
            {
                get
                {
                    return Node[@"core_rsv_para5", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            /// <summary>
            /// Protected, so only the versioned subclasses can construct a TMCCore. Outside code
            /// gets one through Get.
            /// </summary>
            protected TMCCore(ISPBaseModel model,  DataModel.Xml.XmlWrapper node):base(model,  node)
            {
            }
            /// <summary>
            /// Chooses the subclass from the version's Major and Minor only, and returns it typed
            /// as the abstract base.
            /// </summary>
            static public TMCCore Get(ISPBaseModel model, DataModel.Xml.XmlWrapper node, Version version)
            {
               // Ret starts as null, but every case assigns it and default throws, so this method
               // never returns null.
               TMCCore Ret = null;
               // For example, new Version(1, 2, 7, 3) formats as "1.2" and selects TMC_1_2_0Core;
               // Build and Revision play no part. A null version throws NullReferenceException
               // here when Major is read.
               switch (string.Format("{0}.{1}", version.Major, version.Minor))
                {
                    // The case labels are distinct strings, so their order has no effect on which
                    // class is chosen.
                    case "1.1":
                        Ret = new TMC_1_1_0Core(model , node);
                        break;
                    // Version "1.0" gets the smallest core class, which adds only three parameters
                    // to the shared set.
                    case "1.0":
                        Ret = new TMC_1_0_0Core(model , node);
                        break;
                    case "1.2":
                        Ret = new TMC_1_2_0Core(model , node);
                        break;
                    default:
                        // Any pair not listed above, such as "1.3" or "2.0", ends here. The
                        // message embeds the full Version text, for example "Wrong Module Version
                        // 1.3.0". The type is plain Exception, so only a catch of Exception or a
                        // general catch will handle it.
                        throw new Exception(string.Format("Wrong Module Version {0}", version));
                }
                return Ret;
            }
        }  
        // TModuleCore
        public class TMC_1_1_0Core : TMCCore
        {
            /// <summary>
            /// The first two-level property: it takes the first tone_target_tab child, then the
            /// first tone_target inside it, and returns an array wrapper.
            /// </summary>
            public DataModel.Xml.XmlWrapperArrFloat tone_target_tab_0_tone_target
            {
                get
                {
                    // Only the last step is guarded by "as". If the outer lookup yields null, the
                    // second index throws NullReferenceException before any cast happens.
                    return Node[@"tone_target_tab", 0][@"tone_target", 0] as DataModel.Xml.XmlWrapperArrFloat;
                }
            }
            public DataModel.Xml.XmlWrapperArrFloat tone_anchors_tab_0_tone_anchors
            {
                get
                {
                    return Node[@"tone_anchors_tab", 0][@"tone_anchors", 0] as DataModel.Xml.XmlWrapperArrFloat;
                }
            }
            /// <summary>
            /// This property and all the tone, stretch, hist and contrast members below are
            /// declared here and again in TMC_1_2_0Core, not in TMCCore. A TMCCore reference must
            /// therefore be cast to the concrete class to reach them. Editing one copy does not
            /// change the other.
            /// </summary>
            public DataModel.Xml.XmlWrapperFloat tone_bright_adj
            {
                get
                {
                    return Node[@"tone_bright_adj", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            public DataModel.Xml.XmlWrapperFloat tone_dark_adj
            {
                get
                {
                    return Node[@"tone_dark_adj", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            public DataModel.Xml.XmlWrapperFloat stretch_bright_str
            {
                get
                {
                    return Node[@"stretch_bright_str", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            public DataModel.Xml.XmlWrapperFloat stretch_dark_str
            {
                get
                {
                    return Node[@"stretch_dark_str", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            /// <summary>
            /// The range properties come in start/end pairs. Nothing here checks that start is
            /// below end or that the ranges do not overlap.
            /// </summary>
            public DataModel.Xml.XmlWrapperFloat hist_supr_range_start
            {
                get
                {
                    return Node[@"hist_supr_range_start", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            public DataModel.Xml.XmlWrapperFloat hist_supr_range_end
            {
                get
                {
                    return Node[@"hist_supr_range_end", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            public DataModel.Xml.XmlWrapperFloat hist_boost_range_start
            {
                get
                {
                    return Node[@"hist_boost_range_start", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            public DataModel.Xml.XmlWrapperFloat hist_boost_range_end
            {
                get
                {
                    return Node[@"hist_boost_range_end", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            public DataModel.Xml.XmlWrapperFloat hist_avg_range_start
            {
                get
                {
                    return Node[@"hist_avg_range_start", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            public DataModel.Xml.XmlWrapperFloat hist_avg_range_end
            {
                get
                {
                    return Node[@"hist_avg_range_end", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            /// <summary>
            /// Array parameter reached through a one-entry wrapper table, the same two-level
            /// pattern as tone_target.
            /// </summary>
            public DataModel.Xml.XmlWrapperArrFloat hist_conv_kernel_tab_0_hist_conv_kernel
            {
                get
                {
                    return Node[@"hist_conv_kernel_tab", 0][@"hist_conv_kernel", 0] as DataModel.Xml.XmlWrapperArrFloat;
                }
            }
            public DataModel.Xml.XmlWrapperFloat hist_clip_slope
            {
                get
                {
                    return Node[@"hist_clip_slope", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            public DataModel.Xml.XmlWrapperFloat hist_enhance_clamp
            {
                get
                {
                    return Node[@"hist_enhance_clamp", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            /// <summary>
            /// Another table-wrapped array. It uses the same first-entry lookup at both levels, so
            /// any later entries in the table are not reachable through this property.
            /// </summary>
            public DataModel.Xml.XmlWrapperArrFloat hist_enhance_ratio_tab_0_hist_enhance_ratio
            {
                get
                {
                    return Node[@"hist_enhance_ratio_tab", 0][@"hist_enhance_ratio", 0] as DataModel.Xml.XmlWrapperArrFloat;
                }
            }
            /// <summary>
            /// The four contrast parameters are single Float lookups directly under Node, with no
            /// grouping element.
            /// </summary>
            public DataModel.Xml.XmlWrapperFloat contrast_bright_clip
            {
                get
                {
                    return Node[@"contrast_bright_clip", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            public DataModel.Xml.XmlWrapperFloat contrast_dark_adj
            {
                get
                {
                    return Node[@"contrast_dark_adj", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            public DataModel.Xml.XmlWrapperFloat contrast_he_bright
            {
                get
                {
                    return Node[@"contrast_he_bright", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            public DataModel.Xml.XmlWrapperFloat contrast_he_dark
            {
                get
                {
                    return Node[@"contrast_he_dark", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            /// <summary>
            /// Called only from TMCCore.Get when the version is "1.1".
            /// </summary>
            internal TMC_1_1_0Core(ISPBaseModel model,  DataModel.Xml.XmlWrapper node):base(model,  node)
            {
            }
        }  
        // TModuleCore
        public class TMC_1_0_0Core : TMCCore
        {
            /// <summary>
            /// TMC_1_0_0Core adds just these three Float parameters. It has none of the tone, hist
            /// or contrast members that 1.1 and 1.2 declare.
            /// </summary>
            public DataModel.Xml.XmlWrapperFloat la_percentage
            {
                get
                {
                    return Node[@"la_percentage", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            public DataModel.Xml.XmlWrapperFloat gamma_percentage
            {
                get
                {
                    return Node[@"gamma_percentage", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            public DataModel.Xml.XmlWrapperFloat knee_out_mid
            {
                get
                {
                    return Node[@"knee_out_mid", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            /// <summary>
            /// Reached from TMCCore.Get for version "1.0".
            /// </summary>
            internal TMC_1_0_0Core(ISPBaseModel model,  DataModel.Xml.XmlWrapper node):base(model,  node)
            {
            }
        }  
        // TModuleCore
        public class TMC_1_2_0Core : TMCCore
        {
            /// <summary>
            /// dark_boost_offset, the smoothing strengths and the scene_change members appear only
            /// in TMC_1_2_0Core. The members between them repeat the 1.1 element names and paths
            /// exactly.
            /// </summary>
            public DataModel.Xml.XmlWrapperFloat dark_boost_offset
            {
                get
                {
                    return Node[@"dark_boost_offset", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            /// <summary>
            /// Same two-level path as in TMC_1_1_0Core. Code that handles both versions has to cast
            /// to each class separately, because the property is not on the shared base.
            /// </summary>
            public DataModel.Xml.XmlWrapperArrFloat tone_target_tab_0_tone_target
            {
                get
                {
                    return Node[@"tone_target_tab", 0][@"tone_target", 0] as DataModel.Xml.XmlWrapperArrFloat;
                }
            }
            public DataModel.Xml.XmlWrapperArrFloat tone_anchors_tab_0_tone_anchors
            {
                get
                {
                    return Node[@"tone_anchors_tab", 0][@"tone_anchors", 0] as DataModel.Xml.XmlWrapperArrFloat;
                }
            }
            public DataModel.Xml.XmlWrapperFloat tone_bright_adj
            {
                get
                {
                    return Node[@"tone_bright_adj", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            public DataModel.Xml.XmlWrapperFloat tone_dark_adj
            {
                get
                {
                    return Node[@"tone_dark_adj", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            public DataModel.Xml.XmlWrapperFloat stretch_bright_str
            {
                get
                {
                    return Node[@"stretch_bright_str", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            public DataModel.Xml.XmlWrapperFloat stretch_dark_str
            {
                get
                {
                    return Node[@"stretch_dark_str", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            public DataModel.Xml.XmlWrapperFloat hist_supr_range_start
            {
                get
                {
                    return Node[@"hist_supr_range_start", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            public DataModel.Xml.XmlWrapperFloat hist_supr_range_end
            {
                get
                {
                    return Node[@"hist_supr_range_end", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            public DataModel.Xml.XmlWrapperFloat hist_boost_range_start
            {
                get
                {
                    return Node[@"hist_boost_range_start", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            public DataModel.Xml.XmlWrapperFloat hist_boost_range_end
            {
                get
                {
                    return Node[@"hist_boost_range_end", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            public DataModel.Xml.XmlWrapperFloat hist_avg_range_start
            {
                get
                {
                    return Node[@"hist_avg_range_start", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            public DataModel.Xml.XmlWrapperFloat hist_avg_range_end
            {
                get
                {
                    return Node[@"hist_avg_range_end", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            public DataModel.Xml.XmlWrapperArrFloat hist_conv_kernel_tab_0_hist_conv_kernel
            {
                get
                {
                    return Node[@"hist_conv_kernel_tab", 0][@"hist_conv_kernel", 0] as DataModel.Xml.XmlWrapperArrFloat;
                }
            }
            public DataModel.Xml.XmlWrapperFloat hist_clip_slope
            {
                get
                {
                    return Node[@"hist_clip_slope", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            public DataModel.Xml.XmlWrapperFloat hist_enhance_clamp
            {
                get
                {
                    return Node[@"hist_enhance_clamp", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            public DataModel.Xml.XmlWrapperArrFloat hist_enhance_ratio_tab_0_hist_enhance_ratio
            {
                get
                {
                    return Node[@"hist_enhance_ratio_tab", 0][@"hist_enhance_ratio", 0] as DataModel.Xml.XmlWrapperArrFloat;
                }
            }
            public DataModel.Xml.XmlWrapperFloat contrast_bright_clip
            {
                get
                {
                    return Node[@"contrast_bright_clip", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            public DataModel.Xml.XmlWrapperFloat contrast_dark_adj
            {
                get
                {
                    return Node[@"contrast_dark_adj", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            public DataModel.Xml.XmlWrapperFloat contrast_he_bright
            {
                get
                {
                    return Node[@"contrast_he_bright", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            public DataModel.Xml.XmlWrapperFloat contrast_he_dark
            {
                get
                {
                    return Node[@"contrast_he_dark", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            /// <summary>
            /// Unique to version 1.2, along with hist_curve_smoothing_str and the two scene_change
            /// smoothing strengths that follow.
            /// </summary>
            public DataModel.Xml.XmlWrapperFloat hist_smoothing_str
            {
                get
                {
                    return Node[@"hist_smoothing_str", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            public DataModel.Xml.XmlWrapperFloat hist_curve_smoothing_str
            {
                get
                {
                    return Node[@"hist_curve_smoothing_str", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            public DataModel.Xml.XmlWrapperFloat scene_change_smoothing_str
            {
                get
                {
                    return Node[@"scene_change_smoothing_str", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            public DataModel.Xml.XmlWrapperFloat scene_change_curve_smoothing_str
            {
                get
                {
                    return Node[@"scene_change_curve_smoothing_str", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            /// <summary>
            /// The scene_change thresholds come in th1/th2 pairs, one pair for the hist delta and
            /// one for lux_idx delta. The code enforces no order between them.
            /// </summary>
            public DataModel.Xml.XmlWrapperFloat scene_change_hist_delta_th1
            {
                get
                {
                    return Node[@"scene_change_hist_delta_th1", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            public DataModel.Xml.XmlWrapperFloat scene_change_hist_delta_th2
            {
                get
                {
                    return Node[@"scene_change_hist_delta_th2", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            public DataModel.Xml.XmlWrapperFloat scene_change_lux_idx_delta_th1
            {
                get
                {
                    return Node[@"scene_change_lux_idx_delta_th1", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            public DataModel.Xml.XmlWrapperFloat scene_change_lux_idx_delta_th2
            {
                get
                {
                    return Node[@"scene_change_lux_idx_delta_th2", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            /// <summary>
            /// Reached from TMCCore.Get for version "1.2".
            /// </summary>
            internal TMC_1_2_0Core(ISPBaseModel model,  DataModel.Xml.XmlWrapper node):base(model,  node)
            {
            }
        }  
        // TModuleReserve
        abstract public class MFReserve : DataModel.Xml.XmlWrappersGroop
        {
            /// <summary>
            /// MFReserve declares one shared parameter for its versions.
            /// </summary>
            public DataModel.Xml.XmlWrapperFloat mfsr_disable_gain
            {
                get
                {
                    return Node[@"mfsr_disable_gain", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            /// <summary>
            /// Protected, so the single concrete subclass below is the only type that can be built.
            /// </summary>
            protected MFReserve(ISPBaseModel model,  DataModel.Xml.XmlWrapper node):base(model,  node)
            {
            }
            /// <summary>
            /// Accepts only "1.1". For example, version 1.0 throws here even though MFCore.Get
            /// accepts 1.0, so for that version a caller can get the core object but not this one.
            /// </summary>
            static public MFReserve Get(ISPBaseModel model, DataModel.Xml.XmlWrapper node, Version version)
            {
               // As in the other factories, default throws, so Ret is never returned as null.
               MFReserve Ret = null;
               switch (string.Format("{0}.{1}", version.Major, version.Minor))
                {
                    case "1.1":
                        Ret = new MF_1_1_0Reserve(model , node);
                        break;
                    default:
                        // Same plain Exception and message format as the TMC factory.
                        throw new Exception(string.Format("Wrong Module Version {0}", version));
                }
                return Ret;
            }
        }  
        // TModuleReserve
        public class MF_1_1_0Reserve : MFReserve
        {
            /// <summary>
            /// Adds nothing to MFReserve. It exists so Get has a concrete type to create.
            /// </summary>
            internal MF_1_1_0Reserve(ISPBaseModel model,  DataModel.Xml.XmlWrapper node):base(model,  node)
            {
            }
        }  
        // TModuleCore
        abstract public class MFCore : DataModel.Xml.XmlWrappersGroop
        {
            /// <summary>
            /// MFCore declares every MF core parameter, all as Fix wrappers, under two grouping
            /// elements: "top" and "anchor_picking".
            /// </summary>
            public DataModel.Xml.XmlWrapperFix top_0_enable_mfsr
            {
                get
                {
                    // Two-level lookup: the first "top" child, then enable_mfsr inside it. A null
                    // from the first step throws rather than returning null.
                    return Node[@"top", 0][@"enable_mfsr", 0] as DataModel.Xml.XmlWrapperFix;
                }
            }
            public DataModel.Xml.XmlWrapperFix top_0_num_of_frames
            {
                get
                {
                    return Node[@"top", 0][@"num_of_frames", 0] as DataModel.Xml.XmlWrapperFix;
                }
            }
            /// <summary>
            /// The luma and chroma pre-filtering strengths are separate elements under "top" and
            /// are read independently.
            /// </summary>
            public DataModel.Xml.XmlWrapperFix top_0_pre_filtering_strength_luma
            {
                get
                {
                    return Node[@"top", 0][@"pre_filtering_strength_luma", 0] as DataModel.Xml.XmlWrapperFix;
                }
            }
            public DataModel.Xml.XmlWrapperFix top_0_pre_filtering_strength_chroma
            {
                get
                {
                    return Node[@"top", 0][@"pre_filtering_strength_chroma", 0] as DataModel.Xml.XmlWrapperFix;
                }
            }
            /// <summary>
            /// The first property of the "anchor_picking" group. Every member of that group indexes
            /// it at position 0.
            /// </summary>
            public DataModel.Xml.XmlWrapperFix anchor_picking_0_mode
            {
                get
                {
                    return Node[@"anchor_picking", 0][@"mode", 0] as DataModel.Xml.XmlWrapperFix;
                }
            }
            public DataModel.Xml.XmlWrapperFix anchor_picking_0_anchor_time_range
            {
                get
                {
                    return Node[@"anchor_picking", 0][@"anchor_time_range", 0] as DataModel.Xml.XmlWrapperFix;
                }
            }
            public DataModel.Xml.XmlWrapperFix anchor_picking_0_brightness_tolerance
            {
                get
                {
                    return Node[@"anchor_picking", 0][@"brightness_tolerance", 0] as DataModel.Xml.XmlWrapperFix;
                }
            }
            public DataModel.Xml.XmlWrapperFix anchor_picking_0_remove_expected_bad_images
            {
                get
                {
                    return Node[@"anchor_picking", 0][@"remove_expected_bad_images", 0] as DataModel.Xml.XmlWrapperFix;
                }
            }
            /// <summary>
            /// min_histogram_bin and max_histogram_bin are read independently. No check ties one to
            /// the other.
            /// </summary>
            public DataModel.Xml.XmlWrapperFix anchor_picking_0_min_histogram_bin
            {
                get
                {
                    return Node[@"anchor_picking", 0][@"min_histogram_bin", 0] as DataModel.Xml.XmlWrapperFix;
                }
            }
            public DataModel.Xml.XmlWrapperFix anchor_picking_0_max_histogram_bin
            {
                get
                {
                    return Node[@"anchor_picking", 0][@"max_histogram_bin", 0] as DataModel.Xml.XmlWrapperFix;
                }
            }
            protected MFCore(ISPBaseModel model,  DataModel.Xml.XmlWrapper node):base(model,  node)
            {
            }
            /// <summary>
            /// Accepts "1.0" and "1.1". Both concrete classes expose the same properties, inherited
            /// from MFCore.
            /// </summary>
            static public MFCore Get(ISPBaseModel model, DataModel.Xml.XmlWrapper node, Version version)
            {
               MFCore Ret = null;
               // Formatting keeps only major and minor, so 1.1.4 and 1.1.0 produce the same object
               // type.
               switch (string.Format("{0}.{1}", version.Major, version.Minor))
                {
                    case "1.0":
                        Ret = new MF_1_0_0Core(model , node);
                        break;
                    case "1.1":
                        Ret = new MF_1_1_0Core(model , node);
                        break;
                    default:
                        throw new Exception(string.Format("Wrong Module Version {0}", version));
                }
                return Ret;
            }
        }  
        // TModuleCore
        public class MF_1_0_0Core : MFCore
        {
            /// <summary>
            /// MF_1_0_0Core and MF_1_1_0Core add no members. The only way to tell them apart is the
            /// runtime type, for example with an "is" test.
            /// </summary>
            internal MF_1_0_0Core(ISPBaseModel model,  DataModel.Xml.XmlWrapper node):base(model,  node)
            {
            }
        }  
        // TModuleCore
        public class MF_1_1_0Core : MFCore
        {
            internal MF_1_1_0Core(ISPBaseModel model,  DataModel.Xml.XmlWrapper node):base(model,  node)
            {
            }
        }  
        // TModuleReserve
        abstract public class EISReserve : DataModel.Xml.XmlWrappersGroop
        {
            /// <summary>
            /// EISReserve declares the parameters under the "general" element that every EIS
            /// reserve version inherits. focal_length is the only Fix wrapper among them.
            /// </summary>
            public DataModel.Xml.XmlWrapperFix general_0_focal_length
            {
                get
                {
                    // Two-level lookup. A missing "general" group fails on the second index, not
                    // at the cast.
                    return Node[@"general", 0][@"focal_length", 0] as DataModel.Xml.XmlWrapperFix;
                }
            }
            public DataModel.Xml.XmlWrapperFloat general_0_gyro_noise_floor
            {
                get
                {
                    return Node[@"general", 0][@"gyro_noise_floor", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            /// <summary>
            /// res_param_1 to res_param_10 are ten Float lookups that differ only in their suffix.
            /// Each is its own element under "general".
            /// </summary>
            public DataModel.Xml.XmlWrapperFloat general_0_res_param_1
            {
                get
                {
                    return Node[@"general", 0][@"res_param_1", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            public DataModel.Xml.XmlWrapperFloat general_0_res_param_2
            {
                get
                {
                    return Node[@"general", 0][@"res_param_2", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            public DataModel.Xml.XmlWrapperFloat general_0_res_param_3
            {
                get
                {
                    return Node[@"general", 0][@"res_param_3", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            public DataModel.Xml.XmlWrapperFloat general_0_res_param_4
            {
                get
                {
                    return Node[@"general", 0][@"res_param_4", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            public DataModel.Xml.XmlWrapperFloat general_0_res_param_5
            {
                get
                {
                    return Node[@"general", 0][@"res_param_5", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            public DataModel.Xml.XmlWrapperFloat general_0_res_param_6
            {
                get
                {
                    return Node[@"general", 0][@"res_param_6", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            public DataModel.Xml.XmlWrapperFloat general_0_res_param_7
            {
                get
                {
                    return Node[@"general", 0][@"res_param_7", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            public DataModel.Xml.XmlWrapperFloat general_0_res_param_8
            {
                get
                {
                    return Node[@"general", 0][@"res_param_8", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            public DataModel.Xml.XmlWrapperFloat general_0_res_param_9
            {
                get
                {
                    return Node[@"general", 0][@"res_param_9", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            public DataModel.Xml.XmlWrapperFloat general_0_res_param_10
            {
                get
                {
                    return Node[@"general", 0][@"res_param_10", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            /// <summary>
            /// Three-level lookup: general, then res_lut_param_1_tab, then res_lut_param_1, taking
            /// index 0 at every level. Follow the indices in the code, not the digits in the
            /// property name.
            /// </summary>
            public DataModel.Xml.XmlWrapperArrFloat general_0_res_lut_param_1_tab_1_res_lut_param_1
            {
                get
                {
                    return Node[@"general", 0][@"res_lut_param_1_tab", 0][@"res_lut_param_1", 0] as DataModel.Xml.XmlWrapperArrFloat;
                }
            }
            /// <summary>
            /// Same three-level shape for the second table. It returns a Float array wrapper, like
            /// the first.
            /// </summary>
            public DataModel.Xml.XmlWrapperArrFloat general_0_res_lut_param_2_tab_1_res_lut_param_2
            {
                get
                {
                    return Node[@"general", 0][@"res_lut_param_2_tab", 0][@"res_lut_param_2", 0] as DataModel.Xml.XmlWrapperArrFloat;
                }
            }
            /// <summary>
            /// Protected. Instances come from Get.
            /// </summary>
            protected EISReserve(ISPBaseModel model,  DataModel.Xml.XmlWrapper node):base(model,  node)
            {
            }
            /// <summary>
            /// Accepts "1.0", "1.1" and "1.2", each mapped to its own reserve class.
            /// </summary>
            static public EISReserve Get(ISPBaseModel model, DataModel.Xml.XmlWrapper node, Version version)
            {
               EISReserve Ret = null;
               // Example: Version 1.0 produces "1.0" and an EIS_1_0_0Reserve. Version 3.0 falls to
               // default and throws.
               switch (string.Format("{0}.{1}", version.Major, version.Minor))
                {
                    case "1.1":
                        Ret = new EIS_1_1_0Reserve(model , node);
                        break;
                    case "1.0":
                        Ret = new EIS_1_0_0Reserve(model , node);
                        break;
                    // Version "1.2" maps to EIS_1_2_0Reserve.
                    case "1.2":
                        Ret = new EIS_1_2_0Reserve(model , node);
                        break;
                    default:
                        throw new Exception(string.Format("Wrong Module Version {0}", version));
                }
                return Ret;
            }
        }  
        // TModuleReserve
        public class EIS_1_1_0Reserve : EISReserve
        {
            /// <summary>
            /// EIS_1_1_0Reserve exposes separate x and y margins, where EIS_1_0_0Reserve exposes a
            /// single virtual_margin.
            /// </summary>
            public DataModel.Xml.XmlWrapperFloat general_0_minimal_total_margin_x
            {
                get
                {
                    return Node[@"general", 0][@"minimal_total_margin_x", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            public DataModel.Xml.XmlWrapperFloat general_0_minimal_total_margin_y
            {
                get
                {
                    return Node[@"general", 0][@"minimal_total_margin_y", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            /// <summary>
            /// gyro_frequency has the same path in 1.0 and 1.1 but is declared in each class
            /// separately. Reaching it from an EISReserve reference needs a cast.
            /// </summary>
            public DataModel.Xml.XmlWrapperFix general_0_gyro_frequency
            {
                get
                {
                    return Node[@"general", 0][@"gyro_frequency", 0] as DataModel.Xml.XmlWrapperFix;
                }
            }
            /// <summary>
            /// This third lookup table is only in 1.1. It returns an ArrFix wrapper, while the
            /// first two tables use ArrFloat.
            /// </summary>
            public DataModel.Xml.XmlWrapperArrFix general_0_res_lut_param_3_tab_1_res_lut_param_3
            {
                get
                {
                    return Node[@"general", 0][@"res_lut_param_3_tab", 0][@"res_lut_param_3", 0] as DataModel.Xml.XmlWrapperArrFix;
                }
            }
            /// <summary>
            /// The timing group in 1.1 holds four Fix offsets and four Float thresholds. Each is
            /// read from the first "timing" child.
            /// </summary>
            public DataModel.Xml.XmlWrapperFix timing_0_s3d_offset_1
            {
                get
                {
                    return Node[@"timing", 0][@"s3d_offset_1", 0] as DataModel.Xml.XmlWrapperFix;
                }
            }
            public DataModel.Xml.XmlWrapperFix timing_0_s3d_offset_2
            {
                get
                {
                    return Node[@"timing", 0][@"s3d_offset_2", 0] as DataModel.Xml.XmlWrapperFix;
                }
            }
            public DataModel.Xml.XmlWrapperFix timing_0_s3d_offset_3
            {
                get
                {
                    return Node[@"timing", 0][@"s3d_offset_3", 0] as DataModel.Xml.XmlWrapperFix;
                }
            }
            public DataModel.Xml.XmlWrapperFix timing_0_s3d_offset_4
            {
                get
                {
                    return Node[@"timing", 0][@"s3d_offset_4", 0] as DataModel.Xml.XmlWrapperFix;
                }
            }
            public DataModel.Xml.XmlWrapperFloat timing_0_s3d_threshold_1
            {
                get
                {
                    return Node[@"timing", 0][@"s3d_threshold_1", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            public DataModel.Xml.XmlWrapperFloat timing_0_s3d_threshold_2
            {
                get
                {
                    return Node[@"timing", 0][@"s3d_threshold_2", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            public DataModel.Xml.XmlWrapperFloat timing_0_s3d_threshold_3
            {
                get
                {
                    return Node[@"timing", 0][@"s3d_threshold_3", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            /// <summary>
            /// The fourth threshold carries an "_ext" suffix in its element name. The getter uses
            /// that exact name, so the suffix must match the tree.
            /// </summary>
            public DataModel.Xml.XmlWrapperFloat timing_0_s3d_threshold_4_ext
            {
                get
                {
                    return Node[@"timing", 0][@"s3d_threshold_4_ext", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            /// <summary>
            /// The blur_masking group exists only in 1.1. Its enable flag is a Fix wrapper, while
            /// the remaining members are Float.
            /// </summary>
            public DataModel.Xml.XmlWrapperFix blur_masking_0_enable
            {
                get
                {
                    return Node[@"blur_masking", 0][@"enable", 0] as DataModel.Xml.XmlWrapperFix;
                }
            }
            public DataModel.Xml.XmlWrapperFloat blur_masking_0_min_strength
            {
                get
                {
                    return Node[@"blur_masking", 0][@"min_strength", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            /// <summary>
            /// exposure_time_th is read like any other Float. The code attaches no unit to it.
            /// </summary>
            public DataModel.Xml.XmlWrapperFloat blur_masking_0_exposure_time_th
            {
                get
                {
                    return Node[@"blur_masking", 0][@"exposure_time_th", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            /// <summary>
            /// start_decrease_at_blur and end_decrease_at_blur are independent lookups. The code
            /// does not check their order.
            /// </summary>
            public DataModel.Xml.XmlWrapperFloat blur_masking_0_start_decrease_at_blur
            {
                get
                {
                    return Node[@"blur_masking", 0][@"start_decrease_at_blur", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            public DataModel.Xml.XmlWrapperFloat blur_masking_0_end_decrease_at_blur
            {
                get
                {
                    return Node[@"blur_masking", 0][@"end_decrease_at_blur", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            /// <summary>
            /// The two blur_masking_res parameters sit inside the blur_masking group, not under
            /// "general".
            /// </summary>
            public DataModel.Xml.XmlWrapperFloat blur_masking_0_blur_masking_res1
            {
                get
                {
                    return Node[@"blur_masking", 0][@"blur_masking_res1", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            public DataModel.Xml.XmlWrapperFloat blur_masking_0_blur_masking_res2
            {
                get
                {
                    return Node[@"blur_masking", 0][@"blur_masking_res2", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            /// <summary>
            /// Reached from EISReserve.Get for version "1.1".
            /// </summary>
            internal EIS_1_1_0Reserve(ISPBaseModel model,  DataModel.Xml.XmlWrapper node):base(model,  node)
            {
            }
        }  
        // TModuleReserve
        public class EIS_1_0_0Reserve : EISReserve
        {
            /// <summary>
            /// EIS_1_0_0Reserve has virtual_margin and gyro_pixel_scale under "general", which the
            /// 1.1 class does not declare.
            /// </summary>
            public DataModel.Xml.XmlWrapperFloat general_0_virtual_margin
            {
                get
                {
                    return Node[@"general", 0][@"virtual_margin", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            public DataModel.Xml.XmlWrapperFix general_0_gyro_frequency
            {
                get
                {
                    return Node[@"general", 0][@"gyro_frequency", 0] as DataModel.Xml.XmlWrapperFix;
                }
            }
            public DataModel.Xml.XmlWrapperFloat general_0_gyro_pixel_scale
            {
                get
                {
                    return Node[@"general", 0][@"gyro_pixel_scale", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            /// <summary>
            /// The s3d timing members repeat the 1.1 names, paths and wrapper types.
            /// </summary>
            public DataModel.Xml.XmlWrapperFix timing_0_s3d_offset_1
            {
                get
                {
                    return Node[@"timing", 0][@"s3d_offset_1", 0] as DataModel.Xml.XmlWrapperFix;
                }
            }
            public DataModel.Xml.XmlWrapperFix timing_0_s3d_offset_2
            {
                get
                {
                    return Node[@"timing", 0][@"s3d_offset_2", 0] as DataModel.Xml.XmlWrapperFix;
                }
            }
            public DataModel.Xml.XmlWrapperFix timing_0_s3d_offset_3
            {
                get
                {
                    return Node[@"timing", 0][@"s3d_offset_3", 0] as DataModel.Xml.XmlWrapperFix;
                }
            }
            public DataModel.Xml.XmlWrapperFix timing_0_s3d_offset_4
            {
                get
                {
                    return Node[@"timing", 0][@"s3d_offset_4", 0] as DataModel.Xml.XmlWrapperFix;
                }
            }
            public DataModel.Xml.XmlWrapperFloat timing_0_s3d_threshold_1
            {
                get
                {
                    return Node[@"timing", 0][@"s3d_threshold_1", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            public DataModel.Xml.XmlWrapperFloat timing_0_s3d_threshold_2
            {
                get
                {
                    return Node[@"timing", 0][@"s3d_threshold_2", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            public DataModel.Xml.XmlWrapperFloat timing_0_s3d_threshold_3
            {
                get
                {
                    return Node[@"timing", 0][@"s3d_threshold_3", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            public DataModel.Xml.XmlWrapperFloat timing_0_s3d_threshold_4_ext
            {
                get
                {
                    return Node[@"timing", 0][@"s3d_threshold_4_ext", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            /// <summary>
            /// The rs offsets and thresholds exist only in 1.0. They follow the same pattern as the
            /// s3d members: Fix offsets, Float thresholds, and an "_ext" fourth threshold.
            /// </summary>
            public DataModel.Xml.XmlWrapperFix timing_0_rs_offset_1
            {
                get
                {
                    return Node[@"timing", 0][@"rs_offset_1", 0] as DataModel.Xml.XmlWrapperFix;
                }
            }
            public DataModel.Xml.XmlWrapperFix timing_0_rs_offset_2
            {
                get
                {
                    return Node[@"timing", 0][@"rs_offset_2", 0] as DataModel.Xml.XmlWrapperFix;
                }
            }
            public DataModel.Xml.XmlWrapperFix timing_0_rs_offset_3
            {
                get
                {
                    return Node[@"timing", 0][@"rs_offset_3", 0] as DataModel.Xml.XmlWrapperFix;
                }
            }
            public DataModel.Xml.XmlWrapperFix timing_0_rs_offset_4
            {
                get
                {
                    return Node[@"timing", 0][@"rs_offset_4", 0] as DataModel.Xml.XmlWrapperFix;
                }
            }
            public DataModel.Xml.XmlWrapperFloat timing_0_rs_threshold_1
            {
                get
                {
                    return Node[@"timing", 0][@"rs_threshold_1", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            public DataModel.Xml.XmlWrapperFloat timing_0_rs_threshold_2
            {
                get
                {
                    return Node[@"timing", 0][@"rs_threshold_2", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            public DataModel.Xml.XmlWrapperFloat timing_0_rs_threshold_3
            {
                get
                {
                    return Node[@"timing", 0][@"rs_threshold_3", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            public DataModel.Xml.XmlWrapperFloat timing_0_rs_threshold_4_ext
            {
                get
                {
                    return Node[@"timing", 0][@"rs_threshold_4_ext", 0] as DataModel.Xml.XmlWrapperFloat;
                }
            }
            /// <summary>
            /// Reached from EISReserve.Get for version "1.0".
            /// </summary>
            internal EIS_1_0_0Reserve(ISPBaseModel model,  DataModel.Xml.XmlWrapper node):base(model,  node)
            {
            }
        }  

}
