/*
 * Holds a noise sigma lookup table and a center noise sigma, recomputes both from image data
 * through SigmaLUTCPP, and writes evenly spaced radius values into a Parameter collection. The
 * constructor stores the radii layout, copies the table and sets the sigma. Calculate converts the
 * image to 8 bpp and then handles one of two cases: for Bayer data it runs four half-size channels
 * and averages their results, and for YUV data it runs the first channel alone. SetRNR rewrites
 * the radius parameters in place, and GetRadii reads the first m_RadiiCount of them back.
 */
using RalnoZa;
using System.ComponentModel;

namespace SigmaLUTRNR
{
    public class SigmaLUTRNRModel : INotifyPropertyChanged
    {
        #region Private Fields

        /// <summary>
        /// Replaced with a new array by SetSigmaLUT and Calculate, never edited in place; the LUT
        /// getter hands out this array itself.
        /// </summary>
        private float[] m_lut;
        private float m_centerNoiseSigma;
        /// <summary>
        /// Shared by GetRadii and SetRNR, so it must hold at least m_RadiiCount entries.
        /// </summary>
        private Parameter m_RadiiParameter;
        private bool m_IsFirstRadiusZero;
        private uint m_RadiiCount;
        
        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="sigmaLUT"></param>
        /// <param name="centerNoiseSigma"></param>
        public SigmaLUTRNRModel(float[] sigmaLUT, float centerNoiseSigma, Parameter radii, uint radiiCount, bool isFirstRadiusZero = true)
        {
            m_IsFirstRadiusZero = isFirstRadiusZero;
            m_RadiiCount = radiiCount;
            m_RadiiParameter = radii;

            // A null table leaves m_lut null here.
            SetSigmaLUT(sigmaLUT);
            // Goes through the property, but no handler can be attached yet, so no event reaches
            // anyone.
            CenterNoiseSigma = centerNoiseSigma;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// LUT
        /// </summary>
        public float[] LUT
        {
            get => m_lut;
        }

        /// <summary>
        /// CenterNoiseSigma
        /// </summary>
        public float CenterNoiseSigma
        {
            get => m_centerNoiseSigma;
            set
            {
                m_centerNoiseSigma = value;
                OnPropertyChanged("CenterNoiseSigma");
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Set the internal LUT
        /// </summary>
        /// <param name="sigmaLUT"></param>
        public void SetSigmaLUT(float[] sigmaLUT)
        {
            // Null input keeps the previous table. Copying element by element means later edits to
            // the caller's array do not change the stored table.
            if(sigmaLUT != null)
            {
                m_lut = new float[sigmaLUT.Length];
                for (int i = 0; i < sigmaLUT.Length; ++i)
                {
                    m_lut[i] = sigmaLUT[i];
                }
            }
        }

        /// <summary>
        /// Performs the algorithm on the image using the SigmaLUTCPP library
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool Calculate(ChromatixImageData data)
        {
            if(data == null)
            {
                return false;
            }

            // Runs before the format checks, so the conversion happens even when the method later
            // returns false.
            data.ConvertToBPP((ushort)8); // SigmaLUT algorithm requires 8pbb data
            if (data.IsBayer)
            {
                // If the split fails, nothing is updated and the method still returns true.
                if (data.BayerTo4Channels(out ushort[] ch0, out ushort[] ch1, out ushort[] ch2, out ushort[] ch3))
                {
                    // Each Bayer channel is half the crop in both directions, e.g. a 4000x3000
                    // crop gives four 2000x1500 channels.
                    ulong width = (ulong)data.ChannelCropWidth / 2;
                    ulong height = (ulong)data.ChannelCropHeight / 2;

                    SigmaLUTCPP.SigmaLUTCPP result0 = new SigmaLUTCPP.SigmaLUTCPP();
                    result0.CalculateSigmaLUT(width, height, ch0);
                    SigmaLUTCPP.SigmaLUTCPP result1 = new SigmaLUTCPP.SigmaLUTCPP();
                    result1.CalculateSigmaLUT(width, height, ch1);
                    SigmaLUTCPP.SigmaLUTCPP result2 = new SigmaLUTCPP.SigmaLUTCPP();
                    result2.CalculateSigmaLUT(width, height, ch2);
                    SigmaLUTCPP.SigmaLUTCPP result3 = new SigmaLUTCPP.SigmaLUTCPP();
                    result3.CalculateSigmaLUT(width, height, ch3);

                    // The length comes from channel 0, and the other three tables are indexed with
                    // it, so they must be at least as long. Each entry is the plain mean, e.g. 2,
                    // 4, 6 and 8 give 5.
                    m_lut = new float[result0.lut.Length];
                    for (int i = 0; i < m_lut.Length; ++i)
                    {
                        m_lut[i] = (result0.lut[i] + result1.lut[i] + result2.lut[i] + result3.lut[i]) / 4.0f;
                    }

                    // The center sigma is averaged the same way across the four channels.
                    CenterNoiseSigma = (result0.center_noise_sigma + result1.center_noise_sigma + result2.center_noise_sigma + result3.center_noise_sigma) / 4.0f;
                }
            }
            else if(data.IsYUV)
            {
                SigmaLUTCPP.SigmaLUTCPP result0 = new SigmaLUTCPP.SigmaLUTCPP();
                // Only the first channel is used, at the full crop size.
                result0.CalculateSigmaLUT((ulong)data.ChannelCropWidth, (ulong)data.ChannelCropHeight, data.Ch0Data);
                CenterNoiseSigma = result0.center_noise_sigma;

                m_lut = new float[result0.lut.Length];
                for (int i = 0; i < m_lut.Length; ++i)
                {
                    m_lut[i] = result0.lut[i];
                }
            }
            else
            {
                // Data that is neither Bayer nor YUV leaves the table and sigma unchanged.
                return false;
            }

            return true;
        }

        internal float[] GetRadii()
        {
            // Values reflect the last SetRNR call, or whatever the parameters held before it.
            float[] radii = new float[m_RadiiCount];

            for (int i = 0; i < radii.Length; ++i)
            {
                radii[i] = (float)m_RadiiParameter[i].Value;
            }

            return radii;
        }

        /// <summary>
        /// r becomes the first non-zero radius, and the rest are spaced evenly up to 1.0. For five
        /// radii with r = 0.4, the result is 0, 0.4, 0.6, 0.8 and 1.0. Any other count and flag
        /// pair changes nothing and returns false.
        /// </summary>
        public bool SetRNR(float r)
        {
            //assume UI has valdidated R to fit between 0 and 1
            if(m_RadiiCount == 5 && m_IsFirstRadiusZero)
            {
                //Q0N5Zone inputs are: Start - End
                m_RadiiParameter[0].Value = (float)0.0;
                m_RadiiParameter[1].Value = r;
                m_RadiiParameter[2].Value = r + (1 - r) / 3;
                m_RadiiParameter[3].Value = r + (1 - r) / 3 * 2;
                m_RadiiParameter[4].Value = (float)1.0;

                return true;
            }
            else if (m_RadiiCount == 4 && !m_IsFirstRadiusZero)
            {
                // For four radii with r = 0.4, the result is 0.4, 0.6, 0.8 and 1.0.
                m_RadiiParameter[0].Value = r;
                m_RadiiParameter[1].Value = r + (1 - r) / 3;
                m_RadiiParameter[2].Value = r + (1 - r) / 3 * 2;
                m_RadiiParameter[3].Value = (float)1.0;

                return true;
            }
            else if (m_RadiiCount == 7 && m_IsFirstRadiusZero)
            {
                //Q0N7Zone inputs are: Start - End
                m_RadiiParameter[0].Value = (float)0.0;
                m_RadiiParameter[1].Value = r;
                // With seven radii the step is (1 - r) / 5, so r = 0.5 gives 0.5, 0.6, 0.7, 0.8,
                // 0.9 and 1.0.
                m_RadiiParameter[2].Value = r + (1 - r) / 5;
                m_RadiiParameter[3].Value = r + (1 - r) / 5 * 2;
                m_RadiiParameter[4].Value = r + (1 - r) / 5 * 3;
                m_RadiiParameter[5].Value = r + (1 - r) / 5 * 4;
                m_RadiiParameter[6].Value = (float)1.0;

                return true;
            }

            return false;
        }
        #endregion

        #region Property Change Notification

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string name)
        {
            // Copying to a local keeps the null check and the call on the same delegate, even if
            // subscribers change in between.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion
    }
}
