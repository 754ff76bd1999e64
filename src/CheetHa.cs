/*
 * Holds the cheetah's upgrade tables and two saved counters, level and evolveLevel, which are read
 * from ObscuredPrefs when the type's static fields are first set up. LevelUp and EvolveLevelUp add
 * one and write the value back. LevelDown sets level to zero. Each method saves at once, so the
 * stored key and the static field keep the same value.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using DG.Tweening;

public struct Cheetha
{
    public static ObscuredInt level = ObscuredPrefs.GetInt("CHEETHALV");
    public static ObscuredInt[] coin = { 10000, 20000, 30000, 40000, 50000, 60000, 70000, 80000, 90000, 100000 };
    public static ObscuredFloat[] realSpeed = { 21, 21.2f, 21.4f, 21.6f, 21.8f, 22, 22.2f, 22.4f, 22.6f, 22.8f };
    public static ObscuredFloat[] speed = { 2.1f, 2.12f, 2.14f, 2.16f, 2.18f, 2.2f, 2.22f, 2.24f, 2.26f, 2.28f };
    public static ObscuredInt evolveLevel = ObscuredPrefs.GetInt("CHEETHAEVOLVELV");
    public static ObscuredInt[] evolveCoin = { 100000, 200000, 300000, 400000 };
    public static ObscuredFloat[] evolveSpeed = { 0, 0.2f, 0.4f, 0.6f };
    public static ObscuredFloat[] evolveRealSpeed = { 0, 2, 4, 6 };
    public static ObscuredInt[] evolveBlock = { 200, 600, 1800, 5400 };
    public static ObscuredInt[] evolveCristal = { 20, 40, 60, 80 };

    public static void LevelUp()
    {
        level++;
        ObscuredPrefs.SetInt("CHEETHALV", level);
        ObscuredPrefs.Save();
    }

    public static void LevelDown()
    {
        // Resets straight to zero rather than stepping down by one.
        level = 0;
        ObscuredPrefs.SetInt("CHEETHALV", level);
        ObscuredPrefs.Save();
    }

    public static void EvolveLevelUp()
    {
        evolveLevel++;
        ObscuredPrefs.SetInt("CHEETHAEVOLVELV", evolveLevel);
        ObscuredPrefs.Save();
    }
}
