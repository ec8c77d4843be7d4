/*
 * Holds how a string area is drawn (its vertices, color, font and source area size) and fills
 * these from a skin XML node.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Xml;

namespace ImageClock
{
    class StringRendererSetting
    {
        /// <summary>
        /// 文字列を描画する元の領域のサイズ。
        /// </summary>
        public Size SrcStringAreaSize { get; set; }

        public string FontName { get; set; }
        public float FontSize { get; set; }
        public Color Color { get; set; }
        public IList<Point> Vertices { get; set; }

        public StringRendererSetting()
        {
            // Transparent marks the color as unset; FormMain substitutes the configured time color
            // for it.
            Color = Color.Transparent;
        }

        /// <summary>
        /// スキン設定をxmlで読み込みます。
        /// </summary>
        /// <param name="node">スキン設定のノード。</param>
        public void LoadXml( XmlNode node )
        {
            // プロットエリアのマーカの座標を取り出す。
            Vertices = new List<Point>();
            // Vertices keep document order, which decides which point becomes vertex 0, 1, 2 or 3
            // for the renderer.
            foreach ( XmlElement vertex in node.SelectNodes( "Vertices/Vertex" ) )
            {
                Vertices.Add( new Point( int.Parse( vertex.SelectSingleNode( "X" ).InnerText ), int.Parse( vertex.SelectSingleNode( "Y" ).InnerText ) ) );
            }

            // 文字色を取得する。
            Color = ColorTranslator.FromHtml( node.SelectSingleNode( "Color" ).InnerText );

            // フォント設定を取得する。
            try
            {
                FontName = node.SelectSingleNode( "Font/Name" ).InnerText;
            }
            catch
            {
                // A missing Font/Name node ends in null, which FormMain treats as a signal to use
                // the default font.
                FontName = null;
            }
            try
            {
                FontSize = float.Parse( node.SelectSingleNode( "Font/Size" ).InnerText );
            }
            catch
            {
                // A size of 0 tells FormMain to use the default font's size instead.
                FontSize = 0;
            }

            // 文字列領域のサイズを取得する。
            Size srcStringAreaSize = new Size();
            try
            {
                // A missing or unparsable width or height stays 0 in that dimension, and
                // FormMain's getSize replaces each zero dimension with its default.
                srcStringAreaSize.Width = int.Parse( node.SelectSingleNode( "SrcStringArea/Width" ).InnerText );
            }
            catch { }
            try
            {
                srcStringAreaSize.Height = int.Parse( node.SelectSingleNode( "SrcStringArea/Height" ).InnerText );
            }
            catch { }
            SrcStringAreaSize = srcStringAreaSize;
        }
    }
}
