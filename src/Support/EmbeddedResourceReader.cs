/*
 * Turns an embedded resource stream into plain bytes. The stream starts with a 3-byte header whose
 * first byte, bit-inverted, holds flags: bit 2 means DES-encrypted, and bit 8 means
 * deflate-compressed. Decryption writes into a shared static buffer, and inflation reads from that
 * buffer, or from the raw stream when there was no decryption, into a second shared buffer.
 * Because those buffers are static, DecodeSynchronized holds a lock around the whole decode.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Reflection;
using System.CodeDom.Compiler;
using System.Security.Cryptography;

namespace Support
{
    internal class EmbeddedResourceReader
    {

        /// <summary>
        /// Guards decryptBuffer and inflateBuffer, which every decode reuses.
        /// </summary>
        private static readonly object syncRoot = new object();
        private static readonly int decryptBufferCapacity;
        private static readonly int inflateBufferCapacity;
        private static readonly MemoryStream decryptBuffer;
        private static readonly MemoryStream inflateBuffer;


        static EmbeddedResourceReader()
        {
            decryptBuffer = null;
            inflateBuffer = null;

            decryptBufferCapacity = Int32.MaxValue;
            inflateBufferCapacity = Int32.MinValue;

            decryptBuffer = new MemoryStream(0);
            inflateBuffer = new MemoryStream(0);
            syncRoot = new object();
        }


        static string GetAssemblyShortName(Assembly assembly)
        {
            string fullName = assembly.FullName;
            int index = fullName.IndexOf(',');
            if (index >= 0) fullName = fullName.Substring(0, index);

            return fullName;
        }


        /// <summary>
        /// Turns the 16 hex digits after "PublicKeyToken=" into 8 bytes in text order. For
        /// "0102030405060708", Int64.Parse gives 0x0102030405060708; GetBytes on a little-endian
        /// machine yields 08..01, and Reverse restores 01..08. A token of "null", a missing token
        /// or any parse error returns null.
        /// </summary>
        static byte[] GetPublicKeyToken(Assembly assembly)
        {
            string fullName, key;
            int index;
            long val;
            byte[] b;

            try
            {
                fullName = assembly.FullName;
                index = fullName.IndexOf("PublicKeyToken=");
                if (index < 0) index = fullName.IndexOf("publickeytoken=");
                if (index < 0) return null;

                // 15 is the length of "PublicKeyToken=", so index now points at the first hex
                // digit.
                index += 15;
                if (fullName[index] == 'n' ||
                    fullName[index] == 'N') return null;
                key = fullName.Substring(index, 16);

                val = Int64.Parse(key, System.Globalization.NumberStyles.HexNumber);
                b = BitConverter.GetBytes(val);
                Array.Reverse(b);
                return b;
            }
            catch { }
            return null;

        }


        internal static byte[] DecodeSynchronized(System.IO.Stream stream)
        {
            lock (syncRoot)
            {
                return
                    DecodeStream(
                    'a',
                    stream);
            }
        }


        /// <summary>
        /// Tries the locked path first and, if the host forbids that, decodes without the lock.
        /// </summary>
        internal static byte[] DecodeResource(char marker, System.IO.Stream stream)
        {
            try
            {
                return DecodeSynchronized(
                 stream);
            }
            catch (System.Security.HostProtectionException)
            {
                return DecodeStream(
                    'a',
                    stream);
            }
        }


        internal static byte[] DecodeStream(char marker, System.IO.Stream stream)
        {
            Stream s = stream;
            MemoryStream finalStream = null;

            // Example: a first byte of 0xF5 inverts to 0xFF0A, which sets both bit 2 and bit 8, so
            // the data is decrypted and then inflated.
            ushort flags = (ushort)stream.ReadByte();
            flags = (ushort)~flags;

            int readCnt;
            // Skips the other two header bytes.
            for (readCnt = 1; readCnt < 3; readCnt++) stream.ReadByte();


            if ((flags & 2) != 0)
            {
                System.Security.Cryptography.DESCryptoServiceProvider p;
                byte[] iv, keyBytes;
                bool zeroKey;

                p = new System.Security.Cryptography.DESCryptoServiceProvider();


                iv = new byte[8];
                stream.Read(iv, 0, 8);
                p.IV = iv;


                keyBytes = new byte[8];
                stream.Read(keyBytes, 0, 8);

                zeroKey = true;
                foreach (byte b in keyBytes) if (b != 0) { zeroKey = false; break; }


                // When the eight key bytes read are all zero, the key comes from the executing
                // assembly's public key token.
                if (zeroKey)
                {
                    Assembly a = Assembly.GetExecutingAssembly();
                    keyBytes = GetPublicKeyToken(a);
                }

                p.Key = keyBytes;

                if (decryptBuffer == null)
                    if (decryptBufferCapacity == Int32.MaxValue)
                        decryptBuffer.Capacity = (int)stream.Length;
                    else decryptBuffer.Capacity = decryptBufferCapacity;
                decryptBuffer.Position = 0L;

                ICryptoTransform ct = p.CreateDecryptor();
                int blockBytes = ct.InputBlockSize;

                byte[] input = new byte[ct.OutputBlockSize];
                byte[] output = new byte[ct.InputBlockSize];

                int curPos = (int)stream.Position;
                // The loop stops once at most one block is left, so padding is handled by
                // TransformFinalBlock. Example: 24 bytes of ciphertext starting at position 19 go
                // as two blocks in the loop (19 and 27), and the last 8 go to the final call.
                while (curPos + blockBytes < stream.Length)
                {
                    stream.Read(output, 0, blockBytes);
                    int bytesWritten = ct.TransformBlock(output, 0, blockBytes, input, 0);
                    decryptBuffer.Write(input, 0, bytesWritten);
                    curPos += blockBytes;
                }


                stream.Read(output, 0, (int)(stream.Length - curPos));
                byte[] finalBytes = ct.TransformFinalBlock(output, 0,
                    (int)(stream.Length - curPos));
                decryptBuffer.Write(finalBytes, 0, finalBytes.Length);


                s = decryptBuffer;
                s.Position = 0L;
                finalStream = decryptBuffer;
            }


            if ((flags & 8) != 0)
            {
                try
                {
                    if (inflateBuffer == null)
                        if (inflateBufferCapacity == Int32.MinValue)
                            inflateBuffer.Capacity = ((int)s.Length * 2);
                        else inflateBuffer.Capacity = inflateBufferCapacity;

                    inflateBuffer.Position = 0L;
                    System.IO.Compression.DeflateStream d = new System.IO.Compression.DeflateStream(s, System.IO.Compression.CompressionMode.Decompress);

                    // Reads in chunks of 1000 and stops at the first read that returns fewer,
                    // treating that as the end of the data.
                    int block = 1000, count;
                    byte[] tmp = new byte[block];
                    do
                    {
                        count = d.Read(tmp, 0, block);
                        if (count > 0)
                            inflateBuffer.Write(tmp, 0, count);
                    }
                    while (count >= block);

                    finalStream = inflateBuffer;
                }
                catch (Exception) { }
            }


            // With neither flag set, the rest of the stream after the header is returned as it is.
            if (finalStream != null)
            {
                return finalStream.ToArray();
            }
            else
            {
                byte[] bb = new byte[stream.Length - stream.Position];
                stream.Read(bb, 0, bb.Length);
                return bb;
            }
        }

    }
}
