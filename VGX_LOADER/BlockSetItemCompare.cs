/*
 * Reorders a settings item list in place by the string form of a property chosen by name. Asking
 * for the same column again flips the direction, and unregistered rows always stay after
 * registered ones in their original order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace VGX_LOADER
{
    /// <summary>
    /// 一覧の列（プロパティ名）で設定項目リストを並べ替える。
    /// 同じ列を続けて指定すると昇順と降順が入れ替わる。未登録の行は常に後ろに置く。
    /// </summary>
    public class BlockSetItemCompare<TSetItem> where TSetItem : BlockSetItem
    {
        private string m_strPropertyName = string.Empty;
        private SortOrder m_eSortOrder = SortOrder.None;

        /// <summary>直前の並べ替えの方向</summary>
        public SortOrder SortOrder { get { return m_eSortOrder; } }

        /// <summary>並べ替え</summary>
        public void sort(BlockSetItemList<TSetItem> oList, string strPropertyName)
        {
            PropertyInfo oProperty = typeof(TSetItem).GetProperty(strPropertyName);
            // An unknown property name or a null list returns before the sort state changes, so
            // the next toggle is unaffected.
            if (oList == null || oProperty == null) return;

            // A new column, or a repeat after a descending sort, gives ascending. Only a repeat of
            // the same column after an ascending sort gives descending.
            m_eSortOrder = (strPropertyName == m_strPropertyName && m_eSortOrder == SortOrder.Ascending) ? SortOrder.Descending : SortOrder.Ascending;
            m_strPropertyName = strPropertyName;

            // Keys are compared as culture-aware strings, so numbers sort as text (for example
            // "10" before "9" in ascending order). A null value becomes an empty string.
            Func<TSetItem, string> getKey = oItem => Convert.ToString(oProperty.GetValue(oItem, null));
            IEnumerable<TSetItem> oRegisted = oList.Where(oItem => oItem.IsRegisted);
            oRegisted = (m_eSortOrder == SortOrder.Ascending)
                ? oRegisted.OrderBy(getKey, StringComparer.CurrentCulture)
                : oRegisted.OrderByDescending(getKey, StringComparer.CurrentCulture);
            List<TSetItem> oSorted = oRegisted.Concat(oList.Where(oItem => !oItem.IsRegisted)).ToList();

            // The query reads oList lazily, so the result must be materialized by ToList before
            // Clear; otherwise it would be empty.
            oList.Clear();
            oList.AddRange(oSorted);
            // 行番号を振り直す
            oList.adjustList();
        }
    }
}
