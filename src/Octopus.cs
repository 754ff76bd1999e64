/*
 * Keeps the octopus's upgrade prices, speeds and evolve costs as statics, and restores its two
 * levels from ObscuredPrefs the first time the type is used. Raising either level or resetting the
 * plain one writes the matching key and saves straight away.
 */
using CodeStage.AntiCheat.ObscuredTypes;

public struct Octopus {
  public static ObscuredInt level = ObscuredPrefs.GetInt ("OCTOPUSLV");
  /// <summary>
  /// coin[i] is 20000 × (i + 1); evolveCoin is ten times coin's first four entries.
  /// </summary>
  public static ObscuredInt[] coin = {20000, 40000, 60000, 80000, 100000, 120000, 140000, 160000, 180000, 200000};
  // OctopusCtrl: (speed[0] + evolveSpeed[1]) * 1.5 = (0.3 + 0.2) * 1.5 = 0.75.
  public static ObscuredFloat[] speed = {0.3f, 0.31f, 0.32f, 0.33f, 0.34f, 0.35f, 0.36f, 0.37f, 0.38f, 0.39f};
  /// <summary>
  /// realSpeed is ten times speed at each index: 0.39 gives 3.9.
  /// </summary>
  public static ObscuredFloat[] realSpeed = {3f, 3.1f, 3.2f, 3.3f, 3.4f, 3.5f, 3.6f, 3.7f, 3.8f, 3.9f};

  // 진화
  public static ObscuredInt evolveLevel = ObscuredPrefs.GetInt ("OCTOPUSEVOLVELV");
  public static ObscuredInt[] evolveCoin = {200000, 400000, 600000, 800000};
  public static ObscuredFloat[] evolveSpeed = {0f, 0.2f, 0.4f, 0.6f};
  public static ObscuredFloat[] evolveRealSpeed = {0f, 2f, 4f, 6f};
  /// <summary>
  /// Block costs triple per evolve step: 300, 900, 2700, 8100.
  /// </summary>
  public static ObscuredInt[] evolveBlock = {300, 900, 2700, 8100};
  public static ObscuredInt[] evolveCristal = {30, 60, 90, 120};

  // 레벨업
  public static void LevelUp() {
    level++;
    ObscuredPrefs.SetInt ("OCTOPUSLV", level);
    ObscuredPrefs.Save ();
  }

  public static void LevelDown() {
    level = 0;
    ObscuredPrefs.SetInt ("OCTOPUSLV", level);
    ObscuredPrefs.Save ();
  }

  // 진화 레벨업
  public static void EvolveLevelUp() {
    evolveLevel++;
    ObscuredPrefs.SetInt ("OCTOPUSEVOLVELV", evolveLevel);
    ObscuredPrefs.Save ();
  }
}
