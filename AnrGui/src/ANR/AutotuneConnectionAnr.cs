/*
 * Sets up and serializes an ANR autotune job. The constructor resolves an on-disk folder name for
 * each Macbeth capture and for the flat capture. It creates the Tf input and output attributes
 * only for still models. SaveNode rewrites the presets file in the target folder and fills the job
 * element with settings, attribute blocks and one file element per capture. After a run,
 * GetResults reads the luma and chroma triggers from the result element, and ReadOutput adds the
 * Tf output.
 */
using AnrCore;
using RalnoZa;
using ChromatixFrameworkIPE;
using ChromatixFrameworkIPE.ANRTF;
using ChromatixFrameworkIPE.AutotuneConnection;
using DataModel.Autotune;
using System;
using System.IO;
using System.Windows;
using System.Xml.Linq;

namespace ANR
{
    public class AutotuneConnectionAnr : AutotuneAnrTf
    {
        #region Constructor
        public AutotuneConnectionAnr(ANRISPModel model, AutotuneRef aRef, AutotuneRef aRefTf, Version tfVersion,
            ChromatixYuvImage[] macbethImages, string[] macbethFolders, string[] macbethPrefixes,
            ChromatixYuvImage flatImage, string flatFolder, string flatPrefix, Rect[] rects)
            :
            base("ANR", null, model, aRef, rects)
        {
            m_model = model;
            m_macbethImages = macbethImages;
            m_macbethFolders = macbethFolders;
            m_macbethPrefixes = macbethPrefixes;
            m_flatImage = flatImage;
            m_flatFolder = flatFolder;
            // Each folder name gets a trailing 0; if that folder is missing, the _PREFILT variant
            // is used instead, so prefix "flat" becomes "flat0" or "flat0_PREFILT".
            m_flatPrefix = flatPrefix + "0";

            // m_macbethPrefixes is the same array object as macbethPrefixes, so each element
            // receives the 0 suffix and, when that folder is absent, _PREFILT; the caller's array
            // sees both changes. The loop bound comes from macbethFolders, so the prefixes array
            // needs at least as many entries.
            for (var i = 0; i < macbethFolders.Length; i++)
            {
                m_macbethPrefixes[i] = m_macbethPrefixes[i] + "0";
                if (!Directory.Exists(Path.Combine(macbethFolders[i], macbethPrefixes[i])))
                    macbethPrefixes[i] = macbethPrefixes[i] + "_PREFILT";
            }

            if (!Directory.Exists(Path.Combine(flatFolder, m_flatPrefix)))
                m_flatPrefix += "_PREFILT";

            TfVersion = tfVersion;
            // The Tf attributes exist only for still models and stay null otherwise, which is why
            // every later use goes through ?.
            ChromatixTFInputXml = model.IsStill
                ? new AutotuneAttributeRegion(this, "ChromatixTfInputXml", "ChromatixTfInputRegionXml", TargetFolder, aRefTf)
                : null;
            ChromatixTfOutputXml = model.IsStill
                ? new AutotuneAttributeOutput(this, "ChromatixTfOutputXml", TargetFolder, aRefTf)
                : null;
            // Default values that stand until GetResults overwrites them from a result element.
            LumaTrigger = 21.09090909090909;
            ChromaTrigger = 6;
            // The presets file sits directly in the target folder; SaveNode writes it and records
            // only its file name.
            m_presetsXml = new FileInfo(Path.Combine(TargetFolder.FullName, "AutoTunePresets.xml"));
        }
        #endregion

        #region Private fields
        private readonly ChromatixYuvImage[] m_macbethImages;
        private readonly string[] m_macbethFolders;
        private readonly string[] m_macbethPrefixes;
        private readonly ChromatixYuvImage m_flatImage;
        private readonly string m_flatFolder;
        private readonly string m_flatPrefix;
        private readonly FileInfo m_presetsXml;
        private readonly ANRISPModel m_model;
        #endregion

        #region Properties
        public AutotuneAttributeRegion ChromatixTFInputXml { get; }
        public AutotuneAttributeOutput ChromatixTfOutputXml { get; }
        public double LumaTrigger { get; private set; }
        public double ChromaTrigger { get; private set; }
        public Version TfVersion { get; }
        #endregion

        #region AutotuneBase

        public override void ReadOutput()
        {
            base.ReadOutput();
            // The Tf output is read only for non-video models and only if it was created, using
            // the pass count held by the base class.
            if (!m_model.IsVideo)
                ChromatixTfOutputXml?.ReadOutput(m_numPasses);
        }

        protected override void SaveNode(XElement xanr)
        {
            // The presets file is rewritten from the embedded resource on every save, so any edits
            // made to it on disk are replaced.
            File.WriteAllText(m_presetsXml.FullName, ChromatixIPEModel.CopyResourceToString("ChromatixFrameworkIPE.Resources.AutoTunePresets.xml", null));
            xanr.Add(new XAttribute("FishEye", m_model.AnrConfig.FishEye.Value));
            ChromatixInputXml.Save(xanr);
            ChromatixOutputXml.Save(xanr);
            ChromatixTFInputXml?.Save(xanr);
            ChromatixTfOutputXml?.Save(xanr);
            // The version is stored as two attributes, TfVersionMajor and TfVersionMinor, whose
            // names come from nameof.
            xanr.Add(new XAttribute($"{nameof(TfVersion)}Major", TfVersion.Major));
            xanr.Add(new XAttribute($"{nameof(TfVersion)}Minor", TfVersion.Minor));
            xanr.Add(new XAttribute("PresetsPath", m_presetsXml.Name));
            ResultXml.Save(xanr);
            xanr.Add(new XAttribute("AutoTuneAfterScale", 1));
            xanr.Add(new XAttribute("AutoTuneLumaFilterScaleUV", 1.5));
            xanr.Add(new XAttribute("AutoTuneChromaFilterScaleUV", 1.1));

            AutotuneFile newFile;
            XElement xfile;
            // One Macbeth file element is added per image, each paired by index with the folder
            // and prefix resolved in the constructor; the flat file element always comes last.
            for (var i = 0; i < m_macbethImages.Length; i++)
            {
                newFile = new AutotuneFileMacbeth(m_macbethImages[i], m_rects, Model.Configuration, m_macbethFolders[i], m_macbethPrefixes[i]);
                xfile = newFile.Save();
                xanr.Add(xfile);
            }

            newFile = new AutotuneFileFlat(m_flatImage, Model.Configuration, m_flatFolder, m_flatPrefix);
            xfile = newFile.Save();
            xanr.Add(xfile);
        }

        protected override void GetResults(XElement xresult)
        {
            // Both attributes must be present, otherwise .Value throws. Values are parsed with the
            // invariant culture, so "6.5" is read with a dot separator whatever the system locale.
            LumaTrigger = Convert.ToDouble(xresult.Attribute("LumaTrigger").Value, System.Globalization.CultureInfo.InvariantCulture);
            ChromaTrigger = Convert.ToDouble(xresult.Attribute("ChromaTrigger").Value, System.Globalization.CultureInfo.InvariantCulture);
        }

        #endregion
    }
}
