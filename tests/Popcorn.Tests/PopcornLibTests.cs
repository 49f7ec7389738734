/*
 * Checks the shared PopcornLib pieces: comparing a local version with an online one, the
 * serialize-then-encrypt round trip that carries a version, and the integrity check over the
 * program's files.
 */
namespace Popcorn.Tests
{
    using System.IO;
    using PopcornLib;
    using Xunit;

    public class PopcornLibTests
    {
        [Theory]
        [InlineData(1, 0, 0, 0, 2, 0, 0, 0, false)]
        [InlineData(1, 2, 3, 4, 1, 2, 3, 4, true)]
        [InlineData(2, 0, 0, 0, 1, 9, 9, 9, true)]
        [InlineData(1, 2, 3, 9, 1, 2, 4, 0, false)]
        public void CheckVersions_IsFalseOnlyWhenTheOnlineVersionIsNewer(int major, int minor, int build, int revision, int onlineMajor, int onlineMinor, int onlineBuild, int onlineRevision, bool expected)
        {
            var local = new PopcornVersion(major, minor, build, revision);
            var online = new PopcornVersion(onlineMajor, onlineMinor, onlineBuild, onlineRevision);

            Assert.Equal(expected, PopcornVersion.CheckVersions(local, online));
        }

        [Fact]
        public void AVersionGoesThroughTheServiceEncodingUnchanged()
        {
            var sent = Cryptic.Encrypt(Serializer.Serialize(new PopcornVersion(1, 2, 3, 4)));

            // The encrypted text must not contain the type name, and decrypting then deserializing
            // must give back 1.2.3.4.
            Assert.DoesNotContain("PopcornVersion", sent);
            Assert.Equal("1.2.3.4", Serializer.Deserialize<PopcornVersion>(Cryptic.Decrypt(sent)).ToString());
        }

        [Fact]
        public void CheckIntegrity_IsFalseWhenAShippedFileIsMissing()
        {
            PopcornFiles.Activate();
            // Under the test host, Application.ExecutablePath is the host's: Popcorn's files stand here.
            PopcornFiles.Folder = ServiceFixture.Bin;
            var config = Path.Combine(PopcornFiles.Folder, "Popcorn.exe.config");
            Assert.True(PopcornFiles.CheckIntegrity());

            // The config is moved aside rather than deleted, so finally can put it back and later
            // tests still find a complete folder.
            File.Move(config, config + ".away");
            try
            {
                Assert.False(PopcornFiles.CheckIntegrity());
            }
            finally
            {
                File.Move(config + ".away", config);
            }
        }
    }
}
