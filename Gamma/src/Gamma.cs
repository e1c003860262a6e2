/*
 * Holds the per-region gamma settings of an image pipeline block and keeps them across sessions.
 * GammaBlock registers the block and owns a GammaModel, whose GammaData keeps a list of RegionData
 * entries keyed by parameter ID, plus one current entry. SyncRegions sends each trigger region
 * through GammaModel.SetCurrentTriggerParameter to GammaData, which finds or creates the
 * RegionData and hands it the module version. RegionData then wraps the parameter in Gamma_150 or
 * Gamma_160, which read channel tables from the version-specific data. Session save and restore
 * store only each region's index, ID and selection, so restored entries have no parameter wrappers
 * until regions are synced again.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.ComponentModel;
using Microsoft.Win32;

using RalnoZa;
using ChromatixFramework;

namespace Gamma
{
    /// <summary>
    /// Wraps a region parameter whose module version is 1.5.0. It reads the channel count, the
    /// table count and each channel's table from that version's data. Its bit depth is fixed at 14.
    /// </summary>
    class Gamma_150 : ParameterBase
    {
        protected gamma_1_5_0.mod_gamma15_cct_dataTypeClass.cct_dataClass m_gamma_cct_data;
        private int m_Bpp;
        public Gamma_150(RalnoZa.Parameter p)
		{
            m_Bpp = 14;
            m_gamma_cct_data = new gamma_1_5_0.mod_gamma15_cct_dataTypeClass.cct_dataClass(p);
        }
        public int GetBpp()
        {
            return m_Bpp;
        }
        public uint GetChannelCount()
        {
            return m_gamma_cct_data.mod_gamma15_channel_dataCount;
        }
        public uint GetTableCount()
        {
            // Reads the count from the first channel entry only, so it needs at least one channel
            // and assumes that every channel has the same table count.
            return m_gamma_cct_data.mod_gamma15_channel_data[0].gamma15_rgn_data.table.Count;
        }
        /// <summary>
        /// Scans the channel entries in order and returns the table parameter of the first one
        /// whose channel type matches. It returns null when no entry has that channel type.
        /// </summary>
        public Parameter GetTable(ispglobalelements.channel_rgb_typeEnum gammaChannel)
        {
            for (int i = 0; i < m_gamma_cct_data.mod_gamma15_channel_data.Length; i++)
            {
                if (m_gamma_cct_data.mod_gamma15_channel_data[i].channel_type == gammaChannel)
                {
                    return m_gamma_cct_data.mod_gamma15_channel_data[i].gamma15_rgn_data.table.Parameter;
                }
            }
            return null;
        }
        public Parameter GetRegionParameter()
        {
            return m_gamma_cct_data.Parameter;
        }
    }
    /// <summary>
    /// Same accessors as Gamma_150, read from the 1.6.0 data layout. The bit depth is also fixed at
    /// 14 here.
    /// </summary>
    class Gamma_160 : ParameterBase
    {
        protected gamma_1_6_0.mod_gamma16_cct_dataTypeClass.cct_dataClass m_gamma_cct_data;
        private int m_Bpp;
        public Gamma_160(RalnoZa.Parameter p)
		{
            m_Bpp = 14;
            m_gamma_cct_data = new gamma_1_6_0.mod_gamma16_cct_dataTypeClass.cct_dataClass(p);
        }
        public int GetBpp()
        {
            return m_Bpp;
        }
        public uint GetChannelCount()
        {
            return m_gamma_cct_data.mod_gamma16_channel_dataCount;
        }
        public uint GetTableCount()
        {
            // Like the 1.5.0 wrapper, this reads element 0, so the channel array must not be
            // empty.
            return m_gamma_cct_data.mod_gamma16_channel_data[0].gamma16_rgn_data.table.Count;
        }
        public Parameter GetTable(ispglobalelements.channel_rgb_typeEnum gammaChannel)
        {
            for (int i = 0; i < m_gamma_cct_data.mod_gamma16_channel_data.Length; i++)
            {
                if (m_gamma_cct_data.mod_gamma16_channel_data[i].channel_type == gammaChannel)
                {
                    return m_gamma_cct_data.mod_gamma16_channel_data[i].gamma16_rgn_data.table.Parameter;
                }
            }
            return null;
        }
        public Parameter GetRegionParameter()
        {
            return m_gamma_cct_data.Parameter;
        }
    }
    /// <summary>
    /// Holds one trigger region's state: the raw parameter, its version wrapper, its ID and index,
    /// the selected gamma and an optional window. Only ID, RegionIdx and Gamma_Selected are written
    /// to and read back from a session.
    /// </summary>
    public class RegionData
    {
		protected ParameterBase m_ParameterBase;
        private Parameter m_RegionParameter;
        private uint m_ID;
        private int m_RegionIdx;
        private Window m_DataWindow;
        private int m_Gamma_Selected;
        public RegionData()
		{
			m_ParameterBase = null;
			m_ID = 0;
            m_RegionIdx = 0;

			m_DataWindow = null;
			// 2 is the starting selection for every new region; it stays until a restored session
			// or the property changes it.
			m_Gamma_Selected = 2;
		}
		~RegionData()
		{

			m_DataWindow = null;
		}
		/// <summary>
		/// Writes three values under the set name that the caller gives. GammaData passes the
		/// region's list position, so each region gets its own key set.
		/// </summary>
		public void SaveSession(IValueStore session, string moduleName, string setName)
		{
			session.SetValue<int>(null, null, moduleName, setName, "m_RegionIdx", m_RegionIdx);
			session.SetValue<uint>(null, null, moduleName, setName, "m_ID", m_ID);
			session.SetValue<int>(null, null, moduleName, setName, "m_Gamma_Selected", m_Gamma_Selected);
		}

		/// <summary>
		/// The current field value is passed as the last argument of each read, so a new RegionData
		/// supplies its constructor values there.
		/// </summary>
		public void RestoreSession(IValueStore session, string moduleName, string setName)
		{
			m_RegionIdx = session.GetValue<int>(null, null, moduleName, setName, "m_RegionIdx", m_RegionIdx);
			m_ID		= session.GetValue<uint>(null, null, moduleName, setName, "m_ID", m_ID);
			m_Gamma_Selected = session.GetValue<int>(null, null, moduleName, setName, "m_Gamma_Selected", m_Gamma_Selected);
		}
		public void PrintDebugInfo()
		{
			ChromatixMain.Log("TDL, PrintDebugInfo.");
			String line = null;
			line = String.Format("{0} = {1}, {2} = {3}", "m_RegionIdx", m_RegionIdx, "m_ID", m_ID);
			ChromatixMain.Log(line);
			line = String.Format("{0} = {1}", "m_Gamma_Selected", m_Gamma_Selected);
			ChromatixMain.Log(line);
		}
        /// <summary>
        /// Stores the parameter, then picks a wrapper by exact version: 1.5.0 gives Gamma_150 and
        /// 1.6.0 gives Gamma_160. Any other version, such as 1.6.1, updates RegionParameter but
        /// leaves ParameterBase as it was, which may be null or a wrapper from an earlier call.
        /// </summary>
        public void SetCurrentTriggerParameter(Parameter p, int nMajor, int nMinjor, int Patch)
        {
            if (p == null)
                return;
            else
            {
                this.m_RegionParameter = p;

                if (nMajor == 1 && nMinjor == 5 && Patch == 0)
                {
                    this.m_ParameterBase = new Gamma_150(p);
                }
                if (nMajor == 1 && nMinjor == 6 && Patch == 0)
                {
                    this.m_ParameterBase = new Gamma_160(p);
                }
            }
        }
		public ParameterBase ParameterBase
		{
			get { return this.m_ParameterBase; }
			set { this.m_ParameterBase = value; }
		}
        public Parameter RegionParameter
        {
            get { return this.m_RegionParameter; }
            set { this.m_RegionParameter = value; }
        }

		public int Gamma_Selected
		{
			get { return this.m_Gamma_Selected; }
			set { this.m_Gamma_Selected = value; }
		}
		public uint ID
		{
			get { return this.m_ID; }
			set { this.m_ID = value; }
		}

		public int RegionIdx
		{
            get { return this.m_RegionIdx; }
            set { this.m_RegionIdx = value; }
        }

		public Window DataWindow
		{
			get { return this.m_DataWindow; }
			set { this.m_DataWindow = value; }
		}

    }

	/// <summary>
	/// Owns the list of regions and points to the current one. Regions are matched by parameter ID,
	/// and the first entry with a given ID is the one returned.
	/// </summary>
	public class GammaData : INotifyPropertyChanged
	{
        protected RegionData m_RegionData;
        protected List<RegionData> m_RegionDataList;
        public GammaData()
		{
            this.m_RegionData = new RegionData();
            m_RegionDataList = new List<RegionData>();
        }

        ~GammaData()
		{
			// A null list in the loop below is skipped by the null checks in GetRegionData and
			// DebugRegionDataList.
			int nCount = m_RegionDataList.Count;
			for ( int i = 0; i < nCount; i++ )
			{
				m_RegionDataList[i] = null;
			}
			m_RegionDataList = null;
		}

		#region INotifyPropertyChanged Members

		public event PropertyChangedEventHandler PropertyChanged;
		protected void OnPropertyChanged(String name)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(name));
		}
		#endregion
		/// <summary>
		/// Drops every known region and makes a fresh, unlisted RegionData current. Session indexes
		/// saved earlier no longer match anything until regions are recreated.
		/// </summary>
		public void ReInit()
		{
            this.m_RegionData = new RegionData();
            m_RegionDataList = new List<RegionData>();
        }
        /// <summary>
        /// Looks up the region by ID and creates it if it is missing, then makes it current and
        /// passes on the version. The lookup and creation happen before the call, so a repeated ID
        /// reuses the existing entry instead of adding a duplicate.
        /// </summary>
        public void SetCurrentTriggerParameter(Parameter p, int nMajor, int nMinjor, int Patch)
        {
            if (p == null)
                return;

            RegionData rd = GetRegionData(p);
            if (rd == null)
            {
                rd = CreateRegionData(p);
                if (rd == null)
                    return;
            }
            this.m_RegionData = rd;
            this.m_RegionData.SetCurrentTriggerParameter(p, nMajor, nMinjor, Patch);
        }
        /// <summary>
        /// Assigns m_RegionData as a side effect, so calling this switches the current region even
        /// when the entry already existed. A new entry copies ID and TriggerIndex from the
        /// parameter and is appended to the list.
        /// </summary>
        public RegionData CreateRegionData(Parameter p)
        {
            m_RegionData = GetRegionData(p);
            if (m_RegionData == null)
            {
                m_RegionData = new RegionData();
                m_RegionData.ID = p.ID;
                m_RegionData.RegionIdx = p.TriggerIndex;
                m_RegionDataList.Add(m_RegionData);
                ChromatixMain.Log("Created new region: " + m_RegionData.RegionIdx.ToString() + ", ID = " + m_RegionData.ID.ToString());
            }
            return m_RegionData;
        }
        public RegionData GetRegionData(Parameter p)
        {
            if (m_RegionDataList != null)
            {
                foreach (RegionData r in m_RegionDataList)
                {
                    if (r.ID == p.ID)
                    {
                        ChromatixMain.Log("GetRegionData, Found: regionData = " + r.RegionIdx.ToString() + " , ID = " + r.ID.ToString());
                        r.PrintDebugInfo();
                        return r;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// RegionIdx is an int here and the argument is a uint, so C# compares both as long values.
        /// A negative RegionIdx therefore never matches.
        /// </summary>
        public RegionData GetRegionData(UInt32 RegionIdx)
        {
            if (m_RegionDataList != null)
            {
                foreach (RegionData r in m_RegionDataList)
                {
                    if (r.RegionIdx == RegionIdx)
                    {
                        ChromatixMain.Log("GetRegionData, Found: regionData = " + r.RegionIdx.ToString() + " , ID = " + r.ID.ToString());
                        r.PrintDebugInfo();
                        return r;
                    }
                }
            }
            return null;
        }
		/// <summary>
		/// Each region is saved under its list position as the set name, and the count goes under
		/// "RegionCount". The loop does not stop at the first match, so "CurrentIdx" records the
		/// last position whose ID equals the current region's ID. It stays -1 when there is no
		/// current region or no listed region has its ID.
		/// </summary>
		public void SaveSession(IValueStore session, string moduleName)
		{
			int nCurrectIdx = -1;
			int nCount = this.m_RegionDataList.Count;
			session.SetValue<int>(null, null, moduleName, "GammaData", "RegionCount", nCount);
			for ( int i = 0; i < nCount; i++ )
			{
				m_RegionDataList[i].SaveSession(session, moduleName, i.ToString());
				if (m_RegionData != null && m_RegionData.ID == m_RegionDataList[i].ID)
				{
					nCurrectIdx = i;
				}
			}
			session.SetValue<int>(null, null, moduleName, "GammaData", "CurrentIdx", nCurrectIdx);

			DebugRegionDataList();
		}
		
		/// <summary>
		/// Rebuilds the list from saved values in saved order. For example, RegionCount 3 and
		/// CurrentIdx 1 give three new entries, with the second one made current. An index outside
		/// 0 to count-1, including the default -1, leaves the current region unchanged, even though
		/// it may not be in the rebuilt list.
		/// </summary>
		public void RestoreSession(IValueStore session, string moduleName)
		{
			int nCurrectIdx = -1;
			int nCount = 0;
			nCount = session.GetValue<int>(null, null, moduleName, "GammaData", "RegionCount", nCount);
			this.m_RegionDataList.Clear();
			for ( int i = 0; i < nCount; i++ )
			{
				RegionData rd = new RegionData();
				m_RegionDataList.Add(rd);
				rd.RestoreSession(session, moduleName, i.ToString());
			}
			nCurrectIdx = session.GetValue<int>(null, null, moduleName, "GammaData", "CurrentIdx", nCurrectIdx);

			if(0 <= nCurrectIdx && nCurrectIdx < nCount)
				m_RegionData = m_RegionDataList[nCurrectIdx];

			DebugRegionDataList();
		}
		public void DebugRegionDataList()
		{
			ChromatixMain.Log("RegionDataList summary.\r\n");
			if (m_RegionDataList != null)
			{
				ChromatixMain.Log("RegionDataList, count = " + m_RegionDataList.Count.ToString());
				foreach (RegionData r in m_RegionDataList)
				{
					r.PrintDebugInfo();
				}
			}
		}

        public RegionData RegionData
        {
            get { return this.m_RegionData; }
            set { this.m_RegionData = value; }
        }
        public List<RegionData> RegionDataList
        {
            get { return this.m_RegionDataList; }
        }
        /// <summary>
        /// Reads and writes through the current region, so it works on whichever entry was last
        /// made current.
        /// </summary>
        public int GammaSelected
        {
            get { return this.m_RegionData.Gamma_Selected; }
            set { this.m_RegionData.Gamma_Selected = value; }
        }
    }

    /// <summary>
    /// Registers the block as a bypassable pipeline extension that takes Bayer input and gives RGB
    /// output, with one embedded main view.
    /// </summary>
    public class GammaBlock : ISPBlockModule
    {
        public GammaBlock()
		{
            string name = "Gamma";
            string uiDisplayName = "Gamma";
            ChromatixModel Model = new GammaModel();

            string header = "Gamma";
			string groupName = "Gamma";
			ViewType viewType = ViewType.Main;
            string description = "Gamma";
            System.Windows.Media.ImageSource bmp = null;
            bool embeddedView = true;
            bool dualView = false;

            ViewInfo[] views = new ViewInfo[1] 
			{ 
				new ViewInfo(header, groupName, viewType, bmp, embeddedView, dualView, description, true),
			};
            Setup( ModuleType.PipelineExtension,
                    // ModuleName;
                    name, uiDisplayName,
                    // BlockID;
                    ISPBlockID.Gamma,
                    // ISPBlockFunction;
                    ISPBlockFunction.Gamma,
                    // InputDataFormat;
                    ImageDataFormat.Bayer,
                    // OutputDataFormat;
                    ImageDataFormat.RGB,
                    // CanRegisterCallback
                    false,
                    // LastModule;
                    false,
                    // CanBeBypassed;
                    true,
                    // Initialize ;
                    Model,
                    // Initialize a list of views and a descript for each view;
                    views, null);
            // These starting bit depths match the 1.5 case in GammaModel.Init. Init changes them
            // once the module version is known.
            this.InputBpp = 12;
            this.OutputBpp = 10;
        }
        ~GammaBlock()
		{
		}
		/// <summary>
		/// Restores the saved region list from the project before base initialization runs.
		/// </summary>
		public override void Init()
		{
			// Load file settings.
			GammaModel gamma_model = this.Model as GammaModel;
			if (gamma_model != null && gamma_model.Data != null)
			{
				gamma_model.Data.RestoreSession(ChromatixMain.Instance.Project, ModuleName);
			}
			base.Init();
		}
		public override void OnSessionSaved(ISessionService service)
		{
			(this.Model as GammaModel).Data.SaveSession(service, ModuleName);
		}
        /// <summary>
        /// Initializes the model first, so it has the version it passes to every region. Each
        /// trigger region is then made current in turn, and the last one in the array ends up as
        /// GammaData's current region.
        /// </summary>
        public void SyncRegions()
        {
            GammaModel model = this.Model as GammaModel;
            model.Init();

            int Major = (int)this.GetMajorVersion();
            int Minor = (int)this.GetMinorVersion();
            int Patch = (int)this.GetPatchVersion();

            Parameter p = this.ModuleParameter;
            if (p != null)
            {
                Parameter[] TriggerRegions = p.TriggerRegions;
                foreach (Parameter r in TriggerRegions)
                {
                    model.SetCurrentTriggerParameter(r);
                }
            }
        }
		/// <summary>
		/// Only index 0 yields a view; it also sets callback mask bit 0, giving the value 1. Every
		/// other index returns null and leaves the mask as it is.
		/// </summary>
		public override ChromatixView OnGetView(int index)
		{
            GammaView view = null;
            if (index == 0)
            {
                view = new GammaView();
                CallbackMask = (uint)(1 << 0);
            }
            return view;
		}
    }

    public class EntryPoint
    {
        public EntryPoint()
        {
        }
        /// <summary>
        /// Returns a new GammaBlock on every call, so each caller gets its own model and data.
        /// </summary>
        public ChromatixFramework.IChromatixModule GetModule()
        {
            return new Gamma.GammaBlock();
        }
    }
    /// <summary>
    /// Bridges the block and GammaData. It caches the module version and the core trigger parameter
    /// that region calls depend on.
    /// </summary>
    public class GammaModel : ChromatixModel
    {
        protected GammaData m_data;

        private Parameter m_TriggerParameterRoot;

        private UInt16 m_Major;
        private UInt16 m_Minor;
        private UInt16 m_Patch;
        public GammaModel()
		{
            m_Major = 0;
            m_Minor = 0;
            m_Patch = 0;

            m_data = null;
            m_data = new GammaData();
        }

        ~GammaModel()
		{
            m_data = null;
        }
        /// <summary>
        /// Needs the owning module to be a GammaBlock. With a null ModuleParameter it changes
        /// nothing, so the version stays 0.0.0 and the region wrappers are not created. The bit
        /// depths depend on major and minor only, unlike RegionData, which also needs patch 0.
        /// </summary>
        public void Init()
        {
            GammaBlock b = (this.Module as GammaBlock);
            Parameter p = b.ModuleParameter;
            if (p != null)
            {
				m_Major = b.GetMajorVersion();
				m_Minor = b.GetMinorVersion();
				m_Patch = b.GetPatchVersion();

                m_TriggerParameterRoot = p.CoreParameter;

                if (m_Major == 1 && m_Minor == 5)
                {
                    b.InputBpp = 12;
                    b.OutputBpp = 10;
                }
                if (m_Major == 1 && m_Minor == 6)
                {
                    b.InputBpp = 14;
                    b.OutputBpp = 10;
                }
            }
        }
        /// <summary>
        /// Reads the root that Init stored, so Init must have found a module parameter before this
        /// or GetRegions is called.
        /// </summary>
        public int GetRegionCount()
        {
            return m_TriggerParameterRoot.TriggerRegions.Length;
        }
        public Parameter[] GetRegions()
        {
            return m_TriggerParameterRoot.TriggerRegions;
        }
        public RalnoZa.Parameter TriggerParameterRoot
		{
			get { return this.m_TriggerParameterRoot; }
			set { this.m_TriggerParameterRoot = value; }
		}

        /// <summary>
        /// Passes the cached version, so Init must run first for region wrappers to be chosen.
        /// </summary>
        public void SetCurrentTriggerParameter(Parameter p)
        {
            if (p == null)
                return;

            m_data.SetCurrentTriggerParameter(p, m_Major, m_Minor, m_Patch);
        }

        public GammaData Data
        {
            get { return this.m_data; }
            set { this.m_data = value; }
        }
    }
}
