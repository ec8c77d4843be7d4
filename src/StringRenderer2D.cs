/*
 * Places the rendered string bitmap onto the target image through an affine transform built from
 * the destination vertices.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ImageClock
{
    /// <summary>
    /// 2D座標上に文字列を描画するレンダラ。
    /// </summary>
    class StringRenderer2D : StringRenderer
    {
        /// <summary>
        /// The matrix sends source point (u, v) to vertex 0, moved u/width of the way toward vertex
        /// 3 and v/height of the way toward vertex 1. The source corners therefore land on vertices
        /// 0, 3 and 1, and vertex 2 is not read. Vertex 0 at (10,20), vertex 1 at (10,100), vertex
        /// 3 at (210,20) and a 200×80 area give a plain shift by (10,20).
        /// </summary>
        protected override void DrawStringImage( Graphics g, Bitmap stringBitmap )
        {
            Matrix originalMatrix = g.Transform;
            try
            {
                // 変形行列を作る。
                Matrix m = new Matrix(
                    // 横幅変換
                    (float)( DestStringAreaVertices[3].X - DestStringAreaVertices[0].X ) / SrcStringAreaSize.Width,
                    // 縦回転
                    (float)( DestStringAreaVertices[3].Y - DestStringAreaVertices[0].Y ) / SrcStringAreaSize.Width,
                    // 横回転
                    (float)( DestStringAreaVertices[1].X - DestStringAreaVertices[0].X ) / SrcStringAreaSize.Height,
                    // 縦幅変換
                    (float)( DestStringAreaVertices[1].Y - DestStringAreaVertices[0].Y ) / SrcStringAreaSize.Height,
                    DestStringAreaVertices[0].X,
                    DestStringAreaVertices[0].Y );

                // 文字列ビットマップの矩形領域を取得する。
                Rectangle srcRectangle = new Rectangle( 0, 0, stringBitmap.Width, stringBitmap.Height );

                // 変形後の矩形領域を指定して、描画する。
                g.Transform = m;
                // The graphics keeps its own copy of the matrix.
                m.Dispose();
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.DrawImage( stringBitmap, srcRectangle, srcRectangle, GraphicsUnit.Pixel );
            }
            finally
            {
                // Restores the caller's transform even if drawing throws.
                g.Transform = originalMatrix;
                originalMatrix.Dispose();
            }
        }
    }
}
