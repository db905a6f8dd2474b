/*
 * Key for looking up block layouts by the pair of a monitored item and a digital logic value. When
 * a dictionary uses the nested Comparer, two keys are equal only when they hold the very same item
 * instance and the same logic.
 */
using System;
using System.Collections.Generic;

namespace VGX_LOADER
{
	/// <summary>
	/// ブロックレイアウト検索キークラス
	/// 監視対象の項目とロジックで検索する
	/// </summary>
	public class BlockLayoutKey
	{
		private BlockMonitorItem m_oMonitorItemRef;
		private BlockDiagramDef.DigitalLogic m_eDigitalLogic;


		/// <summary>
		/// ブロックレイアウト検索キークラスのコンストラクタ
		/// </summary>
		/// <param name="oMonitorItem">監視対象の項目</param>
		/// <param name="eDigitalLogic">ロジック</param>
		public BlockLayoutKey( BlockMonitorItem oMonitorItem, BlockDiagramDef.DigitalLogic eDigitalLogic )
		{
			this.m_oMonitorItemRef = oMonitorItem;
			this.m_eDigitalLogic = eDigitalLogic;
		}


		/// <summary>
		/// 監視対象の項目プロパティ
		/// </summary>
		public BlockMonitorItem MonitorItem
		{
			get
			{
				return this.m_oMonitorItemRef;
			}
		}


		/// <summary>
		/// ロジックプロパティ
		/// </summary>
		public BlockDiagramDef.DigitalLogic DigitalLogic
		{
			get
			{
				return this.m_eDigitalLogic;
			}
		}


		/// <summary>
		/// 比較クラス
		/// </summary>
		public class Comparer : IEqualityComparer<BlockLayoutKey>
		{
			bool IEqualityComparer<BlockLayoutKey>.Equals( BlockLayoutKey x, BlockLayoutKey y )
			{
				// Compares items by reference, so two distinct items with equal contents give
				// different keys, while two null items with the same logic match.
				return ( ( object.ReferenceEquals( x.MonitorItem, y.MonitorItem ) ) &&
						( x.DigitalLogic == y.DigitalLogic ) );
			}


			int IEqualityComparer<BlockLayoutKey>.GetHashCode( BlockLayoutKey x )
			{
				int nCode = 0;
				if( x.MonitorItem != null )
				{
					nCode += x.MonitorItem.GetHashCode();
				}
				// The sum wraps in the default unchecked context, and a null item adds 0, so
				// null-item keys still hash consistently.
				nCode += x.DigitalLogic.GetHashCode();

				return nCode;
			}
		}
	}
}
