using System;
using System.IO;

namespace HNRCalibrationCPP
{
    /// <summary>
    /// Result codes of the calibration engine; the HNR view compares SetImage's result with
    /// Success.
    /// </summary>
    public enum ReturnStatus
    {
        Success = 0,
        Failure = -1
    }

    /// <summary>
    /// The calibration engine behind HNRCalibrationCPP: it holds one image read from a raw file
    /// and measures the noise of 8x8 blocks of it. The file starts with width by height unpacked
    /// samples (the luma plane, when chroma follows it): 16-bit little-endian words with 10-bit
    /// data in the top bits (as the HNR view loads the image, BayerRGGB_UpperBits10), or, in a
    /// file too short for words, one byte per sample.
    /// </summary>
    internal static unsafe class Module1
    {
        private const int BlockSize = 8;

        private static ushort[] m_image;
        private static int m_width;
        private static int m_height;

        /// <summary>
        /// Reads the image file; Failure when the file is missing or shorter than width by height
        /// bytes.
        /// </summary>
        public static int HNRCali_set_image_file(sbyte* fileName, int width, int height)
        {
            m_image = null;
            if (fileName == null || width <= 0 || height <= 0)
            {
                return (int)ReturnStatus.Failure;
            }
            string path = new string(fileName);
            if (!File.Exists(path))
            {
                return (int)ReturnStatus.Failure;
            }

            byte[] bytes = File.ReadAllBytes(path);
            int count = width * height;
            ushort[] image = new ushort[count];
            if (bytes.Length >= count * 2)
            {
                for (int i = 0; i < count; i++)
                {
                    image[i] = (ushort)((bytes[2 * i] | (bytes[2 * i + 1] << 8)) >> 6);
                }
            }
            else if (bytes.Length >= count)
            {
                for (int i = 0; i < count; i++)
                {
                    image[i] = bytes[i];
                }
            }
            else
            {
                return (int)ReturnStatus.Failure;
            }

            m_image = image;
            m_width = width;
            m_height = height;
            return (int)ReturnStatus.Success;
        }

        /// <summary>
        /// Standard deviation of the 8x8 block whose top-left sample is (anchor_x, anchor_y), in
        /// eighths of a sample step (the caller divides by 2^3); -1 when no image is set, the size
        /// differs from the one set, or the block leaves the image.
        /// </summary>
        public static int HNRCali_cali(int width, int height, int anchor_x, int anchor_y)
        {
            if (m_image == null || width != m_width || height != m_height ||
                anchor_x < 0 || anchor_y < 0 || anchor_x + BlockSize > width || anchor_y + BlockSize > height)
            {
                return -1;
            }

            double sum = 0.0;
            double sumSquares = 0.0;
            for (int y = anchor_y; y < anchor_y + BlockSize; y++)
            {
                for (int x = anchor_x; x < anchor_x + BlockSize; x++)
                {
                    double value = m_image[y * width + x];
                    sum += value;
                    sumSquares += value * value;
                }
            }
            int n = BlockSize * BlockSize;
            double mean = sum / n;
            double deviation = Math.Sqrt(Math.Max(0.0, sumSquares / n - mean * mean));
            return (int)Math.Round(deviation * 8.0);
        }

        /// <summary>
        /// Releases the image.
        /// </summary>
        public static void HNRCali_exit()
        {
            m_image = null;
            m_width = 0;
            m_height = 0;
        }
    }
}
