using UnityEngine;

using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Static-only upgrade table for the pig; the struct holds no instance data, so all state lives in
/// the static fields and the "PIGLV"/"PIGEVOLVELV" prefs keys.
/// </summary>
public struct Pig
{
    /// <summary>
    /// Read once when the type is first touched; a missing key yields 0, so a fresh install starts
    /// at level 0, which indexes the first entry of each 10-entry table.
    /// </summary>
    public static ObscuredInt level = (ObscuredInt)ObscuredPrefs.GetInt("PIGLV");
    /// <summary>
    /// All per-level tables are indexed by level and have 10 entries, so valid levels are 0 to 9;
    /// level 10 or above indexes past the end.
    /// </summary>
    public static ObscuredInt[] coin = new ObscuredInt[10] {(ObscuredInt)100,(ObscuredInt)110,(ObscuredInt)120,(ObscuredInt)130,(ObscuredInt)140,(ObscuredInt)150,(ObscuredInt)160,(ObscuredInt)170,(ObscuredInt)180,(ObscuredInt)190 };
    public static ObscuredFloat[] speed = new ObscuredFloat[10] { (ObscuredFloat)0.71f, (ObscuredFloat)0.72f, (ObscuredFloat)0.73f, (ObscuredFloat)0.74f, (ObscuredFloat)0.75f, (ObscuredFloat)0.76f, (ObscuredFloat)0.77f, (ObscuredFloat)0.78f, (ObscuredFloat)0.79f, (ObscuredFloat)0.8f };
    /// <summary>
    /// Each realSpeed entry is ten times the matching speed entry (0.71 -&gt; 7.1); keep the two
    /// tables in step when editing either.
    /// </summary>
    public static ObscuredFloat[] realSpeed = new ObscuredFloat[10] { (ObscuredFloat)7.1f, (ObscuredFloat)7.2f, (ObscuredFloat)7.3f, (ObscuredFloat)7.4f, (ObscuredFloat)7.5f, (ObscuredFloat)7.6f, (ObscuredFloat)7.7f, (ObscuredFloat)7.8f, (ObscuredFloat)7.9f, (ObscuredFloat)8f };
    public static ObscuredInt[] persent = new ObscuredInt[10] {(ObscuredInt)51,(ObscuredInt)52,(ObscuredInt)53,(ObscuredInt)54,(ObscuredInt)55,(ObscuredInt)56,(ObscuredInt)57,(ObscuredInt)58,(ObscuredInt)59,(ObscuredInt)60 };

    /// <summary>
    /// Evolve tables have 4 entries, so evolveLevel is valid from 0 to 3; entry 0 of each bonus
    /// table is 0, meaning no bonus before the first evolve.
    /// </summary>
    public static ObscuredInt evolveLevel = (ObscuredInt)ObscuredPrefs.GetInt("PIGEVOLVELV");
    public static ObscuredInt[] evolveCoin = new ObscuredInt[4] {(ObscuredInt)1000,(ObscuredInt)3000,(ObscuredInt)5000,(ObscuredInt)7000};
    public static ObscuredFloat[] evolveSpeed = new ObscuredFloat[4] { (ObscuredFloat)0f, (ObscuredFloat)0.1f, (ObscuredFloat)0.2f, (ObscuredFloat)0.3f };
    public static ObscuredFloat[] evolveRealSpeed = new ObscuredFloat[4] { (ObscuredFloat)0f, (ObscuredFloat)1f, (ObscuredFloat)2f, (ObscuredFloat)3f };
    public static ObscuredInt[] evolvePersent = new ObscuredInt[4] {(ObscuredInt)0,(ObscuredInt)10,(ObscuredInt)20,(ObscuredInt)30};
    public static ObscuredInt[] evolveBlock = new ObscuredInt[4] {(ObscuredInt)10,(ObscuredInt)20,(ObscuredInt)40,(ObscuredInt)80};
    public static ObscuredInt[] evolveCristal = new ObscuredInt[4] {(ObscuredInt)0,(ObscuredInt)2,(ObscuredInt)4,(ObscuredInt)6};

    /// <summary>
    /// Raises the level by one and persists it at once; no upper bound is checked here, so callers
    /// must stop at 9.
    /// </summary>
    public static void LevelUp()
    {
        level++;
        // The key must match the one read at startup, or the level resets to 0 on the next launch.
        ObscuredPrefs.SetInt("PIGLV", level);
        // Saved immediately so a crash or kill right after a purchase does not lose the new level.
        ObscuredPrefs.Save();
    }

