/*
 * Numeric up-down box for block diagram set values that lets subscribers intercept each arrow
 * step. UpButton and DownButton first raise the UpDown event with a fresh argument object, and the
 * normal NumericUpDown step runs only when no handler marks it Handled. ValueOfIncrement and
 * ValueOfDecrement predict the value one Increment away, or pre-position Value so that the next
 * step lands on a chosen target.
 */
using System;
using System.Windows.Forms;

namespace VGX_LOADER
{
	/// <summary>
	/// ブロック線図設定値入力補助コントロールクラス
	/// </summary>
	public class BlockDiagramSetValueUpDown : NumericUpDown
	{
		#region UpDownイベントハンドラ/引数クラス定義

		/// <summary>
		/// UpDown方向列挙
		/// </summary>
		public enum UpDownDirection
		{
			/// <summary>
			/// Upボタン
			/// </summary>
			Up,
			/// <summary>
			/// Downボタン
			/// </summary>
			Down
		}

		/// <summary>
		/// UpDownイベント引数クラス
		/// </summary>
		public class UpDownEventArgs
		{
			private UpDownDirection m_eDirection;
			/// <summary>
			/// Starts false, so with no subscriber, or with handlers that leave it alone, the
			/// default step runs.
			/// </summary>
			private bool m_bHandled;

			/// <summary>
			/// UpDownイベント引数クラスのコンストラクタ
			/// </summary>
			/// <param name="eDirection">UpDown方向列挙</param>
			public UpDownEventArgs( UpDownDirection eDirection )
			{
				this.m_eDirection = eDirection;
			}


			/// <summary>
			/// UpDown方向プロパティ
			/// </summary>
			public UpDownDirection Direction
			{
				get
				{
					return this.m_eDirection;
				}
			}


			/// <summary>
			/// Upボタン判定プロパティ
			/// </summary>
			public bool IsUp
			{
				get
				{
					return ( this.m_eDirection == UpDownDirection.Up );
				}
			}


			/// <summary>
			/// UpDown処理完了判定プロパティ
			/// </summary>
			public bool Handled
			{
				get
				{
					return this.m_bHandled;
				}

				set
				{
					this.m_bHandled = value;
				}
			}
		}

		/// <summary>
		/// UpDownイベントハンドラデリゲート
		/// </summary>
		public delegate void UpDownEventHandler( Object sender, UpDownEventArgs e );

		/// <summary>
		/// UpDownイベント
		/// </summary>
		public event UpDownEventHandler UpDown;

		/// <summary>
		/// UpDownイベント発生関数
		/// </summary>
		/// <param name="e">UpDownイベント引数クラスのインスタンス</param>
		protected virtual void OnUpDown( UpDownEventArgs e )
		{
			if( this.UpDown != null )
			{
				// Handlers run in turn on the same argument object, so any one of them that sets
				// Handled suppresses the base step.
				this.UpDown( this, e );
			}
		}

		#endregion


		/// <summary>
		/// ルール値のImement予想値プロパティ
		/// </summary>
		public decimal ValueOfIncrement
		{
			get
			{
				return getValueOfIncrement( base.Value );
			}

			set
			{
				// Stores one Increment below the target so that a following up step lands on it:
				// with Increment 0.5, setting 10 leaves Value at 9.5. NumericUpDown rejects a
				// Value outside Minimum to Maximum.
				base.Value = value - this.Increment;
			}
		}


		/// <summary>
		/// ルール値のDecrement予想値プロパティ
		/// </summary>
		public decimal ValueOfDecrement
		{
			get
			{
				return getValueOfDecrement( base.Value );
			}

			set
			{
				// Mirrors the increment setter by storing one Increment above the target: 10 with
				// Increment 0.5 gives 10.5.
				base.Value = value + this.Increment;
			}
		}


		/// <summary>
		/// 小数点以下の桁数プロパティ
		/// </summary>
		public new int DecimalPlaces
		{
			get
			{
				return base.DecimalPlaces;
			}

			set
{
 				// Writes to the base only when the value differs. The new modifier hides the base
 				// member, so code holding a plain NumericUpDown reference goes straight to the
 				// base property.
 				if( base.DecimalPlaces != value )
				{
					base.DecimalPlaces = value;
				}
			}
		}


		/// <summary>
		/// 1ステップの移動量プロパティ
		/// </summary>
		public new decimal Increment
		{
			get
			{
				return base.Increment;
			}

			set
			{
				if( base.Increment != value )
				{
					base.Increment = value;
				}
			}
		}


		/// <summary>
		/// 引数の変更で予想されるルール値を取得する
		/// </summary>
		/// <param name="decValue">元となるルール値</param>
		/// <returns>Increment時の予想変更値</returns>
		public decimal getValueOfIncrement( decimal decValue )
		{
			return decValue + this.Increment;
		}


		/// <summary>
		/// 引数の変更で予想されるルール値を取得する
		/// </summary>
		/// <param name="decValue">元となるルール値</param>
		/// <returns>Decrement時の予想変更値</returns>
		public decimal getValueOfDecrement( decimal decValue )
		{
			return decValue - this.Increment;
		}


		/// <summary>
		/// Upボタン入力
		/// </summary>
		public override void UpButton()
		{
			UpDownEventArgs e = new UpDownEventArgs( UpDownDirection.Up );
			OnUpDown( e );
			if( !e.Handled )
			{
				base.UpButton();
			}
		}


		/// <summary>
		/// Downボタン入力
		/// </summary>
		public override void DownButton()
		{
			UpDownEventArgs e = new UpDownEventArgs( UpDownDirection.Down );
			OnUpDown( e );
			if( !e.Handled )
			{
				base.DownButton();
			}
		}
	}
}
