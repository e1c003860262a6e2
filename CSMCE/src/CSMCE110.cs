/*
 * Binds one region's parameter to the version 1.1.0 region data layout and exposes it through
 * ParameterBase. Input and output depths are fixed at 10 bits. The region's root parameter and its
 * red, green and blue boost-factor parameters are all read from the wrapper built in the
 * constructor.
 */
using RalnoZa;
using ChromatixFramework;
using System.Windows;

namespace CSMCE
{
    class CSMCE110 : ParameterBase
    {
        csmce_1_1_0.csmce11_rgn_dataTypeClass m_rgn_data;
        int m_InputBpp;
        int m_OutputBpp;

        public CSMCE110(Parameter p, Parameter Reserve)
        {
            m_InputBpp = 10;
            m_OutputBpp = 10;
            // Every getter below reads from this wrapper, which is built once from p.
            m_rgn_data = new csmce_1_1_0.csmce11_rgn_dataTypeClass(p);
        }

        public int GetInputBpp()
        {
            return m_InputBpp;
        }
        public int GetOutputBpp()
        {
            return m_OutputBpp;
        }

        public Parameter GetRegionParameter()
        {
            return m_rgn_data.Parameter;
        }

        public Parameter GetRedBoostFactorParameter()
        {
            return m_rgn_data.red_boost_factorParameter;
        }

        public Parameter GetGreenBoostFactorParameter()
        {
            return m_rgn_data.green_boost_factorParameter;
        }

        public Parameter GetBlueBoostFactorParameter()
        {
            return m_rgn_data.blue_boost_factorParameter;
        }


    }
}
