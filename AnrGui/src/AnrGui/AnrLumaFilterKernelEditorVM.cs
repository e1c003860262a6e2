/*
 * Exposes the luma filter kernel fields of the current pass to the view in two layers. Each
 * lowercase property looks up one XmlWrapperFix on the region object that GetRegion(CurrPass)
 * returns, and each capitalised property reads that wrapper's Value as an int or writes an int
 * into it. The lookup runs again on every get, so nothing is cached here and each access follows
 * whatever pass CurrPass names at that moment. The flat and edge kernels are mirrored sets: a size
 * index, horver and diagonal shifts for 3x3, 5x5, 7x7 and 9x9, complement shifts for 5x5, 7x7 and
 * 9x9, and one 1x1 centre coefficient wrapper each.
 */
using ANR;
using RalnoZa;
using DataModel;
using DataModel.Xml;
using System;

namespace AnrGui
{
    public class AnrLumaFilterKernelEditorVM : PassesVMAnr
    {
        /// <summary>
        /// Wrapper for the flat kernel's manual size field, with FlatFilterSizeIndex as its int
        /// view; every other lowercase property here follows the same fetch-on-read pattern against
        /// a different field.
        /// </summary>
        public XmlWrapperFix flatFilterSizeIndex
        {
            get
            {
                return GetRegion(CurrPass).luma_filter_kernel_0_manual_flat_kernel_size;
            }
        }
        /// <summary>
        /// Unlike the flat size wrapper, this one reads the field named edge_kernel_size, without
        /// the manual prefix, so the two size indexes come from differently named fields.
        /// </summary>
        public XmlWrapperFix edgeFilterSizeIndex
        {
            get
            {
                return GetRegion(CurrPass).luma_filter_kernel_0_edge_kernel_size;
            }
        }
        /// <summary>
        /// The two centre coefficient wrappers have no int counterpart below, so anything bound to
        /// them works on the wrapper object itself rather than on a cast integer.
        /// </summary>
        public XmlWrapperFix FlatCenterWeightSlider
        {
            get
            {
                return GetRegion(CurrPass).luma_filter_kernel_0_manual_flat_kernel_1x1_center_coefficient;
            }
        }
        public XmlWrapperFix EdgeCenterWeightSlider
        {
            get
            {
                return GetRegion(CurrPass).luma_filter_kernel_0_manual_edge_kernel_1x1_center_coefficient;
            }
        }
        /// <summary>
        /// Flat horver shift wrappers, one per kernel size from 3x3 to 9x9, each backing the FlatHV
        /// property with the same number.
        /// </summary>
        public XmlWrapperFix flatHV3PixelsIndex
        {
            get
            {
                return GetRegion(CurrPass).luma_filter_kernel_0_manual_flat_kernel_3x3_horver_shift;
            }
        }
        public XmlWrapperFix flatHV5PixelsIndex
        {
            get
            {
                return GetRegion(CurrPass).luma_filter_kernel_0_manual_flat_kernel_5x5_horver_shift;
            }
        }
        public XmlWrapperFix flatHV7PixelsIndex
        {
            get
            {
                return GetRegion(CurrPass).luma_filter_kernel_0_manual_flat_kernel_7x7_horver_shift;
            }
        }
        public XmlWrapperFix flatHV9PixelsIndex
        {
            get
            {
                return GetRegion(CurrPass).luma_filter_kernel_0_manual_flat_kernel_9x9_horver_shift;
            }
        }
        /// <summary>
        /// Flat diagonal shift wrappers for 3x3 through 9x9, backing the FlatDiagonals properties.
        /// </summary>
        public XmlWrapperFix flatDiagonals3PixelsIndex
        {
            get
            {
                return GetRegion(CurrPass).luma_filter_kernel_0_manual_flat_kernel_3x3_diag_shift;
            }
        }
        public XmlWrapperFix flatDiagonals5PixelsIndex
        {
            get
            {
                return GetRegion(CurrPass).luma_filter_kernel_0_manual_flat_kernel_5x5_diag_shift;
            }
        }
        public XmlWrapperFix flatDiagonals7PixelsIndex
        {
            get
            {
                return GetRegion(CurrPass).luma_filter_kernel_0_manual_flat_kernel_7x7_diag_shift;
            }
        }
        public XmlWrapperFix flatDiagonals9PixelsIndex
        {
            get
            {
                return GetRegion(CurrPass).luma_filter_kernel_0_manual_flat_kernel_9x9_diag_shift;
            }
        }
        /// <summary>
        /// The OffDiagonals wrappers read the complement_shift fields and have no 3x3 entry, so the
        /// flat kernel has three of them against four horver and four diagonal ones.
        /// </summary>
        public XmlWrapperFix flatOffDiagonals5PixelsIndex
        {
            get
            {
                return GetRegion(CurrPass).luma_filter_kernel_0_manual_flat_kernel_5x5_complement_shift;
            }
        }
        public XmlWrapperFix flatOffDiagonals7PixelsIndex
        {
            get
            {
                return GetRegion(CurrPass).luma_filter_kernel_0_manual_flat_kernel_7x7_complement_shift;
            }
        }
        public XmlWrapperFix flatOffDiagonals9PixelsIndex
        {
            get
            {
                return GetRegion(CurrPass).luma_filter_kernel_0_manual_flat_kernel_9x9_complement_shift;
            }
        }
        /// <summary>
        /// Edge horver shift wrappers, the mirror of the flat set above but reading the
        /// manual_edge_kernel fields.
        /// </summary>
        public XmlWrapperFix edgeHV3PixelsIndex
        {
            get
            {
                return GetRegion(CurrPass).luma_filter_kernel_0_manual_edge_kernel_3x3_horver_shift;
            }
        }
        public XmlWrapperFix edgeHV5PixelsIndex
        {
            get
            {
                return GetRegion(CurrPass).luma_filter_kernel_0_manual_edge_kernel_5x5_horver_shift;
            }
        }
        public XmlWrapperFix edgeHV7PixelsIndex
        {
            get
            {
                return GetRegion(CurrPass).luma_filter_kernel_0_manual_edge_kernel_7x7_horver_shift;
            }
        }
        public XmlWrapperFix edgeHV9PixelsIndex
        {
            get
            {
                return GetRegion(CurrPass).luma_filter_kernel_0_manual_edge_kernel_9x9_horver_shift;
            }
        }
        /// <summary>
        /// Edge diagonal shift wrappers for 3x3 through 9x9, backing the EdgeDiagonals properties.
        /// </summary>
        public XmlWrapperFix edgeDiagonals3PixelsIndex
        {
            get
            {
                return GetRegion(CurrPass).luma_filter_kernel_0_manual_edge_kernel_3x3_diag_shift;
            }
        }
        public XmlWrapperFix edgeDiagonals5PixelsIndex
        {
            get
            {
                return GetRegion(CurrPass).luma_filter_kernel_0_manual_edge_kernel_5x5_diag_shift;
            }
        }
        public XmlWrapperFix edgeDiagonals7PixelsIndex
        {
            get
            {
                return GetRegion(CurrPass).luma_filter_kernel_0_manual_edge_kernel_7x7_diag_shift;
            }
        }
        public XmlWrapperFix edgeDiagonals9PixelsIndex
        {
            get
            {
                return GetRegion(CurrPass).luma_filter_kernel_0_manual_edge_kernel_9x9_diag_shift;
            }
        }
        /// <summary>
        /// Edge complement shift wrappers, again only for 5x5, 7x7 and 9x9, backing the
        /// EdgeOffDiagonals properties.
        /// </summary>
        public XmlWrapperFix edgeOffDiagonals5PixelsIndex
        {
            get
            {
                return GetRegion(CurrPass).luma_filter_kernel_0_manual_edge_kernel_5x5_complement_shift;
            }
        }
        public XmlWrapperFix edgeOffDiagonals7PixelsIndex
        {
            get
            {
                return GetRegion(CurrPass).luma_filter_kernel_0_manual_edge_kernel_7x7_complement_shift;
            }
        }
        public XmlWrapperFix edgeOffDiagonals9PixelsIndex
        {
            get
            {
                return GetRegion(CurrPass).luma_filter_kernel_0_manual_edge_kernel_9x9_complement_shift;
            }
        }

