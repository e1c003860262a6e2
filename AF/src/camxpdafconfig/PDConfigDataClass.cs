/*
 * Binds the configuration wrapper to the pipeline's "PDConfigData" group; any exception from that
 * lookup or binding sets Valid false instead of leaving the constructor.
 */
using RalnoZa;
using System;

namespace camxpdafconfig
{
    public class PDConfigDataClass : PDAFConfigurationDataClass
    {
        public const UInt16 MAJOR = 1;
        public const UInt16 MINOR = 0;
        public const UInt16 PATCH = 0;

        private bool m_valid;

        public PDConfigDataClass(ParameterSet pipeline)
            : base()
        {
            m_valid = true;

            try
            {
                Parameter = pipeline["PDConfigData"];
            }
            catch
            {
                m_valid = false;
            }           
        }

        public bool Valid { get { return (m_valid); } }
    }
}
