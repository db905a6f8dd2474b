/*
 * A List<T> that remembers a maximum count and reports IsFull when it reaches that count. Add
 * itself is not limited, so callers check IsFull before adding.
 */
using System.Collections.Generic;

namespace VGX_LOADER
{
    /// <summary>
    /// 格納最大数を持つリスト（インデクサで値の書き換えが可能）
    /// </summary>
    public class LimitedList<T> : List<T>
    {
        private int m_nMaxCount;

        public LimitedList(int nMaxCount)
            : base(nMaxCount)
        {
            m_nMaxCount = nMaxCount;
        }

        /// <summary>格納最大数</summary>
        public int MaxCount { get { return m_nMaxCount; } }

        /// <summary>最大数まで格納済みか</summary>
        public bool IsFull { get { return Count >= m_nMaxCount; } }
    }
}
