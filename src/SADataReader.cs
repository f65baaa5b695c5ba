/*
 * Rebuilds a target file by applying a patch to a source file, one window at a time. ApplyPatchTo
 * loads the whole patch into memory, checks its header and calls DecodeWindow until the patch
 * bytes run out. Each window is decoded into a fresh in-memory buffer and then appended to the
 * output. Every instruction byte names a row of the code table built once in the static
 * constructor, and Execute runs both halves of that row. Execute takes literal bytes from the data
 * section and copy addresses, through DecodeAddress, from the address section. Reads go through
 * ReadByte, ReadNumber or Skip, which raise InvalidDataException at a section's end instead of
 * running past it.
 */
using System;
using System.IO;

namespace SAPatch
{
    // A .sadiff patch is a VCDIFF delta (RFC 3284) as written by "xdelta3 -e -S none".
    public class SADataReader
    {
        private const int NOOP = 0, ADD = 1, RUN = 2, COPY = 3;

        // RFC 3284 default code table: type, size and mode of both instructions.
        private static readonly byte[,] codeTable = new byte[256, 6];

        private readonly string patchPath;
        /// <summary>
        /// patch holds the whole file and is addressed by offsets; target is the current window's
        /// output, sized from the window header.
        /// </summary>
        private byte[] patch, target;
        /// <summary>
        /// Cursor and limit of the data, instruction and address sections of the current window,
        /// plus the write position in target.
        /// </summary>
        private int dataPos, dataEnd, instPos, instEnd, addrPos, addrEnd, targetPos;
        /// <summary>
        /// segmentLength stays 0 when a window has no segment, so every copy address then points
        /// into target.
        /// </summary>
        private long segmentLength, segmentPosition;
        private Stream segment;

        // Address cache (RFC 3284 section 5.1): s_near = 4, s_same = 3.
        private readonly long[] near = new long[4], same = new long[3 * 256];
        /// <summary>
        /// Round-robin index of the near slot written next.
        /// </summary>
        private int nextSlot;

        static SADataReader()
        {
            // Rows are filled in order: 1 RUN, 18 ADD, 9 × 16 COPY, 72 and 12 ADD+COPY pairs, then
            // 9 COPY+ADD pairs. That makes i end at exactly 256.
            int i = 0;
            SetCode(i++, RUN, 0, 0, NOOP, 0, 0);
            for (int size = 0; size <= 17; size++)
                SetCode(i++, ADD, size, 0, NOOP, 0, 0);
            for (int mode = 0; mode < 9; mode++)
            {
                SetCode(i++, COPY, 0, mode, NOOP, 0, 0);
                // Sizes 4 to 18 follow each mode's size-0 row, so each mode takes 16 rows.
                for (int size = 4; size <= 18; size++)
                    SetCode(i++, COPY, size, mode, NOOP, 0, 0);
            }
            for (int mode = 0; mode < 6; mode++)
                for (int add = 1; add <= 4; add++)
                    for (int copy = 4; copy <= 6; copy++)
                        SetCode(i++, ADD, add, 0, COPY, copy, mode);
            for (int mode = 6; mode < 9; mode++)
                for (int add = 1; add <= 4; add++)
                    SetCode(i++, ADD, add, 0, COPY, 4, mode);
            for (int mode = 0; mode < 9; mode++)
                SetCode(i++, COPY, 4, mode, ADD, 1, 0);
        }

        private static void SetCode(int index, params int[] values)
        {
            for (int k = 0; k < 6; k++)
                codeTable[index, k] = (byte)values[k];
        }

        public SADataReader(string patchFile)
        {
            patchPath = patchFile;
        }

