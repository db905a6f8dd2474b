/*
 * Groups function-code entries for one batched REFRESH read and keeps three lists index-aligned
 * with them: codes, values and statuses. Add appends to all four lists and seeds the status with
 * 0. updateData copies the current ValueList and StatusList slots back onto the entries at the
 * same index.
 */
namespace VGX_LOADER
{
	/// <summary>
	/// REFRESH機能コード情報リストクラス
	/// </summary>
	public class BlockMonitorPluralityFunction : LimitedList<BlockMonitorFunction>
	{
		private LimitedList<string> m_oFuncNoList;
		private LimitedList<ushort> m_oValueList;
		private LimitedList<ushort> m_oStatusList;


		/// <summary>
		/// REFRESH機能コード情報リストクラスのコンストラクタ
		/// </summary>
		/// <param name="nMaxCount">格納する機能コード情報の格納最大数</param>
		public BlockMonitorPluralityFunction( int nMaxCount ):
			base( nMaxCount )
		{
			this.m_oFuncNoList = new LimitedList<string>( nMaxCount );
			this.m_oValueList = new LimitedList<ushort>( nMaxCount );
			this.m_oStatusList = new LimitedList<ushort>( nMaxCount );
		}


		/// <summary>
		/// 機能コードリストプロパティ
		/// </summary>
		public LimitedList<string> FuncNoList
		{
			get
			{
				return this.m_oFuncNoList;
			}
		}


		/// <summary>
		/// 設定値リストプロパティ
		/// </summary>
		public LimitedList<ushort> ValueList
		{
			get
			{
				return this.m_oValueList;
			}
		}


		/// <summary>
		/// 異常情報リストプロパティ
		/// </summary>
		public LimitedList<ushort> StatusList
		{
			get
			{
				return this.m_oStatusList;
			}
		}


		/// <summary>
		/// 異常終了の可否を示すプロパティ
		/// </summary>
		public bool IsReadFailed
		{
			get
			{
				// True only when every entry has failed. One good entry gives false, and an empty
				// group gives true.
				foreach( BlockMonitorFunction oFuncData in this )
				{
					if( !oFuncData.IsReadFailed )
					{
						return false;
					}
				}

				return true;
			}
		}


		/// <summary>
		/// 機能コード情報を追加する
		/// </summary>
		/// <param name="item">機能コード情報</param>
		public void Add( BlockMonitorFunction item )
		{
			base.Add( item );

			this.m_oFuncNoList.Add( item.FuncNo );
			this.m_oValueList.Add( item.Value );
			this.m_oStatusList.Add( 0 );
		}


		/// <summary>
		/// 格納された機能コード情報に読み込んだ設定値と異常情報を反映する
		/// </summary>
		/// <param name="bReadSucceeded">Refreshの処理が正常に終了したかを示す</param>
		public void updateData( bool bReadSucceeded )
		{
			// Bounded by both counts, so a value list shorter than the entry list leaves the extra
			// entries untouched.
			for( int i = 0; i < Count && i < this.m_oValueList.Count; i++ )
			{
				this[i].Value = this.m_oValueList[i];
				// A failed batch marks every entry failed. Otherwise a nonzero status fails only
				// its own entry: statuses 0, 3, 0 fail just the second entry.
				this[i].IsReadFailed = ( bReadSucceeded ? ( this.m_oStatusList[i] != 0 ) : true );
			}
		}
	}
}
