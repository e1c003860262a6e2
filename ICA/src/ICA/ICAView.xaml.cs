/*
 * View that binds its panels to the model's ISP view model and shows the current DC image. Load
 * runs on creation and on each session change. It initialises the core, sets every DataContext and
 * follows the viewer item through DCImageVMChanged.
 */
using ChromatixFramework;
using ChromatixFrameworkIPE;
using ChromatixFrameworkIPE.DCImages;
using System.Windows.Controls;

namespace ICA
{
  /// <summary>
  /// Interaction logic for ICAView.xaml
  /// </summary>
  public partial class ICAView : ChromatixView
  {
    private ICAModel m_model;

    public ICAView()

    {
      this.InitializeComponent();
    }

    private void Load()
    {
      this.m_model = this.Model as ICAModel;
      // Without an ICAModel the view keeps its previous bindings.
      if (this.m_model == null)
      {
        return;
      }
      this.m_model.InitCore();
      var vm = this.m_model.IspVM;
      this.Config.DataContext = vm;
      this.Data.DataContext = vm;
      this.LDCConfig.DataContext = vm;
      this.DCViewerHeader.DataContext = vm;
      this.DataContext = vm;

      // Removing the handler first stops repeated Load calls from stacking duplicate handlers.
      this.m_model.IspCore.DCData.DCImageVMChanged -= IspCore_DCImageVMChanged;
      this.m_model.IspCore.DCData.DCImageVMChanged += IspCore_DCImageVMChanged;
      IspCore_DCImageVMChanged(this.m_model.IspCore.DCData.DCViewerItem);
    }

    private void IspCore_DCImageVMChanged(DataModel.Simulator.IDCImageVM obj)
    {
      this.DCImageViewer.SetDCImageVM(obj);
    }

    public override void OnCreate()
    {
      this.Load();
    }

    public override void OnSessionChanged(ChromatixFramework.ISessionService session)
    {
      this.Load();
    }
  }
}
