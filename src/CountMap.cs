/*
 * Counts how often each integer key occurs, and derives the most frequent key (Mode) and the
 * median of the counted samples (Median). Counts live in IntContainer boxes so that AddCount can
 * increment them in place.
 */
using System;
using System.Collections.Generic;

namespace ImageClock
{
    class CountMap : Dictionary<int, IntContainer>
    {
        /// <summary>
        /// 最頻値を取得する。
        /// </summary>
        public int Mode
        {
            get
            {
                // 最大カウントを取得する。
                int key = 0;
                // Starting below any stored count makes the first entry win at once. Later entries
                // replace it only with a strictly greater count, so a tie keeps the key enumerated
                // earlier. An empty map yields 0.
                int max = -1;
                foreach ( KeyValuePair<int, IntContainer> kv in this )
                {
                    if ( max < kv.Value.m_value )
                    {
                        max = kv.Value.m_value;
                        key = kv.Key;
                    }
                }

                return key;
            }
        }

        /// <summary>
        /// 中央値を取得する。
        /// </summary>
        public int Median
        {
            get
            {
                // カウントの合計を求める。
                int sum = 0;
                foreach ( IntContainer count in Values )
                {
                    sum += count.m_value;
                }

                // 中央値を求める。
                int halfSum = ( sum + 1 ) / 2;

                // キーをソートする。
                List<int> keys = new List<int>( this.Keys );
                keys.Sort();

                // Walking the keys in ascending order, the first key whose running count reaches
                // half the total, rounded up, is the median: counts {3:2, 7:1, 9:2} give sum 5 and
                // halfSum 3, the running count goes 2 then 3, so the result is 7.
                int runningSum = 0;
                foreach ( int key in keys )
                {
                    runningSum += this[key].m_value;

                    if ( halfSum <= runningSum )
                    {
                        return key;
                    }
                }

                // ありえない。
                System.Diagnostics.Debug.Assert( false );
                // Only reached when the map is empty, because otherwise the running count reaches
                // halfSum by the last key.
                return 0;
            }
        }

        /// <summary>
        /// カウントを加える。
        /// </summary>
        public void AddCount( int key )
        {
            // キーがなければ最初のカウント。
            if ( !this.ContainsKey( key ) )
            {
                // A new key starts at 1; later calls mutate the stored box, because the indexer
                // returns the same IntContainer reference.
                this[key] = new IntContainer( 1 );
                return;
            }

            // インクリメントする。
            this[key].m_value++;
        }
    }
}
