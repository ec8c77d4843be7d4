using System.Xml;
using System.Drawing;

namespace ImageClock
{
    /// <summary>
    /// Skin description, either read from setting.xml or derived from marks in an image file.
    /// </summary>
    class SkinSetting
    {
        public bool EasySkinMode { get; set; }
        public StringRendererSetting TimeAreaSetting { get; set; }
        public string ImagePath { get; set; }

        /// <summary>
        /// Load skin setting from an xml file.
        /// </summary>
        /// <param name="path">The xml file path of the skin setting.</param>
        public void LoadXml( string path )
        {
            // In XML mode ImagePath is relative to the skin directory, and the whole image is
            // used.
            this.EasySkinMode = false;

            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.Load( path );

            // A missing Image or TimeArea node makes SelectSingleNode return null, so this throws
            // and the caller skips the skin.
            ImagePath = xmlDocument.SelectSingleNode( "/Skin/Image" ).InnerText;
            TimeAreaSetting = new StringRendererSetting();
            TimeAreaSetting.LoadXml( xmlDocument.SelectSingleNode( "/Skin/TimeArea" ) );
        }

        /// <summary>
        /// Load skin setting from an image file.
        /// </summary>
        /// <param name="path">image file path.</param>
        public void LoadEasySkin( string path )
        {
            // In easy mode the left half of the image is the picture and the right half carries
            // the marks.
            this.EasySkinMode = true;

            // The order of the detectors sets the vertex order: red is vertex 0 (origin), blue
            // vertex 1 (down the height), yellow vertex 2, lime vertex 3 (along the width).
            ColorMarkDetector[] markDetectors = new ColorMarkDetector[] {
                new ColorMarkDetector( Color.Red ),
                new ColorMarkDetector( Color.Blue ),
                new ColorMarkDetector( Color.Yellow ),
                new ColorMarkDetector( Color.Lime ),
            };

            CountMap colorMap = new CountMap();

            // Analyze the skin image.
            using ( Bitmap bitmap = Image.FromFile( path ) as Bitmap )
            {
                // Locking the bits as 32bpp ARGB lets each pixel be read as one int, four bytes
                // apart, whatever the file's own pixel format.
                System.Drawing.Imaging.BitmapData bitmapData = bitmap.LockBits( new Rectangle( 0, 0, bitmap.Width, bitmap.Height ), System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb );
                try
                {
                    // Analyze from the right half area of the skin image.
                    for ( int y = 0; y < bitmapData.Height; ++y )
                    {
                        // Only the right half is scanned. For a 400-pixel-wide image, x runs from
                        // 200 to 399.
                        for ( int x = bitmapData.Width / 2; x < bitmapData.Width; ++x )
                        {
                            // Get the pixel value and convert to a Color instance.
                            int pixel = System.Runtime.InteropServices.Marshal.ReadInt32( bitmapData.Scan0, ( x + y * bitmapData.Width ) * 4 );
                            Color color = Color.FromArgb( pixel );

                            // Find the mark component.
                            foreach ( ColorMarkDetector markDetector in markDetectors )
                            {
                                // X is shifted by half the width so the mark coordinates land in
                                // left-half space. Pixel 250 becomes 50.
                                markDetector.AddPixel( x - bitmapData.Width / 2, y, color );
                            }

                            // Find the string color.
                            colorMap.AddCount( pixel );
                        }
                    }
                }
                finally
                {
                    // UnlockBits runs in finally so the bitmap is unlocked even if a read throws.
                    bitmap.UnlockBits( bitmapData );
                }
            }

            // Map the color mark pixels to the points of the plot area.
            TimeAreaSetting = new StringRendererSetting();
            // Mark positions are read only after the scan has finished, because each position is
            // cached on its first read.
            TimeAreaSetting.Vertices = new Point[] {
                markDetectors[0].MarkPosition,
                markDetectors[1].MarkPosition,
                markDetectors[2].MarkPosition,
                markDetectors[3].MarkPosition
            };

            // Map the mode color to the string rendering color.
            TimeAreaSetting.Color = Color.FromArgb( colorMap.Mode );
        }
    }
}
