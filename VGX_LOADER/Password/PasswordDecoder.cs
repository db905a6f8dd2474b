/*
 * Turns a Base64 password string into plain text and keeps a run counter in a fixed-size binary
 * file. PasswordDecoder XORs the decoded bytes and reads a header giving the password length and
 * one of four section orders. The wildcard mask, header, fixed data and dummy data sections then
 * each read their bytes in that order through a shared index, and masked positions come back as
 * '@'. ExecuteCounter keeps a 66-byte buffer whose key bytes select both the XOR string and the
 * four byte positions of the 32-bit count.
 */
using System;
using System.Collections.Generic;

namespace VGX_LOADER.Password
{
    //==============================Class PasswordDecoder===================================
	// TASK : INIに格納されているパスワードをデコードするクラス
	// CODE : 
	//=====================================================================================
    public class PasswordDecoder
    {
        const int MIN_SIZEOFBYTES = 7;   // パスワードの最小ビット列(パラメータ＋データの最小値)

        /// <summary>
        /// SortParameterList puts these four section objects in order, and each reads its own part
        /// of the byte array during Decode.
        /// </summary>
        private PassHeader       m_oHeader = new PassHeader();              // ヘッダ              (2)
        private PassWildcardMask m_oWildcardMask = new PassWildcardMask();  // ワイルドカードマスク (1 or 2)
        private PassFixedData    m_oFixedData = new PassFixedData();        // 固定データ           (0 to 5)
        private PassDummyData    m_oDummyData = new PassDummyData();        // ダミーデータ         (5 to 0)

        private string m_strEncodePass = string.Empty;  // デコード対象文字列

        private string m_strDecodePass = string.Empty;  // デコード済み文字列

        //=================================================================================
        // TASK : コンストラクタ
        // PARM : strEncodePass - [I]デコード対象文字列
        // RETN : なし
        // NOTE : 
        //=================================================================================
        public PasswordDecoder(string strEncodePass)
        {
            // Only stores the text; nothing is decoded until Decode is called.
            m_strEncodePass = strEncodePass;
        }

        //=================================================================================
        // TASK : デコードを試す
        // PARM : strEncodePass - [I]デコード対象文字列
        //      : strDecodePass - [O]デコードされた文字列
        // RETN : デコード結果
        // NOTE : 
        //=================================================================================
        static public bool TryDecode(string strEncodePass,out string strDecodePass)
        {
            bool isSuccess = false;

            // Set first so the out value is defined on every path, and stays empty on failure.
            strDecodePass = string.Empty;

            // A new decoder per call keeps section state from earlier calls out of this one.
            PasswordDecoder oDecoder = new PasswordDecoder(strEncodePass);

            isSuccess = oDecoder.Decode();

            if (isSuccess)
            {
                strDecodePass = oDecoder.m_strDecodePass;
            }

            return isSuccess;
        }

        //=================================================================================
        // TASK : デコードを実行する
        // PARM : strEncodePass - [I]デコード対象文字列
        // RETN : string - デコード結果(失敗したときはstring.Empty)
        // NOTE : 
        //=================================================================================
        public static string Decode(string strEncodePass)
        {
            string strDecodePass = string.Empty;

            // Failure and an empty result both return string.Empty; TryDecode tells the two apart.
            TryDecode(strEncodePass, out strDecodePass);

            return strDecodePass;
        }

        //=================================================================================
        // TASK : デコードを実行する
        // PARM : なし
        // RETN : デコード結果
        // NOTE : 文字列に入力があった場合は暗号解読を試みる
        //      : フォーマットにない文字列が入力された場合はエラーとなる
        //=================================================================================
        public bool Decode()
        {
            bool isSuccess = false;

            // Invalid Base64 throws FormatException. Any exception from the XOR, header or section
            // decoding is also caught here and turns into false.
            try
            {
                // Cleared first so a failed call never leaves an earlier result behind.
                m_strDecodePass = string.Empty;

                // 文字列をBoyte配列に変換する
                byte[] abyEncodePass = Convert.FromBase64String(m_strEncodePass);

                // Arrays shorter than seven bytes are not decoded; m_strDecodePass stays empty and
                // the method still returns true.
                if (abyEncodePass.Length >= MIN_SIZEOFBYTES)
                {
                    // XORをかける
                    PassXor.Decode(ref abyEncodePass);

                    // ヘッダを取得する
                    PassHeader oHeader = PassHeader.Read(abyEncodePass, 2);

                    // 固定データから復号を行う
                    m_oFixedData.Length = oHeader.PasswordLen;

                    // パターンによって並び替える
                    List<PassParameter> oParameters = SortParameterList(oHeader.SortPattern);

                    // 入力されていたパスワードから復号を行う
                    int iIndex = 0;
                    // The header is read before this loop because its sort pattern decides the
                    // section order and its length sets how much fixed data to take.
                    foreach (PassParameter oParam in oParameters)
                    {
                        // iIndex is passed by reference, so each section starts where the one
                        // before it stopped.
                        oParam.Decode(abyEncodePass, ref iIndex);
                    }

                    // ワイルドカードを復元する
                    m_strDecodePass = RestoreWildcard();
                }

                isSuccess = true;
            }
            catch
            {
                isSuccess = false;
            }

            return isSuccess;
        }

