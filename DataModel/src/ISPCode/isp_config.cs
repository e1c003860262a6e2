/*
 * Gives typed, read-only access to one tree of XML-backed configuration nodes, and chooses a
 * concrete subclass from a version number. Every property starts at the inherited Node and moves
 * down one child per level, passing the element name and position 0 at each step. It then casts
 * the last child with as to XmlWrapperFix, XmlWrapperString or XmlWrapperArrFix. The getters keep
 * no state and cache nothing, so each read repeats the whole walk and sees the tree as it is at
 * that moment. Instances come from the static Get, which builds a key from the version's major and
 * minor parts and constructs the matching subclass through the protected constructor.
 */
namespace DataModel.ISPCode {
    using DataModel.Xml;
    using System;
    
    
    /// <summary>
    /// Abstract base for the versioned config types. It adds no fields, only fixed paths into the
    /// node tree it inherits from XmlWrappersGroop. The class is abstract and its constructor is
    /// protected, so code outside the hierarchy gets an instance only through Get. Every subclass
    /// inherits the same set of paths. If a subclass's XML lacks one of these elements, the
    /// property still exists on it, and the result then depends on the XmlWrapper indexer, not on
    /// this class.
    /// </summary>
    public abstract class isp_config : XmlWrappersGroop {
        
        /// <summary>
        /// This is the only leaf two steps under Common: Node["Common", 0] gives the first Common
        /// child, then its first hnrpostprocessenable child is cast. Because the cast uses as, a
        /// node of another wrapper type comes back as null instead of throwing. Callers that
        /// dereference the result should allow for null.
        /// </summary>
        public XmlWrapperFix Common_0_hnrpostprocessenable {
            get {
                return this.Node["Common", 0]["hnrpostprocessenable", 0] as XmlWrapperFix;
            }
        }
        
        /// <summary>
        /// Three-step path Common → TopCfg → StartFrameIdx. Every level is read at position 0,
        /// whatever digits the property name carries, so only the first element of each name at
        /// each level is reached. The count of numbered segments in a name is one less than the
        /// number of steps: BPS has none, Common_0_hnrpostprocessenable has one, and this name has
        /// two.
        /// </summary>
        public XmlWrapperFix Common_0_TopCfg_1_StartFrameIdx {
            get {
                return this.Node["Common", 0]["TopCfg", 0]["StartFrameIdx", 0] as XmlWrapperFix;
            }
        }
        
        /// <summary>
        /// Sibling of StartFrameIdx under the same TopCfg node. The two are looked up
        /// independently, each getter walking Common and TopCfg again. Nothing here checks that the
        /// start index and the total count fit together.
        /// </summary>
        public XmlWrapperFix Common_0_TopCfg_1_TotalFrameNumber {
            get {
                return this.Node["Common", 0]["TopCfg", 0]["TotalFrameNumber", 0] as XmlWrapperFix;
            }
        }
        
        /// <summary>
        /// DigitalZoomEnable, DZStartX and DZStartY are three separate leaves. No getter makes the
        /// start coordinates depend on the enable flag, so any such rule has to live in the caller.
        /// </summary>
        public XmlWrapperFix Common_0_TopCfg_1_DigitalZoomEnable {
            get {
                return this.Node["Common", 0]["TopCfg", 0]["DigitalZoomEnable", 0] as XmlWrapperFix;
            }
        }
        
