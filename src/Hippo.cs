/*
 * Holds the hippo's upgrade tables plus its level and evolve level counters, which are read from
 * ObscuredPrefs under the HIPPO keys. LevelUp and EvolveLevelUp add one, and LevelDown sets level
 * to zero. Each of them writes and saves the new value at once.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using DG.Tweening;

public struct Hippo
{
    public static ObscuredInt level = ObscuredPrefs.GetInt("HIPPOLV");
    public static ObscuredInt[] coin = { 700, 1400, 2100, 2800, 3500, 4200, 4900, 5600, 6300, 7000 };
    public static ObscuredInt[] blockCount = { 1, 1, 1, 1, 1, 1, 1, 1, 1, 2 };
    /// <summary>
    /// Each entry and the matching blockCount entry add up to seven, for example 1 + 6 in the first
    /// nine slots and 2 + 5 in the last.
    /// </summary>
    public static ObscuredInt[] trueBlockCount = { 6, 6, 6, 6, 6, 6, 6, 6, 6, 5 };
    public static ObscuredInt evolveLevel = ObscuredPrefs.GetInt("HIPPOEVOLVELV");
    public static ObscuredInt[] evolveCoin = { 38500, 77000, 115500, 154000 };
    public static ObscuredInt[] evolveBlockCount = { 0, 1, 2, 3};
    public static ObscuredInt[] evolveBlock = { 80, 240, 720, 2100 };
    public static ObscuredInt[] evolveCristal = { 10, 20, 30, 40};

    public static void LevelUp()
    {
        level++;
        ObscuredPrefs.SetInt("HIPPOLV", level);
        ObscuredPrefs.Save();
    }

    public static void LevelDown()
    {
        level = 0;
        ObscuredPrefs.SetInt("HIPPOLV", level);
        ObscuredPrefs.Save();
    }

    public static void EvolveLevelUp()
    {
        evolveLevel++;
        ObscuredPrefs.SetInt("HIPPOEVOLVELV", evolveLevel);
        ObscuredPrefs.Save();
    }

}
