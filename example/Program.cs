// The start: does the engine's part for a small scene of the project's scripts. It builds the
// scene, feeds it input, runs its frames and prints what the scripts did.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        // Reset empties the scene, clears time, input and prefs, and sets the screen to 1920 by
        // 1080, which the mouse position below depends on.
        Engine.Reset();

        var camera = new GameObject("Main Camera").AddComponent<Camera>();
        var ball = new GameObject("Ball").AddComponent<SphereCollider>();
        // A new object sits at the origin facing +z in Unity, so the camera looks straight at the
        // ball 10 units ahead.
        ball.transform.position = new Vector3(0, 0, 10);

        var player = new GameObject("Player");
        var ray = player.AddComponent<RayCast>();
        // Mask 1 selects layer 0, where new objects start, so the ball is on a layer the cast can
        // hit.
        ray.layerMask = 1;
        var follower = new GameObject("Follower");
        // The follower stays inactive while its target and settings are filled in, and is switched
        // on only after all of them are set.
        follower.SetActive(false);
        var follow = follower.AddComponent<FollowPosition>();
        follow.target = player.transform;
        follow.properties = FollowPosition.Property.PositionX | FollowPosition.Property.PositionY | FollowPosition.Property.PositionZ;
        follow.followType = FollowPosition.Type.Linear;
        follower.SetActive(true);

        var label = new GameObject("Count Down").AddComponent<Text>();
        var countDown = label.gameObject.AddComponent<CountDownLabel>();
        countDown.label = label;
        countDown.stringList = new[] { "3", "2", "1", "GO" };
        var firstInput = label.gameObject.AddComponent<CheckFirstInput>();
        countDown.StartCountDown();

        Engine.Frame();
        Console.WriteLine($"count down shows \"{label.text}\"");
        Input.PressButton("Fire1");
        // On the 1920 by 1080 screen set by Reset, this is the screen centre, (960, 540).
        Input.mousePosition = new Vector3(Screen.width / 2f, Screen.height / 2f, 0);
        Console.WriteLine($"fire: CastTouch hit {ray.CastTouch()} at {ray.hitPos}");
        // The press came between frames, so this is the first frame whose scripts can see it.
        Engine.Frame();
        Console.WriteLine($"the first input was seen: {!firstInput.enabled}");
        Input.ReleaseButton("Fire1");

        player.transform.position = new Vector3(4, 0, 0);
        Engine.Run(1f);
        Console.WriteLine($"after 1 s the follower is at {follower.transform.position}, the label shows \"{label.text}\"");
        Engine.Run(3f);
        Console.WriteLine($"after 4 s the follower is at {follower.transform.position}, the label shows \"{label.text}\"");
        Audio.Play(new AudioClip { name = "win" });
        Console.WriteLine($"played {Audio.instance.source.oneShots.Count} clip(s) on the shared source");
    }
}