        //=================================================================================
        // TASK : 復号順に並び替えたリストを作る
        // PARM : eSortPattern - [I]
        // RETN : List<PassParameter> - 復号順に並び替えたリスト
        // NOTE : 
        //=================================================================================
        List<PassParameter> SortParameterList(PassHeader.Sort eSortPattern)
        {
            List<PassParameter> oList = new List<PassParameter>();

            // The header comes second in every pattern, and only the wildcard mask, fixed data and
            // dummy data move around it. A pattern not listed here leaves the list empty, so no
            // section is decoded.
            switch (eSortPattern)
            {
                case PassHeader.Sort.Pattern_00:
                    oList.Add(m_oWildcardMask);
                    oList.Add(m_oHeader);
                    oList.Add(m_oFixedData);
                    oList.Add(m_oDummyData);
                    break;

                case PassHeader.Sort.Pattern_01:
                    oList.Add(m_oWildcardMask);
                    oList.Add(m_oHeader);
                    oList.Add(m_oDummyData);
                    oList.Add(m_oFixedData);
                    break;

                case PassHeader.Sort.Pattern_10:
                    // Example: Pattern_10 reads dummy data, header, fixed data, then the wildcard
                    // mask.
                    oList.Add(m_oDummyData);
                    oList.Add(m_oHeader);
                    oList.Add(m_oFixedData);
                    oList.Add(m_oWildcardMask);
                    break;

                case PassHeader.Sort.Pattern_11:
                    oList.Add(m_oDummyData);
                    oList.Add(m_oHeader);
                    oList.Add(m_oWildcardMask);
                    oList.Add(m_oFixedData);
                    break;
            }

            return oList;
        }

        //=================================================================================
        // TASK : ワイルドカードを復元する
        // PARM : なし
        // RETN : string - ワイルドカードを復元した文字列
        // NOTE : @の部分をワイルドカードに書き換える
        //=================================================================================
        string RestoreWildcard()
        {
            string strTarget = string.Empty;

            // Builds the result one character per fixed-data position: a set mask bit gives '@',
            // otherwise the stored character is used. Example: fixed data "abcd" with only bit 1
            // set gives "a@cd".
            for (int i = 0; i < m_oFixedData.FixedData.Length; i++)
            {
                strTarget += m_oWildcardMask[i] ? '@' : m_oFixedData.FixedData[i];
            }

            return strTarget;
        }
    }

    //==============================Class ExecuteCounter===================================
    // TASK : INIに格納する実行回数カウンタクラス
    // CODE : 実行回数は四バイトで運用
    //      : カウンタがある一定値を超えたら1に戻る
    //=====================================================================================
    public class ExecuteCounter
    {
        /// <summary>
        /// Bytes 0 and 65 form the key, and the 64 bytes between them are the data area that
        /// GetXorData covers.
        /// </summary>
        const int HEADER_SIZE = 2;
        const int DATA_SIZE = 64;

        const int BINARY_SIZE = HEADER_SIZE + DATA_SIZE;

        /// <summary>
        /// Holds the plain content in memory; the XOR is applied only when the file is read or
        /// written.
        /// </summary>
        byte[] m_abyData;

