/*
 * Keeps the major, minor and patch version of the owning module, all 0 until Init runs.
 */
using System;
using RalnoZa;
using ChromatixFramework;

namespace ModuleUtils
{
    public class ModuleUtilsModel : ChromatixModel
    {
        private UInt16 m_Major;
        private UInt16 m_Minor;
        private UInt16 m_Patch;

        public ModuleUtilsModel()
        {
            m_Major = 0;
            m_Minor = 0;
            m_Patch = 0;
        }

        ~ModuleUtilsModel()
        {
        }

        /// <summary>
        /// Module must already be a ModuleUtilsBlock. When it has no root parameter, the versions
        /// stay 0.
        /// </summary>
        public void Init()
        {
            ModuleUtilsBlock module = Module as ModuleUtilsBlock;

            Parameter rootParam = module.ModuleParameter;

            if (rootParam !=  null)
            {
                m_Major = module.GetMajorVersion();
                m_Minor = module.GetMinorVersion();
                m_Patch = module.GetPatchVersion();
            }
        }
    }
}
