/*
 * Array slider on the last element that, after each update, turns the array into a linear ramp
 * from 0 to the last value.
 */
using DataModel.Xml;
using System.Text;

namespace DataViewModel.Controls.Sliders
{
    public class SliderControlLinearUp : SliderControlArrLast
    {
        /// <summary>
        /// The base refresh runs first, and then the whole array is rebuilt from its last element.
        /// </summary>
        protected override void XmlData_ValueUpdated(XmlWrapper sender, string oldValue, string newValue)
        {
            base.XmlData_ValueUpdated(sender, oldValue, newValue);
            XmlWrapperArrFix xmlData = sender as XmlWrapperArrFix;
            if (xmlData != null)
            {
                long value = xmlData.GetValue(xmlData.ArrLength - 1);

                StringBuilder valueString = new StringBuilder();
                for (int i = 0; i < xmlData.ArrLength - 1; i++)
                {
                    // Multiplying before dividing keeps integer precision: for ArrLength 4 and a
                    // last value of 10, the string is "0 3 6 10".
                    valueString.Append(i * value / (xmlData.ArrLength - 1));
                    valueString.Append(' ');
                }

                valueString.Append(value);
                xmlData.ValueString = valueString.ToString().Trim();
            }
        }
    }
}
