/*
 * Base user control for one monitored item on a block diagram, tied to a BlockSetBlockItem and
 * through it to the selected monitor item and the system info. OnLoad records the default back
 * color, width and label geometry, routes the labels' mouse events to the control's own handlers,
 * and widens the control to fit the function number text. Once loaded, each move is clamped into
 * the parent's client area, and in layout mode the resulting location is written back to the block
 * item. Arrow keys passed to sendKeyEvent move the control by 1 or 10 pixels. IsSelected switches
 * the back color between the configured selection color and the recorded default.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace VGX_LOADER
{
    /// <summary>
    /// ブロックモニタ用コントロールのスーパークラス
    /// </summary>
    public class BlockDiagramMonitorControl : UserControl
    {
        #region メンバ変数
        private BlockSetBlockItem m_oBlockItemRef = null;
        /// <summary>
        /// Fixed for the control's lifetime; OnMove writes the location back to the block item only
        /// when this is true.
        /// </summary>
        private bool m_bLayoutMode = false;
        private bool m_bSelected = false;
        private Color m_crDefaultBackColor = Color.Empty;
        private ToolTip m_oToolTip = new ToolTip();
        // デフォルトのコントロールサイズ
        private int m_nDefaultWidth = 0;
        /// <summary>
        /// Geometry recorded in OnLoad; adjustSize always computes from these recorded values and
        /// not from the current size, so repeated calls do not keep widening the control.
        /// </summary>
        private int m_nDefaultValueLeft = 0;
        private int m_nDefaultNameWidth = 0;
        /// <summary>
        /// Starts true and turns false only in the finally block of OnLoad, so moves made before
        /// the control is loaded, such as initial positioning, are neither clamped nor saved.
        /// </summary>
        private bool m_bVisualStudioDesignMode = true;
        #endregion

        #region プロパティ
        /// <summary>
        /// モニタ情報
        /// </summary>
        public BlockSetBlockItem SetItem
        {
            get { return m_oBlockItemRef; }
        }
        /// <summary>
        /// 選択しているモニタ情報
        /// </summary>
        public BlockMonitorItem MonitorItem
        {
            get
            {
                if ( m_oBlockItemRef != null )
                {
                    // Stays null when the control was built with the parameterless constructor,
                    // which assigns no block item.
                    return m_oBlockItemRef.SelectedItem;
                }
                return null;
            }
        }
        /// <summary>
        /// システム情報
        /// </summary>
        public BlockMonitorInfo MonitorInfo
        {
            get
            {
                if ( m_oBlockItemRef != null )
                {
                    return m_oBlockItemRef.MonitorInfo;
                }
                return null;
            }
        }
        /// <summary>
        /// 外部ツールからレイアウト変更が可能かどうか
        /// </summary>
        public bool IsLayoutMode
        {
            get { return m_bLayoutMode; }
        }
        /// <summary>
        /// 選択されているかどうか
        /// </summary>
        public bool IsSelected
        {
            get { return m_bSelected; }
            set
            {
                // The flag is stored before recoloring because updateSelectedColor reads
                // m_bSelected to choose the color.
                m_bSelected = value;

                // 色を更新
                updateSelectedColor();
            }
        }
        /// <summary>
        /// 機能番号
        /// </summary>
        public string FuncNo
        {
            get { return Label_FuncNo.Text; }
        }
        /// <summary>
        /// このコントロールが上側に移動し過ぎているかどうか
        /// </summary>
        public bool IsTopOverwrap
        {
            // Without a parent every overwrap check is false and OnMove skips clamping; LimitTop
            // and LimitLeft then return 0.
            get { return Parent != null && Top < 0; }
        }
        /// <summary>
        /// このコントロールが下側に移動し過ぎているかどうか
        /// </summary>
        public bool IsBottomOverwrap
        {
            get { return Parent != null && Bottom > Parent.Height; }
        }
        /// <summary>
        /// このコントロールが左側に移動し過ぎているかどうか
        /// </summary>
        public bool IsLeftOverwrap
        {
            get { return Parent != null && Left < 0; }
        }
        /// <summary>
        /// このコントロールが右側に移動し過ぎているかどうか
        /// </summary>
        public bool IsRightOverwrap
        {
            get { return Parent != null && Right > Parent.Width; }
        }
        /// <summary>
        /// このコントロールの上下軸の限界値
        /// </summary>
        public int LimitTop
        {
            get
            {
                if ( Parent != null )
                {
                    // Largest Top that keeps the bottom inside the parent: a parent 300 high and a
                    // control 50 high give 250.
                    return Parent.Height - Height;
                }
                return 0;
            }
        }
        /// <summary>
        /// このコントロールの左右軸の限界値
        /// </summary>
        public int LimitLeft
        {
            get
            {
                if ( Parent != null )
                {
                    return Parent.Width - Width;
                }
                return 0;
            }
        }

        /// <summary>
        /// 機能番号ラベル
        /// </summary>
        protected virtual Label Label_FuncNo
        {
            // OnLoad, adjustSize and FuncNo reach the labels only through these virtual
            // properties, so an override decides which labels are measured, resized and given the
            // mouse forwarding.
            get{ return new Label(); }
        }
        /// <summary>
        /// 機能値ラベル
        /// </summary>
        protected virtual Label Label_Value
        {
            get { return new Label(); }
        }
        #endregion

        /// <summary>
        /// このメソッドを実装することで、AxGRPVGLDR.dllで取得した機能値から表示する文字色や
        /// 文字列を実装することが可能です。
        /// </summary>
        /// <param name="oMonitorFunction">機能監視情報 </param>
        public virtual void setValue( BlockMonitorFunction oMonitorFunction )
        {
        }

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        protected BlockDiagramMonitorControl()
        {
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oBlockItem"></param>
        /// <param name="bLayoutMode"></param>
        public BlockDiagramMonitorControl( BlockSetBlockItem oBlockItem, bool bLayoutMode )
        {
            // Lets BackColor take a color with alpha below 255; without this style, WinForms
            // rejects a transparent back color.
            this.SetStyle( ControlStyles.SupportsTransparentBackColor, true );

            m_oBlockItemRef = oBlockItem;
            m_bLayoutMode = bLayoutMode;
        }
        #endregion 

        #region イベントハンドラ
        /// <summary>
        /// ロード
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad( EventArgs e )
        {
            try
            {
                // デフォルトの設定を保存
                m_crDefaultBackColor = BackColor;
                // Defaults are captured before adjustSize changes the sizes, because adjustSize
                // and the unselected back color are both derived from them.
                m_nDefaultWidth = Width;
                m_nDefaultValueLeft = Label_Value.Left;
                m_nDefaultNameWidth = Label_FuncNo.Width;

                // 機能番号ラベルにマウスイベントを設定
                setCommonEvent( Label_FuncNo );
                // 機能値ラベルにマウスイベントを設定
                setCommonEvent( Label_Value );

                // サイズを調整
                adjustSize();
            }
            finally
            {
                // Placed in finally so that clamping and location saving start even if setup
                // throws; base.OnLoad runs last, so Load handlers see the adjusted size.
                m_bVisualStudioDesignMode = false;
                base.OnLoad( e );
            }
        }
        /// <summary>
        /// 移動によって座標が動いた場合
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMove( EventArgs e )
        {
            try
            {
                // Visual Studio Designerで実行中でなければ
                if ( !m_bVisualStudioDesignMode )
                {
                    // 親コントロールに配置されていれば
                    if ( Parent != null )
                    {
                        // 移動しすぎたかどうかをチェックし、移動しすぎた分をなくす
                        if ( IsTopOverwrap )
                        {
                            Top = 0;
                        }
                        if ( IsBottomOverwrap )
                        {
                            // Example: with a parent 300 high and a control 50 high moved to Top
                            // 280, Bottom is 330, so Top becomes LimitTop, which is 250.
                            Top = LimitTop;
                        }
                        if ( IsLeftOverwrap )
                        {
                            Left = 0;
                        }
                        if ( IsRightOverwrap )
                        {
                            Left = LimitLeft;
                        }
                    }
                    // レイアウト変更が可能かどうか
                    if ( m_oBlockItemRef != null && m_bLayoutMode )
                    {
                        // 外部ツールからレイアウト変更が可能であれば

                        // コントロールの座標を保存
                        m_oBlockItemRef.Location = Location;
                    }
                }
            }
            finally
            {
                base.OnMove( e );
            }
        }
        /// <summary>
        /// 入力キー判定
        /// </summary>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool IsInputKey( Keys keyData )
        {
            // 基底処理を行い、戻り値を入力キーの判定結果とします。
            bool bRet = base.IsInputKey( keyData );

            // Arrow keys are declared input keys so that they reach the control's key events
            // instead of moving focus between controls; every other key keeps the base answer.
            switch ( keyData )
            {
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:
                    bRet = true;
                    break;
            }

            // 戻り値を返します。
            return bRet;
        }
        #endregion

        #region 共通イベント
        /// <summary>
        /// 各コントロールのマウスボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Control_MouseDown( object sender, MouseEventArgs e )
        {
            // 各コントロールのイベントをこのコントロールのイベントと見なしています。
            OnMouseDown( e );
        }
        /// <summary>
        /// 各コントロールのマウス移動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Control_MouseMove( object sender, MouseEventArgs e )
        {
            // 各コントロールのイベントをこのコントロールのイベントと見なしています。
            OnMouseMove( e );
        }
        /// <summary>
        /// 各コントロールのマウスボタン解放
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Control_MouseUp( object sender, MouseEventArgs e )
        {
            // 各コントロールのイベントをこのコントロールのイベントと見なしています。
            OnMouseUp( e );
        }
        /// <summary>
        /// 各コントロールのダブルクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Control_DoubleClick( object sender, EventArgs e )
        {
            // 各コントロールのイベントをこのコントロールのイベントと見なしています。
            OnDoubleClick( e );
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 指定したコントロールから、ブロックコントロールを全て削除します。
        /// </summary>
        /// <param name="oParent"></param>
        /// <returns></returns>
        public static int removeAll( Control oParent )
        {
            // Counts the disposed controls; each pass of removeFirstOne disposes one, and the loop
            // ends when a scan finds none. Only direct children of oParent are searched.
            int nRet = 0;

            while ( removeFirstOne( oParent ) )
            {
                nRet++;
            }

            return nRet;
        }
        /// <summary>
        /// キーにより座標を移動させる
        /// </summary>
        /// <param name="e"></param>
        public void sendKeyEvent( KeyEventArgs e )
        {
            // Holding Ctrl moves the control 10 pixels per press, otherwise 1; the new position
            // goes through OnMove, which clamps it and, in layout mode, saves it.
            int nAdd = ( e.Control ) ? 10 : 1;

            // 押下キーにより座標を移動
            switch ( e.KeyCode )
            {
                case Keys.Up:
                    Top -= nAdd;
                    break;
                case Keys.Down:
                    Top += nAdd;
                    break;
                case Keys.Left:
                    Left -= nAdd;
                    break;
                case Keys.Right:
                    Left += nAdd;
                    break;
            }
        }
        #endregion

        #region ローカルメソッド
        /// <summary>
        /// サイズを調整する
        /// </summary>
        protected virtual void adjustSize()
        {
            try
            {
                // Measures the function number text as a text box would lay it out, with no
                // bounding size given.
                Size oSize = TextRenderer.MeasureText( Label_FuncNo.Text, Label_FuncNo.Font, Size.Empty, TextFormatFlags.TextBoxControl );
                // Example: a recorded name width of 60 and text measuring 80 give nAdjust 20, so
                // the control and the name label grow by 20 and the value label shifts right by
                // 10, half the growth. Text that fits restores all three defaults.
                int nAdjust = oSize.Width - m_nDefaultNameWidth;

                if ( nAdjust > 0 )
                {
                    
                    Width = m_nDefaultWidth + nAdjust;
                    Label_FuncNo.Width = m_nDefaultNameWidth + nAdjust;
                    Label_Value.Left = m_nDefaultValueLeft + nAdjust / 2;
                }
                else
                {
                    Width = m_nDefaultWidth;
                    Label_FuncNo.Width = m_nDefaultNameWidth;
                    Label_Value.Left = m_nDefaultValueLeft;
                }
            }
            catch
            {
                // 何も行わない
            }
        }
        /// <summary>
        /// 指定したコントロールに、共通のマウスイベントを設定します。
        /// </summary>
        /// <param name="oControl"></param>
        protected void setCommonEvent( Control oControl )
        {
            // Handlers are added, not replaced, so calling this twice on one control forwards each
            // event twice.
            oControl.MouseDown += Control_MouseDown;
            oControl.MouseMove += Control_MouseMove;
            oControl.MouseUp += Control_MouseUp;
            oControl.DoubleClick += Control_DoubleClick;
        }
        /// <summary>
        /// 選択状態の色を更新
        /// </summary>
        private void updateSelectedColor()
        {
            // A selected control uses the selection color from the system info, and an unselected
            // one returns to the back color recorded in OnLoad. An empty color, for instance when
            // IsSelected is set before OnLoad has run, leaves BackColor unchanged.
            Color crColor = ( m_bSelected ) ? MonitorInfo.BlockMonitor.Control_SelectedColor : m_crDefaultBackColor;

            //  有効な色であれば
            if ( !crColor.IsEmpty )
            {
                // 背景色を変更
                BackColor = crColor;
            }
        }
        /// <summary>
        /// 指定したコントロールから、最初に見つかったブロックコントロールを削除します。
        /// </summary>
        /// <param name="oParent"></param>
        /// <returns></returns>
        private static bool removeFirstOne( Control oParent )
        {
            // Disposing a control removes it from its parent's Controls, which would break this
            // enumeration, so the method returns right after one disposal and removeAll starts a
            // new scan.
            foreach ( Control oChild in oParent.Controls )
            {
                if ( (oChild as BlockDiagramMonitorControl) != null )
                {
                    oChild.Dispose();

                    // trueを返します。
                    return true;
                }
            }

            // falseを返します。
            return false;
        }
        #endregion
    }
}
