/*
 * Decides from the current monitoring level whether a state value may be decoded: level No allows
 * only state 0, level _1 allows every state except 2, and level _2 allows every state.
 */
namespace VGX_LOADER
{
    public class Secret
    {
        public enum State
        {
            No,
            _1,           // パスワードによる1次監視。全データ表示。
            _2,            // パスワードによる2次監視。初期値が表示。
        }
        public State decode;

        public bool IsDecode(short state)
        {
            switch (decode)
            {
                case State.No:
                    return state == 0;
                case State._1:
                    return state != 2;
                case State._2:
                    return true;
                default:
                    return false;
            }
        }

    }
}
