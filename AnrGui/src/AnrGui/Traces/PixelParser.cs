/*
 * Describes how one kind of trace file is named and laid out per pixel: element count, bits and
 * shifts per element, storage type and labels. GetFileName builds the file path from the name, a
 * type postfix and the extension. Setting FilteringIndex runs CalcLPF against the fixed Y and
 * chroma tables, storing the positions of matching '_'-separated strings in YLpf and CLpf for the
 * SetOfDerivatives methods.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace AnrGui.Traces
{
    public class PixelParser
    {
        public ParsePixelType ParseType { get; }
        public string Name { get; }
        public string Extension { get; }
        public bool IsScrambledLuma { get; set; }
        public bool IsChromaSize { get; }
        public int ElemPerPixel { get; }
        public int[] BitsPerElement { get; set; }

        private Type m_dataType;
        public Type DataType
        {
            get { return m_dataType; }
            set
            {
                m_dataType = value;
                // Byte and sbyte take one byte; every other type, not only 16-bit ones, is counted
                // as two.
                Size = value == typeof(byte) || value == typeof(sbyte) ? 1 : 2;
            }
        }

        public int Size { get; private set; }
        public int[][] ExtractShift { get; }
        public string[] Labels { get; }

        private string[] m_filteringIndex;
        /// <summary>
        /// Both index arrays are recomputed on each assignment, so the value must not be null;
        /// until it is set, YLpf and CLpf are null.
        /// </summary>
        public string[] FilteringIndex { get { return m_filteringIndex; } set { m_filteringIndex = value; YLpf = CalcLPF(GetYLPF()); CLpf = CalcLPF(GetCLPF()); } }

        public int[] YLpf { get; private set; }
        public int[] CLpf { get; private set; }

        public PixelParser(ParsePixelType type, string name, string extension, int elementsPerPixel, int bitsPerElement, int[][] extractShift, bool isChromaSize, params string[] labels)
        {
            ParseType = type;
            Name = name;
            IsChromaSize = isChromaSize;
            Extension = extension;
            // Default storage is ushort, so Size starts at 2.
            DataType = typeof(ushort);
            ElemPerPixel = elementsPerPixel;
            BitsPerElement = new int[elementsPerPixel];
            for (int i = 0; i < elementsPerPixel; i++)
            {
                BitsPerElement[i] = bitsPerElement;
            }
            // Without explicit shifts each element yields one value at shift 0.
            if (extractShift != null)
            {
                ExtractShift = extractShift;
            }
            else
            {
                ExtractShift = new int[elementsPerPixel][];
                for (int i = 0; i < elementsPerPixel; i++)
                {
                    ExtractShift[i] = new[] { 0 };
                }
            }
            // With no labels a single empty label is used, so Labels always has at least one
            // entry.
            if (labels.Length == 0)
            {
                labels = new[] { string.Empty };
            }
            Labels = labels;
        }

        /// <summary>
        /// Defaults the extension to ".ref".
        /// </summary>
        public PixelParser(ParsePixelType type, string name, int elementsPerPixel, int bitsPerElement, int[][] extractShift, bool isChromaSize, params string[] labels) : this(type, name, ".ref", elementsPerPixel, bitsPerElement, extractShift, isChromaSize, labels) { }

        /// <summary>
        /// Also defaults isChromaSize to true.
        /// </summary>
        public PixelParser(ParsePixelType type, string name, int elementsPerPixel, int bitsPerElement, int[][] bitsToExtract, params string[] labels) : this(type, name, elementsPerPixel, bitsPerElement, bitsToExtract, true, labels) { }

        /// <summary>
        /// Counts extracted values across all elements; for example shifts {{0, 8}, {0}} give 3.
        /// </summary>
        public int CalcElements()
        {
            int length = 0;
            for (int i = 0; i < ExtractShift.Length; i++)
            {
                length += ExtractShift[i].Length;
            }
            return length;
        }

        /// <summary>
        /// An entry matches when each '_'-separated part lies in the table set at the same
        /// position, an empty set accepting anything. Table positions past the end of a shorter
        /// string are not checked, while more parts than table positions throw
        /// IndexOutOfRangeException. For example "x_x_x_5_u_x" fails the Y table on "u" but passes
        /// the chroma table.
        /// </summary>
        private int[] CalcLPF(string[][] lpfInput)
        {
            List<int> indexes = new List<int>();
            for (int LPFindex = 0; LPFindex < m_filteringIndex.Length; LPFindex++)
            {
                bool bContainedCandidate = true;
                string[] str = FilteringIndex[LPFindex].Split('_');
                int splitIndex = 0;
                while (splitIndex < str.Length)
                {
                    string[] setOfStr = lpfInput[splitIndex];
                    if (setOfStr.Length == 0)
                    {
                        splitIndex++;
                        continue;
                    }

                    bool bContainedInSplitString = false;
                    string val = str[splitIndex];
                    for (int jj = 0; jj < setOfStr.Length; jj++)
                    {
                        if (setOfStr[jj] == val)
                        {
                            bContainedInSplitString = true;
                            break;
                        }
                    }

                    if (!bContainedInSplitString)
                    {
                        bContainedCandidate = false;
                        break;
                    }
                    splitIndex++;
                }
                if (bContainedCandidate)
                {
                    // Stored values are positions in FilteringIndex, not the strings themselves.
                    indexes.Add(LPFindex);
                }
            }
            return indexes.ToArray();
        }

        /// <summary>
        /// Other types get no postfix; the postfix is also dropped when Name already ends with it.
        /// </summary>
        private string GetPostfix(Type type)
        {
            string postfix = string.Empty;
            if (type == typeof(byte))
            {
                postfix = "_unsigned_char";
            }
            else if (type == typeof(sbyte))
            {
                postfix = "_char";
            }
            else if (type == typeof(short))
            {
                postfix = "_short";
            }
            else if (type == typeof(ushort))
            {
                postfix = "_unsigned_short";
            }
            if (Name.EndsWith(postfix))
            {
                postfix = string.Empty;
            }
            return postfix;
        }

        public FileInfo GetFileName(string folder)
        {
            const int file = 0;
            // Only stripe 0 is named; for example Name "abc" with ushort data and the default
            // extension gives "abc_unsigned_short.stripe0.ref".
            return new FileInfo(Path.Combine(folder, $"{Name}{GetPostfix(DataType)}.stripe{file}{Extension}"));
        }

        //LPF index arrays will be have number of elements = number of variables that are grouping that pass
        private string[][] GetYLPF()
        {
            return new[]
            {
                new string[0],                        // index for format
                new string[0],                        // index for Source (raw, nzlc) - this is not used in anr
                new string[0],                        // index for scaling (pre or post)
                new[] {"3", "5" },                    // index for kernel
                new[] {"a"},                          // index for channel
                new string[0]                         // index for dtl
            };
        }
        /// <summary>
        /// Same layout as GetYLPF, but the channel slot accepts "u" or "d" instead of "a".
        /// </summary>
        private string[][] GetCLPF()
        {
            return new[]
            {
                new string[0],                        // index for format
                new string[0],                        // index for Source (raw, nzlc) - this is not used in anr
                new string[0],                        // index for scaling (pre or post)
                new[] {"3", "5" },                    // index for kernel
                new[] {"u", "d" },                    // index for channel 
                new string[0]                         // index for dtl
            };
        }

        /// <summary>
        /// Null until FilteringIndex has been assigned.
        /// </summary>
        public int[] SetOfDerivativesYLPF()
        {
            return YLpf;
        }

        public int[] SetOfDerivativesCLPF()
        {
            return CLpf;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