    /// <summary>
    /// Despite the name, this resets to 0 rather than stepping down one level; evolveLevel is left
    /// unchanged.
    /// </summary>
    public static void LevelDown()
    {
        level = (ObscuredInt)0;
        ObscuredPrefs.SetInt("PIGLV", level);
        ObscuredPrefs.Save();
    }

    /// <summary>
    /// Like LevelUp, this has no bound check; evolveLevel above 3 overruns the 4-entry evolve
    /// tables.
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
    public static ObscuredInt level = (ObscuredInt)ObscuredPrefs.GetInt("RABBITLV");
    public static ObscuredInt[] coin = new ObscuredInt[10] {(ObscuredInt)200,(ObscuredInt)400,(ObscuredInt)600,(ObscuredInt)800,(ObscuredInt)1000,(ObscuredInt)1200,(ObscuredInt)1400,(ObscuredInt)1600,(ObscuredInt)1800,(ObscuredInt)2000 };
    public static ObscuredFloat[] speed = new ObscuredFloat[10] { (ObscuredFloat)1.01f, (ObscuredFloat)1.02f, (ObscuredFloat)1.03f, (ObscuredFloat)1.04f, (ObscuredFloat)1.05f, (ObscuredFloat)1.06f, (ObscuredFloat)1.07f, (ObscuredFloat)1.08f, (ObscuredFloat)1.09f, (ObscuredFloat)1.1f };
    public static ObscuredFloat[] realSpeed = new ObscuredFloat[10] { (ObscuredFloat)10.1f, (ObscuredFloat)10.2f, (ObscuredFloat)10.3f, (ObscuredFloat)10.4f, (ObscuredFloat)10.5f, (ObscuredFloat)10.6f, (ObscuredFloat)10.7f, (ObscuredFloat)10.8f, (ObscuredFloat)10.9f, (ObscuredFloat)11f };
    /// <summary>
    /// Cooldown shrinks by 0.05 per level, from 4.1 at level 0 to 3.65 at level 9.
    /// </summary>
    public static ObscuredFloat[] cooltime = new ObscuredFloat[10] { (ObscuredFloat)4.1f, (ObscuredFloat)4.05f, (ObscuredFloat)4f, (ObscuredFloat)3.95f, (ObscuredFloat)3.9f, (ObscuredFloat)3.85f, (ObscuredFloat)3.8f, (ObscuredFloat)3.75f, (ObscuredFloat)3.7f, (ObscuredFloat)3.65f };

    public static ObscuredInt evolveLevel = (ObscuredInt)ObscuredPrefs.GetInt("RABBITEVOLVELV");
    public static ObscuredInt[] evolveCoin = new ObscuredInt[4] {(ObscuredInt)11000,(ObscuredInt)22000,(ObscuredInt)33000,(ObscuredInt)44000};
    public static ObscuredFloat[] evolveSpeed = new ObscuredFloat[4] { (ObscuredFloat)0f, (ObscuredFloat)0.1f, (ObscuredFloat)0.2f, (ObscuredFloat)0.3f };
    public static ObscuredFloat[] evolveRealSpeed = new ObscuredFloat[4] { (ObscuredFloat)0f, (ObscuredFloat)1f, (ObscuredFloat)2f, (ObscuredFloat)3f };
    public static ObscuredFloat[] evolvecooltime = new ObscuredFloat[4] { (ObscuredFloat)0f, (ObscuredFloat)1f, (ObscuredFloat)2f, (ObscuredFloat)3f };
    /// <summary>
    /// Block cost triples each evolve step: 20, 60, 180, 540.
    /// </summary>
    public static ObscuredInt[] evolveBlock = new ObscuredInt[4] {(ObscuredInt)20,(ObscuredInt)60,(ObscuredInt)180,(ObscuredInt)540};
    public static ObscuredInt[] evolveCristal = new ObscuredInt[4] {(ObscuredInt)5,(ObscuredInt)10,(ObscuredInt)15,(ObscuredInt)20};

    public static void LevelUp()
    {
        level++;
        ObscuredPrefs.SetInt("RABBITLV", level);
        ObscuredPrefs.Save();
    }

