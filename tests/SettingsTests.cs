using UnityEngine;
using Xunit;

public class SettingsTests
{
    [Fact]
    public void AudioControllerMutesAtItsStartOnlyWhenVolumeIsOne()
    {
        PlayerPrefs.SetInt("Volume", 1);
        new GameObject("Audio").AddComponent<AudioController>();
        Engine.Frame(0.1f);
        Assert.Equal(0f, AudioListener.volume);

        PlayerPrefs.SetInt("Volume", 0);
        new GameObject("Audio").AddComponent<AudioController>();
        Engine.Frame(0.1f);
        Assert.Equal(1f, AudioListener.volume);
    }
}
