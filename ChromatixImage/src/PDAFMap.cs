/*
 * Serializable value holding two integer offsets and a location string.
 */
using System;

namespace RalnoZa
{
    [Serializable]
    public struct PDAFMap
    {
        public Int32 xOffset;
        public Int32 yOffset;
        public string location;
    }
}
