/*
 * Tracks which set items hold which monitor item and digital logic pairing, and decides whether a
 * new pairing can be laid out. initialize builds a map from each (selected item, digital logic)
 * key to the list of items that have IsRegisted set. isLayoutOK and setLayoutInfo then use that
 * map in one of two modes. In direct layout mode a pairing goes to the first item in list order
 * without IsRegisted and is added to the map, and resetLayout undoes that. Otherwise a pairing
 * goes only to a mapped item with the same key that is not yet laid out. initialize must run
 * before the other methods, because they depend on the list reference and the map it sets.
 */
using System;
using System.Collections.Generic;

namespace VGX_LOADER
{
    /**********************************/
    // コントロールマップ抽象クラス
    /**********************************/
    public abstract class BlockLayoutMap<TSetItem>
        where TSetItem : BlockSetItem
    {
        //========================================
        // プロパティー
        //========================================
        //* Monitorインスタンス取得 *
        private BlockMonitorInfo MonitorInfo
        {
            get
            {
                // Reads the monitor info from the first set item only, so every item in the list
                // is treated as sharing one monitor. The result is null when no list was given or
                // the list is empty.
                BlockMonitorInfo oMonitor = null;
                if (null != m_oSetItemListRef)
                {
                    if (0 < m_oSetItemListRef.Count)
                    {
                        TSetItem oSetItem = m_oSetItemListRef[0];
                        oMonitor = oSetItem.MonitorInfo;
                    }
                }

                return oMonitor;
            }
        }


        //* 再配置不可画面か確認 *
        private bool IsDuplicateLayout
        {
            get
            {
                // False whenever MonitorInfo is null, so an empty list never counts as a
                // duplicate-layout screen.
                return ((null != MonitorInfo) && (true == MonitorInfo.IsDuplicateLayout));
            }
        }

        //========================================
        // メソッド
        //========================================
        //* 再初期化 *
        public void initialize(BlockSetItemList<TSetItem> oSetItemList
                                                        , bool bDirectLayoutMode)
        {
            m_oSetItemListRef = oSetItemList;
            m_bDirectLayoutMode = bDirectLayoutMode;
            // Clearing first makes initialize a full rebuild, so a second call leaves no stale
            // keys behind.
            m_oRegistedItemMap.Clear();

            foreach( TSetItem oSetItem in oSetItemList)
            {
                // Only items with IsRegisted set are mapped. Items that share a key are collected
                // under that one key.
                if (true == oSetItem.IsRegisted) 
                {
                    m_oRegistedItemMap.add(new BlockLayoutKey(oSetItem.SelectedItem, oSetItem.DigitalLogic)
                                                ,oSetItem);
                }
            }
        }

        //* 指定値でレイアウト可能か確認 *
        public bool isLayoutOK(BlockMonitorItem oMonitorItem
                                    , BlockDiagramDef.DigitalLogic eDigitalLogic)
        {
            bool bRet = false;
            if (true == m_bDirectLayoutMode)
            {
                // In direct mode a pairing is allowed when the screen allows duplicates or the key
                // is not yet mapped. For example, a second request for the same monitor item and
                // logic is refused unless IsDuplicateLayout is true.
                bRet = ((true == IsDuplicateLayout)
                        || (false == m_oRegistedItemMap.ContainsKey(new BlockLayoutKey(oMonitorItem, eDigitalLogic))));
            }
            else
            {
                // In the other mode the answer is yes only when some mapped item with exactly this
                // key is still not laid out.
                bRet= (null != find(oMonitorItem, eDigitalLogic, findNotEnabled));
            }
            return bRet;
        }

        //* 指定値を持つBlockItemに対し、実際に画面に設定して表示する *
        public TSetItem setLayoutInfo(BlockMonitorItem oMonitorItem
                                            , BlockDiagramDef.DigitalLogic eDigitalLogic)
        {
            TSetItem oFindSetItem = null;

            if (true == m_bDirectLayoutMode)
            {
                // Takes the first item in list order without IsRegisted. When none is left, the
                // result is null, the map is left alone and null is returned.
                oFindSetItem = m_oSetItemListRef.Find(findNotRegisted);
                if (null != oFindSetItem)
                {
                    oFindSetItem.selectItem(oMonitorItem);
                    // Mapping the key here is what makes a later isLayoutOK for the same pairing
                    // return false in direct mode.
                    m_oRegistedItemMap.add(new BlockLayoutKey(oMonitorItem, eDigitalLogic)
                                , oFindSetItem);
                }
            }
            else
            {
                oFindSetItem = find(oMonitorItem, eDigitalLogic, findNotEnabled);
            }
            
            if (null != oFindSetItem)
            {
                // In both modes the chosen item takes the logic and is marked laid out. A null
                // result means nothing fitted.
                oFindSetItem.DigitalLogic = eDigitalLogic;
                oFindSetItem.IsLayouted = true;
            }

            return oFindSetItem;
        }
        
        //* （直結レイアウトモードの場合に）指定値を持つBlockItemから、MonitorInfoを外し初期化 *
        public void resetLayout(TSetItem oSetItem)
        {
            // Cleared in both modes, so in the non-direct mode the item becomes a candidate for
            // find again.
            oSetItem.IsLayouted = false;

            if (true == m_bDirectLayoutMode)
            {
                SafetyList<TSetItem> oCurrentList = null;
                // The lookup uses the item's current SelectedItem and DigitalLogic, so it must run
                // before selectItem(null) below clears them.
                if (true == tryGetValue(oSetItem.SelectedItem, oSetItem.DigitalLogic, out oCurrentList))
                {
                    oCurrentList.Remove(oSetItem);
                    // An emptied key is removed so that ContainsKey in isLayoutOK becomes false
                    // and the pairing can be laid out again.
                    if (oCurrentList.Count == 0)
                    {
                        remove(oSetItem.SelectedItem, oSetItem.DigitalLogic);
                    }
                }

                // モニタを開放して初期状態に戻す
                oSetItem.selectItem(null);
            }
        }

        //* 指定された値を持つをSafetyListを取得 *
        private bool tryGetValue(BlockMonitorItem oMonitorItem
                                    , BlockDiagramDef.DigitalLogic eDigitalLogic
                                    , out SafetyList<TSetItem> oSetItemList)
        {
            // Keys are built fresh on each call, so matching depends on the
            // BlockLayoutKey.Comparer given to the map, not on object identity.
            return m_oRegistedItemMap.TryGetValue(new BlockLayoutKey(oMonitorItem, eDigitalLogic)
                                                  , out oSetItemList);
        }

        //* 指定された値を持つ組み合わせを削除 *
        private bool remove(BlockMonitorItem oMonitorItem
                                , BlockDiagramDef.DigitalLogic eDigitalLogic)
        {
            return m_oRegistedItemMap.Remove(new BlockLayoutKey(oMonitorItem, eDigitalLogic));
        }


        //* 指定挿件を満たすBlockSetItemを検索 *
        private TSetItem find(BlockMonitorItem oMonitorItem
                                , BlockDiagramDef.DigitalLogic eDigitalLogic
                                , Predicate<TSetItem> findMethod)
        {
            TSetItem oRetSetItem = null;
            SafetyList<TSetItem> oList = null;
            if (true == tryGetValue(oMonitorItem, eDigitalLogic, out oList))
            {
                // Returns the first entry in list order that the predicate accepts. The result is
                // null when the key is absent or no entry matches.
                oRetSetItem = oList.Find(findMethod);
            }

            return oRetSetItem;
        }

        //* 指定（有効設定）条件を満たすBlockSetItemを検索 *
        private static bool findNotEnabled(TSetItem oSetItem)
        {
            // Null entries never match.
            return ((null != oSetItem) && (false == oSetItem.IsLayouted));
        }

        //* 指定（Monitor検索）条件を満たすBlockSetItemを検索 *
        private static bool findNotRegisted(TSetItem oSetItem)
        {
            return ((null != oSetItem) && (false == oSetItem.IsRegisted));
        }

        //========================================
        // メンバー変数
        //========================================

        // 設定項目リスト参照
        private BlockSetItemList<TSetItem> m_oSetItemListRef;

        // 直結レイアウトモード
        private bool m_bDirectLayoutMode;
        
        // 選択値別デジタルロジック図リスト
        private ValueListDictionary<BlockLayoutKey, TSetItem> 
            m_oRegistedItemMap = new ValueListDictionary<BlockLayoutKey, TSetItem>(new BlockLayoutKey.Comparer());

    }

    /**********************************/
    // ブロック図紐付けマップ
    /**********************************/
    public class BlockLayoutBlockMap : BlockLayoutMap<BlockSetBlockItem>
    {

    }
}
