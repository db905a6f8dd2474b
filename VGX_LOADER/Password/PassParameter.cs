/*
 * The fields of an encoded password (header, wildcard mask, fixed data, dummy data) each decode
 * themselves from the byte buffer at a read position shared through ref.
 */
namespace VGX_LOADER.Password
{
    /// <summary>
    /// パスワードのパラメータ(デコード単位)
    /// </summary>
    public abstract class PassParameter
    {
        public abstract void Decode(byte[] abyData, ref int nReadPos);
    }

    /// <summary>
    /// ダミーデータ(読み飛ばすだけ)
    /// </summary>
    public class PassDummyData : PassParameter
    {
        // PasswordDecoder reads the header at position 2 whichever field comes first, so the
        // dummy field is two bytes long (as is the mask). MIN_SIZEOFBYTES 7 = 2 + 1 + 2 + 2.
        const int SIZE = 2;

        public override void Decode(byte[] abyData, ref int nReadPos)
        {
            nReadPos += SIZE;
        }
    }
}