        /// <summary>
        /// Reading DZStartX and DZStartY together takes two full walks from Node. If the tree is
        /// changed between the two reads, the pair may come from different states.
        /// </summary>
        public XmlWrapperFix Common_0_TopCfg_1_DZStartX {
            get {
                return this.Node["Common", 0]["TopCfg", 0]["DZStartX", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix Common_0_TopCfg_1_DZStartY {
            get {
                return this.Node["Common", 0]["TopCfg", 0]["DZStartY", 0] as XmlWrapperFix;
            }
        }
        
        /// <summary>
        /// Leaves of Common → Tintless, held as XmlWrapperFix like the other scalars. They are
        /// ordinary values in the tree and play no part in Get, which picks a subclass only from
        /// the Version argument passed to it.
        /// </summary>
        public XmlWrapperFix Common_0_Tintless_1_MajorVersion {
            get {
                return this.Node["Common", 0]["Tintless", 0]["MajorVersion", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix Common_0_Tintless_1_MinorVersion {
            get {
                return this.Node["Common", 0]["Tintless", 0]["MinorVersion", 0] as XmlWrapperFix;
            }
        }
        
        /// <summary>
        /// Start of the Common → InputCropConfig block. The leaf here is Enable with a capital E,
        /// while the StatsFromConfig and MFNR blocks use enable. Each literal is passed to the
        /// indexer exactly as written, so copy it unchanged when adding or moving a property.
        /// </summary>
        public XmlWrapperFix Common_0_InputCropConfig_1_Enable {
            get {
                return this.Node["Common", 0]["InputCropConfig", 0]["Enable", 0] as XmlWrapperFix;
            }
        }
        
        /// <summary>
        /// The leaf names FirstPixel, LastPixel, FirstLine and LastLine recur under IFECropFDPath,
        /// IPECropVideo2Path and IPECropDisplay2Path. Only the parent literals tell these paths
        /// apart. When copying a getter, change its middle segment as well as its property name, or
        /// it will go on reading the Common crop values.
        /// </summary>
        public XmlWrapperFix Common_0_InputCropConfig_1_FirstPixel {
            get {
                return this.Node["Common", 0]["InputCropConfig", 0]["FirstPixel", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix Common_0_InputCropConfig_1_LastPixel {
            get {
                return this.Node["Common", 0]["InputCropConfig", 0]["LastPixel", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix Common_0_InputCropConfig_1_FirstLine {
            get {
                return this.Node["Common", 0]["InputCropConfig", 0]["FirstLine", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix Common_0_InputCropConfig_1_LastLine {
            get {
                return this.Node["Common", 0]["InputCropConfig", 0]["LastLine", 0] as XmlWrapperFix;
            }
        }
        
        /// <summary>
        /// Opens the IFE → IFEMNDownScalerFDPath block of nine scalar leaves. The same leaf set,
        /// minus the two chroma sample flags, appears under IPEMNDownScalerVideoPath and
        /// IPEMNDownScalerDisplayPath. Those are reached by different paths under IPE and are
        /// looked up separately from these.
        /// </summary>
        public XmlWrapperFix IFE_0_IFEMNDownScalerFDPath_1_lumaImgSizeChange {
            get {
                return this.Node["IFE", 0]["IFEMNDownScalerFDPath", 0]["lumaImgSizeChange", 0] as XmlWrapperFix;
            }
        }
        
        /// <summary>
        /// OutLumaWidth and OutLumaHeight are separate leaves read one at a time. A caller that
        /// needs both pays for two full walks from Node, and nothing here ties either value to
        /// lumaImgSizeChange.
        /// </summary>
        public XmlWrapperFix IFE_0_IFEMNDownScalerFDPath_1_OutLumaWidth {
            get {
                return this.Node["IFE", 0]["IFEMNDownScalerFDPath", 0]["OutLumaWidth", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix IFE_0_IFEMNDownScalerFDPath_1_OutLumaHeight {
            get {
                return this.Node["IFE", 0]["IFEMNDownScalerFDPath", 0]["OutLumaHeight", 0] as XmlWrapperFix;
            }
        }
        
        /// <summary>
        /// Only the FD path block has EnableChromaHorizSample and EnableChromaVertiSample. The two
        /// IPE downscaler blocks have no matching accessors.
        /// </summary>
        public XmlWrapperFix IFE_0_IFEMNDownScalerFDPath_1_EnableChromaHorizSample {
            get {
                return this.Node["IFE", 0]["IFEMNDownScalerFDPath", 0]["EnableChromaHorizSample", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix IFE_0_IFEMNDownScalerFDPath_1_EnableChromaVertiSample {
            get {
                return this.Node["IFE", 0]["IFEMNDownScalerFDPath", 0]["EnableChromaVertiSample", 0] as XmlWrapperFix;
            }
        }
        
        /// <summary>
        /// Leaf names in this block mix styles, such as OutLumaWidth beside v_cnt_init. The lookup
        /// key is the literal string, so a new getter must follow the XML element's spelling, not
        /// the property naming.
        /// </summary>
        public XmlWrapperFix IFE_0_IFEMNDownScalerFDPath_1_v_cnt_init {
            get {
                return this.Node["IFE", 0]["IFEMNDownScalerFDPath", 0]["v_cnt_init", 0] as XmlWrapperFix;
            }
        }
        
        /// <summary>
        /// h_cnt_init and v_cnt_init, like rounding_option_h and rounding_option_v, are independent
        /// scalars. The order of the getters is only layout and has no effect on lookup.
        /// </summary>
        public XmlWrapperFix IFE_0_IFEMNDownScalerFDPath_1_h_cnt_init {
            get {
                return this.Node["IFE", 0]["IFEMNDownScalerFDPath", 0]["h_cnt_init", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix IFE_0_IFEMNDownScalerFDPath_1_rounding_option_h {
            get {
                return this.Node["IFE", 0]["IFEMNDownScalerFDPath", 0]["rounding_option_h", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix IFE_0_IFEMNDownScalerFDPath_1_rounding_option_v {
            get {
                return this.Node["IFE", 0]["IFEMNDownScalerFDPath", 0]["rounding_option_v", 0] as XmlWrapperFix;
            }
        }
        
        /// <summary>
        /// The crop blocks under IFE and IPE use CropEnable, while Common → InputCropConfig uses
        /// Enable for the same slot in its block. Keep that difference when adding a crop path.
        /// </summary>
        public XmlWrapperFix IFE_0_IFECropFDPath_1_CropEnable {
            get {
                return this.Node["IFE", 0]["IFECropFDPath", 0]["CropEnable", 0] as XmlWrapperFix;
            }
        }
        
        /// <summary>
        /// This class never compares FirstPixel with LastPixel or FirstLine with LastLine, in this
        /// block or in any other crop block. An empty or inverted window reaches callers as stored.
        /// </summary>
        public XmlWrapperFix IFE_0_IFECropFDPath_1_FirstPixel {
            get {
                return this.Node["IFE", 0]["IFECropFDPath", 0]["FirstPixel", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix IFE_0_IFECropFDPath_1_LastPixel {
            get {
                return this.Node["IFE", 0]["IFECropFDPath", 0]["LastPixel", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix IFE_0_IFECropFDPath_1_FirstLine {
            get {
                return this.Node["IFE", 0]["IFECropFDPath", 0]["FirstLine", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix IFE_0_IFECropFDPath_1_LastLine {
            get {
                return this.Node["IFE", 0]["IFECropFDPath", 0]["LastLine", 0] as XmlWrapperFix;
            }
        }
        
        /// <summary>
        /// IFE → IFERnDClampFDPath holds six scalar leaves: nBitsOut plus paired Y and C pattern
        /// and interleave values. All are typed XmlWrapperFix, so even the pattern leaves come back
        /// as single scalars, not arrays.
        /// </summary>
        public XmlWrapperFix IFE_0_IFERnDClampFDPath_1_RnDClampEn {
            get {
                return this.Node["IFE", 0]["IFERnDClampFDPath", 0]["RnDClampEn", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix IFE_0_IFERnDClampFDPath_1_nBitsOut {
            get {
                return this.Node["IFE", 0]["IFERnDClampFDPath", 0]["nBitsOut", 0] as XmlWrapperFix;
            }
        }
        
        /// <summary>
        /// roundingPatternY and interleavedY each have a C leaf with the same stem, read by their
        /// own getters further down. Editing one side does not touch the other.
        /// </summary>
        public XmlWrapperFix IFE_0_IFERnDClampFDPath_1_roundingPatternY {
            get {
                return this.Node["IFE", 0]["IFERnDClampFDPath", 0]["roundingPatternY", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix IFE_0_IFERnDClampFDPath_1_interleavedY {
            get {
                return this.Node["IFE", 0]["IFERnDClampFDPath", 0]["interleavedY", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix IFE_0_IFERnDClampFDPath_1_roundingPatternC {
            get {
                return this.Node["IFE", 0]["IFERnDClampFDPath", 0]["roundingPatternC", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix IFE_0_IFERnDClampFDPath_1_interleavedC {
            get {
                return this.Node["IFE", 0]["IFERnDClampFDPath", 0]["interleavedC", 0] as XmlWrapperFix;
            }
        }
        
        /// <summary>
        /// Unlike the other accessors, this one stops one level down and casts the whole BPS
        /// element to XmlWrapperString. Callers get that node as a single string wrapper, and no
        /// typed children under it are exposed here. If the BPS node was built as another wrapper
        /// type, the as cast gives null.
        /// </summary>
        public XmlWrapperString BPS {
            get {
                return this.Node["BPS", 0] as XmlWrapperString;
            }
        }
        
        /// <summary>
        /// The second of the two string-typed accessors: IPE → NPSCfg is taken as XmlWrapperString,
        /// while its siblings under IPE are read as XmlWrapperFix. Changing the wrapper type in
        /// either direction changes what callers receive, including null when the node's actual
        /// type does not match.
        /// </summary>
        public XmlWrapperString IPE_0_NPSCfg {
            get {
                return this.Node["IPE", 0]["NPSCfg", 0] as XmlWrapperString;
            }
        }
        
        /// <summary>
        /// The upscaler's Enable, OutputWidth and OutputHeight are three independent leaves. No
        /// getter derives the output size or checks it against the downscaler outputs.
        /// </summary>
        public XmlWrapperFix IPE_0_IPEUpscalerCfg_1_Enable {
            get {
                return this.Node["IPE", 0]["IPEUpscalerCfg", 0]["Enable", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix IPE_0_IPEUpscalerCfg_1_OutputWidth {
            get {
                return this.Node["IPE", 0]["IPEUpscalerCfg", 0]["OutputWidth", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix IPE_0_IPEUpscalerCfg_1_OutputHeight {
            get {
                return this.Node["IPE", 0]["IPEUpscalerCfg", 0]["OutputHeight", 0] as XmlWrapperFix;
            }
        }
        
        /// <summary>
        /// IPE → IPEMNDownScalerVideoPath has the FD path's leaf set without the chroma sample
        /// flags. It is listed next to IPECropVideo2Path, but only the naming pairs them; each
        /// getter is a separate lookup.
        /// </summary>
        public XmlWrapperFix IPE_0_IPEMNDownScalerVideoPath_1_lumaImgSizeChange {
            get {
                return this.Node["IPE", 0]["IPEMNDownScalerVideoPath", 0]["lumaImgSizeChange", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix IPE_0_IPEMNDownScalerVideoPath_1_OutLumaWidth {
            get {
                return this.Node["IPE", 0]["IPEMNDownScalerVideoPath", 0]["OutLumaWidth", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix IPE_0_IPEMNDownScalerVideoPath_1_OutLumaHeight {
            get {
                return this.Node["IPE", 0]["IPEMNDownScalerVideoPath", 0]["OutLumaHeight", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix IPE_0_IPEMNDownScalerVideoPath_1_v_cnt_init {
            get {
                return this.Node["IPE", 0]["IPEMNDownScalerVideoPath", 0]["v_cnt_init", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix IPE_0_IPEMNDownScalerVideoPath_1_h_cnt_init {
            get {
                return this.Node["IPE", 0]["IPEMNDownScalerVideoPath", 0]["h_cnt_init", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix IPE_0_IPEMNDownScalerVideoPath_1_rounding_option_h {
            get {
                return this.Node["IPE", 0]["IPEMNDownScalerVideoPath", 0]["rounding_option_h", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix IPE_0_IPEMNDownScalerVideoPath_1_rounding_option_v {
            get {
                return this.Node["IPE", 0]["IPEMNDownScalerVideoPath", 0]["rounding_option_v", 0] as XmlWrapperFix;
            }
        }
        
        /// <summary>
        /// Crop leaves for the video path sit in IPECropVideo2Path. The element name ends in 2
        /// while the downscaler block does not, and each literal must be kept exactly as written.
        /// </summary>
        public XmlWrapperFix IPE_0_IPECropVideo2Path_1_CropEnable {
            get {
                return this.Node["IPE", 0]["IPECropVideo2Path", 0]["CropEnable", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix IPE_0_IPECropVideo2Path_1_FirstPixel {
            get {
                return this.Node["IPE", 0]["IPECropVideo2Path", 0]["FirstPixel", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix IPE_0_IPECropVideo2Path_1_LastPixel {
            get {
                return this.Node["IPE", 0]["IPECropVideo2Path", 0]["LastPixel", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix IPE_0_IPECropVideo2Path_1_FirstLine {
            get {
                return this.Node["IPE", 0]["IPECropVideo2Path", 0]["FirstLine", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix IPE_0_IPECropVideo2Path_1_LastLine {
            get {
                return this.Node["IPE", 0]["IPECropVideo2Path", 0]["LastLine", 0] as XmlWrapperFix;
            }
        }
        
        /// <summary>
        /// The display path mirrors the video path leaf for leaf. Only the second literal differs,
        /// so check that segment first when extending or copying these blocks.
        /// </summary>
        public XmlWrapperFix IPE_0_IPEMNDownScalerDisplayPath_1_lumaImgSizeChange {
            get {
                return this.Node["IPE", 0]["IPEMNDownScalerDisplayPath", 0]["lumaImgSizeChange", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix IPE_0_IPEMNDownScalerDisplayPath_1_OutLumaWidth {
            get {
                return this.Node["IPE", 0]["IPEMNDownScalerDisplayPath", 0]["OutLumaWidth", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix IPE_0_IPEMNDownScalerDisplayPath_1_OutLumaHeight {
            get {
                return this.Node["IPE", 0]["IPEMNDownScalerDisplayPath", 0]["OutLumaHeight", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix IPE_0_IPEMNDownScalerDisplayPath_1_v_cnt_init {
            get {
                return this.Node["IPE", 0]["IPEMNDownScalerDisplayPath", 0]["v_cnt_init", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix IPE_0_IPEMNDownScalerDisplayPath_1_h_cnt_init {
            get {
                return this.Node["IPE", 0]["IPEMNDownScalerDisplayPath", 0]["h_cnt_init", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix IPE_0_IPEMNDownScalerDisplayPath_1_rounding_option_h {
            get {
                return this.Node["IPE", 0]["IPEMNDownScalerDisplayPath", 0]["rounding_option_h", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix IPE_0_IPEMNDownScalerDisplayPath_1_rounding_option_v {
            get {
                return this.Node["IPE", 0]["IPEMNDownScalerDisplayPath", 0]["rounding_option_v", 0] as XmlWrapperFix;
            }
        }
        
        /// <summary>
        /// IPECropDisplay2Path has the same five leaves as IPECropVideo2Path, reached under a
        /// different second-level name.
        /// </summary>
        public XmlWrapperFix IPE_0_IPECropDisplay2Path_1_CropEnable {
            get {
                return this.Node["IPE", 0]["IPECropDisplay2Path", 0]["CropEnable", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix IPE_0_IPECropDisplay2Path_1_FirstPixel {
            get {
                return this.Node["IPE", 0]["IPECropDisplay2Path", 0]["FirstPixel", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix IPE_0_IPECropDisplay2Path_1_LastPixel {
            get {
                return this.Node["IPE", 0]["IPECropDisplay2Path", 0]["LastPixel", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix IPE_0_IPECropDisplay2Path_1_FirstLine {
            get {
                return this.Node["IPE", 0]["IPECropDisplay2Path", 0]["FirstLine", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix IPE_0_IPECropDisplay2Path_1_LastLine {
            get {
                return this.Node["IPE", 0]["IPECropDisplay2Path", 0]["LastLine", 0] as XmlWrapperFix;
            }
        }
        
        /// <summary>
        /// LRME mixes depths. Lrme sits under ModuleEnable, three steps from Node, while
        /// RANSAC_method is a direct child of LRME, two steps down. The property names show this by
        /// their number of numbered segments.
        /// </summary>
        public XmlWrapperFix LRME_0_ModuleEnable_1_Lrme {
            get {
                return this.Node["LRME", 0]["ModuleEnable", 0]["Lrme", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix LRME_0_RANSAC_method {
            get {
                return this.Node["LRME", 0]["RANSAC_method", 0] as XmlWrapperFix;
            }
        }
        
        /// <summary>
        /// PDPC_CFGV1 has two nested pairs, PD_OFFSET and BLOCK_DIM, plus the direct leaves
        /// PIX_COUNT and PIX_COORDS. The CFGV1 suffix is part of the element literal and has no
        /// connection to the Version passed to Get.
        /// </summary>
        public XmlWrapperFix PDPC_CFGV1_0_PD_OFFSET_1_Horizontal {
            get {
                return this.Node["PDPC_CFGV1", 0]["PD_OFFSET", 0]["Horizontal", 0] as XmlWrapperFix;
            }
        }
        
        /// <summary>
        /// Horizontal and Vertical under PD_OFFSET, like Width and Height under BLOCK_DIM, are
        /// available only as separate scalar leaves.
        /// </summary>
        public XmlWrapperFix PDPC_CFGV1_0_PD_OFFSET_1_Vertical {
            get {
                return this.Node["PDPC_CFGV1", 0]["PD_OFFSET", 0]["Vertical", 0] as XmlWrapperFix;
            }
        }
        
        /// <summary>
        /// PIX_COUNT is a scalar kept apart from PIX_COORDS. No getter compares it with the number
        /// of entries in the coordinate array, so the two can disagree in the XML without anything
        /// here noticing.
        /// </summary>
        public XmlWrapperFix PDPC_CFGV1_0_PIX_COUNT {
            get {
                return this.Node["PDPC_CFGV1", 0]["PIX_COUNT", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix PDPC_CFGV1_0_BLOCK_DIM_1_Width {
            get {
                return this.Node["PDPC_CFGV1", 0]["BLOCK_DIM", 0]["Width", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix PDPC_CFGV1_0_BLOCK_DIM_1_Height {
            get {
                return this.Node["PDPC_CFGV1", 0]["BLOCK_DIM", 0]["Height", 0] as XmlWrapperFix;
            }
        }
        
        /// <summary>
        /// First array accessor: the node is cast to XmlWrapperArrFix, so callers get the element
        /// as one array wrapper, not as one child per entry. A node of scalar type at this path
        /// comes back as null.
        /// </summary>
        public XmlWrapperArrFix PDPC_CFGV1_0_PIX_COORDS {
            get {
                return this.Node["PDPC_CFGV1", 0]["PIX_COORDS", 0] as XmlWrapperArrFix;
            }
        }
        
        /// <summary>
        /// MFNR → AnchorPick holds enable and desiredAnchorIndex as separate leaves. This class
        /// puts no bound on the index and does not relate it to the frame count under Common →
        /// TopCfg.
        /// </summary>
        public XmlWrapperFix MFNR_0_AnchorPick_1_enable {
            get {
                return this.Node["MFNR", 0]["AnchorPick", 0]["enable", 0] as XmlWrapperFix;
            }
        }
        
        /// <summary>
        /// Whether desiredAnchorIndex is used when enable is off is not decided anywhere in this
        /// class; both values are returned as stored.
        /// </summary>
        public XmlWrapperFix MFNR_0_AnchorPick_1_desiredAnchorIndex {
            get {
                return this.Node["MFNR", 0]["AnchorPick", 0]["desiredAnchorIndex", 0] as XmlWrapperFix;
            }
        }
        
        /// <summary>
        /// Scale_X and Scale_Y under MFNR → Registration are both XmlWrapperFix. Each getter walks
        /// MFNR and Registration again from Node.
        /// </summary>
        public XmlWrapperFix MFNR_0_Registration_1_Scale_X {
            get {
                return this.Node["MFNR", 0]["Registration", 0]["Scale_X", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix MFNR_0_Registration_1_Scale_Y {
            get {
                return this.Node["MFNR", 0]["Registration", 0]["Scale_Y", 0] as XmlWrapperFix;
            }
        }
        
        /// <summary>
        /// UseModifiedGain is a direct child of MFNR, two steps down, unlike the AnchorPick and
        /// Registration leaves beside it.
        /// </summary>
        public XmlWrapperFix MFNR_0_UseModifiedGain {
            get {
                return this.Node["MFNR", 0]["UseModifiedGain", 0] as XmlWrapperFix;
            }
        }
        
        /// <summary>
        /// StatsAdditionalCfg holds hdr_be_field_sel and hdr_bhist_field_sel directly. Leaves with
        /// the same names also sit under StatsFromConfig → HDR_BayerExposure. The paths differ, so
        /// each is looked up on its own, and code that reads one must pick the parent it means.
        /// </summary>
        public XmlWrapperFix StatsAdditionalCfg_0_hdr_be_field_sel {
            get {
                return this.Node["StatsAdditionalCfg", 0]["hdr_be_field_sel", 0] as XmlWrapperFix;
            }
        }
        
        /// <summary>
        /// Compare this with the same-named leaf at StatsFromConfig → HDR_BayerExposure →
        /// hdr_bhist_field_sel. This getter reads only the StatsAdditionalCfg copy.
        /// </summary>
        public XmlWrapperFix StatsAdditionalCfg_0_hdr_bhist_field_sel {
            get {
                return this.Node["StatsAdditionalCfg", 0]["hdr_bhist_field_sel", 0] as XmlWrapperFix;
            }
        }
        
        /// <summary>
        /// Start of the StatsFromConfig section, which covers every remaining property. Each
        /// sub-block opens with a lowercase enable leaf, followed by offsets, region counts and
        /// selectors. Every getter walks StatsFromConfig, then the sub-block, then the leaf, from
        /// the start.
        /// </summary>
        public XmlWrapperFix StatsFromConfig_0_HDR_Bhist_1_enable {
            get {
                return this.Node["StatsFromConfig", 0]["HDR_Bhist", 0]["enable", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_HDR_Bhist_1_hdr_bhist_chan_sel {
            get {
                return this.Node["StatsFromConfig", 0]["HDR_Bhist", 0]["hdr_bhist_chan_sel", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_HDR_Bhist_1_hdr_bhist_roi_h_offset {
            get {
                return this.Node["StatsFromConfig", 0]["HDR_Bhist", 0]["hdr_bhist_roi_h_offset", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_HDR_Bhist_1_hdr_bhist_roi_v_offset {
            get {
                return this.Node["StatsFromConfig", 0]["HDR_Bhist", 0]["hdr_bhist_roi_v_offset", 0] as XmlWrapperFix;
            }
        }
        
        /// <summary>
        /// HDR_Bhist has region counts but no region width or height leaves, unlike
        /// HDR_BayerExposure below. Any size derived from these counts has to be computed by the
        /// caller.
        /// </summary>
        public XmlWrapperFix StatsFromConfig_0_HDR_Bhist_1_hdr_bhist_rgn_h_num {
            get {
                return this.Node["StatsFromConfig", 0]["HDR_Bhist", 0]["hdr_bhist_rgn_h_num", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_HDR_Bhist_1_hdr_bhist_rgn_v_num {
            get {
                return this.Node["StatsFromConfig", 0]["HDR_Bhist", 0]["hdr_bhist_rgn_v_num", 0] as XmlWrapperFix;
            }
        }
        
        /// <summary>
        /// HDR_BayerExposure is the widest scalar block in the section. It holds site and field
        /// selectors, ROI offsets, region size and counts, four high and four low thresholds, and
        /// output and sampling controls, plus one array of Y coefficients.
        /// </summary>
        public XmlWrapperFix StatsFromConfig_0_HDR_BayerExposure_1_enable {
            get {
                return this.Node["StatsFromConfig", 0]["HDR_BayerExposure", 0]["enable", 0] as XmlWrapperFix;
            }
        }
        
        /// <summary>
        /// The two site selectors, hdr_stats_site_sel and hdr_be_site_sel, differ by one token.
        /// Check the literal carefully when editing either getter.
        /// </summary>
        public XmlWrapperFix StatsFromConfig_0_HDR_BayerExposure_1_hdr_stats_site_sel {
            get {
                return this.Node["StatsFromConfig", 0]["HDR_BayerExposure", 0]["hdr_stats_site_sel", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_HDR_BayerExposure_1_hdr_be_site_sel {
            get {
                return this.Node["StatsFromConfig", 0]["HDR_BayerExposure", 0]["hdr_be_site_sel", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_HDR_BayerExposure_1_hdr_be_field_sel {
            get {
                return this.Node["StatsFromConfig", 0]["HDR_BayerExposure", 0]["hdr_be_field_sel", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_HDR_BayerExposure_1_hdr_bhist_field_sel {
            get {
                return this.Node["StatsFromConfig", 0]["HDR_BayerExposure", 0]["hdr_bhist_field_sel", 0] as XmlWrapperFix;
            }
        }
        
        /// <summary>
        /// Offset, region size and region count are independent leaves. Nothing here checks that
        /// the offset plus count times size stays within the frame, so a caller that changes one
        /// value must keep the others consistent itself.
        /// </summary>
        public XmlWrapperFix StatsFromConfig_0_HDR_BayerExposure_1_be_roi_h_offset {
            get {
                return this.Node["StatsFromConfig", 0]["HDR_BayerExposure", 0]["be_roi_h_offset", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_HDR_BayerExposure_1_be_roi_v_offset {
            get {
                return this.Node["StatsFromConfig", 0]["HDR_BayerExposure", 0]["be_roi_v_offset", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_HDR_BayerExposure_1_be_rgn_width {
            get {
                return this.Node["StatsFromConfig", 0]["HDR_BayerExposure", 0]["be_rgn_width", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_HDR_BayerExposure_1_be_rgn_height {
            get {
                return this.Node["StatsFromConfig", 0]["HDR_BayerExposure", 0]["be_rgn_height", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_HDR_BayerExposure_1_be_rgn_h_num {
            get {
                return this.Node["StatsFromConfig", 0]["HDR_BayerExposure", 0]["be_rgn_h_num", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_HDR_BayerExposure_1_be_rgn_v_num {
            get {
                return this.Node["StatsFromConfig", 0]["HDR_BayerExposure", 0]["be_rgn_v_num", 0] as XmlWrapperFix;
            }
        }
        
        /// <summary>
        /// Thresholds come as per-channel leaves for r, gr, gb and b, each with a high (Hthr) and a
        /// low (Lthr) form, eight getters in all. The same shape repeats under Tintless_BG and
        /// AWB_BG with prefixed names.
        /// </summary>
        public XmlWrapperFix StatsFromConfig_0_HDR_BayerExposure_1_be_sat_Hthr_r {
            get {
                return this.Node["StatsFromConfig", 0]["HDR_BayerExposure", 0]["be_sat_Hthr_r", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_HDR_BayerExposure_1_be_sat_Hthr_gr {
            get {
                return this.Node["StatsFromConfig", 0]["HDR_BayerExposure", 0]["be_sat_Hthr_gr", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_HDR_BayerExposure_1_be_sat_Hthr_gb {
            get {
                return this.Node["StatsFromConfig", 0]["HDR_BayerExposure", 0]["be_sat_Hthr_gb", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_HDR_BayerExposure_1_be_sat_Hthr_b {
            get {
                return this.Node["StatsFromConfig", 0]["HDR_BayerExposure", 0]["be_sat_Hthr_b", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_HDR_BayerExposure_1_be_sat_Lthr_r {
            get {
                return this.Node["StatsFromConfig", 0]["HDR_BayerExposure", 0]["be_sat_Lthr_r", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_HDR_BayerExposure_1_be_sat_Lthr_gr {
            get {
                return this.Node["StatsFromConfig", 0]["HDR_BayerExposure", 0]["be_sat_Lthr_gr", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_HDR_BayerExposure_1_be_sat_Lthr_gb {
            get {
                return this.Node["StatsFromConfig", 0]["HDR_BayerExposure", 0]["be_sat_Lthr_gb", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_HDR_BayerExposure_1_be_sat_Lthr_b {
            get {
                return this.Node["StatsFromConfig", 0]["HDR_BayerExposure", 0]["be_sat_Lthr_b", 0] as XmlWrapperFix;
            }
        }
        
        /// <summary>
        /// be_pix_exp_sel, be_HDR_selection and be_zHDR_first_rb_exp have no counterparts in
        /// Tintless_BG or AWB_BG.
        /// </summary>
        public XmlWrapperFix StatsFromConfig_0_HDR_BayerExposure_1_be_pix_exp_sel {
            get {
                return this.Node["StatsFromConfig", 0]["HDR_BayerExposure", 0]["be_pix_exp_sel", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_HDR_BayerExposure_1_be_HDR_selection {
            get {
                return this.Node["StatsFromConfig", 0]["HDR_BayerExposure", 0]["be_HDR_selection", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_HDR_BayerExposure_1_be_zHDR_first_rb_exp {
            get {
                return this.Node["StatsFromConfig", 0]["HDR_BayerExposure", 0]["be_zHDR_first_rb_exp", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_HDR_BayerExposure_1_be_sat_output_enable {
            get {
                return this.Node["StatsFromConfig", 0]["HDR_BayerExposure", 0]["be_sat_output_enable", 0] as XmlWrapperFix;
            }
        }
        
        /// <summary>
        /// The first and last horizontal region widths are leaves separate from be_rgn_width. This
        /// class does not compute any one of them from the others.
        /// </summary>
        public XmlWrapperFix StatsFromConfig_0_HDR_BayerExposure_1_be_first_hor_rgn_width {
            get {
                return this.Node["StatsFromConfig", 0]["HDR_BayerExposure", 0]["be_first_hor_rgn_width", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_HDR_BayerExposure_1_be_last_hor_rgn_width {
            get {
                return this.Node["StatsFromConfig", 0]["HDR_BayerExposure", 0]["be_last_hor_rgn_width", 0] as XmlWrapperFix;
            }
        }
        
        /// <summary>
        /// be_shift_bits and be_region_sampling are scalars. Tintless_BG and AWB_BG repeat them
        /// under their own prefixes.
        /// </summary>
        public XmlWrapperFix StatsFromConfig_0_HDR_BayerExposure_1_be_shift_bits {
            get {
                return this.Node["StatsFromConfig", 0]["HDR_BayerExposure", 0]["be_shift_bits", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_HDR_BayerExposure_1_be_region_sampling {
            get {
                return this.Node["StatsFromConfig", 0]["HDR_BayerExposure", 0]["be_region_sampling", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_HDR_BayerExposure_1_be_Y_output_enable {
            get {
                return this.Node["StatsFromConfig", 0]["HDR_BayerExposure", 0]["be_Y_output_enable", 0] as XmlWrapperFix;
            }
        }
        
        /// <summary>
        /// The only array in this block, cast to XmlWrapperArrFix. Tintless_BG and AWB_BG each have
        /// one Y coeffs array in the same position, while the output-enable flag next to it stays a
        /// scalar.
        /// </summary>
        public XmlWrapperArrFix StatsFromConfig_0_HDR_BayerExposure_1_be_Y_coeffs {
            get {
                return this.Node["StatsFromConfig", 0]["HDR_BayerExposure", 0]["be_Y_coeffs", 0] as XmlWrapperArrFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_HDR_BayerExposure_1_be_g_sel {
            get {
                return this.Node["StatsFromConfig", 0]["HDR_BayerExposure", 0]["be_g_sel", 0] as XmlWrapperFix;
            }
        }
        
        /// <summary>
        /// Tintless_BG mirrors HDR_BayerExposure's region and threshold leaves with a bgrid_aec_
        /// prefix and adds bgrid_aec_en_quad_sync. It has no site or field selectors and no
        /// pix_exp_sel or HDR selection leaves.
        /// </summary>
        public XmlWrapperFix StatsFromConfig_0_Tintless_BG_1_enable {
            get {
                return this.Node["StatsFromConfig", 0]["Tintless_BG", 0]["enable", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_Tintless_BG_1_bgrid_aec_roi_h_offset {
            get {
                return this.Node["StatsFromConfig", 0]["Tintless_BG", 0]["bgrid_aec_roi_h_offset", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_Tintless_BG_1_bgrid_aec_roi_v_offset {
            get {
                return this.Node["StatsFromConfig", 0]["Tintless_BG", 0]["bgrid_aec_roi_v_offset", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_Tintless_BG_1_bgrid_aec_rgn_width {
            get {
                return this.Node["StatsFromConfig", 0]["Tintless_BG", 0]["bgrid_aec_rgn_width", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_Tintless_BG_1_bgrid_aec_rgn_height {
            get {
                return this.Node["StatsFromConfig", 0]["Tintless_BG", 0]["bgrid_aec_rgn_height", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_Tintless_BG_1_bgrid_aec_rgn_h_num {
            get {
                return this.Node["StatsFromConfig", 0]["Tintless_BG", 0]["bgrid_aec_rgn_h_num", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_Tintless_BG_1_bgrid_aec_rgn_v_num {
            get {
                return this.Node["StatsFromConfig", 0]["Tintless_BG", 0]["bgrid_aec_rgn_v_num", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_Tintless_BG_1_bgrid_aec_sat_Hthr_r {
            get {
                return this.Node["StatsFromConfig", 0]["Tintless_BG", 0]["bgrid_aec_sat_Hthr_r", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_Tintless_BG_1_bgrid_aec_sat_Hthr_gr {
            get {
                return this.Node["StatsFromConfig", 0]["Tintless_BG", 0]["bgrid_aec_sat_Hthr_gr", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_Tintless_BG_1_bgrid_aec_sat_Hthr_gb {
            get {
                return this.Node["StatsFromConfig", 0]["Tintless_BG", 0]["bgrid_aec_sat_Hthr_gb", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_Tintless_BG_1_bgrid_aec_sat_Hthr_b {
            get {
                return this.Node["StatsFromConfig", 0]["Tintless_BG", 0]["bgrid_aec_sat_Hthr_b", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_Tintless_BG_1_bgrid_aec_sat_Lthr_r {
            get {
                return this.Node["StatsFromConfig", 0]["Tintless_BG", 0]["bgrid_aec_sat_Lthr_r", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_Tintless_BG_1_bgrid_aec_sat_Lthr_gr {
            get {
                return this.Node["StatsFromConfig", 0]["Tintless_BG", 0]["bgrid_aec_sat_Lthr_gr", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_Tintless_BG_1_bgrid_aec_sat_Lthr_gb {
            get {
                return this.Node["StatsFromConfig", 0]["Tintless_BG", 0]["bgrid_aec_sat_Lthr_gb", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_Tintless_BG_1_bgrid_aec_sat_Lthr_b {
            get {
                return this.Node["StatsFromConfig", 0]["Tintless_BG", 0]["bgrid_aec_sat_Lthr_b", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_Tintless_BG_1_bgrid_aec_en_quad_sync {
            get {
                return this.Node["StatsFromConfig", 0]["Tintless_BG", 0]["bgrid_aec_en_quad_sync", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_Tintless_BG_1_bgrid_aec_sat_output_enable {
            get {
                return this.Node["StatsFromConfig", 0]["Tintless_BG", 0]["bgrid_aec_sat_output_enable", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_Tintless_BG_1_bgrid_aec_first_hor_rgn_width {
            get {
                return this.Node["StatsFromConfig", 0]["Tintless_BG", 0]["bgrid_aec_first_hor_rgn_width", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_Tintless_BG_1_bgrid_aec_last_hor_rgn_width {
            get {
                return this.Node["StatsFromConfig", 0]["Tintless_BG", 0]["bgrid_aec_last_hor_rgn_width", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_Tintless_BG_1_bgrid_aec_shift_bits {
            get {
                return this.Node["StatsFromConfig", 0]["Tintless_BG", 0]["bgrid_aec_shift_bits", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_Tintless_BG_1_bgrid_aec_region_sampling {
            get {
                return this.Node["StatsFromConfig", 0]["Tintless_BG", 0]["bgrid_aec_region_sampling", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_Tintless_BG_1_bgrid_aec_Y_output_enable {
            get {
                return this.Node["StatsFromConfig", 0]["Tintless_BG", 0]["bgrid_aec_Y_output_enable", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperArrFix StatsFromConfig_0_Tintless_BG_1_bgrid_aec_Y_coeffs {
            get {
                return this.Node["StatsFromConfig", 0]["Tintless_BG", 0]["bgrid_aec_Y_coeffs", 0] as XmlWrapperArrFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_Tintless_BG_1_bgrid_aec_g_sel {
            get {
                return this.Node["StatsFromConfig", 0]["Tintless_BG", 0]["bgrid_aec_g_sel", 0] as XmlWrapperFix;
            }
        }
        
        /// <summary>
        /// AWB_BG has the same leaf set as Tintless_BG, with bgrid_awb_ in place of bgrid_aec_. The
        /// two blocks differ only in those literals, so a leaf added to one needs its own getter,
        /// with its own prefix, in the other.
        /// </summary>
        public XmlWrapperFix StatsFromConfig_0_AWB_BG_1_enable {
            get {
                return this.Node["StatsFromConfig", 0]["AWB_BG", 0]["enable", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_AWB_BG_1_bgrid_awb_roi_h_offset {
            get {
                return this.Node["StatsFromConfig", 0]["AWB_BG", 0]["bgrid_awb_roi_h_offset", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_AWB_BG_1_bgrid_awb_roi_v_offset {
            get {
                return this.Node["StatsFromConfig", 0]["AWB_BG", 0]["bgrid_awb_roi_v_offset", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_AWB_BG_1_bgrid_awb_rgn_width {
            get {
                return this.Node["StatsFromConfig", 0]["AWB_BG", 0]["bgrid_awb_rgn_width", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_AWB_BG_1_bgrid_awb_rgn_height {
            get {
                return this.Node["StatsFromConfig", 0]["AWB_BG", 0]["bgrid_awb_rgn_height", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_AWB_BG_1_bgrid_awb_rgn_h_num {
            get {
                return this.Node["StatsFromConfig", 0]["AWB_BG", 0]["bgrid_awb_rgn_h_num", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_AWB_BG_1_bgrid_awb_rgn_v_num {
            get {
                return this.Node["StatsFromConfig", 0]["AWB_BG", 0]["bgrid_awb_rgn_v_num", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_AWB_BG_1_bgrid_awb_sat_Hthr_r {
            get {
                return this.Node["StatsFromConfig", 0]["AWB_BG", 0]["bgrid_awb_sat_Hthr_r", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_AWB_BG_1_bgrid_awb_sat_Hthr_gr {
            get {
                return this.Node["StatsFromConfig", 0]["AWB_BG", 0]["bgrid_awb_sat_Hthr_gr", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_AWB_BG_1_bgrid_awb_sat_Hthr_gb {
            get {
                return this.Node["StatsFromConfig", 0]["AWB_BG", 0]["bgrid_awb_sat_Hthr_gb", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_AWB_BG_1_bgrid_awb_sat_Hthr_b {
            get {
                return this.Node["StatsFromConfig", 0]["AWB_BG", 0]["bgrid_awb_sat_Hthr_b", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_AWB_BG_1_bgrid_awb_sat_Lthr_r {
            get {
                return this.Node["StatsFromConfig", 0]["AWB_BG", 0]["bgrid_awb_sat_Lthr_r", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_AWB_BG_1_bgrid_awb_sat_Lthr_gr {
            get {
                return this.Node["StatsFromConfig", 0]["AWB_BG", 0]["bgrid_awb_sat_Lthr_gr", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_AWB_BG_1_bgrid_awb_sat_Lthr_gb {
            get {
                return this.Node["StatsFromConfig", 0]["AWB_BG", 0]["bgrid_awb_sat_Lthr_gb", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_AWB_BG_1_bgrid_awb_sat_Lthr_b {
            get {
                return this.Node["StatsFromConfig", 0]["AWB_BG", 0]["bgrid_awb_sat_Lthr_b", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_AWB_BG_1_bgrid_awb_en_quad_sync {
            get {
                return this.Node["StatsFromConfig", 0]["AWB_BG", 0]["bgrid_awb_en_quad_sync", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_AWB_BG_1_bgrid_awb_sat_output_enable {
            get {
                return this.Node["StatsFromConfig", 0]["AWB_BG", 0]["bgrid_awb_sat_output_enable", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_AWB_BG_1_bgrid_awb_first_hor_rgn_width {
            get {
                return this.Node["StatsFromConfig", 0]["AWB_BG", 0]["bgrid_awb_first_hor_rgn_width", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_AWB_BG_1_bgrid_awb_last_hor_rgn_width {
            get {
                return this.Node["StatsFromConfig", 0]["AWB_BG", 0]["bgrid_awb_last_hor_rgn_width", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_AWB_BG_1_bgrid_awb_shift_bits {
            get {
                return this.Node["StatsFromConfig", 0]["AWB_BG", 0]["bgrid_awb_shift_bits", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_AWB_BG_1_bgrid_awb_region_sampling {
            get {
                return this.Node["StatsFromConfig", 0]["AWB_BG", 0]["bgrid_awb_region_sampling", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_AWB_BG_1_bgrid_awb_Y_output_enable {
            get {
                return this.Node["StatsFromConfig", 0]["AWB_BG", 0]["bgrid_awb_Y_output_enable", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperArrFix StatsFromConfig_0_AWB_BG_1_bgrid_awb_Y_coeffs {
            get {
                return this.Node["StatsFromConfig", 0]["AWB_BG", 0]["bgrid_awb_Y_coeffs", 0] as XmlWrapperArrFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_AWB_BG_1_bgrid_awb_g_sel {
            get {
                return this.Node["StatsFromConfig", 0]["AWB_BG", 0]["bgrid_awb_g_sel", 0] as XmlWrapperFix;
            }
        }
        
        /// <summary>
        /// BF is the largest block: scalar selectors, two eight-leaf scaler groups, h1, h2 and v
        /// enables, and ROI bounds. Its arrays are baf_gammaLUT, baf_roi_indexLUT, baf_Y_coeffs,
        /// baf_fir_h, baf_iir_h, baf_coring_h1_indx, baf_coring_h2_indx, baf_fir_v, baf_iir_v and
        /// baf_coring_v_indx. Everything else is read as XmlWrapperFix.
        /// </summary>
        public XmlWrapperFix StatsFromConfig_0_BF_1_enable {
            get {
                return this.Node["StatsFromConfig", 0]["BF", 0]["enable", 0] as XmlWrapperFix;
            }
        }
        
        /// <summary>
        /// The _lut_sel selectors and baf_LUT_enable are scalars. The arrays whose names they echo,
        /// baf_gammaLUT and baf_roi_indexLUT, are separate leaves further down, and no getter links
        /// them.
        /// </summary>
        public XmlWrapperFix StatsFromConfig_0_BF_1_baf_gamma_lut_sel {
            get {
                return this.Node["StatsFromConfig", 0]["BF", 0]["baf_gamma_lut_sel", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_BF_1_baf_roiindex_lut_sel {
            get {
                return this.Node["StatsFromConfig", 0]["BF", 0]["baf_roiindex_lut_sel", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_BF_1_baf_site_sel {
            get {
                return this.Node["StatsFromConfig", 0]["BF", 0]["baf_site_sel", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_BF_1_baf_g_sel {
            get {
                return this.Node["StatsFromConfig", 0]["BF", 0]["baf_g_sel", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_BF_1_baf_LUT_enable {
            get {
                return this.Node["StatsFromConfig", 0]["BF", 0]["baf_LUT_enable", 0] as XmlWrapperFix;
            }
        }
        
        /// <summary>
        /// baf_ch_sel and the two scaler selectors are returned as stored scalars. Their ranges are
        /// not enforced in this class.
        /// </summary>
        public XmlWrapperFix StatsFromConfig_0_BF_1_baf_ch_sel {
            get {
                return this.Node["StatsFromConfig", 0]["BF", 0]["baf_ch_sel", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_BF_1_baf_h1_scaler_sel {
            get {
                return this.Node["StatsFromConfig", 0]["BF", 0]["baf_h1_scaler_sel", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_BF_1_baf_h2_scaler_sel {
            get {
                return this.Node["StatsFromConfig", 0]["BF", 0]["baf_h2_scaler_sel", 0] as XmlWrapperFix;
            }
        }
        
        /// <summary>
        /// The input width and height come before the scaler groups. The h group, baf_h_scaler_en
        /// through baf_h_skip_cnt, and the v group, baf_v_scaler_en through baf_v_skip_cnt, hold
        /// the same eight leaves with h and v swapped.
        /// </summary>
        public XmlWrapperFix StatsFromConfig_0_BF_1_baf_mn_input_width {
            get {
                return this.Node["StatsFromConfig", 0]["BF", 0]["baf_mn_input_width", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_BF_1_baf_mn_input_height {
            get {
                return this.Node["StatsFromConfig", 0]["BF", 0]["baf_mn_input_height", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_BF_1_baf_h_scaler_en {
            get {
                return this.Node["StatsFromConfig", 0]["BF", 0]["baf_h_scaler_en", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_BF_1_baf_h_in {
            get {
                return this.Node["StatsFromConfig", 0]["BF", 0]["baf_h_in", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_BF_1_baf_h_out {
            get {
                return this.Node["StatsFromConfig", 0]["BF", 0]["baf_h_out", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_BF_1_baf_h_phase_mult {
            get {
                return this.Node["StatsFromConfig", 0]["BF", 0]["baf_h_phase_mult", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_BF_1_baf_h_interp_reso {
            get {
                return this.Node["StatsFromConfig", 0]["BF", 0]["baf_h_interp_reso", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_BF_1_baf_h_mn_init {
            get {
                return this.Node["StatsFromConfig", 0]["BF", 0]["baf_h_mn_init", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_BF_1_baf_h_phase_init {
            get {
                return this.Node["StatsFromConfig", 0]["BF", 0]["baf_h_phase_init", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_BF_1_baf_h_skip_cnt {
            get {
                return this.Node["StatsFromConfig", 0]["BF", 0]["baf_h_skip_cnt", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_BF_1_baf_v_scaler_en {
            get {
                return this.Node["StatsFromConfig", 0]["BF", 0]["baf_v_scaler_en", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_BF_1_baf_v_in {
            get {
                return this.Node["StatsFromConfig", 0]["BF", 0]["baf_v_in", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_BF_1_baf_v_out {
            get {
                return this.Node["StatsFromConfig", 0]["BF", 0]["baf_v_out", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_BF_1_baf_v_phase_mult {
            get {
                return this.Node["StatsFromConfig", 0]["BF", 0]["baf_v_phase_mult", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_BF_1_baf_v_interp_reso {
            get {
                return this.Node["StatsFromConfig", 0]["BF", 0]["baf_v_interp_reso", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_BF_1_baf_v_mn_init {
            get {
                return this.Node["StatsFromConfig", 0]["BF", 0]["baf_v_mn_init", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_BF_1_baf_v_phase_init {
            get {
                return this.Node["StatsFromConfig", 0]["BF", 0]["baf_v_phase_init", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_BF_1_baf_v_skip_cnt {
            get {
                return this.Node["StatsFromConfig", 0]["BF", 0]["baf_v_skip_cnt", 0] as XmlWrapperFix;
            }
        }
        
        /// <summary>
        /// baf_gammaLUT is returned as one array wrapper. Its length is whatever the XML holds,
        /// since no getter here checks a size.
        /// </summary>
        public XmlWrapperArrFix StatsFromConfig_0_BF_1_baf_gammaLUT {
            get {
                return this.Node["StatsFromConfig", 0]["BF", 0]["baf_gammaLUT", 0] as XmlWrapperArrFix;
            }
        }
        
        public XmlWrapperArrFix StatsFromConfig_0_BF_1_baf_roi_indexLUT {
            get {
                return this.Node["StatsFromConfig", 0]["BF", 0]["baf_roi_indexLUT", 0] as XmlWrapperArrFix;
            }
        }
        
        public XmlWrapperArrFix StatsFromConfig_0_BF_1_baf_Y_coeffs {
            get {
                return this.Node["StatsFromConfig", 0]["BF", 0]["baf_Y_coeffs", 0] as XmlWrapperArrFix;
            }
        }
        
        /// <summary>
        /// The horizontal side comes in h1 and h2 pairs: fir and iir enables, shift bits, coring
        /// index arrays, thresholds and gains. There is only one baf_fir_h and one baf_iir_h
        /// accessor, not one per stage.
        /// </summary>
        public XmlWrapperFix StatsFromConfig_0_BF_1_baf_fir_h1_en {
            get {
                return this.Node["StatsFromConfig", 0]["BF", 0]["baf_fir_h1_en", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_BF_1_baf_fir_h2_en {
            get {
                return this.Node["StatsFromConfig", 0]["BF", 0]["baf_fir_h2_en", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_BF_1_baf_iir_h1_en {
            get {
                return this.Node["StatsFromConfig", 0]["BF", 0]["baf_iir_h1_en", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_BF_1_baf_iir_h2_en {
            get {
                return this.Node["StatsFromConfig", 0]["BF", 0]["baf_iir_h2_en", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperArrFix StatsFromConfig_0_BF_1_baf_fir_h {
            get {
                return this.Node["StatsFromConfig", 0]["BF", 0]["baf_fir_h", 0] as XmlWrapperArrFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_BF_1_baf_h1_shift_bits {
            get {
                return this.Node["StatsFromConfig", 0]["BF", 0]["baf_h1_shift_bits", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_BF_1_baf_h2_shift_bits {
            get {
                return this.Node["StatsFromConfig", 0]["BF", 0]["baf_h2_shift_bits", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperArrFix StatsFromConfig_0_BF_1_baf_iir_h {
            get {
                return this.Node["StatsFromConfig", 0]["BF", 0]["baf_iir_h", 0] as XmlWrapperArrFix;
            }
        }
        
        /// <summary>
        /// The coring index arrays are split by stage, h1 and h2, unlike baf_fir_h and baf_iir_h
        /// above.
        /// </summary>
        public XmlWrapperArrFix StatsFromConfig_0_BF_1_baf_coring_h1_indx {
            get {
                return this.Node["StatsFromConfig", 0]["BF", 0]["baf_coring_h1_indx", 0] as XmlWrapperArrFix;
            }
        }
        
        public XmlWrapperArrFix StatsFromConfig_0_BF_1_baf_coring_h2_indx {
            get {
                return this.Node["StatsFromConfig", 0]["BF", 0]["baf_coring_h2_indx", 0] as XmlWrapperArrFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_BF_1_baf_coring_h1_Th {
            get {
                return this.Node["StatsFromConfig", 0]["BF", 0]["baf_coring_h1_Th", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_BF_1_baf_coring_h2_Th {
            get {
                return this.Node["StatsFromConfig", 0]["BF", 0]["baf_coring_h2_Th", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_BF_1_baf_coring_h1_gain {
            get {
                return this.Node["StatsFromConfig", 0]["BF", 0]["baf_coring_h1_gain", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_BF_1_baf_coring_h2_gain {
            get {
                return this.Node["StatsFromConfig", 0]["BF", 0]["baf_coring_h2_gain", 0] as XmlWrapperFix;
            }
        }
        
        /// <summary>
        /// The vertical side has a single stage: one fir and iir enable, shift bits, coring index
        /// array, threshold and gain, with v in place of h1 or h2.
        /// </summary>
        public XmlWrapperFix StatsFromConfig_0_BF_1_baf_fir_v_en {
            get {
                return this.Node["StatsFromConfig", 0]["BF", 0]["baf_fir_v_en", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_BF_1_baf_iir_v_en {
            get {
                return this.Node["StatsFromConfig", 0]["BF", 0]["baf_iir_v_en", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperArrFix StatsFromConfig_0_BF_1_baf_fir_v {
            get {
                return this.Node["StatsFromConfig", 0]["BF", 0]["baf_fir_v", 0] as XmlWrapperArrFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_BF_1_baf_v_shift_bits {
            get {
                return this.Node["StatsFromConfig", 0]["BF", 0]["baf_v_shift_bits", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperArrFix StatsFromConfig_0_BF_1_baf_iir_v {
            get {
                return this.Node["StatsFromConfig", 0]["BF", 0]["baf_iir_v", 0] as XmlWrapperArrFix;
            }
        }
        
        public XmlWrapperArrFix StatsFromConfig_0_BF_1_baf_coring_v_indx {
            get {
                return this.Node["StatsFromConfig", 0]["BF", 0]["baf_coring_v_indx", 0] as XmlWrapperArrFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_BF_1_baf_coring_v_Th {
            get {
                return this.Node["StatsFromConfig", 0]["BF", 0]["baf_coring_v_Th", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_BF_1_baf_coring_v_gain {
            get {
                return this.Node["StatsFromConfig", 0]["BF", 0]["baf_coring_v_gain", 0] as XmlWrapperFix;
            }
        }
        
        /// <summary>
        /// Sum shift leaves exist only for h1 and v; there is no h2 counterpart among these
        /// accessors.
        /// </summary>
        public XmlWrapperFix StatsFromConfig_0_BF_1_baf_h1_sum_shift_bits {
            get {
                return this.Node["StatsFromConfig", 0]["BF", 0]["baf_h1_sum_shift_bits", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_BF_1_baf_v_sum_shift_bits {
            get {
                return this.Node["StatsFromConfig", 0]["BF", 0]["baf_v_sum_shift_bits", 0] as XmlWrapperFix;
            }
        }
        
        /// <summary>
        /// The ROI bounds are four scalars in the order Ymin, Xmin, Ymax, Xmax. Each is its own
        /// lookup, and the getters do not relate any min to its max.
        /// </summary>
        public XmlWrapperFix StatsFromConfig_0_BF_1_baf_ROIs_Ymin {
            get {
                return this.Node["StatsFromConfig", 0]["BF", 0]["baf_ROIs_Ymin", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_BF_1_baf_ROIs_Xmin {
            get {
                return this.Node["StatsFromConfig", 0]["BF", 0]["baf_ROIs_Xmin", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_BF_1_baf_ROIs_Ymax {
            get {
                return this.Node["StatsFromConfig", 0]["BF", 0]["baf_ROIs_Ymax", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_BF_1_baf_ROIs_Xmax {
            get {
                return this.Node["StatsFromConfig", 0]["BF", 0]["baf_ROIs_Xmax", 0] as XmlWrapperFix;
            }
        }
        
        /// <summary>
        /// BHist leaf names use the bihist_ prefix rather than the block name, so take each literal
        /// as written. Like HDR_Bhist, the block has offsets and counts but no region size leaves.
        /// </summary>
        public XmlWrapperFix StatsFromConfig_0_BHist_1_enable {
            get {
                return this.Node["StatsFromConfig", 0]["BHist", 0]["enable", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_BHist_1_bihist_roi_h_offset {
            get {
                return this.Node["StatsFromConfig", 0]["BHist", 0]["bihist_roi_h_offset", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_BHist_1_bihist_roi_v_offset {
            get {
                return this.Node["StatsFromConfig", 0]["BHist", 0]["bihist_roi_v_offset", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_BHist_1_bihist_rgn_h_num {
            get {
                return this.Node["StatsFromConfig", 0]["BHist", 0]["bihist_rgn_h_num", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_BHist_1_bihist_rgn_v_num {
            get {
                return this.Node["StatsFromConfig", 0]["BHist", 0]["bihist_rgn_v_num", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_BHist_1_bihist_ch_sel {
            get {
                return this.Node["StatsFromConfig", 0]["BHist", 0]["bihist_ch_sel", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_BHist_1_bihist_bin_uniformity {
            get {
                return this.Node["StatsFromConfig", 0]["BHist", 0]["bihist_bin_uniformity", 0] as XmlWrapperFix;
            }
        }
        
        /// <summary>
        /// RowSumColSum keeps two parallel sets, rs_ and cs_. Each set has its own enable, offsets,
        /// region size, counts and shift bits, and the getters for one set never read the other.
        /// </summary>
        public XmlWrapperFix StatsFromConfig_0_RowSumColSum_1_rs_enable {
            get {
                return this.Node["StatsFromConfig", 0]["RowSumColSum", 0]["rs_enable", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_RowSumColSum_1_cs_enable {
            get {
                return this.Node["StatsFromConfig", 0]["RowSumColSum", 0]["cs_enable", 0] as XmlWrapperFix;
            }
        }
        
        /// <summary>
        /// The rs_ offsets use rgn_h_offset and rgn_v_offset, not the roi_ naming of the bgrid
        /// blocks. Take each literal as written.
        /// </summary>
        public XmlWrapperFix StatsFromConfig_0_RowSumColSum_1_rs_rgn_h_offset {
            get {
                return this.Node["StatsFromConfig", 0]["RowSumColSum", 0]["rs_rgn_h_offset", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_RowSumColSum_1_rs_rgn_v_offset {
            get {
                return this.Node["StatsFromConfig", 0]["RowSumColSum", 0]["rs_rgn_v_offset", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_RowSumColSum_1_rs_rgn_width {
            get {
                return this.Node["StatsFromConfig", 0]["RowSumColSum", 0]["rs_rgn_width", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_RowSumColSum_1_rs_rgn_height {
            get {
                return this.Node["StatsFromConfig", 0]["RowSumColSum", 0]["rs_rgn_height", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_RowSumColSum_1_rs_rgn_h_num {
            get {
                return this.Node["StatsFromConfig", 0]["RowSumColSum", 0]["rs_rgn_h_num", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_RowSumColSum_1_rs_rgn_v_num {
            get {
                return this.Node["StatsFromConfig", 0]["RowSumColSum", 0]["rs_rgn_v_num", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_RowSumColSum_1_rs_shift_bits {
            get {
                return this.Node["StatsFromConfig", 0]["RowSumColSum", 0]["rs_shift_bits", 0] as XmlWrapperFix;
            }
        }
        
        /// <summary>
        /// The cs_ set mirrors rs_ leaf for leaf. A copied getter must change the rs or cs prefix
        /// in both the property name and the literal.
        /// </summary>
        public XmlWrapperFix StatsFromConfig_0_RowSumColSum_1_cs_rgn_h_offset {
            get {
                return this.Node["StatsFromConfig", 0]["RowSumColSum", 0]["cs_rgn_h_offset", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_RowSumColSum_1_cs_rgn_v_offset {
            get {
                return this.Node["StatsFromConfig", 0]["RowSumColSum", 0]["cs_rgn_v_offset", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_RowSumColSum_1_cs_rgn_width {
            get {
                return this.Node["StatsFromConfig", 0]["RowSumColSum", 0]["cs_rgn_width", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_RowSumColSum_1_cs_rgn_height {
            get {
                return this.Node["StatsFromConfig", 0]["RowSumColSum", 0]["cs_rgn_height", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_RowSumColSum_1_cs_rgn_h_num {
            get {
                return this.Node["StatsFromConfig", 0]["RowSumColSum", 0]["cs_rgn_h_num", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_RowSumColSum_1_cs_rgn_v_num {
            get {
                return this.Node["StatsFromConfig", 0]["RowSumColSum", 0]["cs_rgn_v_num", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_RowSumColSum_1_cs_shift_bits {
            get {
                return this.Node["StatsFromConfig", 0]["RowSumColSum", 0]["cs_shift_bits", 0] as XmlWrapperFix;
            }
        }
        
        /// <summary>
        /// IHist uses plain leaf names such as histogram_site, channel_select and the hist_ fields.
        /// Like the other histogram blocks, it has offsets and counts but no region size leaves.
        /// </summary>
        public XmlWrapperFix StatsFromConfig_0_IHist_1_enable {
            get {
                return this.Node["StatsFromConfig", 0]["IHist", 0]["enable", 0] as XmlWrapperFix;
            }
        }
        
        /// <summary>
        /// histogram_site and channel_select are selectors held as scalars. No enum or range is
        /// applied to them here.
        /// </summary>
        public XmlWrapperFix StatsFromConfig_0_IHist_1_histogram_site {
            get {
                return this.Node["StatsFromConfig", 0]["IHist", 0]["histogram_site", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_IHist_1_channel_select {
            get {
                return this.Node["StatsFromConfig", 0]["IHist", 0]["channel_select", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_IHist_1_hist_rgn_h_offset {
            get {
                return this.Node["StatsFromConfig", 0]["IHist", 0]["hist_rgn_h_offset", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_IHist_1_hist_rgn_v_offset {
            get {
                return this.Node["StatsFromConfig", 0]["IHist", 0]["hist_rgn_v_offset", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_IHist_1_hist_rgn_h_num {
            get {
                return this.Node["StatsFromConfig", 0]["IHist", 0]["hist_rgn_h_num", 0] as XmlWrapperFix;
            }
        }
        
        public XmlWrapperFix StatsFromConfig_0_IHist_1_hist_rgn_v_num {
            get {
                return this.Node["StatsFromConfig", 0]["IHist", 0]["hist_rgn_v_num", 0] as XmlWrapperFix;
            }
        }
        
        /// <summary>
        /// hist_shift_bits is the only shift leaf among the three histogram blocks; HDR_Bhist and
        /// BHist have none.
        /// </summary>
        public XmlWrapperFix StatsFromConfig_0_IHist_1_hist_shift_bits {
            get {
                return this.Node["StatsFromConfig", 0]["IHist", 0]["hist_shift_bits", 0] as XmlWrapperFix;
            }
        }
        
        /// <summary>
        /// Protected, so only subclasses call it. It passes model and node unchanged to the
        /// XmlWrappersGroop constructor and adds no setup of its own.
        /// </summary>
        protected isp_config(ISPBaseModel model, XmlWrapper node) : 
                base(model, node) {
        }
        
        public static isp_config Get(ISPBaseModel model, XmlWrapper node, Version version) {
            // Starts as null, but every handled case assigns it and the default throws, so a
            // returned value is never null.
            isp_config returnValue = null;
            // A null version fails here with NullReferenceException before the switch runs.
            // Integers format without padding, so Minor 3 gives "2.3", not "2.03".
            switch (string.Format("{0}.{1}", version.Major, version.Minor)) {
                // The order of the cases has no effect, because the string switch matches the
                // exact key. Every subclass name ends in _0, whatever the build number.
                case "2.7":
                    returnValue = new isp_config_2_7_0(model, node);
                    break;
                case "2.3":
                    returnValue = new isp_config_2_3_0(model, node);
                    break;
                case "2.8":
                    returnValue = new isp_config_2_8_0(model, node);
                    break;
                case "3.8":
                    returnValue = new isp_config_3_8_0(model, node);
                    break;
                case "4.8":
                    returnValue = new isp_config_4_8_0(model, node);
                    break;
                default:
                    // Thrown as a plain System.Exception whose message contains
                    // version.ToString(), so 3.7 reports "Wrong Module Version 3.7". Callers
                    // cannot catch it by a more specific type.
                    throw new Exception(string.Format("Wrong Module Version {0}", version));
            }
            return returnValue;
        }
    }
}
