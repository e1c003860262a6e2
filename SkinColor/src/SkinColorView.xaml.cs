/*
 * Loads test images, collects colour correction matrices and gamma tables for the current module,
 * and feeds them to SkinColorHelper for calibration. CCM and gamma data are not computed here:
 * each getter locates the ModuleUtils module through ModuleManager, caches it, and asks it for
 * data tied to this view's Module. OnCreate must run before anything else, because it builds the
 * scenario from Service, and Load binds the model. The three image fields stay null until their
 * load buttons succeed. Calculate_Click relies on the TL84 image having been loaded first.
 */
namespace SkinColor
{
                        using System;
                        using System.Linq;
                        using System.Windows.Controls;

                        using CPPWrapper;

                        using RalnoZa;
                        using ChromatixFramework;
                        using System.Windows;

using ModuleUtils;

public partial class  SkinColorView : ChromatixView
{
    private SkinColorModel m_model;
    private RalnoZa.ParameterScenario m_scenario;
    private ModuleUtilsBlock m_ModuleUtilBlock;
    /// <summary>
    /// Images captured by the three load buttons, kept for Macbeth patch averaging; each is
    /// replaced on every successful load.
    /// </summary>
    private RalnoZa.ChromatixImage m_imageA;
    private RalnoZa.ChromatixImage m_imageD65;
    private RalnoZa.ChromatixImage m_imageTL84;
        
    public SkinColorView()
    {
        this.InitializeComponent();
        m_ModuleUtilBlock = null;
        m_imageA = null;
        m_imageD65 = null;
        m_imageTL84 = null;
    }
    ~SkinColorView()
    {
    }

    private void Load()
    {
        // Rebinds to the current model and reinitialises it; this runs on create, on session
        // change and when the trigger array size changes.
        m_model = Model as SkinColorModel;
        m_model.Init();
    }

    void TriggerParameterRoot_ArrayCountChanged(object sender, Parameter parameter, int index, bool add)
    {
        // Dispatcher.Invoke runs Load synchronously on the UI thread, because the event can be
        // raised from another thread.
        Application.Current.Dispatcher.Invoke(new Action(() =>
        {
            Load();
        }));
    }

    public override void OnCreate()
    {
        // Service is set only once the view is made, so the scenario is made here.
        m_scenario = new RalnoZa.ParameterScenarioNode(Service.Session.ParameterConfig, null, uint.MaxValue, null, false);
        Load();
    }

    public override void OnSessionChanged(ISessionService session)
    {
        Load();
    }