        /// <summary>
        /// Holds byte positions for the four count bytes; GetValue picks a set from Key and
        /// CounterStartPos.
        /// </summary>
        PositionList m_oPositionList = new PositionList();
        /// <summary>
        /// Strings whose characters are XORed into the data area; GetValue picks one by Key.
        /// </summary>
        XorStringList m_oXorStringList = new XorStringList();
        //=================================================================================
        // TASK : デフォルトコンストラクタ
        // PARM : なし
        // RETN : なし
        // NOTE : 
        //=================================================================================
        public ExecuteCounter()
        {
            //  バッファ確保
            m_abyData = new byte[BINARY_SIZE];

            // カウンタ管理位置を登録
            m_oPositionList.Add(new int[]{ 0x00, 1, 3, 2 });
            m_oPositionList.Add(new int[]{ 0x03, 2, 0, 1 });
            m_oPositionList.Add(new int[]{ 0x00, 3, 1, 2 });
            m_oPositionList.Add(new int[]{ 0x02, 0, 3, 1 });

            // XOR使用情報を登録
            m_oXorStringList.Add(@"B|QB~Jo/9yib2QDczo\=ej/k;7s'MF\Y*!Wp>>8j[|*Nmb}JA[Ohv*Z=r'3AQzTo");
            m_oXorStringList.Add(@"#gzZ>KXw7U~bmmd}:Uq1'g7Jxb}<ex\w+dQF;V:q$dkX2FFhYY4HKe.^vi'67@PL");
            m_oXorStringList.Add(@"\U[a'>4%<0?=.%UCMUhM]b9jZ!iifb#$O\5f#ut[oe^s:53KtA-5o\NdeZ_#k^Hk");
            m_oXorStringList.Add(@"N|DUtIh)f-1DF[l5>1r)H5u&RWA|'nCl2|jvGf0RKGV%zmT';zoZHZK+ZVjh*R~X");
            m_oXorStringList.Add(@"|YNlPZTPeU48z}*+K1Us[So9/A,O}^M*h`?eni=uY1B~zJqhW7COtf3`S*}YO`Bs");

            // The counter starts with random content and a count of 0.
            Reset();
        }

        //=================================================================================
        // TASK : 更新する
        // PARM : なし
        // RETN : uint - 実行回数
        // NOTE : 
        //=================================================================================
        uint Update(uint uCount)
        {
            ///// 実行回数の保存

            // 情報を乱数でごまかす
            System.Security.Cryptography.RNGCryptoServiceProvider oRng = new System.Security.Cryptography.RNGCryptoServiceProvider();
            // Overwrites every byte, including the key bytes 0 and 65, so Key, the XOR string and
            // the count positions all change. The count is then stored again at its new positions.
            oRng.GetBytes(m_abyData);
            oRng.Dispose();

            // 実行回数を格納する
            ExecuteCount = uCount;

            return ExecuteCount;
        }

        /// <summary>
        /// ExecuteCount is read as the argument before the random fill, so the value survives while
        /// its layout changes.
        /// </summary>
        uint Update()
        {
            // 現在の値で更新(実質的にはXOR使用情報がランダムに変更される)
            return Update(ExecuteCount);
        }

        //=================================================================================
        // TASK : カウント数を1加算する
        // PARM : なし
        // RETN : uint - 実行回数
        // NOTE : 2^32を超えたら1に戻る
        //=================================================================================
        public UInt32 Increment()
        {
            // Summed in a long so that adding one to UInt32.MaxValue does not wrap to 0; instead
            // 4294967295 + 1 exceeds the limit and becomes 1.
            long lSum = ExecuteCount;
            lSum++;

            if (lSum > UInt32.MaxValue)
            {
                lSum = 1;
            }

            return Update((UInt32)lSum);
        }

        //=================================================================================
        // TASK : ０にリセットする
        // PARM : なし
        // RETN : uint - 実行回数
        // NOTE : 
        //=================================================================================
        public UInt32 Reset()
        {
            return Update(0);
        }

