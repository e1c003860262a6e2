/*
 * Holds one region's state: its path key, its latest trigger parameter, a parameter base and an
 * optional window. SetCurrentTriggerParameter stores any non-null parameter. The value it stores
 * does not depend on the version arguments, and the patch number is not read at all.
 */
using System;

using System.Windows;


using RalnoZa;


namespace AutotuneU1
{
    public class RegionData
    {
        protected ParameterBase m_ParameterBase;


        private Parameter m_RegionParameter;
        private String m_RegionPath;
        private Window m_DataWindow;
        

        public RegionData()
        {
            m_ParameterBase = null;
            m_RegionPath = null;
            m_DataWindow = null;
        }
        ~RegionData()
        {
            m_DataWindow = null;
        }
        /// <summary>
        /// A null parameter leaves the previous RegionParameter in place.
        /// </summary>
        public void SetCurrentTriggerParameter(Parameter p, int nMajor, int nMinjor, int Patch)
        {
            if (p != null)
            {
                m_RegionParameter = p;
                if ((nMajor == 1) && (nMinjor == 5))
                {
                }
                else if ((nMajor == 1) && (nMinjor == 6))
                {
                }
            }
        }
        ///
        /// Properties
        ///


        public ParameterBase ParameterBase
        {
            get { return m_ParameterBase; }
            set { m_ParameterBase = value; }
        }

        public Parameter RegionParameter
        {
            get { return m_RegionParameter; }
            set { m_RegionParameter = value; }
        }

        /// <summary>
        /// AutotuneU1Data matches entries on this path, so changing it after an entry is listed
        /// changes which lookups find that entry.
        /// </summary>
        public String RegionPath
        {
            get { return m_RegionPath; }
            set { m_RegionPath = value; }
        }

        /// <summary>
        /// Only the constructor and finalizer touch the window, and both set the reference to null.
        /// Nothing in this class opens or closes it.
        /// </summary>
        public Window DataWindow
        {
            get { return m_DataWindow; }
            set { m_DataWindow = value; }
        }
 

    }
}
