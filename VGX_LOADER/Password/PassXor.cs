/*
 * The XOR step of the factory password encoding. Its key is not part of this build, so nothing
 * can be decoded: Decode refuses, PasswordDecoder.Decode catches that and reports failure, and no
 * factory password is registered. Passwords added through VgxPasswordChecker.AddAllPassword work.
 */
using System;

namespace VGX_LOADER.Password
{
    public static class PassXor
    {
        public static void Decode(ref byte[] abyData)
        {
            throw new NotSupportedException("The password key is not available.");
        }
    }
}
