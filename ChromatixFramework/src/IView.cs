/*
 * Describes a view that a module offers, together with progress constants. ViewInfo stores display
 * settings from its constructor, while Module and Index are assigned later. GetView and
 * ReleaseView forward to that module, so Module must be set before either is called.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;

namespace ChromatixFramework
{
    public class ViewInfo
    {
        public IChromatixModule Module;
        public int Index;
        public string Title;
        public string MenuName;
        public ViewType Type;
        public ImageSource IconSource;
        public bool Resizable;
        public bool Modal;
        public string HelpTopic;
        public Control Parent;

        /// <summary>
        /// Index starts at -1 and Parent and Module at null until the owning code fills them.
        /// </summary>
        public ViewInfo(string menuName, string title, ViewType type, ImageSource iconSource, bool resizable,
                        bool modal, string helpTopic, bool singleInstance = true)
        {
            MenuName = menuName;
            Title = title;
            Type = type;
            IconSource = iconSource;
            Resizable = resizable;
            Modal = modal;
            HelpTopic = helpTopic;
            Index = -1;
            Parent = null;
            Module = null;
        }

        public ChromatixView GetView()
        {
            return Module.GetView(Index);
        }

        public void ReleaseView(ChromatixView view)
        {
            Module.ReleaseView(view);
        }
    }

    public class Progress
    {
        /// <summary>
        /// Lies outside the MIN to MAX range of 0 to 100, so it cannot be mistaken for a real
        /// progress value.
        /// </summary>
        public const int MARQUEE = -1;
        public const int MIN = 0;
        public const int MAX = 100;
    }
}
