/*
 * Pins how SkinSetting reads its two skin kinds. Folder skins come from setting.xml written into a
 * temp file by the LoadXml helper, which always supplies four vertices and lets each test add the
 * rest of TimeArea. The easy skin test draws a bitmap whose coloured pixels act as corner marks
 * and checks the vertices and text colour derived from them.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using NUnit.Framework;

namespace ImageClock.Tests
{
    /// <summary>
    /// Reading a folder skin's setting.xml and an easy skin's colour marks.
    /// </summary>
    [TestFixture]
    public class SkinSettingTest
    {
        private string m_path;

        [SetUp]
        public void SetUp()
        {
            // GetTempFileName creates an empty file; each test overwrites it with XML or a PNG.
            m_path = Path.GetTempFileName();
        }

        [TearDown]
        public void TearDown()
        {
            File.Delete( m_path );
        }

        private SkinSetting LoadXml( string timeArea )
        {
            // The extra TimeArea elements go after Vertices.
            File.WriteAllText( m_path, "<Skin><Image>clock.png</Image><TimeArea>" +
                "<Vertices><Vertex><X>1</X><Y>2</Y></Vertex><Vertex><X>3</X><Y>4</Y></Vertex>" +
                "<Vertex><X>5</X><Y>6</Y></Vertex><Vertex><X>7</X><Y>8</Y></Vertex></Vertices>" +
                timeArea + "</TimeArea></Skin>" );
            SkinSetting skinSetting = new SkinSetting();
            skinSetting.LoadXml( m_path );
            return skinSetting;
        }

        [Test]
        public void LoadXmlReadsEveryValue()
        {
            SkinSetting skinSetting = LoadXml( "<Color>#102030</Color><Font><Name>Serif</Name><Size>12.5</Size></Font>" +
                "<SrcStringArea><Width>150</Width><Height>60</Height></SrcStringArea>" );

            Assert.IsFalse( skinSetting.EasySkinMode );
            Assert.AreEqual( "clock.png", skinSetting.ImagePath );
            // Vertex order must follow the document order.
            CollectionAssert.AreEqual( new Point[] { new Point( 1, 2 ), new Point( 3, 4 ), new Point( 5, 6 ), new Point( 7, 8 ) }, skinSetting.TimeAreaSetting.Vertices );
            // Compared via ToArgb because Color equality also compares the name, and a parsed
            // colour is not the known colour.
            Assert.AreEqual( Color.FromArgb( 0x10, 0x20, 0x30 ).ToArgb(), skinSetting.TimeAreaSetting.Color.ToArgb() );
            Assert.AreEqual( "Serif", skinSetting.TimeAreaSetting.FontName );
            Assert.AreEqual( 12.5f, skinSetting.TimeAreaSetting.FontSize );
            Assert.AreEqual( new Size( 150, 60 ), skinSetting.TimeAreaSetting.SrcStringAreaSize );
        }

        [Test]
        public void LoadXmlFallsBackAndNeedsColor()
        {
            // A named colour is accepted instead of hex.
            SkinSetting skinSetting = LoadXml( "<Color>Red</Color>" );

            Assert.IsNull( skinSetting.TimeAreaSetting.FontName );
            Assert.AreEqual( 0f, skinSetting.TimeAreaSetting.FontSize );
            Assert.AreEqual( Size.Empty, skinSetting.TimeAreaSetting.SrcStringAreaSize );

            // With no Color element LoadXml is pinned to throw NullReferenceException.
            Assert.Throws<NullReferenceException>( () => LoadXml( "" ) );
        }

        [Test]
        public void LoadEasySkinFindsMarksAndTextColor()
        {
            using ( Bitmap bitmap = new Bitmap( 200, 50 ) )
            {
                using ( Graphics g = Graphics.FromImage( bitmap ) )
                {
                    g.Clear( Color.Green );
                }
                // A three-pixel red stroke, so that the median of an odd count is tested.
                for ( int y = 5; y < 8; ++y )
                {
                    bitmap.SetPixel( 110, y, Color.Red );
                }
                // The expected vertices are the marks shifted 100 to the left: red at x = 110
                // becomes 10, and its rows 5, 6 and 7 give the median 6, so (10,6).
                bitmap.SetPixel( 110, 40, Color.Blue );
                bitmap.SetPixel( 190, 40, Color.Yellow );
                bitmap.SetPixel( 190, 5, Color.Lime );
                bitmap.Save( m_path, ImageFormat.Png );
            }

            SkinSetting skinSetting = new SkinSetting();
            skinSetting.LoadEasySkin( m_path );

            Assert.IsTrue( skinSetting.EasySkinMode );
            // The order follows the mark colours red, blue, yellow, lime rather than position.
            CollectionAssert.AreEqual( new Point[] { new Point( 10, 6 ), new Point( 10, 40 ), new Point( 90, 40 ), new Point( 90, 5 ) }, skinSetting.TimeAreaSetting.Vertices );
            // Green covers almost every pixel, so it is the mode and becomes the text colour.
            Assert.AreEqual( Color.Green.ToArgb(), skinSetting.TimeAreaSetting.Color.ToArgb() );
        }
    }
}