        public void ApplyPatchTo(string sourceFile, string targetFile)
        {
            patch = File.ReadAllBytes(patchPath);
            // The length check guarantees that the header indicator byte at index 4 exists.
            if (patch.Length < 5 || patch[0] != 0xD6 || patch[1] != 0xC3 || patch[2] != 0xC4 || patch[3] != 0)
                throw new InvalidDataException("Not a VCDIFF patch file: " + patchPath);
            int header = patch[4], pos = 5;
            if ((header & 0x01) != 0)
                throw new NotSupportedException("Secondary compression is not supported (use xdelta3 -S none).");
            if ((header & 0x02) != 0)
                throw new NotSupportedException("Custom code tables are not supported.");
            if ((header & 0x04) != 0)
            {
                // The application header is length-prefixed and its content is skipped unread.
                long appHeaderLength = ReadNumber(ref pos, patch.Length);
                pos = Skip(pos, appHeaderLength, patch.Length);
            }

            using (FileStream source = File.OpenRead(sourceFile))
            using (FileStream output = new FileStream(targetFile, FileMode.Create, FileAccess.ReadWrite))
            {
                // Each call returns the offset just past its window, so the loop ends exactly at
                // the end of the patch or throws on a truncated one.
                while (pos < patch.Length)
                    pos = DecodeWindow(pos, source, output);
            }
        }

        private int DecodeWindow(int pos, FileStream source, FileStream output)
        {
            int indicator = patch[pos++];
            // Bit 0x01 picks the source file and bit 0x02 the output written so far as the
            // segment. Both at once, or any bit above 0x04, is refused; 0x04 marks a checksum.
            if (indicator > 0x07 || (indicator & 0x03) == 0x03)
                throw new InvalidDataException("Invalid patch window indicator.");
            segmentLength = 0;
            if ((indicator & 0x03) != 0)
            {
                segmentLength = ReadNumber(ref pos, patch.Length);
                segmentPosition = ReadNumber(ref pos, patch.Length);
                segment = (indicator & 0x01) != 0 ? source : output;
            }

            // The delta length covers the rest of the window, so end bounds every read below.
            long deltaLength = ReadNumber(ref pos, patch.Length);
            int end = Skip(pos, deltaLength, patch.Length);
            // Skip against int.MaxValue rejects a target size that cannot fit a byte array.
            target = new byte[Skip(0, ReadNumber(ref pos, end), int.MaxValue)];
            if (ReadByte(ref pos, end) != 0)
                throw new NotSupportedException("Compressed delta sections are not supported.");
            long dataLength = ReadNumber(ref pos, end);
            long instLength = ReadNumber(ref pos, end);
            long addrLength = ReadNumber(ref pos, end);
            uint checksum = 0;
            if ((indicator & 0x04) != 0)
                for (int k = 0; k < 4; k++)
                    checksum = (checksum << 8) | ReadByte(ref pos, end);

            dataPos = pos;
            // The three sections are consecutive, each ending where the next begins.
            dataEnd = instPos = Skip(dataPos, dataLength, end);
            instEnd = addrPos = Skip(instPos, instLength, end);
            addrEnd = Skip(addrPos, addrLength, end);
            // Both address caches and the write cursor restart empty in every window.
            Array.Clear(near, 0, near.Length);
            Array.Clear(same, 0, same.Length);
            nextSlot = targetPos = 0;
            while (instPos < instEnd)
            {
                int code = patch[instPos++];
                // Each code runs both halves; a NOOP second half returns at once.
                Execute(codeTable[code, 0], codeTable[code, 1], codeTable[code, 2]);
                Execute(codeTable[code, 3], codeTable[code, 4], codeTable[code, 5]);
            }
            // Every section must be consumed exactly, and the address section must end where the
            // window ends.
            if (targetPos != target.Length || dataPos != dataEnd || addrPos != addrEnd || addrEnd != end)
                throw new InvalidDataException("Patch window does not match its sizes.");
            if ((indicator & 0x04) != 0 && Adler32(target) != checksum)
                throw new InvalidDataException("Checksum mismatch: patch is corrupt or for another file.");

            // Copies that use the output as their segment move its position, so it is sent back to
            // the end before appending.
            output.Seek(0, SeekOrigin.End);
            output.Write(target, 0, target.Length);
            return end;
        }

