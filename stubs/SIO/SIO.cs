/*
 * Stand-in for the error codes of the maker's serial-communication library GRLOADER5.SIO (can't be
 * had): only the "no error" code, against which the communication dialog checks the result of
 * API.Loader_Com_InitializeConnectInfo (0 = OK, as every stand-in entry returns).
 */
namespace GRLOADER5
{
    public class SIO
    {
        /// <summary>通信ライブラリのエラーコード</summary>
        public enum Error
        {
            ERR_NOERROR = 0,
        }
    }
}
