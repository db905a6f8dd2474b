/*
 * Checks VgxPasswordChecker: it starts with no password, accepts one after AddAllPassword, and
 * treats '@' in a stored password as a wildcard for exactly one character.
 */
using VGX_LOADER.Password;
using Xunit;
using R = VGX_LOADER.Password.PasswordChecker.AttestsResult;

namespace VGX_LOADER.Tests
{
    public class PasswordTests
    {
        [Fact]
        public void AddedPasswordPassesAndOthersAreRefused()
        {
            var checker = new VgxPasswordChecker();
            Assert.Equal(R.NoMatch, checker.Attests("4711"));
            Assert.Equal(PasswordChecker.AddPasswordResult.Succeeded, checker.AddAllPassword("4711"));
            Assert.Equal(R.Succeeded, checker.Attests("4711"));
            Assert.Equal(R.NoMatch, checker.Attests("4712"));
            // An empty entry gives Disable, not NoMatch, so empty input is told apart from a wrong
            // password.
            Assert.Equal(R.Disable, checker.Attests(""));
        }

        [Fact]
        public void WildcardMatchesAnyOneCharacterButMayNotBeEntered()
        {
            var checker = new VgxPasswordChecker();
            checker.AddAllPassword("12@4");
            Assert.Equal(R.Succeeded, checker.Attests("1294"));
            // The wildcard stands for one character only, so a longer entry is refused.
            Assert.Equal(R.NoMatch, checker.Attests("12945"));
            // Typing the wildcard itself gives Disable, so '@' works only inside stored passwords.
            Assert.Equal(R.Disable, checker.Attests("12@4"));
        }
    }
}
