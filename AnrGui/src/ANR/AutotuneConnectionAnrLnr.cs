/*
 * Sets up an ANR_LNR autotune job that uses only a flat capture and passes no rectangles to the
 * base. SaveNode writes the fisheye flag, the input, output and result blocks, and then a single
 * flat-file element. GetResults reads nothing back, so the job updates no values from its result.
 */
using AnrCore;
using AnrGui;
using AnrTfCore;
using RalnoZa;
using ChromatixFrameworkIPE;
using ChromatixFrameworkIPE.ANRTF;
using ChromatixFrameworkIPE.AutotuneConnection;
using DataModel.Autotune;
using System.Xml.Linq;

namespace ANR
{
    public class AutotuneConnectionAnrLnr : AutotuneAnrTf
    {
        #region Consructor
        public AutotuneConnectionAnrLnr(ANRISPModel model, AutotuneRef aRef, ChromatixYuvImage flatImage)
            :
            base("ANR_LNR", null, model, aRef, null)
        {
            m_model = model;
            m_flatImage = flatImage;
        }
        #endregion

        #region Private fields
        private readonly ChromatixYuvImage m_flatImage;
        private readonly ANRISPModel m_model;
        #endregion

        #region AutotuneBase

        protected override void SaveNode(XElement xanrLnr)
        {
            xanrLnr.Add(new XAttribute("FishEye", m_model.AnrConfig.FishEye.Value));
            ChromatixInputXml.Save(xanrLnr);
            ChromatixOutputXml.Save(xanrLnr);
            ResultXml.Save(xanrLnr);

            // The flat file is saved with an empty folder and prefix, unlike the ANR job, which
            // resolves a real location for it.
            var newFile = new AutotuneFileFlat(m_flatImage, Model.Configuration, string.Empty, string.Empty);
            var xflat = newFile.Save();
            xanrLnr.Add(xflat);
        }

        protected override void GetResults(XElement xresult)
        {
        }

        #endregion
    }
}