        private void Execute(int type, int size, int mode)
        {
            if (type == NOOP)
                return;
            // For example, code 1 is ADD with size 0, so its size is read here from the
            // instruction section.
            if (size == 0)
                size = Skip(0, ReadNumber(ref instPos, instEnd), int.MaxValue);
            // No instruction may write past the window's declared size.
            if (size > target.Length - targetPos)
                throw new InvalidDataException("Patch instruction overruns its window.");

            if (type == ADD)
            {
                // Skip moves dataPos over the literal bytes first, throwing if too few remain; the
                // copy then reads from dataPos - size.
                dataPos = Skip(dataPos, size, dataEnd);
                Buffer.BlockCopy(patch, dataPos - size, target, targetPos, size);
            }
            else if (type == RUN)
            {
                // RUN takes one byte from the data section and repeats it size times.
                byte value = ReadByte(ref dataPos, dataEnd);
                for (int k = 0; k < size; k++)
                    target[targetPos + k] = value;
            }
            else
            {
                // Addresses below segmentLength fall in the segment, and higher ones fall in
                // target at address - segmentLength.
                long address = DecodeAddress(mode);
                int done = 0;
                if (address < segmentLength)
                {
                    // With segmentLength 100, address 95 and size 10, 5 bytes come from the
                    // segment at segmentPosition + 95. Address then becomes 100, so the other 5
                    // start at target[0].
                    done = (int)Math.Min(size, segmentLength - address);
                    segment.Seek(segmentPosition + address, SeekOrigin.Begin);
                    // A short read is treated as reading past the end of the source.
                    if (segment.Read(target, targetPos, done) != done)
                        throw new EndOfStreamException("Patch reads past the end of the source.");
                    address = segmentLength;
                }
                // Byte by byte, as the copy may overlap the bytes it produces.
                for (long from = address - segmentLength; done < size; done++)
                    target[targetPos + done] = target[from++];
            }
            targetPos += size;
        }

        private long DecodeAddress(int mode)
        {
            // here is the position about to be written, in the same address space as segment plus
            // target.
            long here = segmentLength + targetPos, address;
            // Mode 0 is absolute, 1 counts back from here, 2 to 5 add to a near slot, and 6 to 8
            // pick a same-cache entry by one byte.
            if (mode == 0)
                address = ReadNumber(ref addrPos, addrEnd);
            else if (mode == 1)
                address = here - ReadNumber(ref addrPos, addrEnd);
            else if (mode < 6)
                address = near[mode - 2] + ReadNumber(ref addrPos, addrEnd);
            else
                address = same[(mode - 6) * 256 + ReadByte(ref addrPos, addrEnd)];
            // Only bytes already available can be copied, which also keeps the byte-by-byte target
            // copy in Execute behind targetPos.
            if (address < 0 || address >= here)
                throw new InvalidDataException("Invalid copy address in patch.");

            // Every decoded address updates both caches. For example, 1000 lands in same[1000 %
            // 768 = 232], which mode 6 with byte 232 reads back.
            near[nextSlot] = address;
            nextSlot = (nextSlot + 1) % near.Length;
            same[address % same.Length] = address;
            return address;
        }

        private byte ReadByte(ref int pos, int end)
        {
            // Used only for its bounds check, which throws once pos reaches end.
            Skip(pos, 1, end);
            return patch[pos++];
        }

        private long ReadNumber(ref int pos, int end)
        {
            // Seven bits per byte, most significant first; a set high bit means more follow. Bytes
            // 0x81 0x00 give 1 × 128 + 0 = 128, and nine bytes (63 bits) still fit a long.
            long value = 0;
            for (int k = 0; k < 9; k++)
            {
                int b = ReadByte(ref pos, end);
                value = value * 128 + (b & 0x7F);
                if (b < 0x80)
                    return value;
            }
            throw new InvalidDataException("Oversized number in patch.");
        }

        private static int Skip(int pos, long count, int end)
        {
            // Comparing against the remaining room avoids computing pos + count, and the cast
            // cannot overflow because count ≤ end - pos.
            if (count > end - pos)
                throw new InvalidDataException("Patch file is truncated or corrupt.");
            return pos + (int)count;
        }

        private static uint Adler32(byte[] data)
        {
            // A single byte 1 gives a = 2 and b = 2, so the result is 0x00020002.
            uint a = 1, b = 0;
            foreach (byte x in data)
            {
                a = (a + x) % 65521;
                b = (b + a) % 65521;
            }
            return (b << 16) | a;
        }
    }
}
