/*
 * TF reference object on top of ANRTFRef. It keeps the TF model and declares virtual actions for
 * filter strength, blend factor, LNR, options, local motion compensation and TP10-to-planar. All
 * of them are empty here; a subclass gives them behavior by overriding.
 */
using System.Drawing.Imaging;
using AnrTfCore;
using AnrTfGui;
using DataModel.Autotune;
using DataModel.ISPCode;
using DataModel.Modules;
using DataModel.Xml;
using DataViewModel.Modules;
using Microsoft.Win32;
using TfCore;
using ChromatixFrameworkIPE.ANRTF;
using Rainbow;

namespace TfGui
{
    public class TFRef : ANRTFRef
    {
        /// <summary>
        /// The model is kept with its TF type so subclasses can reach TF-specific data without
        /// casting.
        /// </summary>
        protected readonly TFISPModel m_tfCore;

        /// <summary> Constructor </summary>
        internal TFRef(TFISPModel tfCore) : base(tfCore) => m_tfCore = tfCore;


        public virtual void FilterStrength() { }
        public virtual void BlendFactor() { }
        public virtual void Lnr() { }
        public virtual void Options() { }
        public virtual void LocalMotionCompensationControl() { }
        public virtual void TP10ToPlaner() { }
    }
}
