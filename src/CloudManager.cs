/*
 * Backs up and restores a fixed set of ObscuredPrefs values through Google Play Games saved games.
 * BtnSave flattens those values into '@'-separated 'TYPE#KEY#VALUE' entries and wraps them in a
 * GameData string with a header and a playing time. That string then goes through the slot picker,
 * the open callback and the commit callback. BtnLoad goes through the same picker and open
 * callbacks, reads the bytes back, parses them into GameData, and writes each entry back into
 * ObscuredPrefs before reloading the title scene. The isSaving flag is set before the picker
 * opens, and each later callback reads it to choose between the save and load branches. The popup
 * button and raycaster stay locked while a request runs and are released when it ends.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;
using UnityEngine.SocialPlatforms;
using CodeStage.AntiCheat.ObscuredTypes;
using System.Text;

public class CloudManager : MonoBehaviour {

	/// <summary>
	/// Holds the serialized payload and a running playing-time clock. Its text form is
	/// HEADER:data:milliseconds, and FromString reads it back by splitting on ':' into three
	/// fields.
	/// </summary>
	public class GameData
	{
		/// <summary>
		/// FromString checks the first ':' field against this with StartsWith and rejects text that
		/// does not begin with it.
		/// </summary>
		private static readonly string HEADER = "GDv1";

		/// <summary>
		/// Holds the playing time accumulated before loadedTime. TotalPlayingTime adds the
		/// wall-clock time that has passed since loadedTime each time it is read.
		/// </summary>
		private TimeSpan playingTime;
		private DateTime loadedTime;

		private string data;
		/// <summary>
		/// Human-readable status. The Data setter appends ', modified' to it, and the cloud
		/// callbacks overwrite it at each step.
		/// </summary>
		private string state;

		/// <summary>
		/// Starts with zero accumulated time and the clock set to now, so TotalPlayingTime is about
		/// zero right after construction.
		/// </summary>
		public GameData(string _initData) {
			data = _initData;
			state = "Initialized, modified";
			playingTime = new TimeSpan();
			loadedTime = DateTime.Now;
		}

		/// <summary>
		/// Gets the total playing time for this save file.
		/// </summary>
		/// <value>The total playing time.</value>
		public TimeSpan TotalPlayingTime {
			get {
				// If a load set playingTime to 60 s and 30 s have passed since loadedTime, the
				// result is 90 s.
				TimeSpan ts = DateTime.Now.Subtract (loadedTime);
				return playingTime.Add (ts);
			}
		}

		/// <summary>
		/// Convert the GameData object to a string form for serialization.
		/// </summary>
		public override string ToString ()
		{
			// For data 'X' and 90 s of play the result is 'GDv1:X:90000'. The milliseconds are a
			// double, so a fractional part may appear.
			string s = HEADER;
			s += ":" + data;
			s += ":" + TotalPlayingTime.TotalMilliseconds;
			return s;
		}

		/// <summary>
		/// Convert the GameData object to an ASCII encoded set of bytes
		/// for serialization.
		/// </summary>
		public byte[] ToBytes()
		{
			// Uses the same Encoding.Default as FromBytes, so on one platform the two calls form a
			// matching pair.
			return Encoding.Default.GetBytes (ToString ());
		}

		/// <summary>
		/// Converts a set of bytes into the appropriate GameData instance. 
		/// </summary>
		/// <param name="bytes">The raw bytes from serialized data.</param>
		public static GameData FromBytes(byte[] bytes)
		{
			return FromString (Encoding.Default.GetString (bytes));
		}

		/// <summary>
		/// Converts a string into the appropriate GameData instance, assumed to
		/// be serialized data.
		/// </summary>
		/// <param name="_s">The data to parse.</param>
		public static GameData FromString(string _s) 
		{
			// On a bad header this placeholder is returned unchanged, with Data 'initializing from
			// string'. If it is passed to ValueCut, it splits into one entry whose type matches no
			// case, so no pref changes.
			GameData result = new GameData ("initializing from string");
			String[] parts = _s.Split (':');

			if (!parts [0].StartsWith (HEADER)) {
				Debug.LogError ("Failed to parse game data from: " + _s);
				return result;
			}

			// Takes the text between the first and second ':'.
			result.data = parts [1];
			double dTimeMillis = double.Parse (parts [2]);
			// A negative stored time is clamped to zero. The clock restarts at load, so
			// TotalPlayingTime continues from the saved value.
			result.playingTime = TimeSpan.FromMilliseconds (dTimeMillis > 0 ? dTimeMillis : 0);
			result.loadedTime = DateTime.Now;
			result.state = "Loaded successfully";

			return result;
		}

		//  Accessors

		public string Data { 
			get { 
				return data; 
			} 
			set { 
				data = value; 
				// Each assignment appends, so two writes after construction give 'Initialized,
				// modified, modified, modified'.
				state += ", modified"; 
			}
		}

		public string State {
			get {
				return state;
			}
			set {
				state = value;
			}
		}
	}


    /// <summary>
    /// Turned off while a cloud request is in flight so the canvas ignores input, and turned back
    /// on when the request finishes.
    /// </summary>
    public GraphicRaycaster gr;
	/// <summary>
	/// Replaced on every StartBtn call and on a successful load. The save path fills in its Data
	/// just before showing the slot picker.
	/// </summary>
	private GameData currentGame;
    /// <summary>
    /// BtnLoad and BtnSave set this before the picker opens. SavedGameSelected and SavedGameOpened
    /// read it to pick the save or load branch.
    /// </summary>
    private bool isSaving;

    /// <summary>
    /// Status popup shown once a slot is chosen. cloudNotice is disabled while a request runs and
    /// re-enabled by CloudNoticeEnd.
    /// </summary>
    public GameObject cloudNoticePopup;
    public Button cloudNotice;
    public Text cloudNoticeText;

    /// <summary>
    /// Hides the popup only. The raycaster and the button state are left unchanged.
    /// </summary>
    public void CloudNoticePopupOff()
    {
        cloudNoticePopup.SetActive(false);
    }

    void Start ()
    {
		// Sets up the platform and starts sign-in as soon as the component starts.
		StartBtn ();
	}

	/// <summary>
	/// Also runs at the start of BtnLoad and BtnSave, so each button press rebuilds currentGame and
	/// repeats platform setup and sign-in. Authenticate reports through its callback, so the caller
	/// carries on before the result is known.
	/// </summary>
	public void StartBtn() {
		currentGame = new GameData("New game");
		//Unity에서 Google Play Games 로그인에 필요한 구현을 상대적으로 쉽게 할수 있는 라이브러리
		PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder ().EnableSavedGames ().Build ();
		// InitializeInstance has to come before Activate so that the saved-games configuration is
		// in place when the platform becomes Social.Active. The casts in BtnLoad and BtnSave
		// depend on that.
		PlayGamesPlatform.InitializeInstance (config);
		PlayGamesPlatform.Activate ();
		PlayGamesPlatform.DebugLogEnabled = false;
		PlayGamesPlatform.Instance.Authenticate( (bool _success) => {
            if(_success)
            {
                // Overwrites the whole state, including any earlier ', modified' suffixes.
                currentGame.State = "Authenticated";
            }
            else
            {
                Debug.LogWarning("Authentication failed!");
            }
            
        });
    }

	public void BtnLoad () {
			StartBtn ();
			// Set after StartBtn and before the picker opens, so SavedGameSelected and
			// SavedGameOpened take the load branch. The picker shows at most two slots and offers
			// neither creating nor deleting slots.
			isSaving = false;
			((PlayGamesPlatform)Social.Active).SavedGame.ShowSelectSavedGameUI ("Select Slot to Load", 2, false, false, SavedGameSelected);

	}

	public void BtnSave () {
		// StartBtn has to run first because it replaces currentGame; any Data set before it would
		// be lost. The new GameData's clock starts here, so the saved play time counts from this
		// press.
		StartBtn ();
		currentGame.Data = ValueAdd ().ToString();
        // Here the picker allows both creating a new slot and deleting one, again showing at most
        // two slots.
        isSaving = true;
		((PlayGamesPlatform)Social.Active).SavedGame.ShowSelectSavedGameUI ("Select Slot to Save", 2, true, true, SavedGameSelected);
	
	}




    /// <summary>
    /// Reads each key from ObscuredPrefs, using the stated default where one is passed and the
    /// library default otherwise. The entries are joined as 'TYPE#KEY#VALUE' separated by '@'. For
    /// example, 120 coins and an unset GREENSPEEDPRICE give
    /// 'LONG#COINCOUNT#120@LONG#GREENSPEEDPRICE#5@...'. Keys listed more than once are read from
    /// the same store each time, so every copy holds the same value.
    /// </summary>
    string ValueAdd()
    {

        // The first entry has no leading '@', so splitting on '@' produces no empty entry.
        string d = "LONG#COINCOUNT#" + ObscuredPrefs.GetLong("COINCOUNT").ToString();
        d += "@LONG#GREENSPEEDPRICE#" + ObscuredPrefs.GetLong("GREENSPEEDPRICE", 5).ToString();
        d += "@INT#LEGENDBLOCKMOUSE#" + ObscuredPrefs.GetInt("LEGENDBLOCKMOUSE").ToString();
        d += "@INT#PIG#" + ObscuredPrefs.GetInt("PIG").ToString();
        d += "@INT#CRISTALCOUNT#" + ObscuredPrefs.GetInt("CRISTALCOUNT").ToString();
        d += "@INT#RABBIT#" + ObscuredPrefs.GetInt("RABBIT").ToString();
        d += "@INT#GRAYCOUNT#" + ObscuredPrefs.GetInt("GRAYCOUNT").ToString();
        d += "@INT#NAVYCOUNT#" + ObscuredPrefs.GetInt("NAVYCOUNT").ToString();
        d += "@INT#PENGUIN#" + ObscuredPrefs.GetInt("PENGUIN").ToString();
        d += "@INT#REVIEW#" + ObscuredPrefs.GetInt("REVIEW").ToString();
        d += "@INT#REDCOUNT#" + ObscuredPrefs.GetInt("REDCOUNT").ToString();
        d += "@INT#BIRD#" + ObscuredPrefs.GetInt("BIRD").ToString();
        d += "@INT#BROWNCOUNT#" + ObscuredPrefs.GetInt("BROWNCOUNT").ToString();
        d += "@INT#MONKEY#" + ObscuredPrefs.GetInt("MONKEY").ToString();
        d += "@INT#GREENCOUNT#" + ObscuredPrefs.GetInt("GREENCOUNT").ToString();
        d += "@INT#SNAKE#" + ObscuredPrefs.GetInt("SNAKE").ToString();
        d += "@INT#YELLOWCOUNT#" + ObscuredPrefs.GetInt("YELLOWCOUNT").ToString();
        d += "@INT#GIRAFFE#" + ObscuredPrefs.GetInt("GIRAFFE").ToString();
        d += "@INT#BLUECOUNT#" + ObscuredPrefs.GetInt("BLUECOUNT").ToString();
        d += "@INT#HIPPO#" + ObscuredPrefs.GetInt("HIPPO").ToString();
        d += "@INT#PURPLECOUNT#" + ObscuredPrefs.GetInt("PURPLECOUNT").ToString();
        d += "@INT#ELEPHANT#" + ObscuredPrefs.GetInt("ELEPHANT").ToString();
        d += "@INT#WHITECOUNT#" + ObscuredPrefs.GetInt("WHITECOUNT").ToString();
        d += "@INT#PANDA#" + ObscuredPrefs.GetInt("PANDA").ToString();
        d += "@INT#BROWNYELLOWCOUNT#" + ObscuredPrefs.GetInt("BROWNYELLOWCOUNT").ToString();
        d += "@INT#CHEETHA#" + ObscuredPrefs.GetInt("CHEETHA").ToString();
        d += "@INT#REDORANGECOUNT#" + ObscuredPrefs.GetInt("REDORANGECOUNT").ToString();
        d += "@INT#OCTOPUS#" + ObscuredPrefs.GetInt("OCTOPUS").ToString();
        d += "@INT#WHITEYELLOWCOUNT#" + ObscuredPrefs.GetInt("WHITEYELLOWCOUNT").ToString();
        d += "@INT#PINKGRAYCOUNT#" + ObscuredPrefs.GetInt("PINKGRAYCOUNT").ToString();
        d += "@INT#MOUSE#" + ObscuredPrefs.GetInt("MOUSE").ToString();
        d += "@INT#GREENREDCOUNT#" + ObscuredPrefs.GetInt("GREENREDCOUNT").ToString();
        d += "@INT#FIREFLY#" + ObscuredPrefs.GetInt("FIREFLY").ToString();
        d += "@INT#GRAYBROWNCOUNT#" + ObscuredPrefs.GetInt("GRAYBROWNCOUNT").ToString();
        d += "@INT#COW#" + ObscuredPrefs.GetInt("COW").ToString();
        d += "@INT#PINKCOUNT#" + ObscuredPrefs.GetInt("PINKCOUNT").ToString();
        d += "@INT#DUCK#" + ObscuredPrefs.GetInt("DUCK").ToString();
        d += "@INT#LEGENDBLOCKDUCK#" + ObscuredPrefs.GetInt("LEGENDBLOCKDUCK").ToString();
        d += "@INT#YELLOWPLAYER#" + ObscuredPrefs.GetInt("YELLOWPLAYER").ToString();
        d += "@INT#CART#" + ObscuredPrefs.GetInt("CART").ToString();
        d += "@INT#LEGENDBLOCKCRISTAL#" + ObscuredPrefs.GetInt("LEGENDBLOCKCRISTAL").ToString();
        d += "@INT#YELLOWPLAYER#" + ObscuredPrefs.GetInt("YELLOWPLAYER").ToString();
        d += "@INT#BLOCKSELLCOLOR#" + ObscuredPrefs.GetInt("BLOCKSELLCOLOR").ToString();
        d += "@INT#INTRO#" + ObscuredPrefs.GetInt("INTRO").ToString();
        d += "@INT#LEGENDBLOCKBIRD#" + ObscuredPrefs.GetInt("LEGENDBLOCKBIRD").ToString();
        d += "@INT#LEGENDBLOCKPIG#" + ObscuredPrefs.GetInt("LEGENDBLOCKPIG").ToString();
        d += "@INT#LEGENDBLOCKGIRAFFE#" + ObscuredPrefs.GetInt("LEGENDBLOCKGIRAFFE").ToString();
        d += "@INT#BLOCKCHANGECOLOR#" + ObscuredPrefs.GetInt("BLOCKCHANGECOLOR").ToString();
        d += "@INT#TUTORIAL#" + ObscuredPrefs.GetInt("TUTORIAL", 1).ToString();
        d += "@INT#LEGENDBLOCKHIPPO#" + ObscuredPrefs.GetInt("LEGENDBLOCKHIPPO").ToString();
        d += "@INT#CLOUDCOUNT#" + ObscuredPrefs.GetInt("CLOUDCOUNT").ToString();
        d += "@INT#LEGENDBLOCKCLOUD#" + ObscuredPrefs.GetInt("LEGENDBLOCKCLOUD").ToString();
        d += "@INT#CLOUDSHILD#" + ObscuredPrefs.GetInt("CLOUDSHILD").ToString();
        d += "@INT#LEGENDBLOCKMONKEY#" + ObscuredPrefs.GetInt("LEGENDBLOCKMONKEY").ToString();
        d += "@INT#applebear#" + ObscuredPrefs.GetInt("applebear").ToString();
        d += "@INT#mouseduck#" + ObscuredPrefs.GetInt("mouseduck").ToString();
        d += "@INT#unity#" + ObscuredPrefs.GetInt("unity").ToString();
        d += "@INT#green#" + ObscuredPrefs.GetInt("green").ToString();
        d += "@INT#peanutmom#" + ObscuredPrefs.GetInt("peanutmom").ToString();
        d += "@INT#thankyou#" + ObscuredPrefs.GetInt("thankyou").ToString();
        d += "@INT#shuriken#" + ObscuredPrefs.GetInt("shuriken").ToString();
        d += "@INT#cheetha#" + ObscuredPrefs.GetInt("cheetha").ToString();
        d += "@INT#LEGENDBLOCKCOW#" + ObscuredPrefs.GetInt("LEGENDBLOCKCOW").ToString();
        d += "@INT#LEGENDBLOCKPENGUIN#" + ObscuredPrefs.GetInt("LEGENDBLOCKPENGUIN").ToString();
        d += "@INT#LEGENDBLOCKRABBIT#" + ObscuredPrefs.GetInt("LEGENDBLOCKRABBIT").ToString();
        d += "@INT#LEGENDBLOCKSNAKE#" + ObscuredPrefs.GetInt("LEGENDBLOCKSNAKE").ToString();
        d += "@INT#LEGENDBLOCKFIREFLY#" + ObscuredPrefs.GetInt("LEGENDBLOCKFIREFLY").ToString();
        d += "@INT#TOY1#" + ObscuredPrefs.GetInt("TOY1").ToString();
        d += "@INT#TOY2#" + ObscuredPrefs.GetInt("TOY2").ToString();
        d += "@INT#TOY3#" + ObscuredPrefs.GetInt("TOY3").ToString();
        d += "@INT#TOY4#" + ObscuredPrefs.GetInt("TOY4").ToString();
        d += "@INT#TOY5#" + ObscuredPrefs.GetInt("TOY5").ToString();
        d += "@INT#MILEAGE#" + ObscuredPrefs.GetInt("MILEAGE").ToString();
        d += "@INT#YELLOWPLAYERPRICE#" + ObscuredPrefs.GetInt("YELLOWPLAYERPRICE", 1).ToString();
        d += "@INT#BLUEPLAYER#" + ObscuredPrefs.GetInt("BLUEPLAYER").ToString();
        d += "@INT#BLUEPLAYERPRICE#" + ObscuredPrefs.GetInt("BLUEPLAYERPRICE", 3).ToString();
        d += "@INT#BLOCKPLUSPRICE#" + ObscuredPrefs.GetInt("BLOCKPLUSPRICE").ToString();
        d += "@INT#BLACKPLAYER#" + ObscuredPrefs.GetInt("BLACKPLAYER").ToString();
        d += "@INT#BLACKPLAYERPRICE#" + ObscuredPrefs.GetInt("BLACKPLAYERPRICE", 5).ToString();
        d += "@INT#SUNPRICE#" + ObscuredPrefs.GetInt("SUNPRICE", 100).ToString();
        d += "@INT#LEGENDBLOCKMONKEY#" + ObscuredPrefs.GetInt("LEGENDBLOCKMONKEY").ToString();
        d += "@INT#LEGENDBLOCKSNAKE#" + ObscuredPrefs.GetInt("LEGENDBLOCKSNAKE").ToString();
        d += "@INT#LEGENDBLOCKGIRAFFE#" + ObscuredPrefs.GetInt("LEGENDBLOCKGIRAFFE").ToString();
        d += "@INT#LEGENDBLOCKHIPPO#" + ObscuredPrefs.GetInt("LEGENDBLOCKHIPPO").ToString();
        d += "@INT#LEGENDBLOCKELEPHANT#" + ObscuredPrefs.GetInt("LEGENDBLOCKELEPHANT").ToString();
        d += "@INT#LEGENDBLOCKPANDA#" + ObscuredPrefs.GetInt("LEGENDBLOCKPANDA").ToString();
        d += "@INT#LEGENDBLOCKCHEETHA#" + ObscuredPrefs.GetInt("LEGENDBLOCKCHEETHA").ToString();
        d += "@INT#LEGENDBLOCKOCTOPUS#" + ObscuredPrefs.GetInt("LEGENDBLOCKOCTOPUS").ToString();
        d += "@INT#LEGENDBLOCKDUCK#" + ObscuredPrefs.GetInt("LEGENDBLOCKDUCK").ToString();
        d += "@INT#LEGENDBLOCKMOUSE#" + ObscuredPrefs.GetInt("LEGENDBLOCKMOUSE").ToString();
        d += "@INT#LEGENDBLOCKFIREFLY#" + ObscuredPrefs.GetInt("LEGENDBLOCKFIREFLY").ToString();
        d += "@INT#LEGENDBLOCKCOW#" + ObscuredPrefs.GetInt("LEGENDBLOCKCOW").ToString();
        d += "@INT#LEGENDBLOCKCLOUD#" + ObscuredPrefs.GetInt("LEGENDBLOCKCLOUD").ToString();
        d += "@INT#LEGENDBLOCKTV#" + ObscuredPrefs.GetInt("LEGENDBLOCKTV").ToString();
        d += "@INT#LEGENDBLOCKDOUBLE#" + ObscuredPrefs.GetInt("LEGENDBLOCKDOUBLE").ToString();
        d += "@INT#LEGENDBLOCKTIME#" + ObscuredPrefs.GetInt("LEGENDBLOCKTIME").ToString();
        d += "@INT#LEGENDBLOCKRAINBOW#" + ObscuredPrefs.GetInt("LEGENDBLOCKRAINBOW").ToString();
        d += "@INT#LEGENDBLOCKCRISTAL#" + ObscuredPrefs.GetInt("LEGENDBLOCKCRISTAL").ToString();
        d += "@INT#ENDING#" + ObscuredPrefs.GetInt("ENDING").ToString();
        d += "@INT#PIGLV#" + ObscuredPrefs.GetInt("PIGLV").ToString();
        d += "@INT#PIGEVOLVELV#" + ObscuredPrefs.GetInt("PIGEVOLVELV").ToString();
        d += "@INT#RABBITLV#" + ObscuredPrefs.GetInt("RABBITLV").ToString();
        d += "@INT#RABBITEVOLVELV#" + ObscuredPrefs.GetInt("RABBITEVOLVELV").ToString();
        d += "@INT#PENGUINLV#" + ObscuredPrefs.GetInt("PENGUINLV").ToString();
        d += "@INT#PENGUINEVOLVELV#" + ObscuredPrefs.GetInt("PENGUINEVOLVELV").ToString();
        d += "@INT#BIRDLV#" + ObscuredPrefs.GetInt("BIRDLV").ToString();
        d += "@INT#BIRDEVOLVELV#" + ObscuredPrefs.GetInt("BIRDEVOLVELV").ToString();
        d += "@INT#MONKEYLV#" + ObscuredPrefs.GetInt("MONKEYLV").ToString();
        d += "@INT#MONKEYEVOLVELV#" + ObscuredPrefs.GetInt("MONKEYEVOLVELV").ToString();
        d += "@INT#SNAKELV#" + ObscuredPrefs.GetInt("SNAKELV").ToString();
        d += "@INT#SNAKEEVOLVELV#" + ObscuredPrefs.GetInt("SNAKEEVOLVELV").ToString();
        d += "@INT#GIRAFFELV#" + ObscuredPrefs.GetInt("GIRAFFELV").ToString();
        d += "@INT#GIRAFFEEVOLVELV#" + ObscuredPrefs.GetInt("GIRAFFEEVOLVELV").ToString();
        d += "@INT#HIPPOLV#" + ObscuredPrefs.GetInt("HIPPOLV").ToString();
        d += "@INT#HIPPOEVOLVELV#" + ObscuredPrefs.GetInt("HIPPOEVOLVELV").ToString();
        d += "@INT#ELEPHANTLV#" + ObscuredPrefs.GetInt("ELEPHANTLV").ToString();
        d += "@INT#ELEPHANTEVOLVELV#" + ObscuredPrefs.GetInt("ELEPHANTEVOLVELV").ToString();
        d += "@INT#PANDALV#" + ObscuredPrefs.GetInt("PANDALV").ToString();
        d += "@INT#PANDAEVOLVELV#" + ObscuredPrefs.GetInt("PANDAEVOLVELV").ToString();
        d += "@INT#CHEETHALV#" + ObscuredPrefs.GetInt("CHEETHALV").ToString();
        d += "@INT#CHEETHAEVOLVELV#" + ObscuredPrefs.GetInt("CHEETHAEVOLVELV").ToString();
        d += "@INT#OCTOPUSLV#" + ObscuredPrefs.GetInt("OCTOPUSLV").ToString();
        d += "@INT#OCTOPUSEVOLVELV#" + ObscuredPrefs.GetInt("OCTOPUSEVOLVELV").ToString();
        d += "@INT#DUCKLV#" + ObscuredPrefs.GetInt("DUCKLV").ToString();
        d += "@INT#DUCKEVOLVELV#" + ObscuredPrefs.GetInt("DUCKEVOLVELV").ToString();
        d += "@INT#MOUSELV#" + ObscuredPrefs.GetInt("MOUSELV").ToString();
        d += "@INT#MOUSEEVOLVELV#" + ObscuredPrefs.GetInt("MOUSEEVOLVELV").ToString();
        d += "@INT#FIREFLYLV#" + ObscuredPrefs.GetInt("FIREFLYLV").ToString();
        d += "@INT#FIREFLYEVOLVELV#" + ObscuredPrefs.GetInt("FIREFLYEVOLVELV").ToString();
        d += "@INT#COWLV#" + ObscuredPrefs.GetInt("COWLV").ToString();
        d += "@INT#COWEVOLVELV#" + ObscuredPrefs.GetInt("COWEVOLVELV").ToString();
        d += "@INT#QUALITY#" + ObscuredPrefs.GetInt("QUALITY", 1).ToString();
        d += "@INT#ADDMOBCLICK#" + ObscuredPrefs.GetInt("ADDMOBCLICK").ToString();
        d += "@INT#BUSTER#" + ObscuredPrefs.GetInt("BUSTER").ToString();
        d += "@INT#GOLDBLOCK#" + ObscuredPrefs.GetInt("GOLDBLOCK").ToString();
        d += "@INT#CRISTALADSTIME#" + ObscuredPrefs.GetInt("CRISTALADSTIME", 300).ToString();
        d += "@INT#CRISTALADS#" + ObscuredPrefs.GetInt("CRISTALADS").ToString();
        d += "@INT#GOLDADSTIME#" + ObscuredPrefs.GetInt("GOLDADSTIME", 300).ToString();
        d += "@INT#GOLDADS#" + ObscuredPrefs.GetInt("GOLDADS").ToString();
        d += "@INT#LEGENDADSCLICK#" + ObscuredPrefs.GetInt("LEGENDADSCLICK").ToString();
        d += "@INT#BUSTERPRICE#" + ObscuredPrefs.GetInt("BUSTERPRICE", 1).ToString();
        d += "@INT#GOLDPRICE#" + ObscuredPrefs.GetInt("GOLDPRICE", 1).ToString();
        d += "@INT#DOUBLEBLOCK#" + ObscuredPrefs.GetInt("DOUBLEBLOCK").ToString();
        // The only types produced here are LONG, INT and FLOAT, so ValueCut's BOOL case never
        // receives input from this method.
        d += "@FLOAT#SPEEDPLUS#" + ObscuredPrefs.GetFloat("SPEEDPLUS", 0).ToString();
        d += "@FLOAT#AUTOSPEED#" + ObscuredPrefs.GetFloat("AUTOSPEED", 0.25f).ToString();

        return d;
    }

    /// <summary>
    /// Reverses ValueAdd. For example, 'INT#PIG#3' splits into type 'INT', key 'PIG' and value '3'
    /// and is stored with SetInt. An entry whose type matches no case is skipped. If a type matches
    /// but the entry has fewer than three parts or an unparsable number, it throws and stops the
    /// loop, and the entries before it are already written.
    /// </summary>
    void ValueCut(string s)
    {
        string[] entries = s.Split('@');
        for (int i=0;i<entries.Length;i++)
        {
            string[] parts = entries[i].Split('#');
            switch (parts[0])
            {
                case "LONG":
                    ObscuredPrefs.SetLong(parts[1], long.Parse(parts[2]));
                    break;

                case "INT":
                    ObscuredPrefs.SetInt(parts[1], int.Parse(parts[2]));
                    break;
                case "FLOAT":
                    ObscuredPrefs.SetFloat(parts[1], float.Parse(parts[2]));
                    break;
                case "BOOL":
                    ObscuredPrefs.SetBool(parts[1], Boolean.Parse(parts[2]));
                    break;
            }
            // Runs once per entry, so every value written so far is saved before the next entry is
            // parsed.
            ObscuredPrefs.Save();
        }
    }


    /// <summary>
    /// Callback for the slot picker. When a slot is chosen, it locks the UI and opens the file,
    /// handing on to SavedGameOpened. Any other status is only logged, and the UI stays unlocked.
    /// </summary>
    public void SavedGameSelected(SelectUIStatus _status, ISavedGameMetadata _game)
    {
        if (_status == SelectUIStatus.SavedGameSelected)
        {
            string filename = _game.Filename;
                // A new slot chosen while saving has no name, so one is built from the current
                // time. When loading, an empty name is passed on unchanged.
                if ( (isSaving && (filename == null || filename.Length == 0))) {
                filename = "save" + DateTime.Now.ToBinary ();
            }

            // Both branches lock input the same way and differ only in the state and popup text.
            // The open call that follows reads from the cache or the network, and on a conflict it
            // keeps the version with the longest playtime.
            if (isSaving) {
                cloudNotice.interactable = false;
                currentGame.State = "Saving to " + filename;
                cloudNoticePopup.SetActive(true);
                cloudNoticeText.text = "클라우드 저장 중입니다";
                // Disabling the raycaster blocks all input on this canvas until the save, the load or
                // its failure ends and turns it back on.
                gr.enabled = false;
            }
            else {
                cloudNotice.interactable = false;
                currentGame.State = "Loading from " + filename;
                cloudNoticePopup.SetActive(true);
                cloudNoticeText.text = "클라우드와 통신 중입니다";
                gr.enabled = false;
            }
            

            ((PlayGamesPlatform)Social.Active).SavedGame.OpenWithAutomaticConflictResolution(filename, DataSource.ReadCacheOrNetwork, ConflictResolutionStrategy.UseLongestPlaytime, SavedGameOpened);

        }
        else
        {
            Debug.LogWarning("Error selecting save game: " + _status);
        }
    }
    /// <summary>
    /// Second step of both flows. On success, the save branch commits currentGame's bytes with an
    /// updated play time and description and continues in SavedGameWritten. The load branch reads
    /// the file's bytes and continues in SavedGameLoaded.
    /// </summary>
    public void SavedGameOpened(SavedGameRequestStatus _status, ISavedGameMetadata _game)
    {
        if (_status == SavedGameRequestStatus.Success)
        {
            if (isSaving)
            {
                currentGame.State = "Opened, now writing";
                // The bytes and the metadata play time both come from the same GameData, so they
                // agree up to the moment between the two reads.
                byte[] savedData = currentGame.ToBytes();
                TimeSpan playedTime = currentGame.TotalPlayingTime;
                SavedGameMetadataUpdate update = new SavedGameMetadataUpdate.Builder()
                    .WithUpdatedPlayedTime(playedTime)
                    .WithUpdatedDescription("Saved Game at " + DateTime.Now)
                    .Build();

                ((PlayGamesPlatform)Social.Active).SavedGame.CommitUpdate(_game, update, savedData, SavedGameWritten);
            }
            else
            {
                currentGame.State = "Opened, reading...";
                ((PlayGamesPlatform)Social.Active).SavedGame.ReadBinaryData(_game, SavedGameLoaded);
            }

        }
        else
        {
            Debug.LogWarning("Error opening game: " + _status);
            // On failure, input is restored and a failure message is shown through CloudNoticeEnd.
            CloudNoticeEnd("클라우드 통신 실패");
        }
    }
    public void SavedGameLoaded(SavedGameRequestStatus _status, byte[] _data)
    {
        if (_status == SavedGameRequestStatus.Success)
        {
            // Replaces currentGame with the parsed save and writes its entries into ObscuredPrefs
            // before the scene reloads, so the title scene reads the restored values.
            currentGame = GameData.FromBytes (_data);
            ValueCut(currentGame.Data);
            SceneManager.LoadScene("TitleScene");
            // Only the raycaster is restored on this path. CloudNoticeEnd is not called, so the
            // button and popup text stay as they were set when the slot was chosen.
            gr.enabled = true;
        }
        else
        {
            Debug.LogWarning("Error reading game: " + _status);
            CloudNoticeEnd("클라우드 통신 실패");
        }
    }
    /// <summary>
    /// Last step of saving. Both outcomes end through CloudNoticeEnd, and only the message differs.
    /// </summary>
    public void SavedGameWritten(SavedGameRequestStatus _status, ISavedGameMetadata _game)
    {
        if(_status == SavedGameRequestStatus.Success)
        {
            currentGame.State = "Saved!";
            CloudNoticeEnd("클라우드 저장 완료");
        }
        else
        {
            Debug.LogWarning("Error saving game: " + _status);
            CloudNoticeEnd("클라우드 통신 실패");
        }
    }

    /// <summary>
    /// Undoes the lock set in SavedGameSelected: re-enables the button and raycaster and shows the
    /// given message. The popup stays visible until CloudNoticePopupOff hides it.
    /// </summary>
    void CloudNoticeEnd(string text)
    {
        cloudNotice.interactable = true;
        cloudNoticeText.text = text;
        gr.enabled = true;
    }
}
