/*
 * Gives access to per-pixel values from one kind of ANR trace file for a single frame, with one
 * file per pass. An instance is built in one of two ways. Right after a simulation, it finds each
 * pass's file and moves it into the pass traces folder. It can also be rebuilt from a saved XML
 * element, and Save writes that element back with project-relative paths. Reading is lazy: the
 * first request for a pass loads its whole file, and each location is decoded once and cached as
 * one value per parser label.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using ANR;
using RalnoZa;
using DataModel.ISPCode;

namespace AnrGui.Traces
{
    public partial class PixelParserResults : ISaveXml
    {
        private readonly YCbCrDCImageReaderInfo m_info;
        private readonly PixelParser m_parser;

        /// <summary>
        /// Per pass, an array indexed by luma x and y holding the decoded values of each location;
        /// both levels stay null until first read.
        /// </summary>
        private readonly short[][,][] m_dataBuffer;
        /// <summary>
        /// File size in pixels for each pass, luma or chroma depending on the parser; set when the
        /// pass is first loaded.
        /// </summary>
        private readonly long[] m_fileWidth;
        private readonly long[] m_fileHeight;
        private readonly byte[][] m_filesBuffer;

        public ParsePixelType ParseType { get; private set; }
        public bool IsValid { get; private set; }
        public string NodeName { get { return GetType().Name; } }
        public int NumOfPasses { get; private set; }
        public int FrameIndex { get; private set; }
        private string[] FilesPath { get; set; }

        /// <summary>
        /// Called internally, and will move the trace files to the pass traces folders
        /// </summary>
        internal PixelParserResults(YCbCrDCImageReaderInfo info, PixelParser parser, DirectoryInfo[] sourceFoldersPass, string extention, string[] passTracesFolders, int frameIndex)
        {
            m_info = info;
            m_parser = parser;
            ParseType = parser.ParseType;
            NumOfPasses = passTracesFolders.Length;
            FrameIndex = frameIndex;
            FilesPath = new string[NumOfPasses];
            m_filesBuffer = new byte[NumOfPasses][];
            m_dataBuffer = new short[NumOfPasses][,][];
            m_fileWidth = new long[NumOfPasses];
            m_fileHeight = new long[NumOfPasses];

            IsValid = true;
            for (int pass = 0; pass < NumOfPasses; pass++)
            {
                // The pattern is the parser name, any text, ".stripe", the frame index and the
                // extension.
                string fileFilter = string.Format("{0}*.stripe{1}{2}", parser.Name, frameIndex, extention);
                FileInfo file1 = sourceFoldersPass[pass]?.GetFiles(fileFilter).FirstOrDefault();
                // A missing file ends the search and NumOfPasses becomes the number found. With
                // three folders and no file in the third, two passes remain and the result stays
                // valid; only a missing first file makes it invalid. The arrays keep their full
                // length, and unused FilesPath entries stay null.
                if (file1 == null)
                {
                    IsValid = (pass != 0);
                    NumOfPasses = pass;
                    break;
                }
                // After MoveTo the FileInfo points at the new place, so the stored path is the one
                // inside the pass traces folder.
                file1.MoveTo(Path.Combine(passTracesFolders[pass], file1.Name));
                FilesPath[pass] = file1.FullName;
            }
        }

        public PixelParserResults(YCbCrDCImageReaderInfo info, XElement xresult, SimulatorResultsAnr simulatorResults, string projectRoot)
        {
            m_info = info;
            ParseType = (ParsePixelType)Enum.Parse(typeof(ParsePixelType), xresult.Attribute("ParseType").Value);
            // Marked valid without reading the saved IsValid attribute.
            IsValid = true;
            FrameIndex = int.Parse(xresult.Attribute("FrameIndex").Value);
            m_parser = simulatorResults[ParseType];
            List<string> filesPathList = new List<string>();
            foreach (XElement xFile in xresult.Elements("FilesPath"))
            {
                string filePath = xFile.Value;
                // A path counts as relative unless its second character is a colon or it starts
                // with a slash or backslash. "t\\f.bin" is joined to projectRoot, while
                // "C:\\t\\f.bin" and any single-character value stay unchanged.
                if (filePath.Length > 1 && filePath[1] != ':' && filePath[0] != '\\' && filePath[0] != '/')
                {
                    filePath = Path.Combine(projectRoot, filePath);
                }
                filesPathList.Add(filePath);
            }
            FilesPath = filesPathList.ToArray();
            NumOfPasses = FilesPath.Length;
            m_filesBuffer = new byte[FilesPath.Length][];
            m_dataBuffer = new short[FilesPath.Length][,][];
            m_fileWidth = new long[FilesPath.Length];
            m_fileHeight = new long[FilesPath.Length];
        }

        #region Save & Load
        public XElement Save(XElement xparent, string projectRoot)
        {
            XElement xresult = new XElement(GetType().Name);
            xparent.Add(xresult);
            xresult.Add(new XAttribute("ParseType", ParseType));
            xresult.Add(new XAttribute("IsValid", IsValid));
            xresult.Add(new XAttribute("FrameIndex", FrameIndex));
            foreach (string path in FilesPath)
            {
                string filepath = path;
                // Null entries left by a shortened search are skipped, so a reload counts only the
                // saved paths as passes.
                if (string.IsNullOrWhiteSpace(filepath))
                {
                    // Path could be empty. Will skip and keep the saving the process
                    continue;
                }
                // A path under the project root is stored relative, with one separator dropped
                // after the root. With root "D:\\proj", "D:\\proj\\t\\f.bin" is saved as
                // "t\\f.bin", and the loading constructor joins it to the root again.
                if (filepath.StartsWith(projectRoot))
                {
                    int l = projectRoot.Length;
                    filepath = filepath.Substring(filepath[l] == '\\' || filepath[l] == '/' ? l + 1 : l);
                }
                xresult.Add(new XElement("FilesPath", filepath));
            }
            return xresult;
        }
        #endregion Save & Load

        #region Public methods
        /// <summary>
        /// Returns the position of the label equal to location. No match and more than one match
        /// both throw DataException, so a label must appear exactly once.
        /// </summary>
        public int GetLabelIndex(CellLocation location)
        {
            int retIndex = -1;
            for (int i = 0, n = m_parser.Labels.Length; i < n; i++)
            {
                if (location.Equals(m_parser.Labels[i]))
                {
                    if (retIndex >= 0)
                    {
                        throw new DataException();
                    }
                    retIndex = i;
                }
            }
            if (retIndex < 0)
            {
                throw new DataException();
            }
            return retIndex;

        }

        public short[] GetDataBuffer(Pass pass, long x, long y)
        {
            // First access to a pass reads its whole file and sizes the cache from the pass's luma
            // dimensions, so x and y here are always luma positions.
            short[,][] buffers = m_dataBuffer[(int)pass];
            if (buffers == null)
            {
                m_filesBuffer[(int)pass] = File.ReadAllBytes(FilesPath[(int)pass]);
                YCbCrImageReaderInfo info = m_info.ActualInfo[(int)pass];
                m_fileWidth[(int)pass] = m_parser.IsChromaSize ? info.ChromaWidth : info.Width;
                m_fileHeight[(int)pass] = m_parser.IsChromaSize ? info.ChromaHeight : info.Height;
                buffers = new short[info.Width, info.Height][];
                m_dataBuffer[(int)pass] = buffers;
            }
            // Repeated calls for the same location return the same cached array instance.
            short[] buffer = buffers[x, y];
            // Create a new buffer for this location and read the data to Buffer
            if (buffer == null)
            {
                ReadData(pass, x, y);
                buffer = buffers[x, y];
            }
            return buffer;
        }

        /// <summary>
        /// Reads the values of one luma position into the cache. The file holds the pixels row by
        /// row; a chroma-sized file has one pixel per chroma sample, so the position is scaled to
        /// the file size (for example x 5 of a 4:2:0 pass reads file column 2).
        /// </summary>
        private void ReadData(Pass pass, long x, long y)
        {
            YCbCrImageReaderInfo info = m_info.ActualInfo[(int)pass];
            long fileX = x * m_fileWidth[(int)pass] / info.Width;
            long fileY = y * m_fileHeight[(int)pass] / info.Height;
            // The linear pixel index counts row by row in the file: fileY times the file width,
            // plus fileX.
            m_dataBuffer[(int)pass][x, y] = ReadLinearData(pass, fileY * m_fileWidth[(int)pass] + fileX);
        }

        /// <summary>
        /// This function will retrive the data form the file by handling the data type and stripping the 
        /// packeting of 2 elemnts per short and any bit shifts
        /// </summary>
        private unsafe short[] ReadLinearData(Pass pass, long bufferIndex)
        {
            byte[] fileBuffer = m_filesBuffer[(int)pass];

            Type type = m_parser.DataType;
            int elemPerPixel = m_parser.ElemPerPixel;
            int[] bitsPerElement = m_parser.BitsPerElement;
            // One output value per parser label; the elements below append their values in order
            // through idx.
            short[] result = new short[m_parser.Labels.Length];

            // Start at the correct data 
            bufferIndex *= elemPerPixel;
            // By now bufferIndex counts elements, and the 16-bit types double it again for a byte
            // offset. For example, pixel 3 with two 16-bit elements starts at byte 12.
            fixed (byte* resultPointer = fileBuffer)
            {
                uint elem = 0, idx = 0;
                for (; elem < elemPerPixel; elem++, bufferIndex++)
                {
                    int bitsPerElementCurElem = bitsPerElement[elem];
                    int value;

                    if (type == typeof(byte))
                    {
                        value = *((byte*)(resultPointer + bufferIndex));
                        // An element that fills its whole storage width is copied as is; sbyte and
                        // short keep their sign, byte and ushort do not.
                        if (bitsPerElementCurElem == 8)
                        {
                            result[idx++] = (short)value;
                            continue;
                        }
                    }
                    else if (type == typeof(sbyte))
                    {
                        value = *((sbyte*)(resultPointer + bufferIndex));
                        if (bitsPerElementCurElem == 8)
                        {
                            result[idx++] = (short)value;
                            continue;
                        }
                    }
                    else if (type == typeof(ushort))
                    {
                        value = *((ushort*)(resultPointer + bufferIndex * 2));
                        if (bitsPerElementCurElem == 16)
                        {
                            result[idx++] = (short)value;
                            continue;
                        }
                        if (bitsPerElementCurElem == 8)
                        {
                            // Two 8-bit fields in a 16-bit element give two values, low byte
                            // first. For short the high byte keeps its sign, so 0xFF80 gives 128
                            // and -1.
                            result[idx++] = (short)(value & 0xFF);
                            result[idx++] = (short)(value >> 8);
                            continue;
                        }
                    }
                    else if (type == typeof(short))
                    {
                        value = *((short*)(resultPointer + bufferIndex * 2));
                        if (bitsPerElementCurElem == 16)
                        {
                            result[idx++] = (short)value;
                            continue;
                        }
                        if (bitsPerElementCurElem == 8)
                        {
                            result[idx++] = (short)(value & 0xFF);
                            result[idx++] = (short)(value >> 8);
                            continue;
                        }
                    }
                    else
                    {
                        throw new System.IO.InvalidDataException(string.Format("Can't read data type {0}", type));
                    }

                    // Other widths are split into fields, one per shift. The left shift drops the
                    // bits above the field, and the arithmetic right shift brings it down to bit 0
                    // with its top bit as sign. For example, value 0x0C05 with 4 bits at shift 8
                    // gives shiftr 20, and 0xC0500000 shifted right by 28 is -4.
                    for (int i = 0, n = m_parser.ExtractShift[elem].Length; i < n; i++)
                    {
                        int shiftl = m_parser.ExtractShift[elem][i];
                        int shiftr = (32 - bitsPerElementCurElem - shiftl);
                        int newVal = (value << shiftr) >> (shiftr + shiftl);
                        result[idx++] = (short)newVal;
                    }
                }
            }
            return result;
        }


        /// <summary>
        /// Return the set of derivatives of Y produced by the LPF.
        /// </summary>
        public int[] SetOfDerivativesY()
        {
            return m_parser.SetOfDerivativesYLPF();
        }


        /// <summary>
        /// Return the set of derivatives of UV produced by the LPF.
        /// </summary>
        public int[] SetOfDerivativesC()
        {
            return m_parser.SetOfDerivativesCLPF();
        }

        public override string ToString()
        {
            return ParseType.ToString();
        }

        #endregion

    }




}
