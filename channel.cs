/// <summary>
/// 通信チャネル
/// </summary>
public class Channel
{
    private int communicationId;
    private int code;

    public int CommunicationId
    {
        get { return this.communicationId; }
        set { this.communicationId = value; }
    }

    public int Code
    {
        get { return this.code; }
        set { this.code = value; }
    }

    /// <summary>
    /// A new Channel starts with Code and CommunicationId both 0, and the setters take any int
    /// without checks.
    /// </summary>
    public Channel()
    {
        Code = 0;
        CommunicationId = 0;
    }
}
