/*
 * Abstract ISPRef whose subclasses must supply COI detection, matrix calculation, grid update, and
 * grid import and export to a file. LumaInterpoliation and LoadLdc do nothing unless overridden.
 */
using DataModel.ISPCode;

namespace DataViewModel.Modules
{
    public abstract class LDCRef : ISPRef
    {
        public abstract void DetectCOI();
        public abstract void CalcMatrix();
        public abstract void UpdateGrid();
        public abstract void ImportGridsFromFile(string fileName);
        public abstract void ExportGridsToFile(string fileName);

        protected LDCRef(ISPBaseModel model)
            : base(model)
        {
        }

        public virtual void LumaInterpoliation()
        { }

        public virtual void LoadLdc()
        { }
    }
}
