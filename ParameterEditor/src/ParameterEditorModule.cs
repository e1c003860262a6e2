using System.Windows;
using ChromatixFramework;

namespace ChromatixExtension
{
    /// <summary>
    /// Registers one OEM parameter editor module with a single ParameterEditor view and no data
    /// model.
    /// </summary>
    public class ParameterEditorModule : ChromatixModule
    {
        public ParameterEditorModule()
            : base()
        {
            //Define the module registration information to the framework
            Setup(ModuleType.OEMParameterEditor,    //Module type
                "Parameter Editor",             //Name of the module

                "ParameterEditor",              //Identifier String - Used to identify module.
                                                    //This can also be different than the module name if desired
                null,                           //Data model to register with this module.  
                                                    //Note that multiple modules can use the same data model.
                new ViewInfo[] {                //Register the views for this module.  
                  new ViewInfo(                 //Each module can have one or more views.
                          "Parameter Editor", 
                          "Parameter Editor", 
                           ViewType.ParameterEditor,
                           null,
                           true,
                           false,
                           null,
                           false)
                            },
                null);                            
            // CallbackMask stays 0 until the framework first asks for a view; OnGetView then sets
            // it to 1.
            CallbackMask = 0;
        }

        /// <summary>
        /// The framework will call OnGetView when it needs to get a view from the module
        /// </summary>
        /// <param name="index">The view index, represents the order in which the module registered the views</param>
        /// <returns>The view at the specified index.  Null if no view exists at that index.</returns>
        public override ChromatixView OnGetView(int index)
        {
            // The index is not checked, so every call builds a new, separate view instance.
            ParameterEditorView view = new ParameterEditorView();
            CallbackMask = 1;
            return view;
        }
    }
}
