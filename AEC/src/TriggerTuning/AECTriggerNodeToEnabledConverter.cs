/*
 * Turns an AECTriggerNode into a bool that says whether a control is enabled. Only ARRAY nodes can
 * yield true. The converter parameter picks the rule: none gives true, "Add" needs room below the
 * parent's MaxCount, and "Remove" needs more elements than its MinCount. Any other string gives
 * false.
 */
using System;
using System.Windows.Data;

namespace ChromatixExtension.TriggerTuning
{
    #region Class AECTriggerNodeToEnabledConverter

    public class AECTriggerNodeToEnabledConverter : IValueConverter
    {
        #region <Methods>

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            bool ret = false;
            if (value != null)
            {
                // Any non-null value that is not an AECTriggerNode makes this cast throw.
                var aecTriggerNode = (AECTriggerNode)value;
                if (AECCommon.AECNodeType.ARRAY == aecTriggerNode.Type)
                {
                    // ARRAY nodes must have ParentArray set, since its counts are read without a
                    // null check.
                    var parent = aecTriggerNode.ParentArray;
                    var parentMin = parent.MinCount;
                    var parentMax = parent.MaxCount;
                    var parentCount = parent.Count;
                    string param = parameter as string;
                    if (param == null)
                        ret = true;
                    else if ("Add" == param)
                    {
                        // With MinCount 1, MaxCount 5 and Count 5, Add gives false while Remove
                        // gives true.
                        if (parentCount < parentMax)
                        {
                            ret = true;
                        }
                    }
                    else if ("Remove" == param)
                    {
                        if (parentCount > parentMin)
                        {
                            ret = true;
                        }
                    }
                }
            }

            return ret;
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The conversion is one-way, so this only throws.
            throw new NotSupportedException();
        }
        #endregion

    }
    #endregion
}
