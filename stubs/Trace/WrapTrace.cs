/*
 * Stand-in for the trace buffers of the maker's C++/CLI trace library (ref classes WrapTraceData,
 * WrapTraceDigitalDataArea, WrapTraceDigitalGritchArea), which the trace engine fills and
 * RealTimeTraceFileParser, RtmDoc and RealTimeTraceForm read. Plain buffers in native memory
 * (AllocHGlobal), one per channel, so that the raw pointers the callers walk (ChNReference,
 * ChNViewReference) stay put. The C++/CLI indexed properties appear in C# as get_X(i)/set_X(i, v).
 * Sizes given to CreateChannelBuffer/CreateBuffer are in bytes per channel.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>チャンネルごとのネイティブバッファ</summary>
internal unsafe sealed class TraceChannelBuffers
{
    private readonly IntPtr[] buffers;
    private int size;

    public TraceChannelBuffers(int channels)
    {
        buffers = new IntPtr[channels];
    }

    public void Create(int bytes)
    {
        Free();
        size = Math.Max(bytes, 0);
        for (int i = 0; i < buffers.Length; i++)
        {
            buffers[i] = Marshal.AllocHGlobal(Math.Max(size, 1));
            byte* p = (byte*)buffers[i];
            for (int b = 0; b < size; b++) p[b] = 0;
        }
    }

    public void Free()
    {
        for (int i = 0; i < buffers.Length; i++)
        {
            if (buffers[i] != IntPtr.Zero) Marshal.FreeHGlobal(buffers[i]);
            buffers[i] = IntPtr.Zero;
        }
        size = 0;
    }

    public void* this[int ch]
    {
        get { return (void*)buffers[ch]; }
    }

    /// <summary>要素の位置を確かめてアドレスを返す</summary>
    public void* At(int ch, int index, int elementSize)
    {
        if (index < 0 || (index + 1) * elementSize > size) throw new IndexOutOfRangeException();
        return (byte*)buffers[ch] + index * elementSize;
    }
}

/// <summary>アナログ８チャンネルとデジタル１６ビット（サンプルごとに１ワード）のトレースデータ</summary>
public unsafe class WrapTraceData
{
    private const int Analog = Define.RTM_MAXANALOGBLOCKS;
    private readonly TraceChannelBuffers data = new TraceChannelBuffers(Analog + 1);     // Ch1～Ch8, Chd
    private readonly TraceChannelBuffers view = new TraceChannelBuffers(Analog);

    public uint Count { get; set; }
    public int Status { get; set; }
    public int Orand { get; set; }
    public int Savecount { get; set; }

    public void CreateChannelBuffer(int size)
    {
        data.Create(size);
        view.Create(size);
    }

    ~WrapTraceData()
    {
        data.Free();
        view.Free();
    }

    private int Get(TraceChannelBuffers b, int ch, int i) { return *(int*)b.At(ch, i, sizeof(int)); }
    private void Set(int ch, int i, int v) { *(int*)data.At(ch, i, sizeof(int)) = v; }

    public int* Ch1Reference { get { return (int*)data[0]; } }
    public int* Ch1ViewReference { get { return (int*)view[0]; } }
    public int get_Ch1Data(int i) { return Get(data, 0, i); }
    public void set_Ch1Data(int i, int v) { Set(0, i, v); }
    public int get_Ch1ViewData(int i) { return Get(view, 0, i); }

    public int* Ch2Reference { get { return (int*)data[1]; } }
    public int* Ch2ViewReference { get { return (int*)view[1]; } }
    public int get_Ch2Data(int i) { return Get(data, 1, i); }
    public void set_Ch2Data(int i, int v) { Set(1, i, v); }
    public int get_Ch2ViewData(int i) { return Get(view, 1, i); }

    public int* Ch3Reference { get { return (int*)data[2]; } }
    public int* Ch3ViewReference { get { return (int*)view[2]; } }
    public int get_Ch3Data(int i) { return Get(data, 2, i); }
    public void set_Ch3Data(int i, int v) { Set(2, i, v); }
    public int get_Ch3ViewData(int i) { return Get(view, 2, i); }

    public int* Ch4Reference { get { return (int*)data[3]; } }
    public int* Ch4ViewReference { get { return (int*)view[3]; } }
    public int get_Ch4Data(int i) { return Get(data, 3, i); }
    public void set_Ch4Data(int i, int v) { Set(3, i, v); }
    public int get_Ch4ViewData(int i) { return Get(view, 3, i); }

    public int* Ch5Reference { get { return (int*)data[4]; } }
    public int* Ch5ViewReference { get { return (int*)view[4]; } }
    public int get_Ch5Data(int i) { return Get(data, 4, i); }
    public void set_Ch5Data(int i, int v) { Set(4, i, v); }
    public int get_Ch5ViewData(int i) { return Get(view, 4, i); }

    public int* Ch6Reference { get { return (int*)data[5]; } }
    public int* Ch6ViewReference { get { return (int*)view[5]; } }
    public int get_Ch6Data(int i) { return Get(data, 5, i); }
    public void set_Ch6Data(int i, int v) { Set(5, i, v); }
    public int get_Ch6ViewData(int i) { return Get(view, 5, i); }

    public int* Ch7Reference { get { return (int*)data[6]; } }
    public int* Ch7ViewReference { get { return (int*)view[6]; } }
    public int get_Ch7Data(int i) { return Get(data, 6, i); }
    public void set_Ch7Data(int i, int v) { Set(6, i, v); }
    public int get_Ch7ViewData(int i) { return Get(view, 6, i); }

    public int* Ch8Reference { get { return (int*)data[7]; } }
    public int* Ch8ViewReference { get { return (int*)view[7]; } }
    public int get_Ch8Data(int i) { return Get(data, 7, i); }
    public void set_Ch8Data(int i, int v) { Set(7, i, v); }
    public int get_Ch8ViewData(int i) { return Get(view, 7, i); }

    public int get_ChdData(int i) { return Get(data, Analog, i); }
    public void set_ChdData(int i, int v) { Set(Analog, i, v); }
}

/// <summary>デジタル１６チャンネルのビットデータ（サンプルごとに１バイト）</summary>
public unsafe class WrapTraceDigitalDataArea
{
    private readonly TraceChannelBuffers data = new TraceChannelBuffers(Define.RTM_MAXDIGITALBLOCKS);
    private readonly TraceChannelBuffers view = new TraceChannelBuffers(Define.RTM_MAXDIGITALBLOCKS);

    public void CreateBuffer(int size)
    {
        data.Create(size);
        view.Create(size);
    }

    ~WrapTraceDigitalDataArea()
    {
        data.Free();
        view.Free();
    }

    public byte* Ch1Reference { get { return (byte*)data[0]; } }
    public byte* Ch1ViewReference { get { return (byte*)view[0]; } }
    public byte get_Ch1ViewBitData(int i) { return *(byte*)view.At(0, i, 1); }

    public byte* Ch2Reference { get { return (byte*)data[1]; } }
    public byte* Ch2ViewReference { get { return (byte*)view[1]; } }
    public byte get_Ch2ViewBitData(int i) { return *(byte*)view.At(1, i, 1); }

    public byte* Ch3Reference { get { return (byte*)data[2]; } }
    public byte* Ch3ViewReference { get { return (byte*)view[2]; } }
    public byte get_Ch3ViewBitData(int i) { return *(byte*)view.At(2, i, 1); }

    public byte* Ch4Reference { get { return (byte*)data[3]; } }
    public byte* Ch4ViewReference { get { return (byte*)view[3]; } }
    public byte get_Ch4ViewBitData(int i) { return *(byte*)view.At(3, i, 1); }

    public byte* Ch5Reference { get { return (byte*)data[4]; } }
    public byte* Ch5ViewReference { get { return (byte*)view[4]; } }
    public byte get_Ch5ViewBitData(int i) { return *(byte*)view.At(4, i, 1); }

    public byte* Ch6Reference { get { return (byte*)data[5]; } }
    public byte* Ch6ViewReference { get { return (byte*)view[5]; } }
    public byte get_Ch6ViewBitData(int i) { return *(byte*)view.At(5, i, 1); }

    public byte* Ch7Reference { get { return (byte*)data[6]; } }
    public byte* Ch7ViewReference { get { return (byte*)view[6]; } }
    public byte get_Ch7ViewBitData(int i) { return *(byte*)view.At(6, i, 1); }

    public byte* Ch8Reference { get { return (byte*)data[7]; } }
    public byte* Ch8ViewReference { get { return (byte*)view[7]; } }
    public byte get_Ch8ViewBitData(int i) { return *(byte*)view.At(7, i, 1); }

    public byte* Ch9Reference { get { return (byte*)data[8]; } }
    public byte* Ch9ViewReference { get { return (byte*)view[8]; } }
    public byte get_Ch9ViewBitData(int i) { return *(byte*)view.At(8, i, 1); }

    public byte* Ch10Reference { get { return (byte*)data[9]; } }
    public byte* Ch10ViewReference { get { return (byte*)view[9]; } }
    public byte get_Ch10ViewBitData(int i) { return *(byte*)view.At(9, i, 1); }

    public byte* Ch11Reference { get { return (byte*)data[10]; } }
    public byte* Ch11ViewReference { get { return (byte*)view[10]; } }
    public byte get_Ch11ViewBitData(int i) { return *(byte*)view.At(10, i, 1); }

    public byte* Ch12Reference { get { return (byte*)data[11]; } }
    public byte* Ch12ViewReference { get { return (byte*)view[11]; } }
    public byte get_Ch12ViewBitData(int i) { return *(byte*)view.At(11, i, 1); }

    public byte* Ch13Reference { get { return (byte*)data[12]; } }
    public byte* Ch13ViewReference { get { return (byte*)view[12]; } }
    public byte get_Ch13ViewBitData(int i) { return *(byte*)view.At(12, i, 1); }

    public byte* Ch14Reference { get { return (byte*)data[13]; } }
    public byte* Ch14ViewReference { get { return (byte*)view[13]; } }
    public byte get_Ch14ViewBitData(int i) { return *(byte*)view.At(13, i, 1); }

    public byte* Ch15Reference { get { return (byte*)data[14]; } }
    public byte* Ch15ViewReference { get { return (byte*)view[14]; } }
    public byte get_Ch15ViewBitData(int i) { return *(byte*)view.At(14, i, 1); }

    public byte* Ch16Reference { get { return (byte*)data[15]; } }
    public byte* Ch16ViewReference { get { return (byte*)view[15]; } }
    public byte get_Ch16ViewBitData(int i) { return *(byte*)view.At(15, i, 1); }
}

/// <summary>デジタル１６チャンネルのグリッチデータ（サンプルごとに１バイト）</summary>
public class WrapTraceDigitalGritchArea
{
    private readonly TraceChannelBuffers data = new TraceChannelBuffers(Define.RTM_MAXDIGITALBLOCKS);

    public void CreateBuffer(int size)
    {
        data.Create(size);
    }

    ~WrapTraceDigitalGritchArea()
    {
        data.Free();
    }
}
