/*
 * Keeps reference hues in ascending order, each holding its own ascending list of saturation
 * values. HueSaturation.AddHue inserts a Hue at its sorted position and renumbers every Hue's
 * Index to match its list position. HueSaturation.AddSaturation passes one saturation to every
 * hue. Hue maps its angle to a point on a circle, in both System.Drawing and WPF coordinates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows;

namespace RalnoZa
{
    public class HueSaturation
    {
        private List<Hue> m_values;

        public HueSaturation()
        {
            m_values = new List<Hue>();
            MaxHueOffset = 30; //default hue offset width in either direction
            MaxSatOffset = 0.1f;
        }

        public Hue AddHue(int value)
        {
            Hue hue = null;

            // Values outside 0..359 and hues already present are rejected, and the method then
            // returns null.
            if (value >= 0 && value < 360 && m_values.Find(x => x.ReferenceHue == value) == null)
            {
                int i = 0;
                // The scan stops at the first hue not below the new value; with hues 0, 120, 240
                // and value 180 it stops at i = 2.
                for (; i < Count && m_values[i].ReferenceHue < value; i++) ;

                hue = new Hue(this, value, i);
                m_values.Insert(i, hue);

                // Inserting shifts later hues one place, so every Index is rewritten to match its
                // new position.
                i = 0;
                foreach (Hue h in m_values)
                    h.Index = i++;
            }

            return hue;
        }

        public HueSaturationValue[] AddSaturation( float value )
        {
            List<HueSaturationValue> values = new List<HueSaturationValue>();
            // With no hues or a value outside 0..1, an empty array is returned.
            if( HueCount > 0 && value >= 0 && value <= 1 )
            {
                foreach( Hue hue in m_values )
                {
                    HueSaturationValue sat = hue.AddSaturation( value );
                    if( sat != null )
                        values.Add( sat );
                }
            }

            return values.ToArray();
        }

        public int MaxHueOffset { get; set; }
        public float MaxSatOffset { get; set; }

        public Hue[] Values
        {
            get { return m_values.ToArray(); }
        }

        public int Count
        {
            get { return m_values.Count; }
        }

        public int HueCount
        {
            get { return m_values.Count; }
        }

        public int SaturationCount
        {
            // Only the first hue's list is read; a hue added after saturations starts empty, so
            // counts can differ between hues.
            get { return Count > 0 ? m_values[0].Count : 0; }
        }

        public Hue this[int index]
        {
            get { return m_values[index]; }
        }

        /// <summary>
        /// The live list is returned, so changes made through it skip the sorting and Index
        /// renumbering.
        /// </summary>
        public List<Hue> HueList
        {
            get { return m_values; }
        }
    }

    public class Hue
    {
        private List<HueSaturationValue> m_values;

        public Hue( HueSaturation parent, int hue, int index )
        {
            m_values = new List<HueSaturationValue>();
            Parent = parent;
            ReferenceHue = hue;
            Index = index;
        }

        public HueSaturation Parent { get; private set; }
        public int Index { get; set; }

        public HueSaturationValue[] Values
        {
            get { return m_values.ToArray(); }
        }

        public int Count
        {
            get { return m_values == null ? 0 : m_values.Count; }
        }

        public HueSaturationValue this[int index]
        {
            get { return m_values[index]; }
        }

        public PointF ToPointF( CircleF circle )
        {
            double angle = Utilities.ToRadians( ReferenceHue );
            // Y is subtracted because screen y grows downward; hue 90 gives (X, Y - Radius),
            // straight above the centre.
            return new PointF( (float)(circle.X + Math.Cos( angle ) * circle.Radius), (float)(circle.Y - Math.Sin( angle ) * circle.Radius) );
        }

        public System.Windows.Point ToPoint( Circle circle )
        {
            double angle = Utilities.ToRadians( ReferenceHue );
            return new System.Windows.Point( circle.X + Math.Cos( angle ) * circle.Radius, circle.Y - Math.Sin( angle ) * circle.Radius );
        }

        public HueSaturationValue AddSaturation( float value )
        {
            HueSaturationValue val = null;
            if( value >= 0 && value <= 1 )
            {
                int i = 0;
                // Equal values are allowed, and the new one goes before them because the scan
                // stops at the first value not below it.
                for( ; i < Count && value > m_values[i].ReferenceSaturation; i++ );

                val = new HueSaturationValue( this, value );
                m_values.Insert( i, val );

                i = 0;
                foreach( HueSaturationValue v in m_values )
                    v.Index = i++;
            }

            return val;
        }

        public List<HueSaturationValue> HueSaturationList
        {
            get { return m_values; }
        }

        public int ReferenceHue
        {
            get;
            private set;
        }
    }
}
