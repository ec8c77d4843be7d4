using NUnit.Framework;

namespace ImageClock.Tests
{
    /// <summary>
    /// Median and mode rules that place the easy skin's marks and pick its text colour.
    /// </summary>
    [TestFixture]
    public class CountMapTest
    {
        private static CountMap Count( params int[] keys )
        {
            CountMap map = new CountMap();
            foreach ( int key in keys )
            {
                map.AddCount( key );
            }
            return map;
        }

        [Test]
        public void MedianAndMode()
        {
            Assert.AreEqual( 5, Count( 3, 5, 5, 9 ).Median );
            Assert.AreEqual( 2, Count( 1, 2, 3 ).Median );
            Assert.AreEqual( 0, Count().Median );

            Assert.AreEqual( 7, Count( 4, 7, 7, 7, 9 ).Mode );
            Assert.AreEqual( 0, Count().Mode );
        }
    }
}
