/*
 * A composite key made of a monitored machine type, its generation and a culture name, set once in
 * the constructor and exposed read-only. The class does not override Equals or GetHashCode itself.
 * Two instances therefore match in a dictionary or set only when that collection is created with
 * the nested Comparer, which compares the two bytes exactly and the culture name without regard to
 * case.
 */
using System;
using System.Collections.Generic;

namespace VGX_LOADER
{
    /// <summary>
    /// 監視対象機種ごとのINIファイル設定を保持するキー
    /// </summary>
    public class BlockMonitorKisyuIniKey
    {
        #region フィールド

        /// <summary>
        /// 監視対象機種
        /// </summary>
        private byte m_byKisyu;

        /// <summary>
        /// 監視対象機種世代
        /// </summary>
        private byte m_byGeneration;

        /// <summary>
        /// カルチャ名
        /// </summary>
        private string m_strCulture = string.Empty;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// 
        /// <param name="byKisyu">監視対象機種</param>
        /// <param name="byGeneration">監視対象機種世代</param>
        /// <param name="strCulture">カルチャ名</param>
        /// 
        /// <remarks>
        /// インスタンスを生成します
        /// </remarks>
        public BlockMonitorKisyuIniKey(byte byKisyu, byte byGeneration, string strCulture)
        {
            this.m_byKisyu = byKisyu;
            this.m_byGeneration = byGeneration;
            // The culture string is stored as given, with no case normalization; the Comparer
            // lowercases it at each comparison.
            this.m_strCulture = strCulture;
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 監視対象機種を返す
        /// </summary>
        /// 
        /// <remarks>
        /// 監視対象機種を返します
        /// </remarks>
        public byte Kisyu
        {
            get
            {
                return this.m_byKisyu;
            }
        }

        /// <summary>
        /// 監視対象機種世代を返す
        /// </summary>
        /// 
        /// <remarks>
        /// 監視対象機種世代を返します
        /// </remarks>
        public byte Generation
        {
            get
            {
                return this.m_byGeneration;
            }
        }

        /// <summary>
        /// カルチャ名を返す
        /// </summary>
        /// 
        /// <remarks>
        /// カルチャ名を返します
        /// </remarks>
        public string Culture
        {
            get
            {
                return this.m_strCulture;
            }
        }
        #endregion

        #region 内部クラス

        /// <summary>
        /// BlockMonitorKisyuIniKey用Comparer
        /// </summary>
        public class Comparer : IEqualityComparer<BlockMonitorKisyuIniKey>
        {
            #region IEqualityComparer<BlockMonitorKisyuIniKey> メンバー

            /// <summary>
            /// 指定したオブジェクトが等しいかどうかを判定する
            /// </summary>
            /// 
            /// <param name="x">比較するオブジェクト１</param>
            /// <param name="y">比較するオブジェクト２</param>
            /// 
            /// <returns>二つのオブジェクトが等しい場合はtrue、それ以外はfalse</returns>
            /// 
            /// <remarks>
            /// 指定したオブジェクトが等しいかどうかを判定します
            /// </remarks>
            bool IEqualityComparer<BlockMonitorKisyuIniKey>.Equals(BlockMonitorKisyuIniKey x, BlockMonitorKisyuIniKey y)
            {
                // Example: keys (1, 2, "ja-JP") and (1, 2, "JA-jp") are equal because both
                // cultures lower to "ja-jp". The interface method is implemented explicitly, so it
                // is reached only through IEqualityComparer, for example by a dictionary given
                // this Comparer.
                return x.Kisyu == y.Kisyu &&
                       x.Generation == y.Generation &&
                       x.Culture.ToLower() == y.Culture.ToLower();
            }

            /// <summary>
            /// ハッシュコードを計算する
            /// </summary>
            /// 
            /// <param name="x">対象とするオブジェクト</param>
            /// 
            /// <remarks>
            /// ハッシュコードを計算します
            /// </remarks>
            int IEqualityComparer<BlockMonitorKisyuIniKey>.GetHashCode(BlockMonitorKisyuIniKey x)
            {
                // Adds the three hashes, using the lowercased culture so that keys equal under
                // Equals always hash alike. Because byte hashes equal their values, kisyu 1 with
                // generation 2 and kisyu 2 with generation 1 give the same sum and are then told
                // apart by Equals.
                int nHash = 0;
                nHash += x.Kisyu.GetHashCode();
                nHash += x.Generation.GetHashCode();
                nHash += x.Culture.ToLower().GetHashCode();

                return nHash;
            }

            #endregion
        }

        #endregion
    }

}
