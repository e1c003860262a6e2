/*
 * Abstract base for view models that edit module data for a chosen pass, filter and threshold.
 * Changing any of the three detaches the current value-update handlers, stores the new value and
 * re-attaches the handlers. It then calls SetPostState, which by default runs the GUI refresh
 * callback, raises the matching event, and finally calls Refresh and raises the property
 * notification. Because of this order, overrides of RegisterUpdateds can subscribe to nodes chosen
 * by the new selection. Any value update in the module data runs the GUI refresh callback, and
 * Dispose detaches the handlers.
 */
using System;
using DataModel.ISPCode;
using DataModel.Utils;
using DataModel.Xml;

namespace DataViewModel.Modules
{
    public abstract class PassesVM : BaseViewModel, IDisposable
    {
        private Pass m_currPass;
        private Filter m_currFilter;
        private Threshold m_currThreshold;
        /// <summary>
        /// Every value of each enum, built once and shared by all instances.
        /// </summary>
        public static readonly Pass[] m_passes = (Pass[])Enum.GetValues(typeof(Pass));
        public static readonly Filter[] m_filters = (Filter[])Enum.GetValues(typeof(Filter));
        public static readonly Threshold[] m_thresholds = (Threshold[])Enum.GetValues(typeof(Threshold));

        protected readonly ISPViewModel m_vm;
        protected readonly ISPBaseModel m_model;
        private readonly Action m_guiRefresh;

        /// <summary>
        /// Both null and false disable.
        /// </summary>
        private bool m_isEnabled = true;
        public bool? IsEnabled
        {
            get { return m_isEnabled; }
            set
            {
                m_isEnabled = (value == true);
                OnPropertyChanged(nameof(IsEnabled));
            }
        }

        /// <summary>
        /// Highest pass value: NumOfPasses of 4 gives (Pass)3.
        /// </summary>
        public Pass PassMax => (Pass)(m_model.Configuration.NumOfPasses - 1);

        public Pass CurrPass
        {
            get { return m_currPass; }
            set
            {
                if (value == m_currPass)
                {
                    return;
                }
                UnregisterUpdateds();
                m_currPass = value;
                RegisterUpdateds();
                SetPostState();
                PassChanged?.Invoke(value);
                Refresh();
                OnPropertyChanged(nameof(CurrPass));
            }
        }

        public Filter CurrFilter
        {
            get { return m_currFilter; }
            set
            {
                if (value == m_currFilter)
                {
                    return;
                }
                UnregisterUpdateds();
                m_currFilter = value;
                RegisterUpdateds();
                SetPostState();
                FilterChanged?.Invoke(value);
                Refresh();
                OnPropertyChanged(nameof(CurrFilter));
            }
        }

        public Threshold CurrThreshold
        {
            get { return m_currThreshold; }
            set
            {
                if (value == m_currThreshold)
                {
                    return;
                }
                UnregisterUpdateds();
                m_currThreshold = value;
                RegisterUpdateds();
                SetPostState();
                ThresholdChanged?.Invoke(value);
                Refresh();
                OnPropertyChanged(nameof(CurrThreshold));
            }
        }

        public event PassChangedEventHandler PassChanged;
        public event FilterChangedEventHandler FilterChanged;
        public event ThresholdChangedEventHandler ThresholdChanged;

        /// <summary>
        /// Packs pass, filter and threshold into the top three bytes and adds subState. Pass 1,
        /// filter 2 and threshold 3 give 16777216 + 131072 + 768 = 16909056. Each part must stay
        /// below 256 to keep to its own byte.
        /// </summary>
        protected static int GetStateInt(Pass pass, Filter filter, Threshold threshold, int subState = 0)
        {
            return ((int)pass << 24) + ((int)filter << 16) + ((int)threshold << 8) + subState;
        }

        public virtual void SetPostState()
        {
            GuiRefresh();
        }

        protected void GuiRefresh()
        {
            m_guiRefresh?.Invoke();
        }

        /// <summary>
        /// RegisterUpdateds is virtual and runs here, before a derived constructor body has run, so
        /// overrides must cope with their own fields not yet being set.
        /// </summary>
        protected PassesVM(ISPViewModel vm, Action guiRefresh)
        {
            m_vm = vm;
            m_model = vm.Model;
            m_guiRefresh = guiRefresh;

            RegisterUpdateds();
        }

        protected virtual void RegisterUpdateds()
        {
            ((XmlDataWrapperRoot)m_model.ModuleData).ValueUpdated += ModuleData_ValueUpdated;
        }

        protected virtual void UnregisterUpdateds()
        {
            ((XmlDataWrapperRoot)m_model.ModuleData).ValueUpdated -= ModuleData_ValueUpdated;
        }

        /// <summary>
        /// Lets subclasses attach or detach one handler on several wrappers; null entries are
        /// skipped, so optional nodes can be passed directly.
        /// </summary>
        protected void RegisterUpdateds(XmlWrapper.ValueUpdateEventHandler updateMethod, params XmlWrapper[] items)
        {
            foreach (var o in items)
            {
                if (o == null)
                {
                    continue;
                }
                o.ValueUpdated += updateMethod;
            }
        }
        protected void UnregisterUpdateds(XmlWrapper.ValueUpdateEventHandler updateMethod, params XmlWrapper[] items)
        {
            foreach (var o in items)
            {
                if (o == null)
                {
                    continue;
                }
                o.ValueUpdated -= updateMethod;
            }
        }

        protected virtual void ModuleData_ValueUpdated(XmlWrapperData sender, string oldValue, object newValue)
        {
            GuiRefresh();
        }

        private void AnrtfRegionDataChanged(XmlWrapper sender, string oldValue, string newValue)
        {
            Refresh();
        }

        /// <summary>
        /// Calls the virtual UnregisterUpdateds, so subclass handlers are removed only if the
        /// override undoes what its RegisterUpdateds added.
        /// </summary>
        public void Dispose()
        {
            UnregisterUpdateds();
        }
    }
}
