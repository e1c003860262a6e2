/*
 * Represents a three-part version number and orders versions by Major, then Minor, then Patch;
 * Equals and all six comparison operators delegate to Compare, so they always agree with one
 * another.
 */
using System;

namespace RalnoZa
{
    public struct VersionStruct
    {
        public ushort Major;
        public ushort Minor;
        public UInt32 Patch;

        public VersionStruct(ushort major, ushort minor, UInt32 patch)
        {
            Major = major;
            Minor = minor;
            Patch = patch;
        }

        public override bool Equals(object obj)
        {
            // Any object that is not a boxed VersionStruct, including null, is reported unequal
            // instead of throwing.
            if (!(obj is VersionStruct))
            {
                return false;
            }
            return Compare((VersionStruct)obj) == 0;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            // Renders as dotted decimal with no padding, e.g. Major 1, Minor 2, Patch 30 gives
            // "1.2.30".
            return Major.ToString() + "." + Minor.ToString() + "." + Patch.ToString();
        }

        public static bool operator ==(VersionStruct lhs, VersionStruct rhs)
        {
            return (lhs.Compare(rhs) == 0) ? true : false;
        }
        public static bool operator !=(VersionStruct lhs, VersionStruct rhs)
        {
            return (lhs.Compare(rhs) != 0) ? true : false;
        }
        public static bool operator >(VersionStruct lhs, VersionStruct rhs)
        {
            return (lhs.Compare(rhs) > 0) ? true : false;
        }
        public static bool operator >=(VersionStruct lhs, VersionStruct rhs)
        {
            return (lhs.Compare(rhs) >= 0) ? true : false;
        }
        public static bool operator <(VersionStruct lhs, VersionStruct rhs)
        {
            return (lhs.Compare(rhs) < 0) ? true : false;
        }
        public static bool operator <=(VersionStruct lhs, VersionStruct rhs)
        {
            return (lhs.Compare(rhs) <= 0) ? true : false;
        }

        /// <summary>
        /// Returns 1, -1 or 0; a later field decides only when all earlier ones tie, so 1.2.10
        /// compared with 1.3.0 yields -1 from Minor alone and Patch is never consulted.
        /// </summary>
        public int Compare(VersionStruct rhs)
        {
            // Stays 0 only when all three fields match, which is what Equals and == rely on.
            int result = 0;

            if (Major > rhs.Major)
            {
                result = 1;
            }
            else
            if (Major < rhs.Major)
            {
                result = -1;
            }
            else
            if (Minor > rhs.Minor)
            {
                result = 1;
            }
            else
            if (Minor < rhs.Minor)
            {
                result = -1;
            }
            else
            if (Patch > rhs.Patch)
            {
                result = 1;
            }
            else
            if (Patch < rhs.Patch)
            {
                result = -1;
            }

            return result;
        }

    }
}
