/*
 * Loads the system and maintenance monitor items and their value lists from an ini file in one
 * constructor pass. One section gives the two item counts, then indexed Func, Name and Type keys
 * per item; the same section gives the number of display lists, and each list comes from its own
 * numbered section. The results are fixed after construction and exposed through the indexer,
 * Count and DispList. A missing file gives empty collections.
 */
using System;
using System.Collections.Generic;
using System.IO;

using static VGX_LOADER.Class.CINIread;

namespace VGX_LOADER.FormSource.DriveMonitor
{
    /// <summary>
    /// システム／保守情報モニタ画面のデータを保持するクラス。
    /// iniファイルから読み取る。先頭SystemItemCount個がシステム情報、残りが保守情報。
    /// </summary>
    public class SystemMonitorDataCollection
    {
        /// <summary>
        /// セクション名
        /// </summary>
        private const string SECTION_NAME = "SystemMonitor";

        /// <summary>
        /// システム情報項目数
        /// </summary>
        private const string KEY_SYSTEM_COUNT = "SystemCount";

        /// <summary>
        /// 保守情報項目数
        /// </summary>
        private const string KEY_MAINTENANCE_COUNT = "MaintenanceCount";

        /// <summary>
        /// 表示リスト数
        /// </summary>
        private const string KEY_DISP_COUNT = "DispListCount";

        /// <summary>
        /// ファンクションキー
        /// </summary>
        private const string KEY_FUNC = "Func{0}";

        /// <summary>
        /// 表示名キー
        /// </summary>
        private const string KEY_NAME = "Name{0}";

        /// <summary>
        /// データ型キー
        /// </summary>
        private const string KEY_TYPE = "Type{0}";

        /// <summary>
        /// 表示リストセクション
        /// </summary>
        private const string SECTION_DISP = "SystemDisp{0}";

        /// <summary>
        /// 表示リストのアイテム数
        /// </summary>
        private const string KEY_DISP_ITEM_COUNT = "ItemCount";

        /// <summary>
        /// 表示リストの文字列
        /// </summary>
        private const string KEY_DISP_CODE = "Code{0}";

        //** プロパティ **
        /// <summary>
        /// 全項目数（システム＋保守）
        /// </summary>
        public int Count
        {
            // Equals SystemItemCount + MaintenanceItemCount after a load, 0 with no file.
            get { return dataList.Count; }
        }

        /// <summary>
        /// システム情報項目数
        /// </summary>
        public int SystemItemCount
        {
            get;
            private set;
        }

        /// <summary>
        /// 保守情報項目数
        /// </summary>
        public int MaintenanceItemCount
        {
            get;
            private set;
        }

        /// <summary>
        /// 表示リスト（Type値の番号で引く）
        /// </summary>
        public List<List<string>> DispList
        {
            get;
            private set;
        }

        /// <summary>
        /// 項目一覧
        /// </summary>
        private List<SystemMonitorData> dataList;

        /// <summary>
        /// 項目番号をキーにデータを取得するインデクサ
        /// </summary>
        public SystemMonitorData this[int index]
        {
            // Items 0 to SystemItemCount - 1 are system items and the rest are maintenance items;
            // a bad index throws ArgumentOutOfRangeException.
            get { return dataList[index]; }
        }

        /// <summary>
        /// A non-numeric count makes Convert.ToInt32 throw FormatException out of the constructor.
        /// </summary>
        public SystemMonitorDataCollection(string path)
        {
            dataList = new List<SystemMonitorData>();
            // DispList is created before the file check, so it is never null, even when no file
            // exists.
            DispList = new List<List<string>>();

            // ファイルがなかったら空で初期化して終了
            if (File.Exists(path) == false)
            {
                this.SystemItemCount = 0;
                this.MaintenanceItemCount = 0;
                return;
            }

            // iniファイルを開く
            cIni ini = new cIni(path);

            // A null count string converts to 0.
            this.SystemItemCount = Convert.ToInt32(ini.GetIniString(SECTION_NAME, KEY_SYSTEM_COUNT));
            this.MaintenanceItemCount = Convert.ToInt32(ini.GetIniString(SECTION_NAME, KEY_MAINTENANCE_COUNT));

            // システム、保守の順に項目を読む
            for (int index = 0; index < this.SystemItemCount + this.MaintenanceItemCount; index++)
            {
                SystemMonitorData data = new SystemMonitorData();
                data.Function = ini.GetIniString(SECTION_NAME, string.Format(KEY_FUNC, index));
                data.DisplayName = ini.GetIniString(SECTION_NAME, string.Format(KEY_NAME, index));
                // Type is kept as the raw ini text, number or name, and is not parsed here.
                data.FormatType = ini.GetIniString(SECTION_NAME, string.Format(KEY_TYPE, index));
                dataList.Add(data);
            }

            // 表示リストを読む
            int dispCount = Convert.ToInt32(ini.GetIniString(SECTION_NAME, KEY_DISP_COUNT));
            // Reads sections SystemDisp0 to SystemDisp{dispCount-1}; a DispListCount of 0 leaves
            // DispList empty.
            for (int list = 0; list < dispCount; list++)
            {
                string sectionName = string.Format(SECTION_DISP, list);
                List<string> disp = new List<string>();
                int itemCount = Convert.ToInt32(ini.GetIniString(sectionName, KEY_DISP_ITEM_COUNT));
                for (int item = 0; item < itemCount; item++)
                {
                    // Items come from Code0 to Code{ItemCount-1}, e.g. ItemCount 3 reads Code0,
                    // Code1 and Code2.
                    disp.Add(ini.GetIniString(sectionName, string.Format(KEY_DISP_CODE, item)));
                }
                // Lists are added in section order, so DispList[n] holds the codes of section
                // SystemDisp{n}.
                DispList.Add(disp);
            }
        }
    }
}
