using System.Windows;

namespace PLDGating {
    public partial class App : Application {
    }
}
