/*
 * Checks SADataReader against patches made by xdelta3 in a temp folder per test. Two tests rebuild
 * targets that need many windows, target-window copies and overlapping copies. Two check that a
 * flipped byte and a patch with secondary compression are refused with the expected messages.
 * xUnit builds a new instance for each test, so each gets its own folder, removed in Dispose.
 */
using System;
using System.IO;
using Xunit;

namespace SAPatch.Tests
{
    // Patches are made at run time with Debian's xdelta3, as the .sadiff files are.
    public class SADataReaderTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "sadiff-" + Guid.NewGuid().ToString("N"));

        public SADataReaderTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        [Fact]
        public void MultiWindowPatchRebuildsTarget()
        {
            // 2 << 20 is 2,097,152 bytes, a multiple of 65536, so every block read below stays in
            // range.
            byte[] source = RandomBytes(1, 2 << 20, 16);   // small alphabet: many short matches
            MemoryStream target = new MemoryStream();
            // Each 64 KiB source block becomes 68,336 target bytes: 40,000 copied, 2,000 new,
            // 1,000 from elsewhere, then the block's remainder after skipping 200 bytes.
            for (int at = 0; at < source.Length; at += 65536)
            {
                target.Write(source, at, 40000);
                target.Write(RandomBytes(at, 2000, 4), 0, 2000);
                target.Write(source, (at * 7) % (source.Length - 1000), 1000);
                target.Write(source, at + 40200, 65536 - 40200);
            }
            // -W 16384 caps the window size, so the patch spans many windows.
            string patch = MakePatch(source, target.ToArray(), "-S none -W 16384");

            Assert.Equal(target.ToArray(), Apply(patch));
        }

        [Fact]
        public void CopiesFromTargetWindowIncludingOverlapRebuildTarget()
        {
            byte[] source = RandomBytes(2, 65536);
            byte[] block = RandomBytes(3, 3000);
            MemoryStream target = new MemoryStream();
            target.Write(source, 0, 20000);
            // Twenty repeats of one 3000-byte block let xdelta3 encode copies from earlier in the
            // target window, some overlapping the bytes they produce.
            for (int i = 0; i < 20; i++)
                target.Write(block, 0, block.Length);
            target.Write(source, 20000, 20000);
            string patch = MakePatch(source, target.ToArray(), "-S none");

            Assert.Equal(target.ToArray(), Apply(patch));
        }

        [Fact]
        public void CorruptedDataByteFailsChecksum()
        {
            string patch = MakePatch(RandomBytes(4, 100000), RandomBytes(5, 100000), "-S none");
            byte[] bytes = File.ReadAllBytes(patch);
            // Flipping every bit of one byte changes the rebuilt window, so its Adler-32 no longer
            // matches.
            bytes[bytes.Length / 2] ^= 0xFF;   // lands in the ADD data of the only window
            File.WriteAllBytes(patch, bytes);

            InvalidDataException e = Assert.Throws<InvalidDataException>(() => Apply(patch));
            Assert.Contains("Checksum", e.Message);
        }

        [Fact]
        public void SecondaryCompressionIsRefused()
        {
            byte[] source = RandomBytes(6, 50000);
            byte[] target = (byte[])source.Clone();
            Array.Copy(RandomBytes(7, 5000), 0, target, 10000, 5000);
            // Without -S none, xdelta3 adds secondary compression, which sets the header bit that
            // ApplyPatchTo refuses.
            string patch = MakePatch(source, target, "");

            NotSupportedException e = Assert.Throws<NotSupportedException>(() => Apply(patch));
            Assert.Contains("Secondary compression", e.Message);
        }

        /// <summary>
        /// A fixed seed makes the bytes repeatable, and % range keeps each value below range.
        /// </summary>
        private static byte[] RandomBytes(int seed, int count, int range = 256)
        {
            byte[] bytes = new byte[count];
            new Random(seed).NextBytes(bytes);
            for (int i = 0; i < count; i++)
                bytes[i] = (byte)(bytes[i] % range);
            return bytes;
        }

        /// <summary>
        /// Fixed file names are used, and Apply reads src, so MakePatch must run before Apply.
        /// </summary>
        private string MakePatch(byte[] source, byte[] target, string options)
        {
            File.WriteAllBytes(Path.Combine(dir, "src"), source);
            File.WriteAllBytes(Path.Combine(dir, "tgt"), target);
            Files.Xdelta(Path.Combine(dir, "src"), Path.Combine(dir, "tgt"), Path.Combine(dir, "out.sadiff"), options);
            return Path.Combine(dir, "out.sadiff");
        }

        private byte[] Apply(string patch)
        {
            string result = Path.Combine(dir, "result");
            new SADataReader(patch).ApplyPatchTo(Path.Combine(dir, "src"), result);
            return File.ReadAllBytes(result);
        }
    }
}
