using UnityEngine;
using Xunit;

public class AudioTests : EngineTest
{
    [Fact]
    public void PlayWithNoSceneOverlapsClipsOnOneSharedSource()
    {
        var a = new AudioClip();
        var b = new AudioClip();
        var first = Audio.Play(a);
        var second = Audio.Play(b);
        Assert.Same(first, second);
        Assert.Equal(new[] { a, b }, first.oneShots.ConvertAll(s => s.clip));
    }
}
