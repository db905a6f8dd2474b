/*
 * Reads and writes trace files as Shift_JIS text in the tagged CSV layout. CreateInfoLines builds
 * the shared header and info blocks. WriteRTX adds the wave display blocks and one row per sample,
 * then writes the whole file in one call. ReadRTX decodes a file, checks that its identifier
 * matches the requested mode, and returns the bank cells that ReadTraceLines extracted. Both
 * methods set Path before touching the file.
 */
using System;
using System.Collections.Generic;
using System.Text;

// トレースファイル（RT1/HT1/TB1）
// 形式は CSV と同じタグ付きのテキスト（Shift_JIS）：1行目がヘッダ（先頭のセルが識別子）、
// 続いて各タグのブロック、<#WaveDispData> には保存範囲のサンプルだけを書く。
public partial class RealTimeTraceFileParser
{
    private const string HeaderComment = "トレースデータ";
    private const string E_HeaderComment = "Trace data";

    public string CreateHeader()
    {
        // The first cell is the identifier that ReadRTX later checks against the trace mode; the
        // second cell is only a label.
        return Identifier + "," + HeaderComment;
    }

    public string ECreateHeader()
    {
        return Identifier + "," + E_HeaderComment;
    }

    // ヘッダ行から基本・チャンネル・バンク・アナログ／デジタルチャンネル情報まで（CSV とトレースファイルで同じ）
    private List<string> CreateInfoLines(string[] bank)
    {
        // Blocks are emitted in a fixed order (base, channel, bank, analog, digital), each as a
        // tag, a comment line and a data line.
        List<string> lines = new List<string>();
        lines.Add(CreateHeader());
        lines.Add(ToTag(BaseInfomationTag));
        lines.Add(BaseInfoLineComment);
        lines.Add(CreateBaseInfo());
        lines.Add("");

        lines.Add(ToTag(ChannelInfomationTag));
        lines.Add(ChannelInfoComment);
        lines.Add(CreateChannelInfo());
        lines.Add("");

        lines.Add(ToTag(BankInfomationTag));
        lines.Add(BankInfoComment);
        lines.Add(CreateBankInfo(bank));
        lines.Add("");

        lines.Add(ToTag(ChannelInfomationAnalogTag));
        lines.Add(AnalogChannelInfomationComment);
        lines.Add(CreateAnnalogChannelInfo());

        lines.Add(ToTag(ChannelInfomationDigitalTag));
        lines.Add(DigitalChannelInfomationComment);
        lines.Add(CreateDigitalChannelInfo());
        lines.Add("");
        return lines;
    }

    // offset : ヘッダ行の前にあるバイト数（このプログラムが書いたファイルは 0）
    private string[] ReadRTX(string path, TraceMode mode, int offset)
    {
        string[] res = new string[BankCount_TBX_Rev2];
        string[] lines = null;
        string[] cells = null;
        string identifier = null;
        int idx;

        Path = path;

        byte[] bytes = System.IO.File.ReadAllBytes(path);
        // A file no longer than offset has no text to parse and is rejected. Otherwise the decoded
        // string is non-empty, so lines has at least one entry for the identifier check.
        if (bytes.Length <= offset)
        {
            throw new System.ArgumentException(ReadErrorMsg);
        }
        List<string> lineList = new List<string>();
        using (System.IO.StringReader reader = new System.IO.StringReader(Encoding.GetEncoding("Shift_JIS").GetString(bytes, offset, bytes.Length - offset)))
        {
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                lineList.Add(line);
            }
        }
        lines = lineList.ToArray();

        identifier = lines[0].Split(',')[0];
        // The file is rejected when its identifier belongs to another mode. It is also rejected
        // when it is neither the real-time nor the history identifier and GetTraceBackFileRevision
        // does not recognise its revision.
        if (GetTraceModeByIdentifier(identifier) != mode
            || (identifier != IdentifierRTX && identifier != IdentifierHIX && GetTraceBackFileRevision(identifier) == RevisionTBX.Unknown))
        {
            throw new System.ArgumentException(ReadErrorMsg);
        }

        cells = ReadTraceLines(lines);

        // バンク情報はファイルの種類（版）の項目数まで
        for (idx = 0; idx < res.Length; idx++)
        {
            // res always has BankCount_TBX_Rev2 entries. Slots past the parsed cells, or that
            // IsBreakBankDataAccess excludes for this identifier, become "" rather than null.
            res[idx] = (idx < cells.Length && !IsBreakBankDataAccess(identifier, idx)) ? cells[idx] : "";
        }
        return res;
    }

    // startPos から endPos の手前まで（count が 0 でなければ最大 count 点）を書き、書いたバイト数を返す（失敗は 0）
    // size（残りの保存可能サイズ）と autosave は呼び出し側が扱う
    private int WriteRTX(string path, int startPos, int endPos, string[] bank, int count, int size, int autosave)
    {
        // Example: startPos 100, endPos 500 and count 50 give lastPos 150, while count 0 gives
        // 500. Samples run from startPos up to but not including lastPos.
        int lastPos = (count > 0) ? Math.Min(startPos + count, endPos) : endPos;
        List<string> lines = new List<string>();
        int i, bit;

        Path = path;

        try
        {
            lines.AddRange(CreateInfoLines(bank));

            lines.Add(ToTag(WaveDispInfomationTag));
            lines.Add(WaveDispInfomationComment);
            // Records the number of samples actually written, followed by the graph time setting.
            lines.Add((lastPos - startPos).ToString() + "," + rtmWave.getGraphPosInf().byGraphTime.ToString());
            lines.Add("");

            lines.Add(ToTag(WaveDispInfomationChannelTag));
            lines.Add(CreateWaveDispChannel(startPos, startPos));
            lines.Add("");

            lines.Add(ToTag(WaveDispInfomationDataTag));
            for (i = startPos; i < lastPos; i++)
            {
                List<string> cells = new List<string>();
                // Each row starts with two empty cells, then the eight analog values, then one 0/1
                // cell per digital channel.
                cells.Add("");
                cells.Add("");
                cells.Add(traceData.get_Ch1Data(i).ToString());
                cells.Add(traceData.get_Ch2Data(i).ToString());
                cells.Add(traceData.get_Ch3Data(i).ToString());
                cells.Add(traceData.get_Ch4Data(i).ToString());
                cells.Add(traceData.get_Ch5Data(i).ToString());
                cells.Add(traceData.get_Ch6Data(i).ToString());
                cells.Add(traceData.get_Ch7Data(i).ToString());
                cells.Add(traceData.get_Ch8Data(i).ToString());
                for (bit = 0; bit < Define.RTM_MAXDIGITALBLOCKS; bit++)
                {
                    // Bit 0 of the digital word goes first, so a word of 5 writes 1,0,1 and then
                    // zeros for the remaining channels.
                    cells.Add(((traceData.get_ChdData(i) >> bit) & 1).ToString());
                }
                lines.Add(string.Join(",", cells.ToArray()));
            }

            // The text is built in memory and written in one call, so the returned length counts
            // every byte, including the trailing newline.
            byte[] bytes = Encoding.GetEncoding("Shift_JIS").GetBytes(string.Join(Environment.NewLine, lines.ToArray()) + Environment.NewLine);
            System.IO.File.WriteAllBytes(path, bytes);
            return bytes.Length;
        }
        catch (Exception)
        {
            // Any exception while building or writing, including a failed file write, returns 0,
            // which callers treat as the failure value.
            return 0;
        }
    }
}
