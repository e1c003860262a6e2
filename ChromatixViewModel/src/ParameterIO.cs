using System;

namespace ChromatixViewModel
{
    /// <summary>
    /// Reads and writes one numeric parameter as whole data steps: the data value is the
    /// parameter's value times Fraction, so a floating-point parameter with 8 fraction bits and
    /// value 1.5 holds the data value 384. Read takes the parameter's value in, Write puts the held
    /// data back.
    /// </summary>
    public class ParameterIO
    {
        private RalnoZa.Parameter m_data;
        private readonly int m_fractionBits;
        private long m_value;

        /// <summary>
        /// the io element of one parameter
        /// </summary>
        /// <param name="data">the parameter</param>
        /// <param name="fractionBits">fraction bits of a floating-point parameter; integer parameters have none</param>
        public ParameterIO(RalnoZa.Parameter data, int fractionBits = 0)
        {
            m_fractionBits = fractionBits;
            SetData(data);
        }

        /// <summary>
        /// data steps per parameter unit
        /// </summary>
        public double Fraction { get; private set; } = 1;

        public bool IsValid => m_data != null && m_data.IsNumeric;

        public string Description => m_data?.Description;

        public long Minimum => ToData(m_data.MinValue);

        public long Maximum => ToData(m_data.MaxValue);

        public long[] Defaults => new[] { ToData(m_data.Default) };

        /// <summary>
        /// Takes a new parameter; the held data is read again by Read.
        /// </summary>
        public void SetData(RalnoZa.Parameter data)
        {
            m_data = data;
            ResetFraction();
        }

        /// <summary>
        /// Fraction follows the parameter's type: 2^fractionBits for a floating-point parameter,
        /// 1 for an integer one.
        /// </summary>
        public void ResetFraction()
        {
            Fraction = (m_data != null && !m_data.IsInteger) ? Math.Pow(2, m_fractionBits) : 1;
        }

        public long GetValueData()
        {
            return m_value;
        }

        public void SetValueData(long value)
        {
            m_value = value;
        }

        public void Read()
        {
            m_value = ToData(m_data.Value);
        }

        public void Write()
        {
            m_data.Value = m_value / Fraction;
        }

        /// <summary>
        /// Rounds to the nearest data step; bounds past the range of long are held at its ends.
        /// </summary>
        private long ToData(object value)
        {
            double data = Math.Round(RalnoZa.Utilities.ConvertToDouble(value) * Fraction);
            return data >= long.MaxValue ? long.MaxValue : data <= long.MinValue ? long.MinValue : (long)data;
        }
    }
}
