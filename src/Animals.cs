/*
 * Holds the upgrade tables and saved progress for three animals. Each has a normal level and an
 * evolve level, stored as ObscuredInt and persisted through ObscuredPrefs under its own key. The
 * static fields read the saved levels from prefs the first time the struct is touched, so later
 * reads use the in-memory copies. Every change method updates memory first, then writes the same
 * value back under the same key and calls Save at once, so the two copies stay in step.
 */
using UnityEngine;

using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Only static members are used, so the struct is never instanced and acts as a holder for shared
/// values.
/// </summary>
public struct Pig
{
    /// <summary>
    /// This is read once, when the type is first accessed; later changes come only through the
    /// methods below.
    /// </summary>
    public static ObscuredInt level = ObscuredPrefs.GetInt("PIGLV");
    public static ObscuredInt[] coin = new ObscuredInt[10] {100,110,120,130,140,150,160,170,180,190 };
    public static ObscuredFloat[] speed = new ObscuredFloat[10] { 0.71f, 0.72f, 0.73f, 0.74f, 0.75f, 0.76f, 0.77f, 0.78f, 0.79f, 0.8f };
    /// <summary>
    /// Each entry is ten times the matching speed entry, for example 0.71 gives 7.1.
    /// </summary>
    public static ObscuredFloat[] realSpeed = new ObscuredFloat[10] { 7.1f, 7.2f, 7.3f, 7.4f, 7.5f, 7.6f, 7.7f, 7.8f, 7.9f, 8f };
    public static ObscuredInt[] persent = new ObscuredInt[10] {51,52,53,54,55,56,57,58,59,60 };

    public static ObscuredInt evolveLevel = ObscuredPrefs.GetInt("PIGEVOLVELV");
    public static ObscuredInt[] evolveCoin = new ObscuredInt[4] {1000,3000,5000,7000};
    public static ObscuredFloat[] evolveSpeed = new ObscuredFloat[4] { 0f, 0.1f, 0.2f, 0.3f };
    public static ObscuredFloat[] evolveRealSpeed = new ObscuredFloat[4] { 0f, 1f, 2f, 3f };
    public static ObscuredInt[] evolvePersent = new ObscuredInt[4] {0,10,20,30};
    /// <summary>
    /// Doubles at each step: 10, 20, 40, 80.
    /// </summary>
    public static ObscuredInt[] evolveBlock = new ObscuredInt[4] {10,20,40,80};
    public static ObscuredInt[] evolveCristal = new ObscuredInt[4] {0,2,4,6};

    /// <summary>
    /// Increments the level and saves it right away, so the stored level matches memory before any
    /// other code runs.
    /// </summary>
    public static void LevelUp()
    {
        level++;
        ObscuredPrefs.SetInt("PIGLV", level);
        ObscuredPrefs.Save();
    }

    /// <summary>
    /// Resets the level to 0 and persists it. The evolve level is left unchanged.
    /// </summary>
    public static void LevelDown()
    {
        level = 0;
        ObscuredPrefs.SetInt("PIGLV", level);
        ObscuredPrefs.Save();
    }

    /// <summary>
    /// Same save pattern as LevelUp, but under the evolve key, so the two counters are tracked
    /// independently.
    /// </summary>
    public static void EvolveLevelUp()
    {
        evolveLevel++;
        ObscuredPrefs.SetInt("PIGEVOLVELV", evolveLevel);
        ObscuredPrefs.Save();

    }
}

public struct Rabbit
{
    public static ObscuredInt level = ObscuredPrefs.GetInt("RABBITLV");
    /// <summary>
    /// Rises by 200 each step, from 200 to 2000.
    /// </summary>
    public static ObscuredInt[] coin = new ObscuredInt[10] {200,400,600,800,1000,1200,1400,1600,1800,2000 };
    public static ObscuredFloat[] speed = new ObscuredFloat[10] { 1.01f, 1.02f, 1.03f, 1.04f, 1.05f, 1.06f, 1.07f, 1.08f, 1.09f, 1.1f };
    public static ObscuredFloat[] realSpeed = new ObscuredFloat[10] { 10.1f, 10.2f, 10.3f, 10.4f, 10.5f, 10.6f, 10.7f, 10.8f, 10.9f, 11f };
    /// <summary>
    /// Falls by 0.05 each step, from 4.1 to 3.65.
    /// </summary>
    public static ObscuredFloat[] cooltime = new ObscuredFloat[10] { 4.1f, 4.05f, 4f, 3.95f, 3.9f, 3.85f, 3.8f, 3.75f, 3.7f, 3.65f };

