/*
 * Reads a raw trace file into one int plane per element. The bytes are first widened to ints
 * according to the element type. They are then spread into height-by-width planes according to how
 * the file packs pixels and elements.
 */
using System;
using System.IO;

namespace AnrGui.Traces
{
    internal static class TraceConverter
    {
        public static int[][,] Convert(string path, int width, int height, int elements, ElementType elementType, PackagingType packagingType)
        {
            // Planes start zeroed and the unpack step fills them.
            int[] data = ByteToInt(File.ReadAllBytes(path), elementType);
            int[][,] trace = new int[elements][,];
            for (int element = 0; element < elements; element++)
            {
                trace[element] = new int[height, width];
            }

            switch (packagingType)
            {
                case PackagingType.REGULAR:
                    UnpackRegularData(trace, data, width, height, elements);
                    break;
                case PackagingType.CHROMA:
                    UnpackChromaData(trace, data, width, height, elements);
                    break;
                case PackagingType.SCRAMBLED:
                    UnpackScrambledData(trace, data, width, height, elements);
                    break;
            }
            return trace;
        }


        private static int[] ByteToInt(byte[] arr, ElementType type)
        {
            // 8-bit types take one byte per element and 16-bit types two; a 16-bit file of odd
            // length loses its last byte.
            int bytesPerElem = 1;
            switch (type)
            {
                case ElementType.INT8:
                case ElementType.UINT8:
                    bytesPerElem = 1;
                    break;
                case ElementType.INT16:
                case ElementType.UINT16:
                    bytesPerElem = 2;
                    break;
            }

            // The bytes are also copied as signed bytes. 16-bit elements are assembled from two
            // bytes each, and unsigned types are widened without sign extension.
            sbyte[] arr2 = new sbyte[arr.Length];
            Buffer.BlockCopy(arr, 0, arr2, 0, arr.Length);
            int[] newArr = new int[arr.Length / bytesPerElem];
            for (int i = 0; i < newArr.Length; i++)
            {
                switch (type)
                {
                    case ElementType.UINT8:
                        // Byte 0xFF reads as 255 for UINT8 and as -1 for INT8 through the signed
                        // copy. For UINT16, the bytes 0x34, 0x12 give 4660 on a little-endian
                        // machine.
                        newArr[i] = arr[i];
                        break;
                    case ElementType.INT16:
                        newArr[i] = BitConverter.ToInt16(arr, i * 2);
                        break;
                    case ElementType.UINT16:
                        newArr[i] = BitConverter.ToUInt16(arr, i * 2);
                        break;
                    default:
                        newArr[i] = arr2[i];
                        break;
                }
            }
            return newArr;
        }

        private static void UnpackRegularData(int[][,] trace, int[] data, int width, int height, int elements)
        {
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    for (int elem = 0; elem < elements; elem++)
                    {
                        // The elements of a pixel sit next to each other, with pixels stored row
                        // by row. With width 4 and two elements, element 1 of pixel (1, 1) is data
                        // index 11.
                        trace[elem][y, x] = data[(y * width + x) * elements + elem];
                    }
                }
            }
        }

        private static void UnpackChromaData(int[][,] trace, int[] data, int width, int height, int elements)
        {
            // The file holds half-width, half-height data, and each value is copied into a 2x2
            // block; with an odd width or height, the last column or row stays 0.
            for (int y = 0; y < height / 2; y++)
            {
                for (int x = 0; x < width / 2; x++)
                {
                    for (int elem = 0; elem < elements; elem++)
                    {
                        // The data row stride is width / 2 pixels, for example 3 for width 6.
                        int val = data[(y * (width / 2) + x) * elements + elem];
                        trace[elem][y * 2, x * 2] = val;
                        trace[elem][y * 2 + 1, x * 2] = val;
                        trace[elem][y * 2, x * 2 + 1] = val;
                        trace[elem][y * 2 + 1, x * 2 + 1] = val;
                    }
                }
            }
        }
        private static void UnpackScrambledData(int[][,] trace, int[] data, int width, int height, int elements)
        {
        }
    }
}
