/*
 * Checks CommonRoutines' input helpers, which clip text and turn unparseable or null input into
 * defaults, and its image helpers, by encoding blank bitmaps as PNG, thumbnailing them and
 * decoding the result to read its size.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using BugTacker.Common;
using Xunit;

namespace BugTracker.Tests
{
    public class CommonRoutinesTests
    {
        [Fact]
        public void EnsureMethods_TruncateAndFallBackToDefaults()
        {
            // EnsureMaxLength cuts to the limit, leaves shorter text alone and turns null into an
            // empty string; the other Ensure methods return Guid.Empty, 0 or DateTime.MinValue for
            // input they cannot parse.
            Assert.Equal("abc", CommonRoutines.EnsureMaxLength("abcdef", 3));
            Assert.Equal("ab", CommonRoutines.EnsureMaxLength("ab", 3));
            Assert.Equal(string.Empty, CommonRoutines.EnsureMaxLength(null, 3));
            Assert.Equal(Guid.Empty, CommonRoutines.EnsureGuid("not a guid"));
            var guid = Guid.NewGuid();
            Assert.Equal(guid, CommonRoutines.EnsureGuid(guid.ToString()));
            Assert.Equal(0, CommonRoutines.EnsureInt("12x"));
            Assert.Equal(DateTime.MinValue, CommonRoutines.EnsureDateTime("no date"));
            Assert.Equal(new DateTime(2024, 3, 5), CommonRoutines.EnsureDateTime("05-Mar-2024"));
            Assert.Equal(DateTime.MinValue, CommonRoutines.EnsureDateTime((object)null));
        }

        /// <summary>
        /// Encodes a blank bitmap of the given size, so only its dimensions matter to the thumbnail
        /// checks.
        /// </summary>
        private static byte[] Png(int width, int height)
        {
            using (var bitmap = new Bitmap(width, height))
            using (var ms = new MemoryStream())
            {
                bitmap.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// The longer side becomes 69 and the other keeps the ratio with the fraction dropped: 300
        /// by 600 scales by 69/600, giving 34.5 wide, stored as 34.
        /// </summary>
        [Theory]
        [InlineData(300, 600, 34, 69)]
        [InlineData(600, 300, 69, 34)]
        public void MakeThumb_ScalesTheLongerSideTo69(int width, int height, int thumbWidth, int thumbHeight)
        {
            using (Image thumb = CommonRoutines.MakeImage(CommonRoutines.MakeThumb(Png(width, height))))
            {
                Assert.Equal(thumbWidth, thumb.Width);
                Assert.Equal(thumbHeight, thumb.Height);
            }
        }

        [Fact]
        public void MakeThumb_WithMaxWidth_KeepsNarrowImagesAndScalesWideOnes()
        {
            byte[] narrow = Png(100, 50);
            // An image already no wider than the limit comes back as the very same array, not
            // re-encoded.
            Assert.Same(narrow, CommonRoutines.MakeThumb(narrow, 250));
            // 1000 by 500 is scaled down to the 250 limit by a factor of 0.25, giving a height of
            // 125.
            using (Image scaled = CommonRoutines.MakeImage(CommonRoutines.MakeThumb(Png(1000, 500), 250)))
            {
                Assert.Equal(250, scaled.Width);
                Assert.Equal(125, scaled.Height);
            }
        }

        [Fact]
        public void MakeThumb_WithWidthAndHeight_CropsToTheExactSize()
        {
            // Width and height together give exactly that size even though 800 by 600 is not
            // square, so the result is cut rather than only scaled.
            byte[] bytes = CommonRoutines.MakeThumb(Png(800, 600), 100, 100);
            // the encoded image alone, ending in its IEND chunk, with no unused stream buffer after it
            Assert.Equal(new byte[] { 0x49, 0x45, 0x4E, 0x44, 0xAE, 0x42, 0x60, 0x82 }, bytes.Skip(bytes.Length - 8));
            using (Image thumb = CommonRoutines.MakeImage(bytes))
            {
                Assert.Equal(100, thumb.Width);
                Assert.Equal(100, thumb.Height);
            }
        }
    }
}
