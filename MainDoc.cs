/// <summary>
/// Owns a single SettingInfo built in the constructor, which calls readInvInfo on it at once;
/// getSettingInfo returns that same instance to every caller.
/// </summary>
public class MainDoc : System.IDisposable
{

	private SettingInfo m_info;

	//////////////////////////////////////////////////
	//デストラクタ
	private void ReleaseResources()
	{
	}



	public MainDoc()
	{
		m_info = new SettingInfo();
		m_info.readInvInfo();
	}


	public SettingInfo getSettingInfo()
	{
		return m_info;
	}


	protected virtual void Dispose(bool disposing)
	{
		if (disposing) {
			ReleaseResources();
		}
	}


	public void Dispose()
	{
		Dispose(true);
		System.GC.SuppressFinalize(this);
	}

}
