using System;
using System.Linq;
using System.Collections.Generic;
using System.IO;

namespace MelneMex
{
    public static class Utileria
    {
        public static byte[] GetImageBytesFromOLEField(byte[] oleFieldBytes)
        {
            //We already know the bytes in the OLE field
            //are of an image type, (gif, jpg, bmp, png).  We just need to know
            //what index into the byte array we should begin to copy from.
            //First, the bytes of the various image definitions we wish to look for.
            byte[] _gifBytes = { 0x47, 0x49, 0x46, 0x38 };
            byte[] _jpgBytes = { 0xFF, 0xD8, 0xFF };
            byte[] _pngBytes = { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A };
            byte[] _bmpBytes = { 0x42, 0x4D };
            byte[] _tiffBytes = { 0x49, 0x49, 0x2A, 0x00 };
            byte[] imageBytes;
            //Create a list of all the defined patterns to look for:
            List<byte[]> Signatures = new List<byte[]>() {
                _pngBytes,
                _jpgBytes,
                _gifBytes,
                _tiffBytes,
                _bmpBytes
            };
            // Signatures are searched only in the first 10000 bytes, so an image header placed
            // later is not found.
            int oleFieldCount = oleFieldBytes.Count() < 10000 ? oleFieldBytes.Count() : 10000;
            byte[] searchBuffer = new byte[oleFieldCount];
            Array.Copy(oleFieldBytes, searchBuffer, oleFieldCount);
            //Iterate through each of the patterns:
            List<int> seqResult = new List<int>();
            // Order matters: the first signature with any match wins, PNG before JPEG and BMP
            // last, since the two-byte BMP pattern is likely to appear by chance.
            foreach (byte[] sig in Signatures)
            {
                //Sequentally look for the pattern in the current bytes
                seqResult = searchBuffer.IndexOfSequence(sig, 0);
                //When a pattern is found, stop looking
                if (seqResult.Count > 0)
                {
                    break;
                }
            }
            //Take the first occurance
            int headerSize = seqResult.Count > 0 ? seqResult[0] : -1;
            //If the header size cannot be determined, then there is
            //no point continuing
            if (headerSize == -1)
            { throw new Exception("Unable to determine header size for the OLE Object"); }

            //Since we now know what index into the byte array
            //we should start copying from, create a byte
            //array that is the size of the difference
            imageBytes = new byte[oleFieldBytes.Length - headerSize];
            //Use a MemoryStream to write bytes beginning
            //at the pattern index
            MemoryStream ms = new MemoryStream();
            // Copies from the original array, not the search buffer, so images longer than 10000
            // bytes come back whole.
            ms.Write(oleFieldBytes, headerSize, oleFieldBytes.Length - headerSize);
            imageBytes = ms.ToArray();
            ms.Close();
            ms.Dispose();
            //Return the bytes that comprise the image
            return imageBytes;
        }

        /// <summary>
        /// Returns every start index of pattern in buffer from startIndex on; an empty list means
        /// no match.
        /// </summary>
        private static List<int> IndexOfSequence(this byte[] buffer, byte[] pattern, int startIndex)
        {
            List<int> positions = new List<int>();
            int i = Array.IndexOf<byte>(buffer, pattern[0], startIndex);
            // The bound keeps the compared segment inside the buffer, so a match is never read
            // past the end.
            while (i >= 0 && i <= buffer.Length - pattern.Length)
            {
                byte[] segment = new byte[pattern.Length];
                Buffer.BlockCopy(buffer, i, segment, 0, pattern.Length);
                if (segment.SequenceEqual<byte>(pattern)) positions.Add(i);
                i = Array.IndexOf<byte>(buffer, pattern[0], i+ 1);
            }
            return positions;
        }

    }
}