    public static ObscuredInt evolveLevel = ObscuredPrefs.GetInt("RABBITEVOLVELV");
    public static ObscuredInt[] evolveCoin = new ObscuredInt[4] {11000,22000,33000,44000};
    public static ObscuredFloat[] evolveSpeed = new ObscuredFloat[4] { 0f, 0.1f, 0.2f, 0.3f };
    public static ObscuredFloat[] evolveRealSpeed = new ObscuredFloat[4] { 0f, 1f, 2f, 3f };
    public static ObscuredFloat[] evolvecooltime = new ObscuredFloat[4] { 0f, 1f, 2f, 3f };
    /// <summary>
    /// Triples at each step: 20, 60, 180, 540.
    /// </summary>
    public static ObscuredInt[] evolveBlock = new ObscuredInt[4] {20,60,180,540};
    public static ObscuredInt[] evolveCristal = new ObscuredInt[4] {5,10,15,20};

    public static void LevelUp()
    {
        level++;
        ObscuredPrefs.SetInt("RABBITLV", level);
        ObscuredPrefs.Save();
    }

    public static void LevelDown()
    {
        level = 0;
        ObscuredPrefs.SetInt("RABBITLV", level);
        ObscuredPrefs.Save();
    }

    public static void EvolveLevelUp()
    {
        evolveLevel++;
        ObscuredPrefs.SetInt("RABBITEVOLVELV", evolveLevel);
        ObscuredPrefs.Save();
    }

}

public struct Penguin
{
    public static ObscuredInt level = ObscuredPrefs.GetInt("PENGUINLV");
    public static ObscuredInt[] coin = new ObscuredInt[10] {250,500,750,1000,1250,1500,1750,2000,2250,2500 };
    public static ObscuredFloat[] speed = new ObscuredFloat[10] { 0.51f, 0.52f, 0.53f, 0.54f, 0.55f, 0.56f, 0.57f, 0.58f, 0.59f, 0.6f };
    public static ObscuredFloat[] realSpeed = new ObscuredFloat[10] { 5.1f, 5.2f, 5.3f, 5.4f, 5.5f, 5.6f, 5.7f, 5.8f, 5.9f, 6f };
    public static ObscuredInt[] blockCount = new ObscuredInt[10] {1,1,1,1,1,1,1,1,1,1 };

    public static ObscuredInt evolveLevel = ObscuredPrefs.GetInt("PENGUINEVOLVELV");
    /// <summary>
    /// Multiples of 13750: 13750 times 1, 2, 3 and 4.
    /// </summary>
    public static ObscuredInt[] evolveCoin = new ObscuredInt[4] {13750,27500,41250,55000};
    public static ObscuredFloat[] evolveSpeed = new ObscuredFloat[4] { 0f, 0.1f, 0.2f, 0.3f };
    public static ObscuredFloat[] evolveRealSpeed = new ObscuredFloat[4] { 0f, 1f, 2f, 3f };
    public static ObscuredFloat[] evolveBlockCount = new ObscuredFloat[4] { 0f, 1f, 2f, 3f };
    /// <summary>
    /// Triples from 30, like the rabbit table, but starts higher.
    /// </summary>
    public static ObscuredInt[] evolveBlock = new ObscuredInt[4] { 30,90,270,810 };
    public static ObscuredInt[] evolveCristal = new ObscuredInt[4] {10,20,30,40};

    public static void LevelUp()
    {
        level++;
        ObscuredPrefs.SetInt("PENGUINLV", level);
        ObscuredPrefs.Save();
    }

    public static void LevelDown()
    {
        level = 0;
        ObscuredPrefs.SetInt("PENGUINLV", level);
        ObscuredPrefs.Save();
    }

    /// <summary>
    /// Only increments and saves the evolve level. No method here lowers it.
    /// </summary>
    public static void EvolveLevelUp()
    {
        evolveLevel++;
        ObscuredPrefs.SetInt("PENGUINEVOLVELV", evolveLevel);
        ObscuredPrefs.Save();
    }
}
