/*
 * Decodes a fixed-length text field from a byte buffer, one character per byte. It then skips
 * padding bytes and advances the read position, which is shared through ref with whatever
 * parameter is decoded next. Length must be set before Decode is called.
 */
using System;

namespace VGX_LOADER.Password
{
	/// <summary>
	/// 固定データ格納クラス
	/// </summary>
	public class PassFixedData : PassParameter
	{
		#region 変数

		string m_strFixedData = string.Empty;
		int m_nLength = 0;

		#endregion



		/// <summary>
		/// FixedData プロパティ
		/// 固定データ
		/// </summary>
		public string FixedData
		{
			get
			{
				return m_strFixedData;
			}
		}

		/// <summary>
		/// 固定データのサイズ
		/// </summary>
		/// <remarks>
		/// Coderの固定データサイズを格納
		/// </remarks>
		public int Length
		{
			get
			{
				return m_nLength;
			}
			set
			{
				m_nLength = value;
			}
		}


		//---   デコーダ   ---

		/// <summary>
		/// 固定データデコーダ
		/// </summary>
		/// <param name="abyData">デコード対象のデータ</param>
		/// <param name="nReadPos">デコードを開始する位置</param>
		public override void Decode( byte[] abyData , ref int nReadPos )
		{
			// Reset so that a second Decode does not append to the old text.
			m_strFixedData = string.Empty;

			// データ数分ループ
			for( int i = 0 ; i < m_nLength ; i++ )
			{
				// 入力データをアスキーコードに変換して格納
				m_strFixedData += System.Convert.ToChar( abyData[ nReadPos++ ] );
			}

			// 余分な数値を読み込む
			int tmpSize = m_nLength % 3;
			// Skips 2 minus Length mod 3 bytes: Length 3 skips 2, Length 4 skips 1, and Length 5
			// skips none.
			int AddSize = 2 - tmpSize;

			for( int i = 0 ; i < AddSize ; i++ )
			{
				nReadPos++;		// ポインタを移動する
			}


		}		// public override void Decode( byte[] abyData , ref int nReadPos )


	}		// public class PassFixedData : PassParameter
}
