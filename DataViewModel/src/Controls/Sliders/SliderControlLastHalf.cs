/*
 * Array slider on the last element that, after each update, rewrites the array from that last
 * value.
 */
using DataModel.Xml;
using System.Text;

namespace DataViewModel.Controls.Sliders
{
    public class SliderControlLastHalf : SliderControlArrLast
    {
        /// <summary>
        /// The base refresh runs first; then every element is zero except the last two, which hold
        /// half the value and the value.
        /// </summary>
        protected override void XmlData_ValueUpdated(XmlWrapper sender, string oldValue, string newValue)
        {
            base.XmlData_ValueUpdated(sender, oldValue, newValue);
            XmlWrapperArrFix xmlData = sender as XmlWrapperArrFix;
            if (xmlData != null)
            {
                long value = xmlData.GetValue(xmlData.ArrLength - 1);

                StringBuilder valueString = new StringBuilder();
                // For ArrLength 4 and a last value of 7, the string is "0 0 3 7", because the
                // division is integer division.
                for (int i = 0; i < xmlData.ArrLength - 2; i++)
                {
                    valueString.Append("0 ");
                }

                valueString.Append(value / 2);
                valueString.Append(' ');

                valueString.Append(value);
                xmlData.ValueString = valueString.ToString().Trim();
            }
        }
    }
}