    public static void LevelDown()
    {
        level = (ObscuredInt)0;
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
    public static ObscuredInt level = (ObscuredInt)ObscuredPrefs.GetInt("PENGUINLV");
    public static ObscuredInt[] coin = new ObscuredInt[10] {(ObscuredInt)250,(ObscuredInt)500,(ObscuredInt)750,(ObscuredInt)1000,(ObscuredInt)1250,(ObscuredInt)1500,(ObscuredInt)1750,(ObscuredInt)2000,(ObscuredInt)2250,(ObscuredInt)2500 };
    public static ObscuredFloat[] speed = new ObscuredFloat[10] { (ObscuredFloat)0.51f, (ObscuredFloat)0.52f, (ObscuredFloat)0.53f, (ObscuredFloat)0.54f, (ObscuredFloat)0.55f, (ObscuredFloat)0.56f, (ObscuredFloat)0.57f, (ObscuredFloat)0.58f, (ObscuredFloat)0.59f, (ObscuredFloat)0.6f };
    public static ObscuredFloat[] realSpeed = new ObscuredFloat[10] { (ObscuredFloat)5.1f, (ObscuredFloat)5.2f, (ObscuredFloat)5.3f, (ObscuredFloat)5.4f, (ObscuredFloat)5.5f, (ObscuredFloat)5.6f, (ObscuredFloat)5.7f, (ObscuredFloat)5.8f, (ObscuredFloat)5.9f, (ObscuredFloat)6f };
    /// <summary>
    /// Every level grants the same single block; only evolving changes the count, through
    /// evolveBlockCount.
    /// </summary>
    public static ObscuredInt[] blockCount = new ObscuredInt[10] {(ObscuredInt)(1),(ObscuredInt)(1),(ObscuredInt)(1),(ObscuredInt)(1),(ObscuredInt)(1),(ObscuredInt)(1),(ObscuredInt)(1),(ObscuredInt)(1),(ObscuredInt)(1),(ObscuredInt)(1) };

    public static ObscuredInt evolveLevel = (ObscuredInt)ObscuredPrefs.GetInt("PENGUINEVOLVELV");
    /// <summary>
    /// Evolve coin cost grows linearly in steps of 13750, from 13750 to 55000.
    /// </summary>
    public static ObscuredInt[] evolveCoin = new ObscuredInt[4] {(ObscuredInt)13750,(ObscuredInt)27500,(ObscuredInt)41250,(ObscuredInt)55000};
    public static ObscuredFloat[] evolveSpeed = new ObscuredFloat[4] { (ObscuredFloat)0f, (ObscuredFloat)0.1f, (ObscuredFloat)0.2f, (ObscuredFloat)0.3f };
    public static ObscuredFloat[] evolveRealSpeed = new ObscuredFloat[4] { (ObscuredFloat)0f, (ObscuredFloat)1f, (ObscuredFloat)2f, (ObscuredFloat)3f };
    /// <summary>
    /// Stored as float although the base blockCount is int, so combining the two needs a
    /// conversion.
    /// </summary>
    public static ObscuredFloat[] evolveBlockCount = new ObscuredFloat[4] { (ObscuredFloat)0f, (ObscuredFloat)1f, (ObscuredFloat)2f, (ObscuredFloat)3f };
    /// <summary>
    /// Block cost triples each evolve step: 30, 90, 270, 810.
    /// </summary>
    public static ObscuredInt[] evolveBlock = new ObscuredInt[4] { (ObscuredInt)30,(ObscuredInt)90,(ObscuredInt)270,(ObscuredInt)810 };
    public static ObscuredInt[] evolveCristal = new ObscuredInt[4] {(ObscuredInt)10,(ObscuredInt)20,(ObscuredInt)30,(ObscuredInt)40};

    public static void LevelUp()
    {
        level++;
        ObscuredPrefs.SetInt("PENGUINLV", level);
        ObscuredPrefs.Save();
    }

    public static void LevelDown()
    {
        level = (ObscuredInt)0;
        ObscuredPrefs.SetInt("PENGUINLV", level);
        ObscuredPrefs.Save();
    }

    public static void EvolveLevelUp()
    {
        evolveLevel++;
        ObscuredPrefs.SetInt("PENGUINEVOLVELV", evolveLevel);
        ObscuredPrefs.Save();
    }
}
