/*
 * A WPF check box that mirrors and toggles one ISPBlockModule's Enabled flag. Assigning Module
 * (directly, through the constructor, or through the Module dependency property) subscribes to the
 * module's EnabledChanged event and syncs the box through UpdateState. User clicks flow the other
 * way: OnChecked and OnUnchecked call SetEnabled on the module while m_ignoreChanges holds back
 * UpdateState. Setters for IsEnabled, IsChecked, Content and ToolTip run on the application
 * dispatcher, so a module can raise EnabledChanged from another thread.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using ChromatixFramework;

namespace RalnoZa
{
    public class PipelineEnableCheckbox : CheckBox
    {
        /// <summary>
        /// Without a module, UpdateState is never run here, so the box keeps its default state
        /// until Module is assigned; FindResource throws if "QCheckBoxDark" cannot be resolved.
        /// </summary>
        public PipelineEnableCheckbox()
        {
            m_ignoreChanges = false;
            ShowName = false;
            m_module = null;
            Style = (Style)FindResource("QCheckBoxDark");
        }

        /// <summary>
        /// ShowName is assigned before Module because the Module setter reads it to choose the
        /// caption.
        /// </summary>
        public PipelineEnableCheckbox( ISPBlockModule module, bool showName = false )
        {
            m_ignoreChanges = false;
            ShowName = showName;
            Module = module;
            Style = (Style)FindResource("QCheckBoxDark");
        }

        static PipelineEnableCheckbox()
        {
            // The property is registered under the name "Module" but Module does not read it back
            // with GetValue; the callback only forwards each new value (for example from a
            // binding) into the Module setter.
            ModuleObjectProperty = DependencyProperty.Register("Module", typeof(ISPBlockModule), typeof(PipelineEnableCheckbox),
                    new PropertyMetadata(null, Modified));
        }

        /// <summary>
        /// A value that is not an ISPBlockModule arrives as null, which detaches the current module
        /// and disables the box.
        /// </summary>
        private static void Modified(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            PipelineEnableCheckbox view = d as PipelineEnableCheckbox;

            if (view != null)
            {
                view.Module = e.NewValue as ISPBlockModule;
            }
        }

        #region Properties
        /// <summary>
        /// Because these members are declared with new, only calls made through a
        /// PipelineEnableCheckbox reference go through the dispatcher; bindings and calls through
        /// CheckBox reach the base property directly. Dispatcher.Invoke blocks the caller until the
        /// UI thread has applied the value.
        /// </summary>
        public new bool IsEnabled
        {
            get
            {
                return base.IsEnabled;
            }
            set
            {
                Application.Current.Dispatcher.Invoke(new Action(() =>
                {
                    base.IsEnabled = value;
                }));
            }
        }

        public new bool? IsChecked
        {
            get
            {
                return base.IsChecked;
            }
            set
            {
                Application.Current.Dispatcher.Invoke(new Action(() =>
                {
                    base.IsChecked = value;
                }));
            }
        }

        public new object Content
        {
            get
            {
                return base.Content;
            }
            set
            {
                Application.Current.Dispatcher.Invoke(new Action(() =>
                {
                    base.Content = value;
                }));
            }
        }

        /// <summary>
        /// The old module's handler is always removed first, so switching modules never leaves two
        /// subscriptions. With a null value the caption is emptied and UpdateState unchecks and
        /// disables the box.
        /// </summary>
        public ISPBlockModule Module
        {
            get
            {
                return m_module;
            }
            set
            {
                if( m_module != null )
                {
                    m_module.EnabledChanged -= Module_EnabledChanged;
                }

                m_module = null;

                if( value != null )
                {
                    if( ShowName )
                    {
                        // The value must be a ChromatixModule when ShowName is true; any other
                        // implementation makes the cast throw InvalidCastException.
                        Content = ((ChromatixModule)value).DisplayName;
                    }
                    else
                    {
                        Content = "";
                    }

                    ToolTip = "Toggle enable parameters";

                    m_module = value;
                    m_module.EnabledChanged += Module_EnabledChanged;
                }
                else
                {
                    Content = "";
                }

                UpdateState();
            }
        }

        /// <summary>
        /// While m_ignoreChanges is set, the call does nothing, so the box is not re-synced in the
        /// middle of its own click handling. IsEnabled tracks EnabledIsReadOnly, so a read-only
        /// flag shows its state but cannot be toggled.
        /// </summary>
        private void UpdateState()
        {
            if( !m_ignoreChanges )
            {
                if( m_module != null )
                {
                    IsChecked = m_module.Enabled;
                    IsEnabled = !m_module.EnabledIsReadOnly;
                }
                else
                {
                    IsChecked = false;
                    IsEnabled = false;
                }
            }
        }

        [Browsable(true)]
        public string ToolTip
        {
            // The setter wraps text in a TextBlock, so the getter returns that block's Text; any
            // other tooltip content yields null.
            get
            {
                string tip = null;

                if( base.ToolTip is string )
                {
                    tip = (string)base.ToolTip;
                }
                else if( base.ToolTip is TextBlock )
                {
                    tip = ((TextBlock)base.ToolTip).Text;
                }

                return tip;
            }
            set
            {
                Application.Current.Dispatcher.Invoke(new Action(() =>
                {
                    TextBlock tip = new TextBlock();
                    // A monospaced font keeps column-aligned tooltip text aligned.
                    tip.FontFamily = new FontFamily("Courier New");
                    tip.Text = value;
                    base.ToolTip = tip;
                }));
            }
        }

        [Browsable(true)]
        public bool ShowName
        {
            get;
            set;
        }
        #endregion

        #region Event handlers
        protected override void OnChecked( RoutedEventArgs args )
        {
            if( m_module != null )
            {
                // Set around SetEnabled so that any EnabledChanged raised by the call does not
                // push state back into the box mid-click.
                m_ignoreChanges = true;
                m_module.SetEnabled(true, true);
                m_ignoreChanges = false;
            }

            base.OnChecked( args );
        }

        protected override void OnUnchecked( RoutedEventArgs args )
        {
            if( m_module != null )
            {
                m_ignoreChanges = true;
                m_module.SetEnabled(false, true);
                // Re-reads the flag after the request, so if the module stays enabled the box is
                // checked again rather than showing a state the module did not take.
                IsChecked = m_module.Enabled;
                m_ignoreChanges = false;
            }

            base.OnUnchecked( args );
        }

        /// <summary>
        /// Runs on whatever thread raised the event; the dispatcher-backed IsChecked and IsEnabled
        /// setters move the update onto the UI thread.
        /// </summary>
        private void Module_EnabledChanged(object sender, EventArgs e)
        {
            UpdateState();
        }
        #endregion

        #region Member variables
        public static readonly DependencyProperty ModuleObjectProperty;
        /// <summary>
        /// Set only for the duration of a SetEnabled call from OnChecked or OnUnchecked.
        /// </summary>
        private bool m_ignoreChanges;
        private ISPBlockModule m_module;
        #endregion
    }
}
