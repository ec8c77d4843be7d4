/*
 * Renders a string in two stages. It is first drawn centered, in StringColor and SrcStringFont,
 * onto a temporary bitmap of SrcStringAreaSize, and the derived class's DrawStringImage then
 * places that bitmap onto the target image. Callers set the size, font and destination vertices
 * before calling Render; the format and color get defaults in the constructor.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace ImageClock
{
    abstract class StringRenderer
    {
        public Size SrcStringAreaSize { get; set; }
        public Font SrcStringFont { get; set; }
        public StringFormat SrcStringFormat { get; set; }
        public Color StringColor { get; set; }
        public IList<Point> DestStringAreaVertices { get; set; }

        public StringRenderer()
        {
            SrcStringFormat = new StringFormat();
            SrcStringFormat.Alignment = StringAlignment.Center;
            SrcStringFormat.LineAlignment = StringAlignment.Center;

            StringColor = Color.White;
        }

        /// <summary>
        /// 2D座標上に文字列を出力します。
        /// </summary>
        /// <param name="image">文字列を描画するターゲットの画像。</param>
        public void Render( string s, Image image )
        {
            // 入力文字列の表現に必要な領域を備えた一時的な透明ビットマップを用意します。
            // Both SrcStringAreaSize dimensions must be positive, because the bitmap
            // constructor rejects zero sizes.
            using ( Bitmap stringBitmap = new Bitmap( SrcStringAreaSize.Width, SrcStringAreaSize.Height ) )
            {
                // At 72 dpi one point equals one pixel, so a font's point size maps directly to
                // pixels in the source area.
                stringBitmap.SetResolution( 72, 72 );
                // 一時的なビットマップ上に描画するためのGraphicsポインタを取得します。
                using ( Graphics g = Graphics.FromImage( stringBitmap ) )
                using ( Brush brush = new SolidBrush( StringColor ) )
                {
                    // 指定したStringAreaの矩形にレンダーします。
                    RectangleF rect = new RectangleF( 0, 0, SrcStringAreaSize.Width, SrcStringAreaSize.Height );

                    //アンチエイリアス
                    g.TextRenderingHint = TextRenderingHint.AntiAlias;
                    // Only the temporary bitmap is drawn on here, so the text is anti-aliased
                    // against its transparent background before any transform is applied.
                    g.DrawString( s, SrcStringFont, brush, rect, SrcStringFormat );
                }

                // 画像に描画するためのGraphicsポインタを取得します。
                using ( Graphics g = Graphics.FromImage( image ) )
                {
                    // The string bitmap is disposed as soon as DrawStringImage returns, so an
                    // override must finish using it within the call.
                    DrawStringImage( g, stringBitmap );
                }
            }
        }

        /// <summary>
        /// 文字のイメージを画像に描画します。
        /// </summary>
        /// <param name="g">イメージ描画用のポインタ。</param>
        /// <param name="stringBitmap">文字のイメージ。</param>
        protected abstract void DrawStringImage( Graphics g, Bitmap stringBitmap );
    }
}