        //=================================================================================
        // TASK : ファイルから読みだす
        // PARM : strFilePath - [I]ファイルのパス
        // RETN : なし
        // NOTE : 
        //=================================================================================
        #region ファイル関係
        public void ReadFromFile(string strFilePath)
        {
            try
            {
                // Any error, including a missing file, is swallowed and the buffer keeps its
                // current content.
                using (System.IO.FileStream fs = new System.IO.FileStream(strFilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                {
                    // A file of any other length is ignored.
                    if (fs.Length == BINARY_SIZE)
                    {
                        // Read puts the raw file bytes in the buffer, and the XORed copy then
                        // replaces them with the plain content.
                        fs.Read(m_abyData, 0, m_abyData.Length);

                        byte[] abyXorData = GetXorData();  // XORをかける

                        // バッファに格納する
                        abyXorData.CopyTo(m_abyData, 0);
                    }
                }
            }
            catch{}
        }

        //=================================================================================
        // TASK : ファイルに書き込む
        // PARM : strFilePath - [I]ファイルのパス
        // RETN : なし
        // NOTE : 
        //=================================================================================
        public void WriteToFile(string strFilePath)
        {
            // 状態を更新する
            Update();

            // ファイルに書き込む
            try
            {
                using (System.IO.FileStream fs = new System.IO.FileStream(strFilePath, System.IO.FileMode.Create, System.IO.FileAccess.Write))
                {
                    // Update has just randomized the layout, so each write produces different
                    // bytes for the same count.
                    fs.Write(GetXorData(), 0, BINARY_SIZE);
                }
            }
            catch { }
        }

        //=================================================================================
        // TASK : 情報をXORしたデータを取り出す
        // PARM : なし
        // RETN : byte[] - XORしたデータ
        // NOTE : 
        //=================================================================================
        byte[] GetXorData()
        {
            byte[] abyData = new byte[BINARY_SIZE];
            m_abyData.CopyTo(abyData, 0);

            // Key comes from bytes 0 and 65, and the loop below leaves exactly those two bytes
            // untouched. Reading a written file therefore yields the same key and string, and
            // XORing again restores the plain bytes.
            string strTarget = m_oXorStringList.GetValue(Key);

            // xor
            for (int i = 1; i < abyData.Length - 1; i++)
            {
                // A string shorter than the data area leaves the remaining bytes unchanged.
                if (i >= strTarget.Length)
                {
                    break;
                }

                abyData[i] ^= Convert.ToByte(strTarget[i]);
            }

            return abyData;
        }

        #endregion

        //=================================================================================
        // TASK : キーに対応するカウンタ管理位置を取得する
        // PARM : なし
        // RETN : int[] - カウンタ管理位置
        // NOTE : 未登録の時は先頭からの並びを返す
        //=================================================================================
        int[] GetPosition()
        {
            // Returned as is when no position sets are registered.
            int[] aiPositions = new int[] { 0, 1, 2, 3 };

            if (m_oPositionList.Count > 0)
            {
                aiPositions = m_oPositionList[Key % (m_oPositionList.Count - 1)];
            }

            return aiPositions;
        }

        #region アクセッサ
        //=================================================================================
        // TASK : キーを取得する
        // PARM : なし
        // RETN : ushort - キー
        // NOTE : 
        //=================================================================================
        UInt16 Key
        {
            get
            {
                // Byte 65 is the high byte and byte 0 the low byte: 0x12 at 65 and 0x34 at 0 give
                // 0x1234, that is 4660.
                return MakeUShort(m_abyData[65], m_abyData[0]);
            }
        }

        //=================================================================================
        // TASK : カウンタの開始位置を取得する
        // PARM : なし
        // RETN : int - カウンタの開始位置
        // NOTE : 
        //=================================================================================
        int CounterStartPos
        {
            // Always 1 to 60; for Key 4660, 4660 % 60 = 40, giving 41.
            get
            {
                // 1から精度のデータとして繋げていく
                return ((Key % 60) + 1);
            }
        }

        //=================================================================================
        // TASK : 実行回数へのアクセッサ
        // PARM : なし
        // RETN : uint - 実行回数
        // NOTE : 
        //=================================================================================
        public uint ExecuteCount
        {
            get
            {
                // Uses the same lookup as the setter, so a stored value reads back unchanged while
                // Key stays the same.
                int[] aiPositions = m_oPositionList.GetValue(Key, CounterStartPos);

                // Position 0 holds the most significant byte: a count of 0x01020304 sits as 01,
                // 02, 03, 04 at the four positions in order.
                return MakeUInt(MakeUShort(m_abyData[aiPositions[0]],
                                           m_abyData[aiPositions[1]]),
                                MakeUShort(m_abyData[aiPositions[2]],
                                           m_abyData[aiPositions[3]]));
            }

            private set
            {
                int[] aiPositions = m_oPositionList.GetValue(Key, CounterStartPos);

                m_abyData[aiPositions[0]] = (byte)(value >> 24);
                m_abyData[aiPositions[1]] = (byte)(value >> 16);
                m_abyData[aiPositions[2]] = (byte)(value >> 8);
                m_abyData[aiPositions[3]] = (byte)(value);
            }
        }
        #endregion

        #region 型変換
        //=================================================================================
        // TASK : byte型配列をushort型に格納する
        // PARM : byHi - 上位Byte
        //      : byLo - 下位Byte
        // RETN : uShort - 結果
        // NOTE : 
        //=================================================================================
        public UInt16 MakeUShort(byte byHi, byte byLo)
        {
            // Example: MakeUShort(0x12, 0x34) gives 0x1234.
            return (UInt16)((byHi << 8) + byLo);
        }

        //=================================================================================
        // TASK : ushort型配列をuint型に格納する
        // PARM : usHi - 上位Byte
        //      : usLo - 下位Byte
        // RETN : uInt - 結果
        // NOTE : 
        //=================================================================================
        public UInt32 MakeUInt(UInt16 usHi,UInt16 usLo)
        {
            // Example: MakeUInt(0x0001, 0x0002) gives 0x00010002, that is 65538.
            return ((UInt32)usHi << 16) + usLo;
        }
        #endregion
    }
}
