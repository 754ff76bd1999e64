/*
 * Keeps the elephant's upgrade tables with its saved level and evolve level, which are loaded from
 * ObscuredPrefs under the ELEPHANT keys on first use. Each method changes the static field, writes
 * it under the same key and saves at once. LevelDown clears level to zero.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using DG.Tweening;

public struct Elephant
{
    public static ObscuredInt level = ObscuredPrefs.GetInt("ELEPHANTLV");
    public static ObscuredInt[] coin = { 900, 1800, 2700, 3600, 4500, 5400, 6300, 7200, 8100, 9000 };
    public static ObscuredFloat[] speed = { 1f, 1.005f, 1.01f, 1.015f, 1.02f, 1.025f, 1.03f, 1.035f, 1.04f, 1.045f };
    /// <summary>
    /// Unlike speed, which grows by 0.005 a step, this grows by 0.2 a step, from 9 to 10.8.
    /// </summary>
    public static ObscuredFloat[] realSpeed = { 9, 9.2f, 9.4f, 9.6f, 9.8f, 10f, 10.2f, 10.4f, 10.6f, 10.8f };
    public static ObscuredInt evolveLevel = ObscuredPrefs.GetInt("ELEPHANTEVOLVELV");
    public static ObscuredInt[] evolveCoin = { 50000, 100000, 150000, 200000 };
    public static ObscuredFloat[] evolveSpeed = { 0, 0.05f, 0.1f, 0.15f };
    public static ObscuredFloat[] evolveRealSpeed = { 0, 2, 4, 6 };
    /// <summary>
    /// Each step roughly triples: 90, 270, 810, 2400.
    /// </summary>
    public static ObscuredInt[] evolveBlock = { 90, 270, 810, 2400 };
    public static ObscuredInt[] evolveCristal = { 10, 20, 30, 40 };

    public static void LevelUp()
    {
        level++;
        ObscuredPrefs.SetInt("ELEPHANTLV", level);
        ObscuredPrefs.Save();
    }

    public static void LevelDown()
    {
        level = 0;
        ObscuredPrefs.SetInt("ELEPHANTLV", level);
        ObscuredPrefs.Save();
    }

    public static void EvolveLevelUp()
    {
        evolveLevel++;
        ObscuredPrefs.SetInt("ELEPHANTEVOLVELV", evolveLevel);
        ObscuredPrefs.Save();
    }

}
