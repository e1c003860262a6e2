/*
 * Defines the contract that each versioned BLS data class fulfils: bit depth, the enable flag,
 * region access and offset access, plus shared static helpers. GetBLSData picks the implementation
 * from the module's version numbers, so only version 1.2.0 yields an object.
 * CheckParameterTriggerNamesEqual lets subclasses match a parameter to a trigger region by walking
 * both parent chains.
 */
using System;
using System.Linq;

using RalnoZa;
using ChromatixFramework;

namespace BLS
{
    /// <summary>
    /// Base class for the versioned BLS chromatix data
    /// </summary>
    public abstract class BLSDataBase
    {
        #region Abstract methods that need to be implemented

        /// <summary>
        /// Get Input bpp
        /// </summary>
        public abstract int GetInputBpp();

        /// <summary>
        /// Get Output bpp
        /// </summary>
        public abstract int GetOutputBpp();


        /// <summary>
        /// Set Input bpp
        /// </summary>
        public abstract void SetInputBpp(int bpp);

        /// <summary>
        /// Set Output bpp
        /// </summary>
        public abstract void SetOutputBpp(int bpp);

        /// <summary>
        /// Get Region Parameter
        /// </summary>
        public abstract Parameter GetRegionParameter();

        public abstract bool IsEnabled();

        public abstract Parameter GetEnableParameter();

        public abstract void SetOffset(uint sd);

        public abstract Parameter GetOffsetParameter(Parameter left);
        #endregion

        public static Parameter GetBLSParam(IChromatixModule block)
        {
            Parameter blspram = null;

            if (block != null)
            {
                blspram = block.ModuleParameter;
            }

            return blspram;
        }

        public static BLS.BLSDataBase GetBLSData(IChromatixModule block)
        {
            if (block != null)
            {
                Parameter blsParameter = block.ModuleParameter;

                if (blsParameter != null)
                {

                    // Any other version, a null module, or a module without a parameter gives
                    // null, so callers must check the result.
                    if (block.GetMajorVersion() == 1 && block.GetMinorVersion() == 2 && block.GetPatchVersion() == 0)
                    {
                        BLSDataBase instanceOfBLSData = new BLS120(blsParameter, null);

                        return instanceOfBLSData;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Check that the structure trigger_parent of the left parameter equals the right
        /// recursively
        /// </summary>
        protected bool CheckParameterTriggerNamesEqual(Parameter left, Parameter right)
        {
            // Walks both parent chains one level at a time. It returns true as soon as left
            // reaches a node whose name contains "_core". A level where both sides are arrays
            // matches regardless of name, so different elements of the same array compare equal.
            // Any other level needs equal names. A null on either side ends the walk with false.
            if (left == null || right == null)
            {
                return false;
            }
            else if (left.Name.Contains("_core"))
            {
                return true;
            }
            else if (left.IsArray && right.IsArray)
            {
                return CheckParameterTriggerNamesEqual(left.Parent, right.Parent);
            }
            else if (left.Name.Equals(right.Name))
            {
                return CheckParameterTriggerNamesEqual(left.Parent, right.Parent);
            }

            return false;
        }
    }
}
