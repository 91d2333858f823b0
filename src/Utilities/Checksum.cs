/*
 * Computes the standard CRC-32 of the three phoned-in compliance figures, so that a stored
 * checksum can be checked against them.
 */
using System;
using System.Buffers.Binary;

namespace Encore.Utilities
{
    public static class Checksum
    {
        /// <summary>
        /// The CRC-32 of the three phoned-in figures, taken over their little-endian bytes.
        /// </summary>
        public static uint GetChecksum(double totalTherapyHours, double totalBlowerHours, int totalSessions4Hours)
        {
            // Eight bytes per double and four for the int make 20: therapy hours at offset 0,
            // blower hours at 8 and the session count at 16.
            byte[] data = new byte[20];
            BinaryPrimitives.WriteDoubleLittleEndian(data.AsSpan(0, 8), totalTherapyHours);
            BinaryPrimitives.WriteDoubleLittleEndian(data.AsSpan(8, 8), totalBlowerHours);
            BinaryPrimitives.WriteInt32LittleEndian(data.AsSpan(16, 4), totalSessions4Hours);

            uint crc = 0xFFFFFFFF;
            foreach (byte b in data)
            {
                crc ^= b;
                for (int bit = 0; bit < 8; bit++)
                {
                    // This is bitwise reflected CRC-32, with 0xEDB88320 as the reversed
                    // polynomial.
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
                }
            }

            return ~crc;
        }
    }
}
