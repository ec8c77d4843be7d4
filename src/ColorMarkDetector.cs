/*
 * Collects the coordinates of pixels whose color is close to one mark color, and reports the
 * mark's position as the median X and median Y of those pixels. AddPixel tests each pixel channel
 * by channel against MarkColor. On a match it counts the X and the Y in two separate CountMaps,
 * and MarkPosition then reads both medians. Reset must be called before a detector is reused for
 * another image.
 */
using System;
using System.Drawing;

namespace ImageClock
{
    class ColorMarkDetector
    {
        private readonly CountMap m_xCountMap = new CountMap();
        private readonly CountMap m_yCountMap = new CountMap();

        /// <summary>
        /// Once MarkPosition has been read, the cached point is returned until Reset clears this
        /// flag, even if more pixels are added after that read.
        /// </summary>
        private bool m_markPositionCalculated;
        private Point m_markPosition;

        /// <summary>
        /// マークカラーを設定または取得する。
        /// </summary>
        public Color MarkColor { get; set; }

        /// <summary>
        /// マークカラー判定の閾値を設定または取得する。
        /// </summary>
        public int MarkColorThreshold { get; set; }

        /// <summary>
        /// マーク位置を取得する。
        /// </summary>
        public Point MarkPosition
        {
            get
            {
                if ( !m_markPositionCalculated )
                {
                    m_markPositionCalculated = true;
                    m_markPosition.X = m_xCountMap.Median;
                    m_markPosition.Y = m_yCountMap.Median;
                }

                return m_markPosition;
            }
        }

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="markColor">マークカラー。</param>
        public ColorMarkDetector( Color markColor )
        {
            MarkColor = markColor;
            // Each channel difference must be strictly below the threshold: with 8, mark red
            // (255,0,0) matches (250,5,3) but not (247,0,0).
            MarkColorThreshold = 8;
        }

        /// <summary>
        /// 検出結果をリセットします。
        /// </summary>
        public void Reset()
        {
            m_markPositionCalculated = false;
            m_xCountMap.Clear();
            m_yCountMap.Clear();
        }

        /// <summary>
        /// ピクセルを分析して、マーク位置（厳密にはマークと認識された点の座標のX軸方向とY軸方向の出現した頻度の中央値の組み合わせ）の計算の対象にします。
        /// </summary>
        /// <param name="x">ピクセルのX座標。</param>
        /// <param name="y">ピクセルのY座標。</param>
        /// <param name="color">ピクセルの色。</param>
        /// <returns>マーク位置の計算の対象になった場合はtrue、対象にならない場合はfalse。</returns>
        public bool AddPixel( int x, int y, Color color )
        {
            // マークカラーと各ピクセルの色との絶対値の差分を求め、
            if ( // 赤成分
                Math.Abs( MarkColor.R - color.R ) < MarkColorThreshold &&
                // かつ緑成分が
                Math.Abs( MarkColor.G - color.G ) < MarkColorThreshold &&
                // かつ青成分が、
                Math.Abs( MarkColor.B - color.B ) < MarkColorThreshold )
            {
                // X座標の出現回数を記録する。
                m_xCountMap.AddCount( x );

                // Y座標の出現回数を記録する。
                m_yCountMap.AddCount( y );

                // 記録した
                return true;
            }

            // A pixel that misses on any one channel is not counted in either map.
            return false;
        }
    }
}
