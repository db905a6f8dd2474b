using System.Collections.Generic;

namespace VGX_LOADER
{
    /// <summary>
    /// 機能コード行コレクションクラス
    /// </summary>
    public class FuncCodeRowCollection
    {
        /// <summary>
        /// 秘匿情報
        /// </summary>
        private Secret secret;
        /// <summary>
        /// 機能コード行
        /// </summary>
        private List<FuncCodeRow> rows;
        /// <summary>
        /// 表示リスト更新
        /// </summary>
        public void UpdateVisible()
        {
            foreach (FuncCodeRow r in rows)
            {
                r.Visible = this.secret.IsDecode(r.GetSecret());
            }
        }
    }
}
