/*
 * Holds the bird mode's upgrade state as static values: a level and an evolve level, each loaded
 * once from ObscuredPrefs when the struct is first used, plus fixed per-level tables. Each upgrade
 * method changes the in-memory value first, then writes it back under the same key and saves, so
 * memory and storage stay matched.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

/*
level 首次為0
coin 每個難度不一樣
speed 速度越快越難操作
evolveLevel 能力所持有的確切值
*/
public struct Bird {
    public static ObscuredInt level = ObscuredPrefs.GetInt("BIRDLV"); //目前模式所具有的能力等級

    public static ObscuredInt[] coin = new ObscuredInt[] { 300, 600, 900, 1200, 1500, 1800, 2100, 2400, 2700, 3000 };
    public static ObscuredFloat[] speed = new ObscuredFloat[] { 0.7f, 0.71f, 0.72f, 0.73f, 0.74f, 0.75f, 0.76f, 0.77f, 0.78f, 0.79f };
    /// <summary>
    /// Each realSpeed entry is ten times the speed entry at the same position; for example, 0.75
    /// pairs with 7.5.
    /// </summary>
    public static ObscuredFloat[] realSpeed = new ObscuredFloat[] { 7, 7.1f, 7.2f, 7.3f, 7.4f, 7.5f, 7.6f, 7.7f, 7.8f, 7.9f };

	public static ObscuredInt evolveLevel = ObscuredPrefs.GetInt("BIRDEVOLVELV"); //目前模式所具有的能力等級
	public static ObscuredInt[] evolveCoin = new ObscuredInt[]{ 16500, 33000, 49500, 66000 };
	public static ObscuredFloat[] evolveSpeed = new ObscuredFloat[]{ 0, 0.2f, 0.4f, 0.6f };
	public static ObscuredFloat[] evolveRealSpeed = new ObscuredFloat[]{ 0, 2, 4, 6 };
    public static ObscuredInt[] evolveBlock = new ObscuredInt[] { 40, 120, 360, 1080 };
    public static ObscuredInt[] evolveCristal = new ObscuredInt[] { 10, 20, 30, 40 };
    
	public static void LevelUp(){
		level ++;
		ObscuredPrefs.SetInt ("BIRDLV", level);
		ObscuredPrefs.Save ();
	}
	public static void LevelDown(){
		level = 0;
		ObscuredPrefs.SetInt ("BIRDLV", level);
		ObscuredPrefs.Save ();
	}
	public static void EvolveLevelUp(){
		evolveLevel ++;
		ObscuredPrefs.SetInt ("BIRDEVOLVELV", evolveLevel);
		ObscuredPrefs.Save ();
	}
}
