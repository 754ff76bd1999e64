/*
 * Keeps the cow's stats as static tables indexed by two persisted counters, level and evolveLevel,
 * loaded from ObscuredPrefs when the type is first used. LevelUp and EvolveLevelUp each raise one
 * counter and save it at once, while LevelDown sets the base level back to 0.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public struct Cow {
  public static ObscuredInt level = ObscuredPrefs.GetInt ("COWLV");
  /// <summary>
  /// Ten entries each, so level indexes 0 to 9 in these tables.
  /// </summary>
  public static ObscuredInt[] coin = {320000, 640000, 960000, 1280000, 1600000, 1920000, 2240000, 2560000, 2880000, 3200000};
  public static ObscuredFloat[] speed = {0.3f, 0.31f, 0.32f, 0.33f, 0.34f, 0.35f, 0.36f, 0.37f, 0.38f, 0.39f};
  /// <summary>
  /// Each entry is ten times the matching speed entry, e.g. 0.35 becomes 3.5.
  /// </summary>
  public static ObscuredFloat[] realSpeed = {3f, 3.1f, 3.2f, 3.3f, 3.4f, 3.5f, 3.6f, 3.7f, 3.8f, 3.9f};
  public static ObscuredInt[] persent = {11, 12, 13, 14, 15, 16, 17, 18, 19, 20};

  // 진화
  public static ObscuredInt evolveLevel = ObscuredPrefs.GetInt ("COWEVOLVELV");
  /// <summary>
  /// Four entries each, so evolveLevel indexes 0 to 3.
  /// </summary>
  public static ObscuredInt[] evolveCoin = {3200000, 6400000, 9600000, 12800000};
  public static ObscuredFloat[] evolveSpeed = {0f, 0.1f, 0.2f, 0.3f};
  public static ObscuredFloat[] evolveRealSpeed = {0f, 1f, 2f, 3f}; // 실제로 표시되는 값
  public static ObscuredInt[] evolvePersent = {0, 10, 20, 30};
  public static ObscuredInt[] evolveBlock = {700, 2100, 6300, 16900};
  public static ObscuredInt[] evolveCristal = {70, 140, 210, 280}; // 진화에 필요한 수정

  // 레벨업
  public static void LevelUp() {
    level++;
    // Written and saved right away so the new level survives a restart.
    ObscuredPrefs.SetInt ("COWLV", level);
    ObscuredPrefs.Save ();
  }

  public static void LevelDown() {
    level = 0;
    ObscuredPrefs.SetInt ("COWLV", level);
    ObscuredPrefs.Save ();
  }

  // 진화 레벨업
  public static void EvolveLevelUp() {
    evolveLevel++;
    ObscuredPrefs.SetInt ("COWEVOLVELV", evolveLevel);
    ObscuredPrefs.Save ();
  }
}
