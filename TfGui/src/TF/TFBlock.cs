using RalnoZa;
using ChromatixFramework;

using ChromatixFrameworkIPE;

namespace TF
{
    /// <summary>
    /// TF block.
    /// </summary>
    public class TFBlock : ISPIPEBlockModule
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TF.TFBlock"/> class.
        /// </summary>
        public TFBlock()
            : base(ISPBlockID.TF, new TFModel(), "Temporal Filter")
        { }

        /// <summary>
        /// Creates the view.
        /// </summary>
        protected override ChromatixView CreateView()
        {
            // Creates the view that hosts the settings, data, TF tabs and the image viewer.
            return new TFView();
        }
    }
}
