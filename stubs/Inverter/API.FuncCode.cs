/*
 * Stand-in for the function-code entries of the maker's communication library FLoader.dll (can't be
 * had): definition-file search and ROM check (the definition files' K37 against the simulated
 * inverter's K37), touch-panel and connection checks, voltage/capacity indexes, and the target
 * inverter, answered by the simulated inverter (SimInverter) and the shipped definition files.
 * 0 = OK; strings are written Shift-JIS and NUL-terminated into the caller's buffer.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace VGX_LOADER
{
    public static partial class API
    {
        /// <summary>見つからない</summary>
        private const int NOT_FOUND = 13;

        /// <summary>文字列を Shift-JIS で NUL 終端して書く</summary>
        private static unsafe void writeSjis(string text, char* buffer)
        {
            byte[] bytes = Encoding.GetEncoding(932).GetBytes(text);
            byte* p = (byte*)buffer;
            for (int i = 0; i < bytes.Length; i++)
            {
                p[i] = bytes[i];
            }
            p[bytes.Length] = 0;
        }

        /// <summary>
        /// 定義ファイル (path: Shift-JIS のパス) が対象インバータの ROM (機種コード K37) に合うか。
        /// romFlg 1: 合う, romNo: インバータの K37, funFlg 1: 定義ファイルあり。0: 正常, 1: インバータを読めない
        /// </summary>
        public static unsafe int Loader_Func_Rom_Check(int amp, char* path, byte* romFlg, int* romNo, byte* funFlg)
        {
            byte* p = (byte*)path;
            int length = 0;
            while (length < 260 && p[length] != 0)
            {
                length++;
            }
            string name = Encoding.GetEncoding(932).GetString(p, length);
            int end = name.IndexOf(".csv", StringComparison.OrdinalIgnoreCase);
            name = (end < 0) ? name : name.Substring(0, end + 4);
            ushort k37;
            try
            {
                k37 = PrdAdaptor.ReadFuncCode("K37");
            }
            catch (Exception)
            {
                return 1;
            }
            string file = Path.IsPathRooted(name) ? name : Path.Combine(DataFolder, name);
            *romNo = k37;
            *funFlg = (byte)(File.Exists(file) ? 1 : 0);
            *romFlg = (byte)((*funFlg == 1 && DefineFile.Read(file, true).K37 == k37) ? 1 : 0);
            return 0;
        }

        /// <summary>ROM (K37) に合う定義ファイルの名前。13: なし</summary>
        public static unsafe int Loader_Func_File_DefaultSearch_Get(int kisyu, int romNo, char* fileName)
        {
            DefineFile file = DefineFiles().FirstOrDefault(d => d.K37 == romNo);
            if (file == null)
            {
                return NOT_FOUND;
            }
            writeSjis(Path.GetFileName(file.Path), fileName);
            return 0;
        }

        /// <summary>機種インデックスの定義ファイルのパス。13: なし</summary>
        public static unsafe int Loader_Func_File_Search_Get(int model, char* path)
        {
            System.Collections.Generic.List<DefineFile> files = DefineFiles();
            if (model < 0 || model >= files.Count)
            {
                return NOT_FOUND;
            }
            writeSjis(files[model].Path, path);
            return 0;
        }

        /// <summary>タッチパネルの接続 (シミュレータにはつながらないので 0)</summary>
        public static unsafe int Loader_Func_TP_Connect_check(byte* connected)
        {
            *connected = 0;
            return 0;
        }

        /// <summary>電圧 (V) の電圧インデックス。1: なし</summary>
        public static unsafe int Loader_Func_Volt_INDEX_Get(int voltage, int region, int kisyu, int* index)
        {
            try
            {
                *index = Array.IndexOf(DefineFileOf(kisyu).Voltages, voltage.ToString());
            }
            catch (Exception)
            {
                return 1;
            }
            return (*index < 0) ? 1 : 0;
        }

        /// <summary>容量コードの容量インデックス。1: なし</summary>
        public static unsafe int Loader_Func_Capa_INDEX_Get(ushort capacity, int region, int kisyu, int volt, int* index)
        {
            try
            {
                *index = ToCapacityIndex(capacity, region, kisyu, volt);
            }
            catch (Exception)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>局番の機器の状態 (bit0 アラーム: M142 の bit8)。0: 応答あり, 1: 応答なし</summary>
        public static unsafe int Loader_Func_Amp_Connect_Check(int id, byte* status)
        {
            byte kind, no;
            ushort m142;
            PrdAdaptor.ParseFuncCode("M142", out kind, out no);
            *status = (byte)(SimInverter.Read(id, kind, no, out m142) && (m142 & 0x100) != 0 ? 1 : 0);
            return SimInverter.IsOnline(id) ? 0 : 1;
        }

        /// <summary>局番の機器の状態 (ref 版)</summary>
        public static unsafe int Loader_Func_Amp_Connect_Check(int id, ref byte status)
        {
            fixed (byte* p = &status)
            {
                return Loader_Func_Amp_Connect_Check(id, p);
            }
        }

        /// <summary>対象インバータの位置 (ref 版)</summary>
        public static unsafe int Loader_Func_ConnectionNo_Get(ref int no)
        {
            fixed (int* p = &no)
            {
                return Loader_Func_ConnectionNo_Get(p);
            }
        }

        /// <summary>対象インバータを変える (接続チェックされた機器の中の位置, 0 から)</summary>
        public static int Loader_Func_ConnectionNo_Set(int no)
        {
            SimInverter.TargetNo = no;
            return 0;
        }
    }
}
