using System.IO;
using System.Text;
using System.Threading;
using Xunit;

// Sound playback as the main window drives it (ComparisonState): MCI through winmm, which off Windows is stubs/win32.c.
public class AudioPlayerTests
{
    // A silent wave file of the given length.
    internal static string WriteWave(string path, int milliseconds)
    {
        int size = 8 * milliseconds; // 8000 Hz, mono, 8 bits
        using (var writer = new BinaryWriter(File.Create(path), Encoding.ASCII))
        {
            writer.Write("RIFF".ToCharArray()); writer.Write(36 + size); writer.Write("WAVEfmt ".ToCharArray());
            writer.Write(16); writer.Write((short)1); writer.Write((short)1); writer.Write(8000); writer.Write(8000);
            writer.Write((short)1); writer.Write((short)8); writer.Write("data".ToCharArray()); writer.Write(size);
            writer.Write(new byte[size]);
        }
        return path;
    }

    [Fact]
    public void AnOpenedSoundPlaysByTheClockPausesAndStopsAtItsEnd()
    {
        string path = WriteWave(Path.Combine(Path.GetTempPath(), "eSIMILAR-AudioPlayerTests.wav"), 1000);
        using (var player = new AudioPlayerForm())
        {
            Assert.True(player.OpenFile(path));
            Assert.Equal(StringTable.aij(272674285), player.GetStatus());
            Assert.Equal(1000, player.GetLength());
            Thread.Sleep(100);
            int position = player.GetPosition();
            Assert.InRange(position, 50, 999);

            player.TogglePlayback();
            Assert.Equal(StringTable.aij(272734033), player.GetStatus());
            Assert.Equal(0, player.GetPosition());
            Thread.Sleep(200);
            player.TogglePlayback();
            Assert.InRange(player.GetPosition(), position, position + 150);

            Thread.Sleep(1000);
            Assert.Equal(StringTable.aij(272674275), player.GetStatus());
            player.CloseDevice();
        }
        File.Delete(path);
    }

    [Fact]
    public void AMissingFileDoesNotOpenAndLeavesThePlayerIdle()
    {
        using (var player = new AudioPlayerForm())
        {
            Assert.False(player.OpenFile(Path.Combine(Path.GetTempPath(), "eSIMILAR-no-such-sound.wav")));
            Assert.Equal(StringTable.aij(272674275), player.GetStatus());
        }
    }
}
