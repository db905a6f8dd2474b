/*
 * Keeps a fixed-length history of UndoFuncCodeRow entries for undo and redo. The constructor fills
 * every slot with a blank row and sets index to 0, so slot 0 starts as a blank entry and
 * CurrentUndo is valid at once. Push moves index forward until it reaches the last slot, then
 * shifts all entries one place left, dropping the oldest. Save builds a row from a grid row's old
 * values and pushes it.
 */
using System;

namespace VGX_LOADER
{   
    /// <summary>
    //機能説明：リドゥー、アンドゥー変更履歴用コレクションクラス
    /// </summary>
    /// 
    public class UndoFuncCodeRowCollection
    {
        //リドゥー、アンドゥーの回数を数えます
        public int index;

        //リドゥー、アンドゥーを行ったファンクションコードを入れます
        public UndoFuncCodeRow[] undoMember;        
        
        //インスタンスの代わりに使います
        public UndoFuncCodeRow CurrentUndo
        {
            get
            {
                return undoMember[index];
            }
        }

        //コンストラクタ。コレクションの配列を配列の長さ分だけ宣言します
        public UndoFuncCodeRowCollection(int indexValue)
        {
            index = 0;
            undoMember = new UndoFuncCodeRow[indexValue];
            for (int undoinitnumber = 0; undoinitnumber < indexValue; undoinitnumber++)
            {
                undoMember[undoinitnumber] = new UndoFuncCodeRow();
            }
        }

        //変更履歴がいっぱい（前の入力を覚えていない）ならtrueを返します
        public bool IsMaxIndex()
        {
            // Returns true once index reaches the last slot; with an array of length 1 it is
            // always true.
            if (undoMember.Length - 1 <= index)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        //変更履歴、もしくは入力をを覚えておくのに使う
        public void Push(UndoFuncCodeRow undo)
        {
            // Example with length 3: pushing A and then B gives [blank, A, B] with index 2;
            // pushing C then shifts the array to [A, B, C], and index stays at 2.
            if (IsMaxIndex() == false)
            {
                //最大まで変更履歴で記録していない場合の入力
                index++;
                undoMember[index] = undo;                
            }
            else
            {
                //最大まで変更履歴で記録されている場合
                int len;
                len = undoMember.Length;
                //一つずらしていき、配列の末尾へと入力
                for (int pushnum = 1; pushnum < len; pushnum++)
                {
                    undoMember[pushnum - 1] = undoMember[pushnum];
                }
                undoMember[len - 1] = undo;
            }
        }

        public void Save(
                                            int rowNo, 
                                            string codeVal,
                                            double drcodeval,
                                            int chg_flg,
                                            Byte Inv_flg
                                      )
        {
            // An empty code value is not recorded, so the history and index stay unchanged.
            if (codeVal == "")
            {
                return;
            }
            
            UndoFuncCodeRow undoRow = new UndoFuncCodeRow();
            undoRow.Row = rowNo;
            undoRow.stroldCodeVal = codeVal;
            undoRow.droldCodeVal = drcodeval;
            undoRow.noldChg_Flg = chg_flg;
            undoRow.byoldInvWriteflg = Inv_flg;

            undoRow.undoFlg = true;
            undoRow.undoinit = true;

            this.Push(undoRow);
        }
    }
}
