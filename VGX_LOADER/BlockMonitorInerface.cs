/*
 * Collects every function code that the monitored controls on one block diagram tab need, hands
 * those codes out for reading, and pushes the results back to the controls. pickupTargetFunction
 * must run first: it rebuilds the map of distinct codes and keeps the per-code control maps of the
 * block and condition lists. getSingleFunctionList returns one list, and getPluralityFunctionList
 * returns groups sized by PluralityFunctionCount. Both hold the same function objects as the map,
 * so values written into them are what updateData later delivers to the controls.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Forms;
using VGX_LOADER.Properties;

namespace VGX_LOADER
{
	/// <summary>
	/// ブロック線図監視インタフェースクラス
	/// ブロックページ上に現れる監視対象項目コントロールを黙読し、
	/// コントロールで使用する機能コードを全て取得する
	/// また監視で正常終了した場合、功と功能コードの設定値を対象の項目コントロールに反映させる役割を持つ
	/// </summary>
	public class BlockMonitorInerface
	{
		#region 変数

		private BlockMonitorFunctionMap m_oFunctionMap = new BlockMonitorFunctionMap();
		private BlockSetItemList<BlockSetBlockItem>.FuncNoMap m_oBlockFunctionMap;
		private BlockSetItemList<BlockSetConditionItem>.FuncNoMap m_oConditionFunctionMap;

		/// <summary>
		/// Capacity given to each group that getPluralityFunctionList builds. It defaults to 10.
		/// </summary>
		private int m_nPluralityFunctionCount = 10;
		private int m_nTargetInverter;

		#endregion


		/// <summary>
		/// REFRESH対象機能コードの最大数の格納プロパティ
		/// </summary>
		public int PluralityFunctionCount
		{
			get
			{
				return this.m_nPluralityFunctionCount;
			}

			set
			{
				this.m_nPluralityFunctionCount = value;
			}
		}


		/// <summary>
		/// REFRESH対象インバータ台数の格納プロパティ
		/// </summary>
		public int TargetInverter
		{
			get
			{
				return this.m_nTargetInverter;
			}

			set
			{
				this.m_nTargetInverter = value;
			}
		}


		/// <summary>
		/// REFRESH対象機能コード数取得
		/// </summary>
		/// <param name="oSetTab">ブロック線図設定情報機能コード</param>
		/// <returns>REFRESH対象機能数</returns>
		public static int getTargetFunctionCount( BlockSetTab oSetTab )
		{
			// Throwaway instance, used only to count the distinct codes of a tab.
			BlockMonitorInerface oObject = new BlockMonitorInerface();
			return oObject.pickupTargetFunction( oSetTab );
		}


		/// <summary>
		/// ブロック線図設定情報から対象の機能コードを検索する
		/// </summary>
		/// <param name="oSetTab">ブロック線図設定情報</param>
		/// <returns>REFRESH対象機能数</returns>
		public int pickupTargetFunction( BlockSetTab oSetTab )
		{
			// Clearing first keeps codes from a previously picked tab out of the new count.
			this.m_oFunctionMap.Clear();
			this.m_oBlockFunctionMap = oSetTab.BlockList.getMonitorFunction();
			this.m_oConditionFunctionMap = oSetTab.ConditionList.getMonitorFunction();

			this.addFunction( this.m_oBlockFunctionMap );
			this.addFunction( this.m_oConditionFunctionMap );

			// Counts distinct codes, including the extra codes added for each item's selection. A
			// code shared by several controls counts once.
			return this.m_oFunctionMap.Count;
		}


		/// <summary>
		/// 複合バッファ数を一つのみにして、REFRESH対象機能情報リストを取得する
		/// </summary>
		/// <returns>REFRESH対象機能情報リスト</returns>
		public SafetyList<BlockMonitorFunction> getSingleFunctionList()
		{
			SafetyList<BlockMonitorFunction> oTempList = new SafetyList<BlockMonitorFunction>();
			oTempList.AddRange( this.m_oFunctionMap.Values );

			return oTempList;
		}


		/// <summary>
		/// 複合バッファ数を設定値に合わせたサイズに区切って、REFRESH対象機能情報リストを取得する
		/// </summary>
		/// <returns>REFRESH対象機能情報リスト</returns>
		public SafetyList<BlockMonitorPluralityFunction> getPluralityFunctionList()
		{
			SafetyList<BlockMonitorPluralityFunction> oOutFncList = new SafetyList<BlockMonitorPluralityFunction>();

			BlockMonitorPluralityFunction oCompFnc = null;
			foreach( BlockMonitorFunction oFunction in this.m_oFunctionMap.Values )
			{
				// Starts a new group for the first code, and again whenever the current group
				// reports IsFull.
				if( ( oCompFnc == null ) || ( oCompFnc.IsFull ) )
				{
					oCompFnc = new BlockMonitorPluralityFunction( this.m_nPluralityFunctionCount );
					oOutFncList.Add( oCompFnc );
				}

				oCompFnc.Add( oFunction );
			}

			return oOutFncList;
		}


		/// <summary>
		/// 各コントロールに設定値を反映させる
		/// </summary>
		public void updateData()
		{
			// Needs pickupTargetFunction to have run, because that call sets the two control maps
			// read here. Codes registered only as extra codes of a selection have no entry in
			// either map and reach no control directly.
			foreach( string strFuncNo in this.m_oFunctionMap.Keys )
			{
				if( this.m_oBlockFunctionMap.ContainsKey( strFuncNo ) )
				{
					setMonitorControlValue( this.m_oBlockFunctionMap[strFuncNo].ToArray(), this.m_oFunctionMap[strFuncNo] );
				}
				if( this.m_oConditionFunctionMap.ContainsKey( strFuncNo ) )
				{
					setMonitorControlValue( this.m_oConditionFunctionMap[strFuncNo].ToArray(), this.m_oFunctionMap[strFuncNo] );
				}
			}
		}


		#region Statics

		/// <summary>
		/// 機能コード別の項目マップから機能コードを登録する
		/// </summary>
		/// <typeparam name="TSetItem">Ex:ブロックコントロールの場合はBlockSetBlockItem</typeparam>
		/// <param name="oMap">HashMap</param>
		private void addFunction<TSetItem>( BlockSetItemList<TSetItem>.FuncNoMap oMap ) where TSetItem : BlockSetItem
		{
			foreach( string strFuncNo in oMap.Keys )
			{
				addFunction( strFuncNo );
				foreach( TSetItem oItem in oMap[strFuncNo] )
				{
					// Also registers the codes that getSpecialFuncNo gives for the item's selected
					// entry, so these are read even when no control is keyed on them.
					addFunction( oItem.SelectedItem );
				}
			}
		}

		/// <summary>
		/// 機能コードの登録 文字列から
		/// </summary>
		/// <param name="strFuncNo">機能コード</param>
		private void addFunction( string strFuncNo )
		{
			// Duplicates are ignored, so every code gets exactly one function object that all
			// users share.
			if( !( this.m_oFunctionMap.ContainsKey( strFuncNo ) ) )
			{
				// The new entry receives the map itself along with its code.
				this.m_oFunctionMap.Add( strFuncNo, new BlockMonitorFunction( strFuncNo, this.m_oFunctionMap ) );
			}
		}

		/// <summary>
		/// 機能コードの登録 監視対象項目から
		/// </summary>
		/// <param name="oMonitorItem">監視対象の項目</param>
		private void addFunction( BlockMonitorItem oMonitorItem )
		{
			foreach( string strFncNo in BlockDiagramFunc.InvererFunc.getSpecialFuncNo( oMonitorItem ) )
			{
				addFunction( strFncNo );
			}
		}


		/// <summary>
		/// コントローラに設定値を反映する
		/// </summary>
		/// <param name="aoMonitorControl">数値反映対象のコントローラ</param>
		/// <param name="oMonitorFunction">反映対象の機能コードオブジェクト</param>
		private void setMonitorControlValue( IBlockDiagramMonitorControl[] aoMonitorControl, BlockMonitorFunction oMonitorFunction )
		{
			foreach( IBlockDiagramMonitorControl oCtrl in aoMonitorControl )
			{
				oCtrl.setMonitorControlValue( oMonitorFunction );
			}
		}

		#endregion
	}
}
