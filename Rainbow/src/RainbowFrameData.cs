/*
 * Base for one frame of a RainbowImage, identified by its file and frame offset. The frame's
 * channel sample arrays are loaded from the file on first request and then cached.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Media.Imaging;

namespace Rainbow
{
    public abstract class RainbowFrameData
    {
        protected ushort[][] m_channels;

        public RainbowImage Parent { get; }
        public FileInfo ImageFile { get; }
        public int FrameOffset { get; }

        protected RainbowFrameData(RainbowImage parent, FileInfo file, int frameOffset)
        {
            Parent = parent;
            ImageFile = file;
            FrameOffset = frameOffset;
        }

        internal ushort[] GetChannel(int index)
        {
            // Triggers the one-time load. An index outside the channel array returns null instead
            // of throwing.
            Load();
            if (m_channels != null && index >= 0 && index < m_channels.Length)
                return m_channels[index];
            return null;
        }

        protected void Load()
        {
            // Once m_channels is set, later calls never reload, even if an earlier LoadFromFile
            // threw after assigning it.
            if (m_channels != null) return;
            LoadFromFile();
        }

        protected abstract void LoadFromFile();
        protected abstract BitmapSource Decode();

        public override String ToString()
        {
            // Falls back to the parent's description when there is no file.
            return ImageFile?.FullName ?? Parent.ToString();
        }
    }
}
