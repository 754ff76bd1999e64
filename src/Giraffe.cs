/*
 * Keeps the giraffe mode's upgrade level, evolve level and fixed cost and stat tables in static
 * fields. The two levels are read once from ObscuredPrefs under GIRAFFELV and GIRAFFEEVOLVELV.
 * LevelUp and EvolveLevelUp add one and persist the result, while LevelDown resets the level to
 * zero and persists it, leaving the evolve level untouched.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

/*
 DIY Number Rule
 level 首次為0
 coin 每個難度不一樣
 speed 速度越快越難操作
 evolveLevel 能力所持有的確切值
 */
public struct Giraffe {
    public static ObscuredInt level = ObscuredPrefs.GetInt("GIRAFFELV"); //目前模式所具有的能力等級
    public static ObscuredInt[] coin = new ObscuredInt[] { 600, 1200, 1800, 2400, 3000, 3600, 4200, 4800, 5400, 6000 };
    public static ObscuredFloat[] speed = new ObscuredFloat[] { 0.6f, 0.61f, 0.62f, 0.63f, 0.64f, 0.65f, 0.66f, 0.67f, 0.68f, 0.69f };
    public static ObscuredFloat[] realSpeed = new ObscuredFloat[] { 6, 6.1f, 6.2f, 6.3f, 6.4f, 6.5f, 6.6f, 6.7f, 6.8f, 6.9f };
    /// <summary>
    /// Like coin, speed and realSpeed, this table has ten entries; gold grows by 20 per position,
    /// from 20 up to 200.
    /// </summary>
    public static ObscuredInt[] gold = new ObscuredInt[] { 20, 40, 60, 80, 100, 120, 140, 160, 180, 200 };
    
    public static ObscuredInt evolveLevel = ObscuredPrefs.GetInt("GIRAFFEEVOLVELV"); //目前模式所具有的能力等級
	/// <summary>
	/// The evolve costs are multiples of the first entry: 33000 times 1, 2, 3 and 4.
	/// </summary>
	public static ObscuredInt[] evolveCoin = new ObscuredInt[]{ 33000, 66000, 99000, 132000 };
	public static ObscuredFloat[] evolveSpeed = new ObscuredFloat[]{ 0, 0.2f, 0.4f, 0.6f };
	public static ObscuredFloat[] evolveRealSpeed = new ObscuredFloat[]{ 0, 2, 4, 6 };
	public static ObscuredInt[] evolveGold = new ObscuredInt[]{ 0, 200, 400, 600 };
    public static ObscuredInt[] evolveBlock = new ObscuredInt[] { 70, 210, 630, 1890 };
    public static ObscuredInt[] evolveCristal = new ObscuredInt[] { 10, 20, 30, 40 };
    
	public static void LevelUp(){
		level ++;
		ObscuredPrefs.SetInt ("GIRAFFELV", level);
		ObscuredPrefs.Save ();
	}
    public static void LevelDown(){
		level = 0;
		ObscuredPrefs.SetInt ("GIRAFFELV", level);
		ObscuredPrefs.Save ();
	}
    public static void EvolveLevelUp(){
		evolveLevel ++;
		ObscuredPrefs.SetInt ("GIRAFFEEVOLVELV", evolveLevel);
		ObscuredPrefs.Save ();
	}
}
