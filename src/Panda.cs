/*
 * Keeps the panda's upgrade tables and its saved level and evolve level, which are loaded from
 * ObscuredPrefs under the PANDA keys. LevelUp, LevelDown and EvolveLevelUp change the static
 * field, store it under the same key and save straight away.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using DG.Tweening;

public struct Panda
{
    public static ObscuredInt level = ObscuredPrefs.GetInt("PANDALV");
    public static ObscuredInt[] coin = { 1100, 2200, 3300, 4400, 5500, 6600, 7700, 8800, 9900, 11000 };
    public static ObscuredInt[] blockCount = { 1, 1, 1, 1, 1, 1, 1, 1, 1, 2 };
    /// <summary>
    /// Falls by 0.1 per entry, from 10 at the first to 9.1 at the tenth.
    /// </summary>
    public static ObscuredFloat[] cooltime = { 10f, 9.9f, 9.8f, 9.7f, 9.6f, 9.5f, 9.4f, 9.3f, 9.2f, 9.1f };
    public static ObscuredInt evolveLevel = ObscuredPrefs.GetInt("PANDAEVOLVELV");
    public static ObscuredInt[] evolveCoin = { 60000, 120000, 180000, 240000 };
    public static ObscuredInt[] evolveBlock = { 100, 300, 900, 2700 };
    public static ObscuredInt[] evolveCristal = { 10, 20, 30, 40 };
    public static ObscuredInt[] evolveBlockCount = { 0, 1, 2, 3};
    /// <summary>
    /// Has four entries like the other evolve tables, starting at zero and rising by 0.5 each step.
    /// </summary>
    public static ObscuredFloat[] evolveCooltime = { 0, 0.5f, 1, 1.5f};

    public static void LevelUp()
    {
        level++;
        ObscuredPrefs.SetInt("PANDALV", level);
        ObscuredPrefs.Save();
    }

    public static void LevelDown()
    {
        level = 0;
        ObscuredPrefs.SetInt("PANDALV", level);
        ObscuredPrefs.Save();
    }

    public static void EvolveLevelUp()
    {
        evolveLevel++;
        ObscuredPrefs.SetInt("PANDAEVOLVELV", evolveLevel);
        ObscuredPrefs.Save();
    }

}
