/*
 * Holds the duck's upgrade tables and its two saved levels, which are read from ObscuredPrefs once
 * when the type is first used and written back with Save on every change.
 */
using CodeStage.AntiCheat.ObscuredTypes;

public struct Duck
{
    public static ObscuredInt level = ObscuredPrefs.GetInt("DUCKLV");
    /// <summary>
    /// coin[i] is 40000 × (i + 1); evolveCoin is ten times coin's first four entries.
    /// </summary>
    public static ObscuredInt[] coin = { 40000, 80000, 120000, 160000, 200000, 240000, 280000, 320000, 360000, 400000 };
    public static ObscuredInt[] duckCount = { 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 };
    public static ObscuredInt evolveLevel = ObscuredPrefs.GetInt("DUCKEVOLVELV");
    public static ObscuredInt[] evolveCoin = { 400000, 800000, 1200000, 1600000 };
    public static ObscuredInt[] evolveDuckCount = { 0, 1, 2, 3 };
    /// <summary>
    /// Each evolve step needs three times the blocks of the one before.
    /// </summary>
    public static ObscuredInt[] evolveBlock = { 400, 1200, 3600, 10800 };
    public static ObscuredInt[] evolveCristal = { 40, 80, 120, 160 };

    public static void LevelUp()
    {
        level++;
        ObscuredPrefs.SetInt("DUCKLV", level);
        ObscuredPrefs.Save();
    }

    public static void LevelDown()
    {
        level = 0;
        ObscuredPrefs.SetInt("DUCKLV", level);
        ObscuredPrefs.Save();
    }

    public static void EvolveLevelUp()
    {
        evolveLevel++;
        ObscuredPrefs.SetInt("DUCKEVOLVELV", evolveLevel);
        ObscuredPrefs.Save();
    }
}
