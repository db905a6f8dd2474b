/*
 * Abstract list that picks one of its elements from an integer seed, and falls back to a default
 * supplied by the subclass when the list is empty.
 */
using System.Collections.Generic;

namespace VGX_LOADER.Password
{
    /// <summary>
    /// 字幕切り分けしたデータ型用リスト
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public abstract class IndexDivideList<T> : List<T>
    {
        public abstract T DefaultValue { get; }

        /// <summary>
        /// 値取得
        /// </summary>
        /// <param name="nSeed"></param>
        /// <returns></returns>
        public virtual T GetValue(int nSeed)
        {
            T tReturnValue = DefaultValue;

            if (Count > 0)
            {
                // With four items and seed 7 the index is 7 % 3 = 1. A single item is always
                // returned, whatever the seed.
                tReturnValue = this[Count > 1 ? nSeed % (Count - 1) : 0];
            }

            return tReturnValue;
        }
    }
}
