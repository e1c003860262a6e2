/*
 * Keeps one shared ThemeManager. On first creation it may replace the app's main font resource
 * with the MainFont app setting. It then scans the Themes folder under the current directory for
 * subfolders holding a Theme.xaml and builds a ResourceDictionary for each, keyed by folder name.
 * SetActiveTheme removes every one of these dictionaries from
 * Application.Current.Resources.MergedDictionaries and then adds the chosen one.
 * Application.Current must exist before Instance or Init is first used, because the constructor
 * reads its resources.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Windows;
using System.Windows.Media;

namespace RALNOZA.WPF.Controls.Themes
{
    public class ThemeManager
    {
            private static ThemeManager instance;
            /// <summary>
            /// Creates the instance lazily on first access. Init does the same, so calling it early
            /// moves the font and theme loading to startup.
            /// </summary>
            public static ThemeManager Instance
            {
                get
                {
                    if (instance == null)
                    {
                        instance = new ThemeManager();
                    }
                    return instance;
                }
            }

            public static void Init()
            {
                if (instance == null)
                {
                    instance = new ThemeManager();
                }
            }

            private Dictionary<string, ResourceDictionary> m_ThemeResourceDictionaries;

            private ThemeManager()
            {
                LoadFontFromConfig();
                InitializeThemeResourceDictionaries();
            }

            public String ActiveTheme { get; private set; }

            /// <summary>
            /// A null themeId removes every theme without adding one and sets ActiveTheme to null,
            /// while an unknown id returns with nothing changed. Keys are folder names, so
            /// Themes/Dark/Theme.xaml is selected with "Dark".
            /// </summary>
            public void SetActiveTheme(String themeId)
            {
                if (themeId != null && !m_ThemeResourceDictionaries.ContainsKey(themeId))
                {
                    return;
                }
            
                foreach (ResourceDictionary styleRes in m_ThemeResourceDictionaries.Values)
                {
                    if (Application.Current.Resources.MergedDictionaries.Contains(styleRes))
                    {
                        Application.Current.Resources.MergedDictionaries.Remove(styleRes);
                    }
                }

                if (themeId != null)
                {
                    Application.Current.Resources.MergedDictionaries.Add(m_ThemeResourceDictionaries[themeId]);
                }
                ActiveTheme = themeId;
            }

            /// <summary>
            /// Runs only when the app already defines FontFamily.App.MainFont as a FontFamily. If
            /// the MainFont setting is missing, that value is kept, and any exception from building
            /// or storing the new FontFamily is swallowed.
            /// </summary>
            private void LoadFontFromConfig()
            {
                FontFamily resource = Application.Current.Resources["FontFamily.App.MainFont"] as FontFamily;
                if (resource == null) return;
                Console.WriteLine(resource.ToString());
                string config = ConfigurationManager.AppSettings.Get("MainFont");
                if (config == null) return;
            
                try
                {
                    resource = new FontFamily(config);
                    Application.Current.Resources["FontFamily.App.MainFont"] = resource;
                    Console.WriteLine("Loaded Font From Config: " + config);
                }
                catch { }
            
            }

            private void InitializeThemeResourceDictionaries()
            {
                m_ThemeResourceDictionaries = new Dictionary<string, ResourceDictionary>();
                foreach (String themePath in GetThemePaths())
                {
                    try
                    {
                        ResourceDictionary themeRes = new ResourceDictionary();
                        // Setting Source loads the XAML at this point, so a file that fails to
                        // load throws and that theme is skipped by the catch.
                        themeRes.Source = new Uri(themePath, UriKind.RelativeOrAbsolute);
                        // GetDirectoryName gives the theme folder, and GetFileName of that returns
                        // its last segment as the key.
                        String themeName = Path.GetFileName(Path.GetDirectoryName(themePath));
                        m_ThemeResourceDictionaries[themeName] = themeRes;
                    }
                    catch (Exception) {}
                }
            }

            private List<String> GetThemePaths()
            {
                List<String> themePaths = new List<string>();
                try
                {
                    // If the Themes folder is missing or unreadable, the catch returns the paths
                    // gathered so far, possibly none. The Common folder is skipped, and only the
                    // file named exactly Theme.xaml in each folder is taken.
                    String[] themePathsDirs = Directory.GetDirectories(Path.Combine(Environment.CurrentDirectory, "Themes"));

                    foreach (String themePathsDir in themePathsDirs)
                    {
                        if (Path.GetFileName(themePathsDir) == "Common") continue;

                        foreach (String themeResourcePath in Directory.GetFiles(themePathsDir))
                        {
                            if (Path.GetFileName(themeResourcePath) == "Theme.xaml")
                            {
                                themePaths.Add(themeResourcePath);
                                break;
                            }
                        }
                    }
                    return themePaths;
                }
                catch (Exception)
                {
                    return themePaths;
                }
            }
    }
}