        /// <summary>
        /// Adds no state of its own: all values live in the region objects reached through the base
        /// class, so both arguments are simply passed on.
        /// </summary>
        public AnrLumaFilterKernelEditorVM(ANRMainVM vm, Action guiRefresh)
            : base(vm, guiRefresh)
        {

        }

        #region FlatKernel
        /// <summary>
        /// Int view of the flat size wrapper. The getter narrows Value with an explicit int cast
        /// and the setter assigns the int straight to Value, so this property holds no copy and
        /// shows the stored field on each read.
        /// </summary>
        public int FlatFilterSizeIndex
        {
            get
            {
                // The wrapper is fetched anew on each access, so a get and a later set may touch
                // different regions if CurrPass has changed in between.
                return (int)flatFilterSizeIndex.Value;
            }
            set
            {
                flatFilterSizeIndex.Value = value;
            }
        }

        #region 3x3 parameters
        /// <summary>
        /// Int view of the 3x3 flat horver shift; the same read-cast, write-through pattern repeats
        /// for every size and for the diagonal and complement shifts below.
        /// </summary>
        public int FlatHV3PixelsIndex
        {
            get
            {
                return (int)flatHV3PixelsIndex.Value;
            }
            set
            {
                flatHV3PixelsIndex.Value = value;
            }
        }
        #endregion
        #region 5x5 parameters
        /// <summary>
        /// 5x5 counterpart of FlatHV3PixelsIndex, bound to the manual_flat_kernel_5x5_horver_shift
        /// field.
        /// </summary>
        public int FlatHV5PixelsIndex
        {
            get
            {
                return (int)flatHV5PixelsIndex.Value;
            }
            set
            {
                flatHV5PixelsIndex.Value = value;
            }
        }
        #endregion
        #region 7x7 parameters
        public int FlatHV7PixelsIndex
        {
            get
            {
                return (int)flatHV7PixelsIndex.Value;
            }
            set
            {
                flatHV7PixelsIndex.Value = value;
            }
        }
        #endregion
        #region 9x9 parameters
        public int FlatHV9PixelsIndex
        {
            get
            {
                return (int)flatHV9PixelsIndex.Value;
            }
            set
            {
                flatHV9PixelsIndex.Value = value;
            }
        }
        #endregion
        #region 3x3 Diagnals parameters
        /// <summary>
        /// Each getter goes through the lowercase wrapper property, which in turn calls GetRegion,
        /// so every read costs one region lookup.
        /// </summary>
        public int FlatDiagonals3PixelsIndex
        {
            get
            {
                return (int)flatDiagonals3PixelsIndex.Value;
            }
            set
            {
                flatDiagonals3PixelsIndex.Value = value;
            }
        }
        #endregion
        #region 5x5 Diagnals parameters
        public int FlatDiagonals5PixelsIndex
        {
            get
            {
                return (int)flatDiagonals5PixelsIndex.Value;
            }
            set
            {
                flatDiagonals5PixelsIndex.Value = value;
            }
        }
        #endregion

