/*
 * xUnit builds a new instance for each test, so the constructor's Engine.Reset runs before every
 * test; parallel runs are off so no two tests touch the static engine at once.
 */
using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Engine state is static, so every test starts from a clean engine.
/// </summary>
public abstract class EngineTest
{
    protected EngineTest() => Engine.Reset();

    protected static T Add<T>(string name = "object") where T : Component => new GameObject(name).AddComponent<T>();

    protected static void Near(float expected, float actual, float tolerance = 1e-3f) =>
        Assert.True(Math.Abs(expected - actual) <= tolerance, $"expected {expected}, got {actual}");

    /// <summary>
    /// Vectors count as near when the length of their difference is within tolerance.
    /// </summary>
    protected static void Near(Vector3 expected, Vector3 actual, float tolerance = 1e-3f) =>
        Assert.True((expected - actual).magnitude <= tolerance, $"expected {expected}, got {actual}");
}
