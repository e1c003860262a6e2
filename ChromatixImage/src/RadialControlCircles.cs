using System;
using System.Windows;

namespace RalnoZa
{
    /// <summary>
    /// Circles around the image centre at radii given as fractions of the half diagonal (1.0
    /// reaches the corners), as used to show the zones of radial corrections.
    /// </summary>
    public class RadialControlCircles
    {
        private float[] m_radius;

        public RadialControlCircles(Point center, float[] radius)
        {
            Center = center;
            m_radius = radius ?? new float[0];
        }

        public Point Center { get; }

        public float[] Radius
        {
            get { return m_radius; }
        }

        /// <summary>
        /// Raised when the radii change.
        /// </summary>
        public event EventHandler Modified;

        public void Update(float[] radius)
        {
            m_radius = radius ?? new float[0];
            Modified?.Invoke(this, EventArgs.Empty);
        }
    }
}
