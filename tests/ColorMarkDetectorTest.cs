using System.Drawing;
using NUnit.Framework;

namespace ImageClock.Tests
{
    /// <summary>
    /// The colour threshold that decides which pixels belong to a mark.
    /// </summary>
    [TestFixture]
    public class ColorMarkDetectorTest
    {
        [Test]
        public void ThresholdAcceptsSevenRejectsEight()
        {
            ColorMarkDetector detector = new ColorMarkDetector( Color.Red );

            Assert.IsTrue( detector.AddPixel( 0, 0, Color.FromArgb( 248, 7, 7 ) ) );
            Assert.IsFalse( detector.AddPixel( 0, 0, Color.FromArgb( 247, 0, 0 ) ) );
            Assert.IsFalse( detector.AddPixel( 0, 0, Color.FromArgb( 255, 0, 8 ) ) );
        }
    }
}
