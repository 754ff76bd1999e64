/*
 * Stores the monkey mode's upgrade level and evolve level, loaded from ObscuredPrefs once when the
 * struct is first touched. Alongside them sit fixed per-step tables for coin cost, speed,
 * realSpeed and persent. The three static methods each update one level field, store it under its
 * key and call Save so the change survives a restart.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

/*
 DIY Number Rule
 level 首次為0
 coin 每個難度不一樣
 percent 難度會影響controlPercent來決定吃瓜的成功機率
 speed 速度越快越難操作
 */
public struct Monkey {
    public static ObscuredInt level = ObscuredPrefs.GetInt("MONKEYLV"); //目前模式所具有的能力等級
    public static ObscuredInt[] coin = new ObscuredInt[] { 400, 800, 1200, 1600, 2000, 2400, 2800, 3200, 3600, 4000 }; //每個等級對應的升級需求
    public static ObscuredFloat[] speed = new ObscuredFloat[] { 0.6f, 0.61f, 0.62f, 0.63f, 0.64f, 0.65f, 0.66f, 0.67f, 0.68f, 0.69f };  //每個等級對應的大小
    public static ObscuredFloat[] realSpeed = new ObscuredFloat[] { 6, 6.1f, 6.2f, 6.3f, 6.4f, 6.5f, 6.6f, 6.7f, 6.8f, 6.9f };  //每個等級對應的大小
    /// <summary>
    /// Ten entries running from 1 to 10, one per position; evolvePersent is a separate four-entry
    /// run from 0 to 30.
    /// </summary>
    public static ObscuredInt[] persent = new ObscuredInt[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 };

    public static ObscuredInt evolveLevel = ObscuredPrefs.GetInt("MONKEYEVOLVELV"); //目前模式所具有的能力等級
    public static ObscuredInt[] evolveCoin = new ObscuredInt[] { 22000, 44000, 66000, 88000 };
    public static ObscuredFloat[] evolveSpeed = new ObscuredFloat[] { 0, 0.2f, 0.4f, 0.6f };
    public static ObscuredFloat[] evolveRealSpeed = new ObscuredFloat[] { 0, 2, 4, 6 };
    public static ObscuredInt[] evolvePersent = new ObscuredInt[] { 0, 10, 20, 30 };
    /// <summary>
    /// Roughly triples at each step, going from 50 to 1200.
    /// </summary>
    public static ObscuredInt[] evolveBlock = new ObscuredInt[] { 50, 150, 450, 1200 };
    public static ObscuredInt[] evolveCristal = new ObscuredInt[] { 10, 20, 30, 40 };

    public static void LevelUp(){
		level ++;
        ObscuredPrefs.SetInt("MONKEYLV", level);
		ObscuredPrefs.Save ();
	}
    public static void LevelDown(){
		level = 0;
        ObscuredPrefs.SetInt("MONKEYLV", level);
		ObscuredPrefs.Save ();
	}
    public static void EvolveLevelUp(){
		evolveLevel ++;
		ObscuredPrefs.SetInt ("MONKEYEVOLVELV", evolveLevel);
		ObscuredPrefs.Save ();
	}
}
