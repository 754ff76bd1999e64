/*
 * Keeps the mouse's level and evolve tables as statics, with its two levels restored from
 * ObscuredPrefs on first use of the type. Every change to a level writes the matching key and
 * saves immediately, and LevelDown sets the level back to zero.
 */
using CodeStage.AntiCheat.ObscuredTypes;

public struct Mouse {
  public static ObscuredInt level = ObscuredPrefs.GetInt ("MOUSELV");
  public static ObscuredInt[] coin = {80000, 160000, 240000, 320000, 400000, 480000, 560000, 640000, 720000, 800000};
  // MouseCtrl: (speed[0] + evolveSpeed[1]) * 1.5 = (0.3 + 0.1) * 1.5 = 0.6.
  public static ObscuredFloat[] speed = {0.3f, 0.31f, 0.32f, 0.33f, 0.34f, 0.35f, 0.36f, 0.37f, 0.38f, 0.39f};
  /// <summary>
  /// realSpeed is speed scaled by ten at each index: 0.3 gives 3.
  /// </summary>
  public static ObscuredFloat[] realSpeed = {3f, 3.1f, 3.2f, 3.3f, 3.4f, 3.5f, 3.6f, 3.7f, 3.8f, 3.9f};

  // 진화
  public static ObscuredInt evolveLevel = ObscuredPrefs.GetInt ("MOUSEEVOLVELV");
  public static ObscuredInt[] evolveCoin = {800000, 1600000, 2400000, 3200000};
  public static ObscuredFloat[] evolveSpeed = {0f, 0.1f, 0.2f, 0.3f};
  /// <summary>
  /// The same tenfold scale holds between evolveRealSpeed and evolveSpeed.
  /// </summary>
  public static ObscuredFloat[] evolveRealSpeed = {0f, 1f, 2f, 3f};
  /// <summary>
  /// Blocks triple per evolve step, from 500 up to 13500.
  /// </summary>
  public static ObscuredInt[] evolveBlock = {500, 1500, 4500, 13500};
  /// <summary>
  /// Crystals rise by 50 per evolve step.
  /// </summary>
  public static ObscuredInt[] evolveCristal = {50, 100, 150, 200};

  // 레벨업
  public static void LevelUp() {
    level++;
    ObscuredPrefs.SetInt ("MOUSELV", level);
    ObscuredPrefs.Save ();
  }

  public static void LevelDown() {
    level = 0;
    ObscuredPrefs.SetInt ("MOUSELV", level);
    ObscuredPrefs.Save ();
  }

  // 진화 레벨업
  public static void EvolveLevelUp() {
    evolveLevel++;
    ObscuredPrefs.SetInt ("MOUSEEVOLVELV", evolveLevel);
    ObscuredPrefs.Save ();
  }
}
