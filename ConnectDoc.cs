/*
 * Owns one ConnectInfo that the constructor creates and loads, hands it out through
 * getConnectInfo, and releases it on Dispose. The instance is disposed only if it implements
 * IDisposable.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;

/// <summary>
/// 全体のドキュメントクラス
/// </summary>
public class ConnectDoc : IDisposable
{
	#region メンバ変数
    /// <summary>
    /// 接続情報のインスタンスを参照するメンバ変数
    /// </summary>
    private ConnectInfo m_info;
    #endregion // end of メンバ変数

    #region コンストラクタ，デストラクタ
    public ConnectDoc()
    {
        m_info = new ConnectInfo();
        // readConnectInfo runs during construction, so the object that getConnectInfo returns has
        // already been loaded.
        m_info.readConnectInfo();
    }

    /// <summary>
    /// メンバ変数の解放を行います。
    /// </summary>
    private void ReleaseMembers()		
	{
        // The as-cast works whether or not ConnectInfo implements IDisposable; an instance that
        // doesn't is simply dropped.
        IDisposable id = this.m_info as IDisposable;
        if (id != null)
        {
            id.Dispose();
        }
        // After Dispose, getConnectInfo returns null.
        this.m_info = null;
	}

    protected virtual void Dispose(bool mIsDisposing)
    {
        if (!mIsDisposing)
        {
            return;
        }
        this.ReleaseMembers();
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }
	#endregion // end of コンストラクタ，デストラクタ

	#region アクセスメソッド(Public)
	/// <summary>
    /// ドキュメントが持っている接続情報を返します。	<br />
	/// </summary>
	/// <returns>m_info</returns>
    public ConnectInfo getConnectInfo()
    {
        return this.m_info;
    }
	#endregion // end of アクセスメソッド(Public)

} // end of class ConnectDoc
