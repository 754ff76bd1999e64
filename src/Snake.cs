/*
 * Holds the snake mode's upgrade level and evolve level, each read from ObscuredPrefs once at
 * first use. It also keeps tables for upgrade cost, free block count, evolve cost, evolveBlock and
 * evolveCristal. LevelUp, LevelDown and EvolveLevelUp each change one field and persist it
 * immediately.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

/*
DIY Number Rule
level 首次為0
coin 每個難度不一樣
blockCount 羅盤積木數量
evolveLevel 能力所持有的確切值
*/
public struct Snake {

    public static ObscuredInt level = ObscuredPrefs.GetInt("SNAKELV"); //目前模式所具有的能力等級
    public static ObscuredInt[] coin = new ObscuredInt[] { 500, 1000, 1500, 2000, 2500, 3000, 3500, 4000, 4500, 5000 }; //每個等級對應的升級需求
	/// <summary>
	/// The value stays at 1 for the first nine positions and becomes 2 only at the tenth.
	/// </summary>
	public static ObscuredInt[] blockCount = new ObscuredInt[]{ 1, 1, 1, 1, 1, 1, 1, 1, 1, 2 };	//決定免費積木數量

	public static ObscuredInt evolveLevel = ObscuredPrefs.GetInt("SNAKEEVOLVELV"); //目前模式所具有的能力等級
	public static ObscuredInt[] evolveCoin = new ObscuredInt[]{ 27500, 55000, 82500, 110000 };
	public static ObscuredFloat[] evolveBlockCount = new ObscuredFloat[]{ 0, 1, 2, 3 };
	public static ObscuredInt[] evolveBlock = new ObscuredInt[]{ 60, 180, 540, 1500 };
	public static ObscuredInt[] evolveCristal = new ObscuredInt[] { 10, 20, 30, 40 };

    public static void LevelUp(){
		level ++;
        ObscuredPrefs.SetInt("SNAKELV", level);
		ObscuredPrefs.Save ();
	}
    public static void LevelDown() {
        level = 0;
        ObscuredPrefs.SetInt("SNAKELV", level);
        ObscuredPrefs.Save();
    }
    public static void EvolveLevelUp(){
		evolveLevel ++;
		ObscuredPrefs.SetInt ("SNAKEEVOLVELV", evolveLevel);
		ObscuredPrefs.Save ();
	}
}