        #region 7x7 Diagnals parameters
        public int FlatDiagonals7PixelsIndex
        {
            get
            {
                return (int)flatDiagonals7PixelsIndex.Value;
            }
            set
            {
                flatDiagonals7PixelsIndex.Value = value;
            }
        }
        #endregion
        #region 9x9 Diagnals parameters
        public int FlatDiagonals9PixelsIndex
        {
            get
            {
                return (int)flatDiagonals9PixelsIndex.Value;
            }
            set
            {
                flatDiagonals9PixelsIndex.Value = value;
            }
        }
        #endregion
        #region 5x5 Off-Diagnals parameters
        /// <summary>
        /// Complement shifts start at 5x5; this property and the two after it have no 3x3 sibling.
        /// </summary>
        public int FlatOffDiagonals5PixelsIndex
        {
            get
            {
                return (int)flatOffDiagonals5PixelsIndex.Value;
            }
            set
            {
                flatOffDiagonals5PixelsIndex.Value = value;
            }
        }
        #endregion
        #region 7X7 Off-Diagnals parameters
        public int FlatOffDiagonals7PixelsIndex
        {
            get
            {
                return (int)flatOffDiagonals7PixelsIndex.Value;
            }
            set
            {
                flatOffDiagonals7PixelsIndex.Value = value;
            }
        }
        #endregion
        #region 9x9 Off-Diagnals parameters
        /// <summary>
        /// Last flat property; a write here changes only the 9x9 complement field of the current
        /// pass's region.
        /// </summary>
        public int FlatOffDiagonals9PixelsIndex
        {
            get
            {
                return (int)flatOffDiagonals9PixelsIndex.Value;
            }
            set
            {
                flatOffDiagonals9PixelsIndex.Value = value;
            }
        }
        #endregion

