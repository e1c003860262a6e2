/*
 * Wraps a native calibration module: SetImage hands it an image file and size,
 * GetStandardDeviationOfROI returns its calibration result for a region and anchor, and Dispose
 * makes it exit.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;

namespace HNRCalibrationCPP
{
    public class HNRCalibrationCPP : IDisposable
    {
        public HNRCalibrationCPP()
        {

        }

        public unsafe int SetImage(String filePath, int width, int height)
        {
            // Copies the path as ANSI text into unmanaged memory so the native call can read it
            // through a signed-byte pointer.
            IntPtr pFileName = Marshal.StringToHGlobalAnsi(filePath);
            return Module1.HNRCali_set_image_file((sbyte*)pFileName.ToPointer(), width, height);
        }

        public int GetStandardDeviationOfROI(int width, int height, int anchor_x, int anchor_y)
        {
            return Module1.HNRCali_cali(width, height, anchor_x, anchor_y);
        }

        public int GetBlockSize()
        {
            return 8;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The native exit runs only when Dispose(true) is called.
                Module1.HNRCali_exit();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
