/*
 * Defines the access contract for one region's tuning data and its 1.0.0 implementation. GRA_100
 * wraps the region parameter in the generated gra_1_0_0 region class and returns the Y, CB and CR
 * weight tables, or any child parameter by id, as plain Parameter objects.
 */
using System.Windows;
using System.Windows.Controls;
using RalnoZa;
using ChromatixFramework;

namespace GRA
{
    public interface RegionParameter
    {
        Parameter GetParameter(string id);
        Parameter GetYweightLUT();
        Parameter GetCBweightLUT();
        Parameter GetCRweightLUT();
    }

    class GRA_100 : RegionParameter
    {
        protected gra_1_0_0.gra10_rgn_dataTypeClass m_GRARegion;
        protected gra_1_0_0.chromatix_gra10_reserveTypeClass m_GRAReserve;

        public GRA_100(Parameter parameter)
        {
            m_GRARegion = new gra_1_0_0.gra10_rgn_dataTypeClass(parameter);
            // The reserve block is looked up by name on the parameter's module, not under the
            // region itself.
            Parameter reserveParam = parameter.Module["chromatix_gra10_reserve"];
            m_GRAReserve = new gra_1_0_0.chromatix_gra10_reserveTypeClass(reserveParam);
        }

        public Parameter GetParameter(string id)
        {
            return m_GRARegion.Parameter[id];
         
        }
        public Parameter GetYweightLUT()
        {
            return m_GRARegion.y_weight_lut_tab.y_weight_lut.Parameter;
        }

        public Parameter GetCBweightLUT()
        {
            return m_GRARegion.cb_weight_lut_tab.cb_weight_lut.Parameter;
        }
        public Parameter GetCRweightLUT()
        {
            return m_GRARegion.cr_weight_lut_tab.cr_weight_lut.Parameter;
        }
    }
}
