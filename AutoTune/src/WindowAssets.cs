using System.Reflection;
using System.Windows.Media.Imaging;

namespace AutoTune
{
    // for image resource management
    public class WindowAssets
    {
        // puts image asset in the image source
        BitmapImage GetImage(string name)
        {
            Assembly assembly = Assembly.GetExecutingAssembly();  //returns the assembly containing this code
            BitmapImage myBitmapImage = new BitmapImage();
            myBitmapImage.BeginInit();
            // The name is the default namespace plus the folder plus the file name. A missing
            // resource returns null, and EndInit then throws.
            myBitmapImage.StreamSource = assembly.GetManifestResourceStream("AutoTune.assets." + name);
            myBitmapImage.EndInit();
            return myBitmapImage;


        }

        // accesser for closing button image
        public BitmapImage ButtonImage
        {
            get
            {
                // A new BitmapImage is built on every access.
                return GetImage("close_btn.png");
            }
        }
        public string _ButtonImageRelPath = "close_btn.png";
    }
}
