/*
 * Base class for module models. Every IModuleCallback handler is a virtual no-op, so subclasses
 * override only the events they need. Module and Service can be set only from within this
 * assembly.
 */
using System;
using System.Windows.Controls;
using RalnoZa;

namespace ChromatixFramework
{
	public abstract class ChromatixModel : IModuleCallback
	{
		public ChromatixModule Module { get; internal set; }
		public IChromatixService Service { get; internal set; }
		/// <summary>
		/// Set by subclasses; a bitmask whose bits are read outside this class.
		/// </summary>
		public UInt32 CallbackMask { get; protected set; }

		protected ChromatixModel()
		{

		}

		public virtual void Init() { }

		public virtual void OnCreate() { }

		public virtual void OnDestroy() { }

		public virtual void OnSessionChanged(ISessionService session) { }

		public virtual void OnSessionSaved(ISessionService session) { }

		public virtual void OnImageSelected(IImageViewer imageView) { }

		public virtual void OnImageClosed(ChromatixImageData image) { }

		public virtual void OnControlSelected(Control control) { }

		public virtual void OnControlClosed(Control control) { }

		public virtual void OnRegionSelected(IChromatixModule module, Parameter parameter, int region) { }

		public virtual void OnCreateRestorePoint(RalnoZa.IValueStore createPoint) { }

		public virtual void OnLoadRestorePoint(RalnoZa.IValueStore loadPoint) { }
		public virtual void OnCreateView(ChromatixView oView) { }
		public virtual void OnDestroyView(ChromatixView oView) { }
	}
}
