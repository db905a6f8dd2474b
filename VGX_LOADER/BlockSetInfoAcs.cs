/*
 * Wraps BlockSetInfo file access with the follow-up the UI needs. A failed load shows a warning
 * naming the file, and a successful save resets the dirty state so the saved content becomes the
 * baseline for later change checks.
 */
using VGX_LOADER.Properties;

namespace VGX_LOADER
{
    /// <summary>
    /// ブロックセット情報ファイルへのアクセス
    /// </summary>
    public static class BlockSetInfoAcs
    {
        /// <summary>
        /// ファイルから読込（bTemplate:テンプレートとして読込み、保存先は変えない）
        /// </summary>
        public static bool load(BlockSetInfo oSetInfo, string strFilePath, bool bTemplate)
        {
            // With bTemplate set, readTemplateFile keeps the existing save path, so a later save
            // does not overwrite the template.
            bool bRead = bTemplate ? oSetInfo.readTemplateFile(strFilePath) : oSetInfo.readFromFile(strFilePath);
            if (!bRead)
            {
                Common.dispWarning(string.Format(Resources.WarnMsg_BlockDiagram_Read_Failed, strFilePath));
            }
            return bRead;
        }

        /// <summary>
        /// ファイルへ保存し、保存した内容を「変更なし」の基準にする
        /// </summary>
        public static bool save(BlockSetInfo oSetInfo, string strFilePath)
        {
            // A failed write shows no message here and leaves the dirty state as it was.
            bool bWrite = oSetInfo.writeToFile(strFilePath);
            if (bWrite)
            {
                oSetInfo.resetDirty(false);
            }
            return bWrite;
        }
    }
}
