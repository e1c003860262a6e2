namespace RalnoZa {
    using System;
    using System.Diagnostics;
    using System.Windows;
    using System.Windows.Automation;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Ink;
    using System.Windows.Input;
    using System.Windows.Markup;
    using System.Windows.Media.Animation;
    using System.Windows.Media.Effects;
    using System.Windows.Media.Media3D;
    using System.Windows.Media.TextFormatting;
    
    
    /// <summary>
    /// ColorWheel
    /// </summary>
    public partial class ColorWheel : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector {
        
        
        #line 22 "..\..\..\..\WheelColorView\ColorWheel\ColorWheel.xaml"
        internal RalnoZa.ColorWheel MainWindow;
        
        #line default
        #line hidden
        
        
        #line 26 "..\..\..\..\WheelColorView\ColorWheel\ColorWheel.xaml"
        internal System.Windows.Controls.Grid MainGrid;
        
        #line default
        #line hidden
        
        
        #line 56 "..\..\..\..\WheelColorView\ColorWheel\ColorWheel.xaml"
        internal System.Windows.Controls.Image WheelImage;
        
        #line default
        #line hidden
        
        private bool _contentLoaded;
        
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/ColorWheel;component/colorwheel.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\..\..\WheelColorView\ColorWheel\ColorWheel.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            this.MainWindow = ((RalnoZa.ColorWheel)(target));
            
            #line 22 "..\..\..\..\WheelColorView\ColorWheel\ColorWheel.xaml"
            this.MainWindow.Loaded += new System.Windows.RoutedEventHandler(this.MainWindow_Loaded);
            
            #line default
            #line hidden
            
            #line 24 "..\..\..\..\WheelColorView\ColorWheel\ColorWheel.xaml"
            this.MainWindow.SizeChanged += new System.Windows.SizeChangedEventHandler(this.MainWindow_SizeChanged);
            
            #line default
            #line hidden
            return;
            case 2:
            this.MainGrid = ((System.Windows.Controls.Grid)(target));
            return;
            case 3:
            this.WheelImage = ((System.Windows.Controls.Image)(target));
            
            #line 56 "..\..\..\..\WheelColorView\ColorWheel\ColorWheel.xaml"
            this.WheelImage.MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.WheelImage_MouseDown);
            
            #line default
            #line hidden
            
            #line 56 "..\..\..\..\WheelColorView\ColorWheel\ColorWheel.xaml"
            this.WheelImage.MouseMove += new System.Windows.Input.MouseEventHandler(this.WheelImage_MouseMove);
            
            #line default
            #line hidden
            
            #line 56 "..\..\..\..\WheelColorView\ColorWheel\ColorWheel.xaml"
            this.WheelImage.MouseUp += new System.Windows.Input.MouseButtonEventHandler(this.WheelImage_MouseUp);
            
            #line default
            #line hidden

            #line 56 "..\..\..\..\WheelColorView\ColorWheel\ColorWheel.xaml"
            this.WheelImage.MouseLeave += new System.Windows.Input.MouseEventHandler(this.WheelImage_MouseLeave);

            #line default
            #line hidden
            return;
            }
            this._contentLoaded = true;
        }
    }
}
