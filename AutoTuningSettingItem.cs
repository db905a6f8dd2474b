/* 
 * AutoTuningSettingItem.cs
 *
 */


public class AutoTuningSettingItem
{
    /// <summary>
    /// 機能コードとデータを表す表示文字を保持します。
    /// </summary>
    private string mItemNameKEY;
    /// <summary>
    /// 機能コードを保持します。
    /// </summary>
    private string mItemValueKEY;
    /// <summary>
    /// データフォーマットを保持します。
    /// </summary>
    private ushort mDataFormat;
	#region Property
	/// <summary>
    /// 機能コードとデータを表示する表示文字列を設定/取得          	<br />
    /// Get：インスタンスの文字列を返します				            <br />
    /// Set：インスタンスの文字列に指定値を設定する	
    /// </summary>
    public string FunctionName
    {
        get {
            return this.mItemNameKEY;
         }
        set {
             this.mItemNameKEY = value;
          }
    }
    /// <summary>
    /// 機能コード値を設定/取得              	<br />
    /// Get：インスタンスの文字列を返す		    <br />
    /// Set：インスタンスの文字列に指定値を設定する	
    /// </summary>
    public string FunctionCode
    {
        get { return this.mItemValueKEY; }
        set { this.mItemValueKEY = value; }
    }
    /// <summary>
    /// データを表示する場合のデータフォーマットを設定/取得     <br />
    /// Get：保持している値を返す			                    <br />
    /// Set：指定値を設定する	
    /// </summary>
    public ushort DataFormat
    {
        get { return this.mDataFormat; }
        set { this.mDataFormat = value; }
    }
	#endregion

    /// <summary>
    /// コンストラクタ
    /// メンバ変数の初期化を行う。
    /// </summary>
    public AutoTuningSettingItem() 			
    {
        FunctionName = "";
        FunctionCode = "";
        DataFormat = 0;
    }

} // end of class AutoTuningSettingItem