    /// <summary>
    /// Fetches 3x3 CCMs for A, D65 and F11, filled in place; each failure is reported on its own,
    /// and the remaining illuminants are still tried.
    /// </summary>
    public void Calibrate()
    {
        double[,] ccm_A = new double[,] { { 0, 0, 0 }, { 0, 0, 0 }, { 0, 0, 0 } };
        double[,] ccm_D65 = new double[,] { { 0, 0, 0 }, { 0, 0, 0 }, { 0, 0, 0 } };
        double[,] ccm_TL84 = new double[,] { { 0, 0, 0 }, { 0, 0, 0 }, { 0, 0, 0 } };
        if (!GetCCM(Illum.StdA, ccm_A))
        {
            MessageBox.Show("failed to get CCM from A.");
        }
        if (!GetCCM(Illum.StdD65, ccm_D65))
        {
            MessageBox.Show("failed to get CCM from D65.");
        }
        if (!GetCCM(Illum.StdF11, ccm_TL84))
        {
            MessageBox.Show("failed to get CCM from T84.");
        }
    }
    public ModuleUtilsBlock GetMuduleBlock()
    {
        // The lookup runs only while nothing is cached, so a failed search is retried on the next
        // call.
        if (this.m_ModuleUtilBlock == null)
        {
            ModuleManager modManager = ModuleManager.Instance;
            try
            {
                // Get the list of modules which match the ModuleType.WHITE_BALANCE
                IChromatixModule[] modules = modManager.GetModules(ModuleType.PipelineExtension, true);
                // Array.Find yields null when no module has that name, and "as" yields null for a
                // different type; both leave the cache null.
                IChromatixModule module = Array.Find(modules, x => x.ModuleName == "ModuleUtils");
                this.m_ModuleUtilBlock = module as ModuleUtilsBlock;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }
        return m_ModuleUtilBlock;
    }

    public bool GetCCM(Illum cct, double[/*row*/,/*col*/] ccm)
    {
        bool Result = false;
        var UtilsBlock = GetMuduleBlock();
        try
        {
            // If no utils module was found, this dereference throws inside the try, the message is
            // shown, and false is returned.
            ModuleUtils utl = UtilsBlock.ModuleUtils;
            Result = utl.GetCCM(Module as ChromatixFramework.ISPBlockModule, cct, ccm);
        }
        catch (System.Exception e)
        {
            System.Windows.MessageBox.Show(e.Message);
        }
        return Result;
    }

    public bool GetGammaTable(Illum cct, ref int[] /*[257]*/ gammableTableR, ref int[] /*[257]*/ gammableTableG, ref int[] /*[257]*/ gammableTableB)
    {
        bool Result = false;
        var UtilsBlock = GetMuduleBlock();
        try
        {
            ModuleUtils utl = UtilsBlock.ModuleUtils;
            // be used for colormap region
            int RegionID = utl.GetGammaRegionID(Module as ChromatixFramework.ISPBlockModule, cct);
            Result = GetGammaTable(RegionID, ref gammableTableR, ref gammableTableG, ref gammableTableB);
        }
        catch (System.Exception e)
        {
            System.Windows.MessageBox.Show(e.Message);
        }
        return Result;
    }
    public bool GetGammaTable(int RegionID, ref int[] /*[257]*/ gammableTableR, ref int[] /*[257]*/ gammableTableG, ref int[] /*[257]*/ gammableTableB)
    {
        bool Result = false;
        var UtilsBlock = GetMuduleBlock();
        try
        {
            ModuleUtils utl = UtilsBlock.ModuleUtils;
            // The tables are passed by ref and sized 257 by the callers, so the utility can fill
            // them or replace them.
            Result = utl.GetGammaTable(Module as ChromatixFramework.ISPBlockModule, RegionID, ref gammableTableR, ref gammableTableG, ref gammableTableB);
        }
        catch (System.Exception e)
        {
            System.Windows.MessageBox.Show(e.Message);
        }
        return Result;
    }

    private void LoadImageA_Click(object sender, RoutedEventArgs e)
    {
        // Loads a Raw10 file and opens it in a popup only when loading succeeded; a cancelled or
        // failed load stores null.
        m_imageA = Service.ISP.loadImage(Module, ImageFileFormat.Raw10, ImageType.AwbMacbethLEDA, null, true);
        if (m_imageA != null)
        {
            Service.ShowImage(Module, m_imageA, ImageMarkerType.Default, popup: true);
        }
    }

    private void LoadImageD65_Click(object sender, RoutedEventArgs e)
    {
        m_imageD65 = Service.ISP.loadImage(Module, ImageFileFormat.Raw10, ImageType.AwbMacbethLEDA, null, true);
        if (m_imageD65 != null)
        {
            Service.ShowImage(Module, m_imageD65, ImageMarkerType.Default, popup: true);
        }
    }

    private void LoadImageTL84_Click(object sender, RoutedEventArgs e)
    {
        m_imageTL84 = Service.ISP.loadImage(Module, ImageFileFormat.Raw10, ImageType.AwbMacbethLEDA, null, true);
        if (m_imageTL84 != null)
        {
            Service.ShowImage(Module, m_imageTL84, ImageMarkerType.Default, popup: true);
        }
    }

    private void GetMCCRGBColor(RalnoZa.ChromatixImage pImage, out double[/*index*/] avgR, out double[/*index*/] avgG, out double[/*index*/] avgB)
    {
        avgR = null;
        avgG = null;
        avgB = null;
        try
        {
            //255:0xff 4095:0xfff 16383:0x3fff
            double RedAvg = 0;
            double GreenAvg = 0;
            double BlueAvg = 0;
            RalnoZa.ChromatixImageData Data = pImage.GetFirstChromatixImageData();
            System.Windows.Rect[] Macbeth = Data.Macbeth;
            avgR = new double[Macbeth.Length];
            avgG = new double[Macbeth.Length];
            avgB = new double[Macbeth.Length];
            // Full-scale value for the bit depth, for example BPP 10 gives (2 << 9) - 1 = 1023, so
            // each average ends up in the range 0 to 1.
            int MaxV = (2 << (Data.BPP - 1)) - 1;
            for (int i = 0; i < Macbeth.Length; i++)
            {
                // The patch rectangle is truncated to whole pixels before averaging.
                Data.GetRGBAvg((int)Macbeth[i].Left, (int)Macbeth[i].Top, (int)Macbeth[i].Width, (int)Macbeth[i].Height, ref RedAvg, ref GreenAvg, ref BlueAvg);
                avgR[i] = RedAvg / MaxV;
                avgG[i] = GreenAvg / MaxV;
                avgB[i] = BlueAvg / MaxV;
            }
        }
        catch (Exception exc)
        {
            System.Windows.MessageBox.Show(exc.Message);
        }
    }

    /// <summary>
    /// Collects the TL84 (F11) CCM, the patch colours and the gamma table, then runs the helper's
    /// calibration; a CCM failure is reported, but calibration still proceeds.
    /// </summary>
    private void Calculate_Click(object sender, RoutedEventArgs e)
    {
        double[] avgR, avgG, avgB;
        double[,] ccm_A = new double[3, 3];
        double[,] ccm_D65 = new double[3, 3];
        double[,] ccm_TL84 = new double[3, 3];
        int[] gammaR = new int[257], gammaG = new int[257], gammaB = new int[257];
        SkinColorHelper helper = new SkinColorHelper();
        if (!GetCCM(Illum.StdF11, ccm_TL84))
        {
            MessageBox.Show("failed to get CCM from T84.");
        }

        GetMCCRGBColor(m_imageTL84, out avgR, out avgG, out avgB);
        GetGammaTable(Illum.StdF11, ref gammaR, ref gammaG, ref gammaB);
        GetMCCRGBColor(m_imageTL84, out avgR, out avgG, out avgB);
        helper.SetMCCRGBValues_T84(avgR, avgG, avgB);
        helper.SetCCMValues_T84(ccm_TL84);
        // Only the green gamma curve goes to the helper, together with a bit depth of 10.
        helper.SetGammaTable(gammaG, 10 /*10bits*/);
        helper.Calibrate();
    }
}
}
