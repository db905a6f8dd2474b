/*
 * Holds the connection settings shown on the settings screen as plain fields that match
 * SPrdSupData_View one for one. CommunicationAPI builds an instance from the struct and copies it
 * back field by field before handing the struct to the API. The only public constructor takes the
 * struct. IsTPConnect uses two of the fields to decide whether the link counts as a TP connection.
 */
namespace VGX_LOADER
{
    /// <summary>
    /// 通信設定表示用のデータクラス
    /// SPrdSupData_Viewと要素の型を合わせる必要がある
    /// </summary>
    public class CommunicationViewData
    {
        #region 変数

        private const int USB_TARGET_INVERT = 0;
        /// <summary>
        /// Value of nUSBConTarget that IsTPConnect requires.
        /// </summary>
        private const int USB_TARGET_PANEL = 1;

        /// <summary>
        /// コネクト方法
        /// </summary>
        public int nConnectType;

        /// <summary>
        /// USBのバス番号
        /// </summary>
        public int nSxBusNo;

        /// <summary>
        /// Ethernet SI A ポート番号
        /// </summary>
        public int nE_Sx1BusNo;

        /// <summary>
        /// Ethernet SI B ポート番号
        /// </summary>
        public int nE_Sx2BusNo;

        /// <summary>
        /// COMポート番号
        /// </summary>
        public int nPort;

        /// <summary>
        /// ボーレート
        /// </summary>
        public int nBoo;

        /// <summary>
        /// DTR/RTS制御
        /// </summary>
        public int nDTR_RTS;

        /// <summary>
        /// バイトサイズ
        /// </summary>
        public int nByteSize;

        /// <summary>
        /// パリティ
        /// </summary>
        public int nParity;

        /// <summary>
        /// ストップビット
        /// </summary>
        public int nStopBits;

        /// <summary>
        /// USB接続先
        /// </summary>
        public int nUSBConTarget;

        /// <summary>
        /// 接続対象の種類
        /// </summary>
        public int nPortKind;

        /// <summary>
        /// パラメータ
        /// </summary>
        public string aszParameter;

        /// <summary>
        /// ポート番号
        /// </summary>
        public string aszPortNo;

        /// <summary>
        /// リトライ回数
        /// </summary>
        public int nRetry;

        /// <summary>
        /// タイムアウト時間
        /// </summary>
        public int nTime_Out;
        #endregion

        #region コンストラクタ

		/// <summary>
		/// メンバを初期化する
		/// </summary>
		private CommunicationViewData()
		{
			// This constructor is private, so outside code can only create instances from an
			// SPrdSupData_View.
			nConnectType = 0;
			nSxBusNo = 0;
			nE_Sx1BusNo = 0;
			nE_Sx2BusNo = 0;
			nPort = 0;
			nBoo = 0;
			nDTR_RTS = 0;
			nByteSize = 0;
			nParity = 0;
			nStopBits = 0;
			nUSBConTarget = 0;
            nPortKind = 0;
			aszParameter = "";
			aszPortNo = "";
			nRetry = 0;
			nTime_Out = 0;
		}

        #endregion

        /// <summary>
        /// SPrdSupData_Viewのstructを持つコンストラクタ
        /// <paramref name="stView">VIEWのstruct</paramref>
        /// </summary>            
        public CommunicationViewData( SPrdSupData_View stView )
        { 
            // Field-by-field copy. A field added to the struct must also be added here and in
            // convertTableControlToView, or its value is dropped on the way through.
            nConnectType = stView.nConnectType;
            nSxBusNo = stView.nSxBusNo;
            nE_Sx1BusNo = stView.nE_Sx1BusNo;
            nE_Sx2BusNo = stView.nE_Sx2BusNo;
            nPort = stView.nPort;
            nBoo = stView.nBoo;
            nDTR_RTS = stView.nDTR_RTS;
            nByteSize = stView.nByteSize;
            nParity = stView.nParity;
            nStopBits = stView.nStopBits;
            nUSBConTarget = stView.nUSBConTarget;
            nPortKind = stView.nPortKind;
            aszParameter = stView.aszParameter;
            aszPortNo = stView.aszPortNo;
            nRetry = stView.nRetry;
            nTime_Out = stView.nTime_Out;
        }


        /// <summary>
        /// TP直結かどうか
        /// </summary>
        public bool IsTPConnect()
        {
            // Both conditions must hold. nUSBConTarget 1 with nConnectType 1 gives true, while
            // nUSBConTarget 1 with nConnectType 0, or nUSBConTarget 0 with any type, gives false.
            if( nUSBConTarget == USB_TARGET_PANEL && nConnectType == 1 )
            {
                return true;
            }

            return false;
        }
    }
}
