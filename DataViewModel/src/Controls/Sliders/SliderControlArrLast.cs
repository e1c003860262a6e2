/*
 * Array slider that always edits the last element and hides the index selector.
 */
using DataModel.Xml;

namespace DataViewModel.Controls.Sliders
{
    public class SliderControlArrLast : SliderControlArr
    {
        public SliderControlArrLast()
        {
            ListIndex.Visibility = System.Windows.Visibility.Hidden;
        }

        protected override void Init(XmlWrapperArr xmlDataOld, XmlWrapperArr xmlDataNew)
        {
            // Set before base Init so the base binds to the last element; with no wrapper the
            // index is 0.
            m_index = xmlDataNew != null ? xmlDataNew.ArrLength - 1 : 0;
            base.Init(xmlDataOld, xmlDataNew);
        }
    }
}
