using ChromatixFramework;

namespace GRA
{
    public class EntryPoint
    {
        public EntryPoint()
        {
        }

        /************************************
            Returns an instance of the module class you have created.
        ***********************************/
        public IChromatixModule GetModule()
        {
            // Each call builds a new block with its own model and data, so calls share no state.
            return new GRABlock();
        }
    }
}
