/*
 * Describes the version 1.0.0 parameter layout with fixed 10-bit input and output depth.
 * RegionData picks it by module version, and asking it for a region parameter throws
 * NotSupportedException.
 */
using RalnoZa;
using ChromatixFramework;
using System;


namespace Bds
{
    class Bds100 : ParameterBase
    {
        private int m_InputBpp; //10
        private int m_OutputBpp; //10

        public Bds100(Parameter p, Parameter Reserve)
            : base()
        {
            m_InputBpp = 10;
            m_OutputBpp = 10;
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
            throw new NotSupportedException();
        }
    
    }
}
