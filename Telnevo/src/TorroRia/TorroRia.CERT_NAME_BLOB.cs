/*
 * Mirrors the Windows CryptoAPI blob layout: an int length followed by a data pointer.
 */
using System;

namespace TorroRia
{
    public struct CERT_NAME_BLOB

        {

        public int cbData;

        public IntPtr pbData;

    }
}
