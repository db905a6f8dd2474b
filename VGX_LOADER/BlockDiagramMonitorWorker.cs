/*
 * ブロック線図監視のスレッド。引数の BlockMonitorInerface が集めた機能コードを PrdAdaptor で
 * 1件ずつ、または複数一括で読み出し、読出し結果を ReportProgress((int)ReadResult) で通知して
 * MonitorInterval [ms] 待つ。通信に失敗すると Failed を通知して終了する。
 */
using System.ComponentModel;
using System.Threading;

namespace VGX_LOADER
{
    /// <summary>
    /// ブロック線図監視スレッド
    /// </summary>
    public class BlockDiagramMonitorWorker : BackgroundWorker
    {
        /// <summary>読出し結果（進捗率として通知する）</summary>
        public enum ReadResult
        {
            /// <summary>
            /// The member's integer value is sent as the progress percentage, so a ProgressChanged
            /// handler casts ProgressPercentage back to this enum: Succeeded is 0 and Failed is 1.
            /// </summary>
            Succeeded,
            Failed
        }

        /// <summary>
        /// Wait after each cycle, in ms. The wait runs as 10 ms sleeps, so 100 gives 10 sleeps, 105
        /// gives 11 sleeps (110 ms), and 0 or less gives none.
        /// </summary>
        private int m_nMonitorInterval = 100;
        private bool m_bPluralityRead = true;
        /// <summary>
        /// -1 until TargetKyoku is set; it is passed unchanged as the station argument of every
        /// read.
        /// </summary>
        private short m_nTargetKyoku = -1;

        public BlockDiagramMonitorWorker()
        {
            // ReportProgress and CancelAsync throw InvalidOperationException unless these two
            // flags are set.
            WorkerReportsProgress = true;
            WorkerSupportsCancellation = true;
        }

        /// <summary>読出し間隔[ms]</summary>
        public int MonitorInterval
        {
            get { return m_nMonitorInterval; }
            set { m_nMonitorInterval = value; }
        }

        /// <summary>複数一括で読み出すか</summary>
        public bool PluralityRead
        {
            get { return m_bPluralityRead; }
            set { m_bPluralityRead = value; }
        }

        /// <summary>対象インバータの局番</summary>
        public short TargetKyoku
        {
            get { return m_nTargetKyoku; }
            set { m_nTargetKyoku = value; }
        }

        /// <summary>実行中であれば停止を要求する</summary>
        public static void cancelAsyncSafety(BackgroundWorker oWorker)
        {
            // Checking IsBusy and the cancellation flag first lets this be called on a null, idle
            // or non-cancellable worker without CancelAsync throwing.
            if (oWorker != null && oWorker.IsBusy && oWorker.WorkerSupportsCancellation)
            {
                oWorker.CancelAsync();
            }
        }

        protected override void OnDoWork(DoWorkEventArgs e)
        {
            // The argument given to RunWorkerAsync must be a BlockMonitorInerface; otherwise the
            // cast throws and the work ends with an error.
            BlockMonitorInerface oInterface = (BlockMonitorInerface)e.Argument;

            while (!CancellationPending)
            {
                // PluralityRead is checked at the start of each cycle, so a change takes effect
                // from the next cycle.
                bool bSucceeded = m_bPluralityRead ? readPlurality(oInterface) : readSingle(oInterface);
                ReportProgress((int)(bSucceeded ? ReadResult.Succeeded : ReadResult.Failed));
                if (!bSucceeded) break;

                // 停止要求を見ながら待つ
                for (int nWait = 0; nWait < m_nMonitorInterval && !CancellationPending; nWait += 10)
                {
                    Thread.Sleep(10);
                }
            }
            // A loop that ended on a read failure completes with Cancelled false, unless a stop
            // was also requested.
            e.Cancel = CancellationPending;
        }

        /// <summary>1件ずつ読出し</summary>
        private bool readSingle(BlockMonitorInerface oInterface)
        {
            bool bSucceeded = true;
            // Every function is read even after one fails. Each function gets its own
            // IsReadFailed, and any failure makes the cycle report Failed.
            foreach (BlockMonitorFunction oFunction in oInterface.getSingleFunctionList())
            {
                try
                {
                    byte byKind, byNo;
                    PrdAdaptor.ParseFuncCode(oFunction.FuncNo, out byKind, out byNo);
                    oFunction.Value = PrdAdaptor.ReadFuncCode(m_nTargetKyoku, byKind, byNo);
                    oFunction.IsReadFailed = false;
                }
                catch
                {
                    oFunction.IsReadFailed = true;
                    bSucceeded = false;
                }
            }
            return bSucceeded;
        }

        /// <summary>複数一括読出し</summary>
        private unsafe bool readPlurality(BlockMonitorInerface oInterface)
        {
            bool bSucceeded = true;
            foreach (BlockMonitorPluralityFunction oGroup in oInterface.getPluralityFunctionList())
            {
                int nCount = oGroup.FuncNoList.Count;
                byte[] abyNo = new byte[nCount];
                byte[] abyKind = new byte[nCount];
                ushort[] ausValue = new ushort[nCount];
                ushort[] ausStatus = new ushort[nCount];
                ushort usReadNum = 0;
                try
                {
                    for (int i = 0; i < nCount; i++)
                    {
                        PrdAdaptor.ParseFuncCode(oGroup.FuncNoList[i], out abyKind[i], out abyNo[i]);
                    }
                    // fixed pins the four arrays so the raw pointers stay valid during the call;
                    // the pointers must not be used outside this block.
                    fixed (byte* pNo = abyNo, pKind = abyKind)
                    fixed (ushort* pValue = ausValue, pStatus = ausStatus)
                    {
                        PrdAdaptor.ReadMonFuncCode(m_nTargetKyoku, (ushort)nCount, pNo, pKind, &usReadNum, pValue, pStatus);
                    }
                    // ValueList and StatusList must accept indexes 0 to nCount-1. An exception
                    // here, like one from parsing or reading, sends the group to
                    // updateData(false).
                    for (int i = 0; i < nCount; i++)
                    {
                        oGroup.ValueList[i] = ausValue[i];
                        oGroup.StatusList[i] = ausStatus[i];
                    }
                    oGroup.updateData(true);
                }
                catch
                {
                    oGroup.updateData(false);
                    bSucceeded = false;
                }
            }
            return bSucceeded;
        }
    }
}
