/*
 * Persistent singleton that loads levels by an index saved in PlayerPrefs, where level i is build
 * scene i + baseIdx, so build scene 0 is never loaded as a level. The first instance survives
 * scene loads, and any later copy destroys itself in Awake. A LoadLevelNext event schedules
 * LoadLevelNext through LeanTweenExt.After with 0.6 seconds. Advancing past the last scene wraps
 * to level 0.
 */
using Aya.Events;
using Cinemachine;
using Dreamteck.Splines;
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameLauncher: MonoListener
{
    private const string levelSaveKey = "save level";
    public static GameLauncher instance;
    /// <summary>
    /// The cast to object skips Unity's overloaded null check, so notLoaded is false for a
    /// destroyed instance that is still assigned, while isLoaded uses the overload.
    /// </summary>
    public static bool notLoaded => (object)instance == null;
    public static bool isLoaded => instance != null;

    private int baseIdx = 1;

    private void Awake()
    {
        if(instance != null)
        {
            Destroy(gameObject);
            return;
        }
        instance = this;
        base.Awake();
        DontDestroyOnLoad(gameObject);
    }

    void Start()
    {
        Application.targetFrameRate = 60;
    }

    [Listen(GameEvent.LoadLevelNext)]
    private void OnLoadLevelNext()
    {
        Debug.Log("OnLoadLevelNext");
        LeanTweenExt.After(this, 0.6f, LoadLevelNext);
    }

    public void LoadLevelNext()
    {
        int levelIdx = PlayerPrefs.GetInt(levelSaveKey, 0);
        levelIdx = levelIdx + 1;
        // With 4 build scenes and baseIdx 1, the levels are 0 to 2; after level 2, 3 + 1 ≥ 4, so
        // play wraps to level 0.
        if (levelIdx + baseIdx >= SceneManager.sceneCountInBuildSettings)
        {
            levelIdx = 0;
        }
        LoadLevel(levelIdx);
    }

    public void LoadSavedLevel()
    {
        int levelIdx = PlayerPrefs.GetInt(levelSaveKey, 0);
        LoadLevel(levelIdx);
    }

    public void LoadLevel(int levelIdx)
    {
        // An index that is out of range is logged and leaves the save unchanged.
        if (levelIdx + baseIdx >= SceneManager.sceneCountInBuildSettings)
        {
            Debug.Log("Scene not exists!");
            return;
        }
        // The index is saved before loading, so LoadSavedLevel returns to this level later.
        PlayerPrefs.SetInt(levelSaveKey, levelIdx);
        SceneManager.LoadScene(levelIdx + baseIdx);
    }
}
