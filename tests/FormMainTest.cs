/*
 * Runs the main window end to end on a one-skin folder built in a temporary directory: a white
 * 240×100 clock.png and a setting.xml whose red time area is the rectangle (20,10)–(220,90). SetUp
 * points the shared SkinParentDirectoryPath setting at that folder before it creates and shows the
 * form, and TearDown restores the setting. The tests wait for the picture box to get an image,
 * check where red text lands, then drive the context menu.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using ImageClock.Properties;
using NUnit.Framework;

namespace ImageClock.Tests
{
    /// <summary>
    /// The main window as Program.Main starts it, on a folder skin that the test makes.
    /// </summary>
    [TestFixture]
    public class FormMainTest
    {
        /// <summary>
        /// Random folder under the temp path, so parallel or repeated runs never share skin files;
        /// deleted recursively in TearDown.
        /// </summary>
        private string m_skinParentDirectoryPath;
        /// <summary>
        /// Settings.Default is process-wide, so the previous value is kept and put back to leave
        /// other tests unaffected.
        /// </summary>
        private string m_oldSkinParentDirectoryPath;
        private FormMain m_form;

        [SetUp]
        public void SetUp()
        {
            m_skinParentDirectoryPath = Path.Combine( Path.GetTempPath(), Path.GetRandomFileName() );
            string skinPath = Path.Combine( m_skinParentDirectoryPath, "Test" );
            Directory.CreateDirectory( skinPath );
            using ( Bitmap bitmap = new Bitmap( 240, 100 ) )
            {
                using ( Graphics g = Graphics.FromImage( bitmap ) )
                {
                    g.Clear( Color.White );
                }
                bitmap.Save( Path.Combine( skinPath, "clock.png" ), ImageFormat.Png );
            }
            // No font or source area: the settings' TimeFont and TimeSrcStringAreaSize apply.
            File.WriteAllText( Path.Combine( skinPath, "setting.xml" ), "<Skin><Image>clock.png</Image><TimeArea><Vertices>" +
                "<Vertex><X>20</X><Y>10</Y></Vertex><Vertex><X>20</X><Y>90</Y></Vertex>" +
                "<Vertex><X>220</X><Y>90</Y></Vertex><Vertex><X>220</X><Y>10</Y></Vertex>" +
                "</Vertices><Color>#FF0000</Color></TimeArea></Skin>" );

            // The override comes before new FormMain(), so the form is created with the test
            // folder already in place.
            m_oldSkinParentDirectoryPath = Settings.Default.SkinParentDirectoryPath;
            Settings.Default.SkinParentDirectoryPath = m_skinParentDirectoryPath;
            m_form = new FormMain();
            // Assigned before Show, so the text is fixed from the first drawing onward.
            m_form.ForcedTime = "88";
            m_form.Show();
        }

        [TearDown]
        public void TearDown()
        {
            // The form is disposed before the folder is deleted, so the skin files are no longer
            // in use by it when Directory.Delete runs.
            m_form.Dispose();
            Settings.Default.SkinParentDirectoryPath = m_oldSkinParentDirectoryPath;
            Directory.Delete( m_skinParentDirectoryPath, true );
        }

        private PictureBox PictureBox
        {
            // Relies on the picture box being the first control the form adds.
            get { return (PictureBox)m_form.Controls[0]; }
        }

        private void WaitForImage()
        {
            DateTime limit = DateTime.Now.AddSeconds( 5 );
            // The image may arrive only after queued messages run, so DoEvents pumps them until an
            // image appears or five seconds pass; the assert then fails a timed-out wait.
            while ( PictureBox.Image == null && DateTime.Now < limit )
            {
                Application.DoEvents();
            }
            Assert.IsNotNull( PictureBox.Image );
        }

        private void ClickMenu( string text )
        {
            // Matches on the item's visible text and clicks the first hit; an unknown text fails
            // the test.
            foreach ( ToolStripItem item in m_form.ContextMenuStrip.Items )
            {
                if ( item.Text == text )
                {
                    item.PerformClick();
                    return;
                }
            }
            Assert.Fail( "No menu item " + text );
        }

        [Test]
        public void StartShowsSkinWithText()
        {
            WaitForImage();

            Bitmap image = (Bitmap)PictureBox.Image;
            Assert.AreEqual( new Size( 240, 100 ), image.Size );
            // The client area is expected to be resized to exactly the skin image.
            Assert.AreEqual( image.Size, m_form.ClientSize );
            int inside = 0;
            for ( int y = 0; y < image.Height; ++y )
            {
                for ( int x = 0; x < image.Width; ++x )
                {
                    Color color = image.GetPixel( x, y );
                    // Half-open bounds match the vertex rectangle, e.g. x = 220 is already
                    // outside.
                    bool inArea = x >= 20 && x < 220 && y >= 10 && y < 90;
                    // A loose red test tolerates anti-aliased edges; on the white background only
                    // text drawn in #FF0000 can pass it.
                    if ( color.R > 200 && color.G < 50 && color.B < 50 )
                    {
                        Assert.IsTrue( inArea, "text colour outside the time area at " + x + "," + y );
                        ++inside;
                    }
                }
            }
            Assert.Greater( inside, 0 );
        }

        [Test]
        public void MenuUpdateRedrawsAndExitCloses()
        {
            WaitForImage();
            Image first = PictureBox.Image;

            ClickMenu( "Update" );
            Assert.IsNotNull( PictureBox.Image );
            // AreNotSame checks only that Update produced a new Image object, not different
            // pixels.
            Assert.AreNotSame( first, PictureBox.Image );

            ClickMenu( "Exit" );
            Assert.IsTrue( m_form.IsDisposed );
        }
    }
}
