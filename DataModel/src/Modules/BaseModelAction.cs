namespace DataModel.Modules
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.IO;
	using System.Linq;
	using System.Reflection;

	using DataModel.ISPCode;
	using DataModel.ProjectItems;
	using DataModel.Xml;
	using DataModel.Xsd;

	/// <summary>
	/// Gui ViewModel loader base class
	/// </summary>
	public abstract class GuiLoader
	{
		/// <summary>
		/// Create GUI View Model
		/// </summary>
		/// <param name="model">ISP model</param>
		/// <returns>ISP ViewModel object</returns>
		public abstract object CreateISPViewModel(ISPBaseModel model);

		/// <summary>
		/// Create GUI View Model
		/// </summary>
		/// <param name="ispViewModel">ISP ViewModel</param>
		/// <returns>UserControl object</returns>
		public abstract object CreateUserControl(object ispViewModel);
	}

	/// <summary>
	/// Configuration class that holds the updated module data
	/// </summary>
	public abstract class ISPConfiguration : XmlWrappersGroop
	{
		/// <summary>
		/// Sensor use type for module input size calaculation
		/// </summary>
		public enum SensoreUsageType
		{
			/// <summary>
			/// Sensor width and height
			/// </summary>
			Sensor,
			/// <summary>
			/// ROI width and height
			/// </summary>
			ROI,
			/// <summary>
			/// Pre scaling width and height
			/// </summary>
			PreScale,
			/// <summary>
			/// ManualResolution width and height
			/// </summary>
			Manual,
			/// <summary>
			/// Last is an end marker with no resolution; GetResolutionWidth and GetResolutionHeight
			/// return 0 for it.
			/// </summary>
			Last
		}

		/// <summary>
		/// Config.xml data root
		/// </summary>
		protected readonly XmlDataWrapperRoot m_root;

		#region XmlWrappers

		/// <summary>
		/// Show or hide the DC viewer
		/// </summary>
		public DataModel.Xml.XmlWrapperBool ShowHideDCViewer { get { return Node["ShowHideDCViewer"] as XmlWrapperBool; } }

		/// <summary>
		/// Input type
		/// </summary>
		public DataModel.Xml.XmlWrapperEnum InputType { get { return Node["InputType"] as XmlWrapperEnum; } }

		/// <summary>
		/// YUV type (444, 422 or 420)
		/// </summary>
		public DataModel.Xml.XmlWrapperEnum YuvType { get { return Node["YuvType"] as XmlWrapperEnum; } }

		/// <summary>
		/// Bits per pixel
		/// </summary>
		public DataModel.Xml.XmlWrapperEnum Bpp { get { return Node["Bpp"] as XmlWrapperEnum; } }

		/// <summary>
		/// Number of passes
		/// </summary>
		public DataModel.Xml.XmlWrapperEnum Passes { get { return Node["Passes"] as XmlWrapperEnum; } }

		/// <summary>
		/// Number of input and output passes
		/// </summary>
		public DataModel.Xml.XmlWrapperFix PassesManual
		{
			get { return Node["PassesManual"] as XmlWrapperFix; }
		}

		/// <summary>
		/// Sets the sensor used resolution type
		/// </summary>
		public DataModel.Xml.XmlWrapperEnum Resolution { get { return Node["Resolution"] as XmlWrapperEnum; } }

		/// <summary>
		/// Sensor use type for module input size calaculation derived from <see cref="Resolution"/>
		/// </summary>
		public SensoreUsageType ResolutionInfo
		{
			// Throws if the stored Resolution text is not one of the enum names.
			get { return (SensoreUsageType)Enum.Parse(typeof(SensoreUsageType), Resolution.Value); }
			set { Resolution.Value = value.ToString(); }
		}

		/// <summary>
		/// ManualResolution width
		/// </summary>
		public DataModel.Xml.XmlWrapperFix ManualResolution_Width { get { return Node["ManualResolution_Width"] as XmlWrapperFix; } }

		/// <summary>
		/// ManualResolution height
		/// </summary>
		public DataModel.Xml.XmlWrapperFix ManualResolution_Height { get { return Node["ManualResolution_Height"] as XmlWrapperFix; } }

		#endregion

		/// <summary>
		/// Sensor width function to be given by module
		/// </summary>
		public Func<int> SensorWidth { get; set; }

		/// <summary>
		/// Sensor height function to be given by module
		/// </summary>
		public Func<int> SensorHeight { get; set; }

		/// <summary>
		/// ROI width function to be given by module
		/// </summary>
		public Func<int> ROIWidth { get; set; }

		/// <summary>
		/// ROI height function to be given by module
		/// </summary>
		public Func<int> ROIHeight { get; set; }

		/// <summary>
		/// Pre scale factor, may be overriden by modules
		/// </summary>
		/// <returns>1 by default</returns>
		public virtual float GetPreScale() { return 1.0f; }

		/// <summary>
		/// indicating whether using prescale
		/// </summary>
		public bool HasPreScale
		{
			// Any factor not exactly 1.0 counts as prescaling, since the tolerance is
			// float.Epsilon.
			get { return Math.Abs(this.GetPreScale() - 1.0f) > float.Epsilon; }
		}

		/// <summary>
		/// Return the input size by given sensor size for current prescaler
		/// </summary>
		/// <param name="seosoreSize">the sensor size, width or height</param>
		/// <returns>the data size after prescale operation</returns>
		public int GetPreScale(int seosoreSize)
		{
			// Rounds to nearest, then up to a multiple of 4: 1000 * 0.5 = 500 gives 500, 1002 *
			// 0.5 = 501 gives 504.
			int value = (int)(seosoreSize * this.GetPreScale() + 0.5);
			return (value + 3) / 4 * 4;
		}

		/// <summary>
		/// Return the output size by given sensor size for current prescaler
		/// </summary>
		/// <param name="seosoreSize">the sensor size before prescale operation</param>
		/// <returns>the full scale size</returns>
		public int GetFullScale(int seosoreSize)
		{
			// Inverse of the prescale with the same rounding: 500 / 0.5 = 1000 gives 1000; with no
			// prescale, 1001 gives 1004.
			int value = (int)(seosoreSize / this.GetPreScale() + 0.5);
			return (value + 3) / 4 * 4;
		}

		/// <summary>
		/// module input width size
		/// </summary>
		public int Width { get { return GetResolutionWidth(ResolutionInfo); } }

		/// <summary>
		/// module input height size
		/// </summary>
		public int Height { get { return GetResolutionHeight(ResolutionInfo); } }

		/// <summary>
		/// module ouput width size
		/// </summary>
		public int WidthOut { get { return GetFullScale(Width); } }

		/// <summary>
		/// module ouput height size
		/// </summary>
		public int HeightOut { get { return GetFullScale(Height); } }


		/// <summary>
		/// indicator of BPP, bits per pixel
		/// </summary>
		public int BPP
		{
			get { return int.Parse(Bpp.Value); }
			set { Bpp.Value = value.ToString(); }
		}

		/// <summary>
		/// Number of passes, from <see cref="Passes"/>
		/// </summary>
		public int NumOfPasses
		{
			get { return int.Parse(Passes.Value); }
		}

		/// <summary>
		///  Returns true if <see cref="NumOfPasses"/> equals the manually set number of passes
		/// </summary>
		public bool IsNumOfPassesManual
		{
			// Compares the numeric value of PassesManual with the parsed Passes enum text.
			get { return this.NumOfPasses == PassesManual.Value; }
		}

		/// <summary>
		/// Set Num Of Passes
		/// </summary>
		/// <param name="value">passes value from UI</param>
		/// <param name="save">true to also store the value as the manual number of passes</param>
		public void SetNumOfPasses(int value, bool save)
		{
			if (save)
				this.PassesManual.Value = value;

			// The flag stops Passes_ValueUpdatedManual from overwriting PassesManual while Passes
			// is changed here; when save is true, PassesManual is set explicitly first.
			m_lastManualNumOfPassesEnable = false;
			this.Passes.Value = value.ToString();
			m_lastManualNumOfPassesEnable = true;
		}

		/// <summary>
		/// Triggers start end indexes list
		/// </summary>
		public Dictionary<string, int> TriggersStartEndIndexes { get; private set; }

		/// <summary>
		/// When true, changes of <see cref="Passes"/> also update <see cref="PassesManual"/>
		/// </summary>
		private bool m_lastManualNumOfPassesEnable = true;

		/// <summary>
		/// class constructor
		/// </summary>
		/// <param name="xsdSchema">config xsd schema, defines the config structure</param>
		/// <param name="xmlBaseContent">config xml file default content</param>
		/// <param name="model">ISP model containing this configuration</param>
		protected ISPConfiguration(XsdSchema xsdSchema, string xmlBaseContent, ISPBaseModel model)
			: base(model, null)
		{
			// Each model keeps its own Config.xml in its save folder; a missing file is seeded
			// with the default content.
			FileInfo file = new FileInfo(Path.Combine(model.SaveFolder.FullName, "Config.xml"));
			if (!file.Exists)
			{
				file.Directory.Create();
				File.WriteAllText(file.FullName, xmlBaseContent);
			}
			this.m_root = new XmlDataWrapperRoot(file, true, xsdSchema);
			// A file that fails to load against the schema is replaced with the default content
			// and reloaded, so the user's settings in it are lost.
			if (this.m_root.OpenErrors.Length > 0)
			{
				File.Delete(file.FullName);
				File.WriteAllText(file.FullName, xmlBaseContent);
				this.m_root = new XmlDataWrapperRoot(file, false, xsdSchema);
			}

			UpdateData(this.m_root.Node, true);
			this.TriggersStartEndIndexes = new Dictionary<string, int>();
			// The stored format is "key:index;key:index;"; empty parts from the trailing ';' are
			// skipped. A duplicate key or a part without ':' throws.
			foreach (var startEndIndexStrings in (this.Node["TriggersStartEndIndexes"] as XmlWrapperString).ValueString.Split(new char[] { ';' }))
			{
				if (startEndIndexStrings.Length == 0)
					continue;
				var startEndIndex = startEndIndexStrings.Split(new char[] { ':' });
				TriggersStartEndIndexes.Add(startEndIndex[0], int.Parse(startEndIndex[1]));
			}
			// Zero in either manual dimension marks a fresh config; both are seeded from the
			// sensor size and the pass count is capped below.
			var init = ManualResolution_Width.Value == 0 || ManualResolution_Height.Value == 0;
			if (init)
			{
				ManualResolution_Width.Value = GetResolutionWidth(SensoreUsageType.Sensor);
				ManualResolution_Height.Value = GetResolutionHeight(SensoreUsageType.Sensor);
			}
			// Removing each handler before adding it keeps a single subscription if the wrappers
			// already carry one.
			this.YuvType.ValueUpdated -= new XmlWrapper.ValueUpdateEventHandler(this.Passes_ValueUpdated);
			this.YuvType.ValueUpdated += new XmlWrapper.ValueUpdateEventHandler(this.Passes_ValueUpdated);
			this.Passes.ValueUpdated -= new XmlWrapper.ValueUpdateEventHandler(this.Passes_ValueUpdatedManual);
			this.Passes.ValueUpdated += new XmlWrapper.ValueUpdateEventHandler(this.Passes_ValueUpdatedManual);
			this.Resolution.ValueUpdated -= new XmlWrapper.ValueUpdateEventHandler(this.Passes_ValueUpdated);
			this.Resolution.ValueUpdated += new XmlWrapper.ValueUpdateEventHandler(this.Passes_ValueUpdated);
			this.ManualResolution_Width.ValueUpdated -= new XmlWrapper.ValueUpdateEventHandler(this.Passes_ValueUpdated);
			this.ManualResolution_Width.ValueUpdated += new XmlWrapper.ValueUpdateEventHandler(this.Passes_ValueUpdated);
			this.ManualResolution_Height.ValueUpdated -= new XmlWrapper.ValueUpdateEventHandler(this.Passes_ValueUpdated);
			this.ManualResolution_Height.ValueUpdated += new XmlWrapper.ValueUpdateEventHandler(this.Passes_ValueUpdated);

			// Runs once now so the stored pass count is clamped to what the current output size
			// allows.
			this.Passes_ValueUpdated();
			if (init)
			{
				var pass = Math.Min(m_model.IsVideo || m_model.IsMfnrBlend ? 3 : 4, NumOfPasses); //at most 3 passes for video or MFNR, otherwise 4
				this.Passes.Value = pass.ToString();
				// The capped initial count also becomes the manual value, so later clamping starts
				// from it.
				PassesManual.Value = NumOfPasses;
			}
		}

		private void Passes_ValueUpdatedManual(XmlWrapper sender, string oldValue, string newValue)
		{
			// Changes made by the user are recorded as the manual pass count; changes from
			// SetNumOfPasses are not.
			if (m_lastManualNumOfPassesEnable)
			{
				int off;
				if (int.TryParse(newValue, out off))
					PassesManual.Value = off;
			}
			this.Passes_ValueUpdated();
		}

		private void Passes_ValueUpdated(XmlWrapper sender, string oldValue, string newValue)
		{
			this.Passes_ValueUpdated();
		}

		private void Passes_ValueUpdated()
		{
			// Each pass needs both sides at least 30; the size then shrinks by the YUV layout. For
			// 444, 1920x1080 gives 480x270, 120x67, 30x16, so maxPass is 3.
			var w = this.WidthOut;
			var h = this.HeightOut;
			int maxPass = 1;
			for (int i = 0; i < 4; i++)
			{
				if (w >= 30 && h >= 30)
					maxPass = i + 1;
				// The number is read from the sixth character of the YuvType value on; any value
				// other than 444 or 422 uses the 420 rule.
				switch (int.Parse(this.YuvType.Value.Substring(5)))
				{
					case 444: w = w >> 2; h = h >> 2; break;
					// Width is rounded up to a multiple of 8 and divided by 4: 1920 gives 480,
					// 1921 gives 482.
					case 422: w = (((w - 1) >> 3) + 1) << 1; h = h >> 2; break;
					default: w = (((w - 1) >> 3) + 1) << 1; h = (((h - 1) >> 3) + 1) << 1; break;
				}
			}
			// Video is limited to 3 passes here; the MFNR limit applies only at initialisation.
			if (m_model.IsVideo && maxPass > 3)
				maxPass = 3;
			// The result never exceeds the manual choice, so raising the resolution later cannot
			// raise the pass count past it.
			var passe = Math.Min(maxPass, (int)PassesManual.Value);
			if (NumOfPasses != passe)
				SetNumOfPasses(passe, false);
		}

		/// <summary>
		/// Return required sensor width base on <see cref="SensorWidth"/> or <see cref="ROIWidth"/> or widthAfterPrescale base on <paramref name="resolutionInfo"/>
		/// </summary>
		/// <param name="resolutionInfo">resolutionInfo <see cref="ISPConfiguration.SensoreUsageType"/></param>
		/// <returns>Sensor width</returns>
		public int GetResolutionWidth(SensoreUsageType resolutionInfo)
		{
			int w = 0;
			switch (resolutionInfo)
			{
				case ISPConfiguration.SensoreUsageType.Sensor:
					// A module-supplied function takes priority; without one the scenario's sensor
					// data is used, and 0 when there is none.
					w = this.SensorWidth != null ? this.SensorWidth() : this.m_model.Scenario.SensorData == null ? 0 : this.m_model.Scenario.SensorData.Width;
					break;
				case ISPConfiguration.SensoreUsageType.ROI:
					w = this.ROIWidth != null ? this.ROIWidth() : 0;
					break;
				case ISPConfiguration.SensoreUsageType.PreScale:
					// Prescale is always derived from the sensor size, never from ROI or manual
					// values.
					w = this.GetPreScale(GetResolutionWidth(ISPConfiguration.SensoreUsageType.Sensor));
					break;
				case ISPConfiguration.SensoreUsageType.Manual:
					// The manual size is taken as stored, with no rounding to a multiple of 4.
					w = (int)ManualResolution_Width.Value; // Manual input width;
					break;
			}
			return w;
		}


		/// <summary>
		/// Return required sensor height base on <see cref="SensorHeight"/> or <see cref="ROIHeight"/> or heightAfterPrescale based on <paramref name="resolutionInfo"/> 
		/// </summary>
		/// <param name="resolutionInfo">resolutionInfo <see cref="ISPConfiguration.SensoreUsageType"/></param>
		/// <returns>Sensor height</returns>
		public int GetResolutionHeight(SensoreUsageType resolutionInfo)
		{
			int h = 0;
			switch (resolutionInfo)
			{
				case ISPConfiguration.SensoreUsageType.Sensor:
					h = this.SensorHeight != null ? this.SensorHeight() : this.m_model.Scenario.SensorData == null ? 0 : this.m_model.Scenario.SensorData.Height;
					break;
				case ISPConfiguration.SensoreUsageType.ROI:
					h = this.ROIHeight != null ? this.ROIHeight() : 0;
					break;
				case ISPConfiguration.SensoreUsageType.PreScale:
					h = this.GetPreScale(GetResolutionHeight(ISPConfiguration.SensoreUsageType.Sensor));
					break;
				case ISPConfiguration.SensoreUsageType.Manual:
					h = (int)ManualResolution_Height.Value; // Manual input height;
					break;
			}
			return h;
		}

		/// <summary>
		/// Save the configuration to config.xml file
		/// </summary>
		/// <returns>True if succeeded</returns>
		public bool Save()
		{
			var sb = new System.Text.StringBuilder();
			// Written in the same "key:index;" format that the constructor parses.
			foreach (var startEndIndex in this.TriggersStartEndIndexes)
			{
				sb.Append(startEndIndex.Key);
				sb.Append(':');
				sb.Append(startEndIndex.Value);
				sb.Append(';');
			}
			XmlWrapperString triggersStartEndIndexes = this.Node["TriggersStartEndIndexes"] as XmlWrapperString;
			triggersStartEndIndexes.Value = sb.ToString();
			return (m_root.Save(false));
		}

		/// <summary>
		/// Restore config from backup, if backup document contains garbage it may be impossible to Save to file!
		/// </summary>
		public void RestoreBackup(System.Xml.Linq.XDocument doc)
		{
			// Replaces the wrapped elements in place and notifies the model; nothing is written to
			// disk until Save.
			this.Node.SetTreeElements(doc.Root);
			this.m_model.OnDataChanged();
		}
	}

	/// <summary>
	/// class loaders holder
	/// </summary>
	class Loaders
	{
		/// <summary>
		/// The <see cref="Loader"/> map
		/// </summary>
		private readonly Dictionary<string, Loader> m_loadersMap = new Dictionary<string, Loader>();

		/// <summary>
		/// The <see cref="CoreLoader"/> map
		/// </summary>
		private readonly Dictionary<string, CoreLoader> m_coreLoadersMap = new Dictionary<string, CoreLoader>();

		/// <summary>
		/// The <see cref="GuiLoader"/> map
		/// </summary>
		private readonly Dictionary<string, GuiLoader> m_guiLoadersMap = new Dictionary<string, GuiLoader>();

		/// <summary>
		/// class constructor
		/// </summary>
		/// <param name="configData">Config.xml data</param>
		internal Loaders(XmlWrapper configData)
		{
			foreach (XmlWrapper xmlLoader in configData["Loaders"].Elements("Loader"))
			{
				Loader loader = new Loader(xmlLoader);
				// Loader names must be unique in Config.xml, or Add throws.
				m_loadersMap.Add(loader.Name, loader);
			}

			// Assemblies are loaded on a pool thread to warm them up; the loaders used later load
			// them again on the calling thread.
			System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(this.LoadAssemblies));
		}

		private void LoadAssemblies(object state)
		{
			foreach (var i in m_loadersMap.Values)
			{
				i.GetCoreAssembly();
				i.GetGuiAssembly();
			}
		}

		/// <summary>
		/// Gets the <seealso cref="CoreLoader"/>
		/// </summary>
		/// <param name="moduleName">Loader Name</param>
		/// <returns><seealso cref="CoreLoader"/></returns>
		internal CoreLoader GetCoreLoader(string moduleName)
		{
			CoreLoader loader;
			if (!m_coreLoadersMap.TryGetValue(moduleName, out loader))
			{
				Loader l;
				if (m_loadersMap.TryGetValue(moduleName, out l))
				{
					loader = l.GetCoreLoader();
				}
				else
				{
					// An unknown module gets an OrphanCoreLoader, which is cached so later lookups
					// return it directly.
					loader = new OrphanCoreLoader();
					Debug.Assert(false);
				}
				m_coreLoadersMap.Add(moduleName, loader);
			}
			return loader;
		}

		/// <summary>
		/// Gets the <seealso cref="GuiLoader"/>
		/// </summary>
		/// <param name="moduleName">Loader Name</param>
		/// <returns><seealso cref="GuiLoader"/></returns>
		internal GuiLoader GetGuiLoader(string moduleName)
		{
			GuiLoader loader;
			if (!m_guiLoadersMap.TryGetValue(moduleName, out loader))
			{
				Loader l;
				if (m_loadersMap.TryGetValue(moduleName, out l))
				{
					loader = l.GetGuiLoader();
					m_guiLoadersMap.Add(moduleName, loader);
				}
			}
			return loader;
		}

		/// <summary>
		/// Loader class, holds assembly settings
		/// </summary>
		internal class Loader
		{
			internal string Name { get; private set; }

			internal string CoreAssembly { get; private set; }
			internal string CoreLoaderFullName { get; private set; }

			internal string GuiAssembly { get; private set; }
			internal string GuiLoaderFullName { get; private set; }

			internal string RefAssembly { get; private set; }
			/// <summary>
			/// Construct Loader
			/// </summary>
			/// <param name="xloader">Loader Xml Source</param>
			internal Loader(XmlWrapper xloader)
			{
				Name = xloader.Attribute("Name");

				CoreAssembly = xloader.Attribute("CoreAssembly");
				CoreLoaderFullName = xloader.Attribute("CoreLoaderFullName");

				GuiAssembly = xloader.Attribute("GuiAssembly");
				GuiLoaderFullName = xloader.Attribute("GuiLoaderFullName");

				RefAssembly = xloader.Attribute("RefAssembly");
			}

			/// <summary>
			/// Load Core Assembly, if file doesn't exist load reference assembly
			/// </summary>
			/// <returns>Core Assembly</returns>
			internal Assembly GetCoreAssembly()
			{
				Assembly asm = null;
				string file = Path.Combine(ModelManager.AppPath, CoreAssembly);
				// If the module's own assembly file is missing, the shared reference assembly is
				// loaded instead; if both are missing, the result is null.
				if (File.Exists(file))
				{
					asm = Assembly.LoadFile(file);
				}
				else
				{
					file = Path.Combine(ModelManager.AppPath, RefAssembly);
					if (File.Exists(file))
					{
						asm = Assembly.LoadFile(file);
					}
				}
				return asm;
			}
			/// <summary>
			/// Gets CoreLoader from Core Assembly
			/// </summary>
			/// <returns>CoreLoader or null</returns>
			internal CoreLoader GetCoreLoader()
			{
				var asm = GetCoreAssembly();
				CoreLoader coreloader = null;
				if (asm != null)
				{
					// The loader type needs a public parameterless constructor; an instance of
					// another type becomes null through the cast.
					Type t = asm.GetType(CoreLoaderFullName);
					ConstructorInfo c = t.GetConstructor(new Type[] { });
					coreloader = c.Invoke(new object[] { }) as CoreLoader;
				}
				return coreloader;
			}
			/// <summary>
			/// Load Gui Assembly, if file doesn't exist load reference assembly
			/// </summary>
			/// <returns>Gui Assembly</returns>
			internal Assembly GetGuiAssembly()
			{
				Assembly asm = null;
				string file = Path.Combine(ModelManager.AppPath, GuiAssembly);
				if (File.Exists(file))
				{
					asm = Assembly.LoadFile(file);
				}
				else
				{
					file = Path.Combine(ModelManager.AppPath, RefAssembly);
					if (File.Exists(file))
					{
						asm = Assembly.LoadFile(file);
					}
				}
				return asm;
			}

			/// <summary>
			/// Gets GuiLoader from Gui Assembly
			/// </summary>
			/// <returns>GuiLoader or null</returns>
			internal GuiLoader GetGuiLoader()
			{
				var asm = GetGuiAssembly();
				GuiLoader coreloader = null;
				if (asm != null)
				{
					Type t = asm.GetType(GuiLoaderFullName);
					ConstructorInfo c = t.GetConstructor(new Type[] { });
					coreloader = c.Invoke(new object[] { }) as GuiLoader;
				}
				return coreloader;
			}

			public override string ToString()
			{
				return string.Format("{0} {1} {2} {3} {4}", Name, CoreAssembly, CoreLoaderFullName, GuiAssembly, GuiLoaderFullName);
			}
		}

	}
}
