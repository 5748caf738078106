/*
 * Checks that Audio.Play with no scene object puts each clip as a one-shot on one shared source,
 * and that an AudioNode with RisingPitch raises its pitch per play within pitchRange, resets it
 * after a pause of unscaled time, and stops its source on Stop.
 */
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

    [Fact]
    public void AudioNodePlaysAtARisingPitchThatFallsBackAfterAQuietSpell()
    {
        var node = Add<AudioNode>();
        node.audioClip = new AudioClip();
        var source = node.GetComponent<AudioSource>();
        var pitch = node.GetComponent<RisingPitch>();
        pitch.pitchRange = new Vector2(1f, 1.25f);
        node.Play();
        Assert.Equal(1f, source.oneShots[0].pitch);
        Engine.Frame();

        for (var i = 0; i < 4; i++) node.Play();
        // Expected pitches: the first two plays sit at 1, then each play adds 0.1 until the top of
        // pitchRange caps it at 1.25; rounding to three places absorbs float error.
        Assert.Equal(new[] { 1f, 1f, 1.1f, 1.2f, 1.25f }, source.oneShots.ConvertAll(s => (float)System.Math.Round(s.pitch, 3)));
        Assert.All(source.oneShots, s => Assert.Same(node.audioClip, s.clip));

        // At timeScale 0 the pause still counts: 0.9 s keeps the raised pitch, 1.05 s resets it to
        // 1.
        Time.timeScale = 0;
        Engine.Run(0.9f);
        node.Play();
        Engine.Run(1.05f);
        node.Play();
        Assert.Equal(1f, source.oneShots[^1].pitch);
        Assert.True(source.oneShots[^2].pitch > 1.2f);

        node.Stop();
        Assert.False(source.isPlaying);
    }
}
