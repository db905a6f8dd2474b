/*
 * Moves connection settings between the settings screen and the native loader API. The
 * SPrdSupData_View struct is laid out field after field with no padding so that it can be passed
 * by reference to the API. CommunicationAPI keeps one instance of it in stTable as shared scratch
 * space. getSetting has the API fill stTable and wraps a copy in a CommunicationViewData, and
 * setSetting copies a CommunicationViewData into stTable and hands it back. The remaining calls
 * read or set the connection type and the pre-check flag through the API.
 */
using System;
using System.Runtime.InteropServices;

using VGX_LOADER.Properties;

namespace VGX_LOADER
{
	// 渡し値構造体
	// 送受信設定内部データ	<出力>	(VIEW)
	[StructLayout( LayoutKind.Sequential, Pack = 1 )]
	public struct SPrdSupData_View
	{
		// 通信制御情報 設定最大値
		private const int CONNECTION_BOARD_BUFFER_SIZE = 255;

		public int nConnectType;								// Connect Type
		public int nSxBusNo;									// USB bus No.
		public int nE_Sx1BusNo;									// Ether SX 1 bus No.
		public int nE_Sx2BusNo;									// Ether SX 2 bus No.
		public int nPort;										// Port No.
		public int nBoo;										// 伝送速度
		public int nDTR_RTS;									// DTR/DSR 制御
		public int nByteSize;									// バイトサイズ
		public int nParity;										// パリティ
		public int nStopBits;									// ストップビット
		public int nUSBConTarget;								// TPとのUSB接続か
		public int nPortKind;									// Port
		/// <summary>
		/// Marshalled as an inline fixed buffer of 255 characters, so the marshaller truncates text
		/// that does not fit.
		/// </summary>
		[MarshalAs( UnmanagedType.ByValTStr, SizeConst = CONNECTION_BOARD_BUFFER_SIZE )]
		public string aszParameter;								// パラメータ
		[MarshalAs( UnmanagedType.ByValTStr, SizeConst = CONNECTION_BOARD_BUFFER_SIZE )]
		public string aszPortNo;								// ポート名
		public int nRetry;										// リトライ回数
		public int nTime_Out;									// タイムアウト


		/// <summary>
		/// メンバを初期化する
		/// </summary>
		public void init()
		{
			nConnectType	= 0;
			nSxBusNo		= 0;
			nE_Sx1BusNo		= 0;
			nE_Sx2BusNo		= 0;
			nPort			= 0;
			nBoo			= 0;
			nDTR_RTS		= 0;
			nByteSize		= 0;
			nParity			= 0;
			nStopBits		= 0;
			nUSBConTarget	= 0;
			nPortKind       = 0;
			aszParameter	= "";
			aszPortNo		= "";
			nRetry			= 0;
			nTime_Out		= 0;
		}
	}

	#region 通信設定APIクラス
	/// <summary>
	/// APIの動作の設定をコントロールする
	/// </summary>
	public class CommunicationAPI
	{
		public SPrdSupData_View stTable;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CommunicationAPI()
		{
			// stTable is a field, so init changes it in place. Through a property, init would only
			// clear a copy.
			stTable.init();
		}

        /// <summary>
        /// SPrdSupData_View設定値に表示値を反映させる
        /// </summary>
        /// <param name="control">変換対象のステートメント</param>
        public void convertTableControlToView(CommunicationViewData control)
        {
            stTable.nConnectType = control.nConnectType;
            stTable.nSxBusNo = control.nSxBusNo;
            stTable.nE_Sx1BusNo = control.nE_Sx1BusNo;
            stTable.nE_Sx2BusNo = control.nE_Sx2BusNo;
            stTable.nPort = control.nPort;
            stTable.nBoo = control.nBoo;
            stTable.nDTR_RTS = control.nDTR_RTS;
            stTable.nByteSize = control.nByteSize;
            stTable.nParity = control.nParity;
            stTable.nStopBits = control.nStopBits;
            stTable.nUSBConTarget = control.nUSBConTarget;
            stTable.nPortKind = control.nPortKind;
            stTable.aszParameter = control.aszParameter;
            stTable.aszPortNo = control.aszPortNo;
            stTable.nRetry = control.nRetry;
            stTable.nTime_Out = control.nTime_Out;
        }

		/// <summary>
		/// 通信種別取得
		/// </summary>
		/// <returns>通信種別</returns>
		public int getType()
		{
			int type;
			unsafe
			{
				// C# counts a local as assigned once its address is taken, so type holds whatever
				// the API writes there.
				API.Loader_Com_TypeGet( &type );
			}
			return type;
		}

		/// <summary>
		/// 通信種別設定
		/// </summary>
		/// <param name="type">種別</param>
		/// <returns>結果</returns>
		public int setType( int type )
		{
			int iRet = API.Loader_Com_TypeSet( type );

			return iRet;
		}

		/// <summary>
		/// 通信設定情報取得
		/// </summary>
		/// <param name="type">種別</param>
		/// <returns>通信設定情報</returns>
		public CommunicationViewData getSetting( int type )
		{
			API.Loader_Com_SettingGet( type ,
										ref stTable );

			// Copies the struct's values, so later changes to stTable do not reach the returned
			// object.
			CommunicationViewData stTableControl = new CommunicationViewData( stTable );

			return stTableControl;
		}

		/// <summary>
		/// 通信設定情報設定
		/// </summary>
		/// <param name="type">種別</param>
		/// <param name="data">通信設定情報</param>
		public void setSetting( int type , CommunicationViewData data )
		{
			// Overwrites every stTable field with the view data before the call, so nothing from
			// an earlier getSetting carries over.
			convertTableControlToView( data );
			API.Loader_Com_SettingSet( type , ref stTable );

		}

		/// <summary>
		/// 動作確認モード事前チェック取得
		/// </summary>
		/// <returns>チェック結果</returns>
		public bool getCheck()
		{
			unsafe
			{
				bool flg = false;
				API.Loader_Com_ConectCheckGet( &flg );
				return flg;
			}
		}

		/// <summary>
		/// 動作確認モード事前チェック設定
		/// </summary>
		/// <param name="check">事前チェックの有無</param>
		public void setCheck( bool check )
		{
			// Read before the API call, because the warning depends on the old state.
			bool flgBefore = this.getCheck();

			// 値を設定する
			API.Loader_Com_ConectCheckSet( check );

			// 前の状態がtrueで、今の状態がfalseの場合はメッセージを出す
			if( flgBefore && !( check ) )
			{
				// Warns only when the flag switches from on to off. Setting the same value again,
				// or turning the flag on, shows nothing.
				Common.dispWarning( Resources.WarnMsg_SelectNotConnectCheck );
			}
		}

	}
	#endregion

}