        #endregion

        #region EdgeKernel
        /// <summary>
        /// Edge counterpart of FlatFilterSizeIndex; flat and edge settings sit in separate fields,
        /// so changing one size index leaves the other untouched.
        /// </summary>
        public int EdgeFilterSizeIndex
        {
            get
            {
                return (int)edgeFilterSizeIndex.Value;
            }
            set
            {
                edgeFilterSizeIndex.Value = value;
            }
        }
        #region 3x3 parameters
        /// <summary>
        /// Edge int views from here on mirror the flat ones one for one, each reading and writing
        /// its own manual_edge_kernel field.
        /// </summary>
        public int EdgeHV3PixelsIndex
        {
            get
            {
                return (int)edgeHV3PixelsIndex.Value;
            }
            set
            {
                edgeHV3PixelsIndex.Value = value;
            }
        }
        #endregion
        #region 5x5 parameters
        public int EdgeHV5PixelsIndex
        {
            get
            {
                return (int)edgeHV5PixelsIndex.Value;
            }
            set
            {
                edgeHV5PixelsIndex.Value = value;
            }
        }
        #endregion
        #region 7x7 parameters
        public int EdgeHV7PixelsIndex
        {
            get
            {
                return (int)edgeHV7PixelsIndex.Value;
            }
            set
            {
                edgeHV7PixelsIndex.Value = value;
            }
        }
        #endregion
        #region 9x9 parameters
        public int EdgeHV9PixelsIndex
        {
            get
            {
                return (int)edgeHV9PixelsIndex.Value;
            }
            set
            {
                edgeHV9PixelsIndex.Value = value;
            }
        }
        #endregion
        #region 3x3 Diagnals parameters
        /// <summary>
        /// Edge diagonal shifts, 3x3 through 9x9, each bound to the matching edge diagonal wrapper.
        /// </summary>
        public int EdgeDiagonals3PixelsIndex
        {
            get
            {
                return (int)edgeDiagonals3PixelsIndex.Value;
            }
            set
            {
                edgeDiagonals3PixelsIndex.Value = value;
            }
        }
        #endregion
        #region 5x5 Diagnals parameters
        public int EdgeDiagonals5PixelsIndex
        {
            get
            {
                return (int)edgeDiagonals5PixelsIndex.Value;
            }
            set
            {
                edgeDiagonals5PixelsIndex.Value = value;
            }
        }
        #endregion

        #region 7x7 Diagnals parameters
        public int EdgeDiagonals7PixelsIndex
        {
            get
            {
                return (int)edgeDiagonals7PixelsIndex.Value;
            }
            set
            {
                edgeDiagonals7PixelsIndex.Value = value;
            }
        }
        #endregion
        #region 9x9 Diagnals parameters
        public int EdgeDiagonals9PixelsIndex
        {
            get
            {
                return (int)edgeDiagonals9PixelsIndex.Value;
            }
            set
            {
                edgeDiagonals9PixelsIndex.Value = value;
            }
        }
        #endregion
        #region 5x5 Off-Diagnals parameters
        /// <summary>
        /// Edge complement shifts, 5x5 through 9x9, exposed under OffDiagonals names like their
        /// flat counterparts.
        /// </summary>
        public int EdgeOffDiagonals5PixelsIndex
        {
            get
            {
                return (int)edgeOffDiagonals5PixelsIndex.Value;
            }
            set
            {
                edgeOffDiagonals5PixelsIndex.Value = value;
            }
        }
        #endregion
        #region 7X7 Off-Diagnals parameters
        public int EdgeOffDiagonals7PixelsIndex
        {
            get
            {
                return (int)edgeOffDiagonals7PixelsIndex.Value;
            }
            set
            {
                edgeOffDiagonals7PixelsIndex.Value = value;
            }
        }
        #endregion
        #region 9x9 Off-Diagnals parameters
        /// <summary>
        /// Last edge property; a set here writes only the 9x9 edge complement field and leaves the
        /// flat kernel's 9x9 complement field as it was.
        /// </summary>
        public int EdgeOffDiagonals9PixelsIndex
        {
            get
            {
                return (int)edgeOffDiagonals9PixelsIndex.Value;
            }
            set
            {
                edgeOffDiagonals9PixelsIndex.Value = value;
            }
        }
        #endregion

        #endregion
    }
}
