/*
 * Holds the firefly's upgrade prices, speeds and evolve costs, along with its two levels loaded
 * from ObscuredPrefs when the type is first used. LevelUp and EvolveLevelUp add one and LevelDown
 * returns to zero, and each writes its key and saves at once.
 */
using CodeStage.AntiCheat.ObscuredTypes;

public struct Firefly
{
    public static ObscuredInt level = ObscuredPrefs.GetInt("FIREFLYLV");
    public static ObscuredInt[] coin = { 160000, 320000, 480000, 640000, 800000, 960000, 1120000, 1280000, 1440000, 1600000 };
    // FireflyCtrl: (speed[0] + evolveSpeed[1]) * 1.2 = (1 + 0.5) * 1.2 = 1.8.
    public static ObscuredFloat[] speed = { 1f, 1.01f, 1.02f, 1.03f, 1.04f, 1.05f, 1.06f, 1.07f, 1.08f, 1.09f };
    /// <summary>
    /// Each realSpeed entry is ten times the speed at the same index: 1 gives 10.
    /// </summary>
    public static ObscuredFloat[] realSpeed = { 10, 10.1f, 10.2f, 10.3f, 10.4f, 10.5f, 10.6f, 10.7f, 10.8f, 10.9f };
    public static ObscuredInt evolveLevel = ObscuredPrefs.GetInt("FIREFLYEVOLVELV");
    public static ObscuredInt[] evolveCoin = { 1600000, 3200000, 4800000, 6400000 };
    public static ObscuredFloat[] evolveSpeed = { 0, 0.5f, 1, 1.5f };
    /// <summary>
    /// evolveRealSpeed is likewise ten times evolveSpeed.
    /// </summary>
    public static ObscuredFloat[] evolveRealSpeed = { 0, 5, 10, 15 };
    /// <summary>
    /// Block costs triple per evolve step: 600, 1800, 5400, 16200.
    /// </summary>
    public static ObscuredInt[] evolveBlock = { 600, 1800, 5400, 16200 };
    public static ObscuredInt[] evolveCristal = { 60, 120, 180, 240 };

    public static void LevelUp()
    {
        level++;
        ObscuredPrefs.SetInt("FIREFLYLV", level);
        ObscuredPrefs.Save();
    }

    public static void LevelDown()
    {
        level = 0;
        ObscuredPrefs.SetInt("FIREFLYLV", level);
        ObscuredPrefs.Save();
    }

    public static void EvolveLevelUp()
    {
        evolveLevel++;
        ObscuredPrefs.SetInt("FIREFLYEVOLVELV", evolveLevel);
        ObscuredPrefs.Save();
    }
}
