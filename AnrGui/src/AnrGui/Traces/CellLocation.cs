/*
 * Describes a cell position by direction, distance and a symmetry value, with optional text before
 * and after, and builds two text forms from them: Name and ToString. Cells compare equal on
 * direction and distance alone, and a text label matches a cell if it contains either form.
 */
using System;

namespace AnrGui.Traces
{
    public class CellLocation : IEquatable<CellLocation>
    {
        public CellDirection Direction { get; }

        public int Distance { get; }

        public CellSimetric Simetric { get; }

        public string Prefix { get; }

        public string Postfix { get; }

        public string Name { get; }

        public CellLocation(CellDirection direction, int distance, CellSimetric simetric, string prefix = null,
            string postfix = null)
        {
            Direction = direction;
            Distance = distance;
            Simetric = simetric;
            // Null prefix or postfix becomes empty, so neither form ever contains the word null.
            Prefix = prefix ?? string.Empty;
            Postfix = postfix ?? string.Empty;
            Name = $"{Prefix}{Direction}D{Distance}_d{Simetric}{Postfix}";
        }

        public static bool operator ==(CellLocation left, CellLocation right)
        {
            // The casts to object stop these null checks from calling this operator again.
            if ((object)left == null && (object)right == null) return true;
            if ((object)left != null && (object)right != null)
                return left.Direction == right.Direction && left.Distance == right.Distance;
            return false;
        }

        public static bool operator !=(CellLocation left, CellLocation right)
        {
            return !(left == right);
        }

        public bool Equals(CellLocation other)
        {
            return this == other;
        }

        public bool Equals(string label)
        {
            // A null label throws here, since Contains is called on it.
            return label.Contains(Name)
                   || label.Contains(ToString());
        }

        public override string ToString()
        {
            // Unlike Name, distance comes before direction and there is no symmetry part.
            return $"{Prefix}{Distance}{Direction}{Postfix}";
        }
    }
}
