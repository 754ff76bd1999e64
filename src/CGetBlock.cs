/*
 * Keeps a saved tally of every block colour and of coins, and shows each total through the UIScore
 * component on the "GameManager" object. Start reads every saved count from ObscuredPrefs and
 * pushes it to UIScore. After that, each 2D trigger with a tagged block goes through one of four
 * handlers chosen by tag. The handler adds to that colour's saved count, saves it, updates the
 * matching UIScore total and deactivates the block. Each handler also switches on inactive objects
 * from that colour's UI array. A large block starts a coroutine that enables up to five of them in
 * turn.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using DG.Tweening;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using System;

public class CGetBlock : MonoBehaviour
{
	/// <summary>
	/// Supplies double_block, one of the two factors in every pink, gray, gray-brown and
	/// shared-colour gain; crystal and coin gains do not use it.
	/// </summary>
	public UnityAdsHelper UAH;

	/// <summary>
	/// Assigned in Start and used by every handler to push the new total to the screen.
	/// </summary>
	private UIScore scoreUI;
	/// <summary>
	/// Each array is a pool of UI objects for one colour, and the handlers test fixed indices in
	/// it. Pink and gray need at least six entries, gray-brown eleven, crystal and the shared
	/// colours five, and coin one, or the index checks throw.
	/// </summary>
	public GameObject[] UIPinkMove;
	public GameObject[] UIGrayMove;
	public GameObject[] UIRedMove;
	public GameObject[] UINavyMove;
	public GameObject[] UIBrownMove;
	public GameObject[] UICristalMove;
	public GameObject[] UIYellowMove;
	public GameObject[] UIGreenMove;
	public GameObject[] UIBlueMove;
	public GameObject[] UICoinMove;
	public GameObject[] UIPurpleMove;
	public GameObject[] UIWhiteMove;
	public GameObject[] UIBrownYellowMove;
	public GameObject[] UIRedOrangeMove;
	public GameObject[] UIWhiteYellowMove;
	public GameObject[] UIPinkGrayMove;
	public GameObject[] UIGreenRedMove;
	public GameObject[] UIGrayBrownMove;
	/// <summary>
	/// Coin multiplier: it starts at 1 and becomes 2 once GetCoinBlock finds LEGENDBLOCKGIRAFFE
	/// equal to 1. Nothing in this component sets it back to 1.
	/// </summary>
	private int legend_block_count=1;

	private void Start()
	{
		// The lookup is by object name, so the scene needs an object named GameManager carrying a
		// UIScore, or every call below fails.
		scoreUI = GameObject.Find( "GameManager" ).GetComponent< UIScore >();

		//핑크
		int pink_count = ObscuredPrefs.GetInt("PINKCOUNT");
		scoreUI.PinkBlockPlus (pink_count);
		//그레이
		int gray_count = ObscuredPrefs.GetInt("GRAYCOUNT");
		scoreUI.GrayBlockPlus (gray_count);
		//남색
		int navy_count = ObscuredPrefs.GetInt("NAVYCOUNT");
		scoreUI.NavyBlockPlus (navy_count);
		//갈색
		int brown_count = ObscuredPrefs.GetInt("BROWNCOUNT");
		scoreUI.BrownBlockPlus (brown_count);
		//빨강
		int red_count = ObscuredPrefs.GetInt("REDCOUNT");
		scoreUI.RedBlockPlus (red_count);
		//녹색
		int green_count = ObscuredPrefs.GetInt("GREENCOUNT");
		scoreUI.GreenBlockPlus (green_count);
		//노랑
		int yellow_count = ObscuredPrefs.GetInt("YELLOWCOUNT");
		scoreUI.YellowBlockPlus (yellow_count);
		//파랑
		int blue_count = ObscuredPrefs.GetInt("BLUECOUNT");
		scoreUI.BlueBlockPlus (blue_count);
		//수정
		int cristal_count = ObscuredPrefs.GetInt("CRISTALCOUNT");
		scoreUI.CristalPlus (cristal_count);
		//코인
		long coin_count = ObscuredPrefs.GetLong("COINCOUNT");
		scoreUI.CoinPlus (coin_count);
		//흰색
		int white_count = ObscuredPrefs.GetInt("WHITECOUNT");
		scoreUI.WhitePlus (white_count);
		//보라
		int purple_count = ObscuredPrefs.GetInt("PURPLECOUNT");
		scoreUI.PurplePlus (purple_count);
		//브라운 옐로우
		int brown_yellow_count = ObscuredPrefs.GetInt("BROWNYELLOWCOUNT");
		scoreUI.BrownYellowPlus (brown_yellow_count);
		//레드 오렌지
		int red_orange_count = ObscuredPrefs.GetInt("REDORANGECOUNT");
		scoreUI.RedOrangePlus (red_orange_count);
		//화이트 옐로우
		int white_yellow_count = ObscuredPrefs.GetInt("WHITEYELLOWCOUNT");
		scoreUI.WhiteYellowPlus (white_yellow_count);
		//핑크 그레이
		int pink_gray_count = ObscuredPrefs.GetInt("PINKGRAYCOUNT");
		scoreUI.PinkGrayPlus (pink_gray_count);
		//그린 레드
		int green_red_count = ObscuredPrefs.GetInt("GREENREDCOUNT");
		scoreUI.GreenRedPlus (green_red_count);
		//그레이 브라운
		int gray_brown_count = ObscuredPrefs.GetInt("GRAYBROWNCOUNT");
		scoreUI.GrayBrownPlus (gray_brown_count);

	}

	/// <summary>
	/// Chooses a handler and its ObscuredPrefs key from the collider's tag. Gray-brown goes to the
	/// pink/gray handler because it also has a large-block case. Tags not listed do nothing, and
	/// their objects stay active.
	/// </summary>
	private void OnTriggerEnter2D(Collider2D coll)
	{
		switch (coll.tag) {
		case "PINK" :
			GetPinkGrayBlock ("PINKCOUNT", coll);
			break;
		case "GRAY" :
			GetPinkGrayBlock ("GRAYCOUNT", coll);
			break;
		case "NAVY" :
			GetOtherBlock ("NAVYCOUNT", coll);
			break;
		case "BROWN" :
			GetOtherBlock ("BROWNCOUNT", coll);
			break;
		case "RED" :
			GetOtherBlock ("REDCOUNT", coll);
			break;
		case "BLUE" :
			GetOtherBlock ("BLUECOUNT", coll);
			break;
		case "GREEN" :
			GetOtherBlock ("GREENCOUNT", coll);
			break;
		case "YELLOW" :
			GetOtherBlock ("YELLOWCOUNT", coll);
			break;
		case "CRISTAL" :
			GetCristalBlock ("CRISTALCOUNT", coll);
			break;
		case "COIN" :
			GetCoinBlock ("COINCOUNT", coll);
			break;
		case "WHITE" :
			GetOtherBlock ("WHITECOUNT", coll);
			break;
		case "PURPLE" :
			GetOtherBlock ("PURPLECOUNT", coll);
			break;
		case "BROWNYELLOW" :
			GetOtherBlock ("BROWNYELLOWCOUNT", coll);
			break;
		case "REDORANGE" :
			GetOtherBlock ("REDORANGECOUNT", coll);
			break;
		case "WHITEYELLOW" :
			GetOtherBlock ("WHITEYELLOWCOUNT", coll);
			break;
		case "PINKGRAY" :
			GetOtherBlock ("PINKGRAYCOUNT", coll);
			break;
		case "GREENRED" :
			GetOtherBlock ("GREENREDCOUNT", coll);
			break;
		case "GRAYBROWN" :
			GetPinkGrayBlock ("GRAYBROWNCOUNT", coll);
			break;
		}
	}

	private void UICreateBlock(GameObject block)
	{
		block.SetActive (true);
	}

	/// <summary>
	/// Visits one gray slot every 0.1 s, skips slots already active and enables the first five
	/// inactive ones it finds. The wait comes before each check, so a six-slot pool always takes
	/// 0.6 s. Example: with slots 0 and 2 active, slots 1, 3, 4 and 5 are enabled.
	/// </summary>
	private IEnumerator BigGrayBlockCreate()
	{
		int count = 0;
		for (int i = 0; i < UIGrayMove.Length; i++) {			
			yield return new WaitForSeconds (0.1f);			
			if (UIGrayMove [i].activeSelf == true) {
				continue;				
			}
			count++;
			if (count <= 5) {
				UIGrayMove [i].SetActive (true);
			}
		}
	}

	/// <summary>
	/// Same timed walk as the gray version over the pink pool: at most five inactive slots are
	/// enabled, one check every 0.1 s.
	/// </summary>
	private IEnumerator BigPinkBlockCreate()
	{
		int count = 0;
		for (int i = 0; i < UIPinkMove.Length; i++) {
			yield return new WaitForSeconds (0.1f);
			if (UIPinkMove [i].activeSelf == true) {
				continue;
			}
			count++;
			if (count <= 5) {
				UIPinkMove [i].SetActive (true);
			}
		}
	}

	/// <summary>
	/// Same walk over the gray-brown pool; on an eleven-slot pool it runs for 1.1 s and still
	/// enables at most five slots.
	/// </summary>
	private IEnumerator BigGrayBrownBlockCreate()
	{
		int count = 0;
		for (int i = 0; i < UIGrayBrownMove.Length; i++) {
			yield return new WaitForSeconds (0.1f);
			if (UIGrayBrownMove [i].activeSelf == true) {
				continue;
			}
			count++;
			if (count <= 5) {
				UIGrayBrownMove [i].SetActive (true);
			}
		}
	}

	/// <summary>
	/// Handles the colours that come in two sizes, judged by the block's local x scale. At or above
	/// the threshold the gain is 5 and the large-block coroutine runs; below it the gain is 1 and
	/// one pool slot is enabled. Each gain is multiplied by CloudScript.isBlock_X2 and
	/// UAH.double_block. Only the tag picks the branch, so the caller must pass that colour's own
	/// key.
	/// </summary>
	private void GetPinkGrayBlock(string key, Collider2D colli)
	{
		int count = 0;

		if (colli.CompareTag ("PINK")) {
			count = ObscuredPrefs.GetInt (key, 0);
			// A pink block counts as large from scale 0.9 up. Example: stored 12, factors 2 and 1:
			// 12 + 5*2*1 = 22.
			if (colli.transform.localScale.x >= 0.9f) {
				StartCoroutine(BigPinkBlockCreate ());
				count = count + 5 * CloudScript.isBlock_X2 * UAH.double_block;
			} else {
				count = count + 1 * CloudScript.isBlock_X2 * UAH.double_block;
				// Enables the first inactive slot of the six. If all six are already active, no
				// slot is enabled, but the count below still rises.
				if (UIPinkMove [0].activeSelf == false) {
					UIPinkMove [0].SetActive (true);
				} else if (UIPinkMove [1].activeSelf == false) {
					UIPinkMove [1].SetActive (true);
				} else if (UIPinkMove [2].activeSelf == false) {
					UIPinkMove [2].SetActive (true);
				} else if (UIPinkMove [3].activeSelf == false) {
					UIPinkMove [3].SetActive (true);
				} else if (UIPinkMove [4].activeSelf == false) {
					UIPinkMove [4].SetActive (true);
				} else if (UIPinkMove [5].activeSelf == false) {
					UIPinkMove [5].SetActive (true);
				}
			}

			// Saving on every pickup writes the new total to storage at once.
			ObscuredPrefs.SetInt(key, count);
			ObscuredPrefs.Save();
			scoreUI.PinkBlockPlus (count);
		}
		if (colli.CompareTag ("GRAY")) {
			count = ObscuredPrefs.GetInt (key, 0);
			// Same 0.9 threshold as pink. In the small case the slot is chosen before the count is
			// raised, which gives the same result as the pink order.
			if (colli.transform.localScale.x >= 0.9f) {
				StartCoroutine(BigGrayBlockCreate ());
				count = count + 5 * CloudScript.isBlock_X2 * UAH.double_block;
			} else if (colli.transform.localScale.x < 0.9f) {
				if (UIGrayMove [0].activeSelf == false) {
					UIGrayMove [0].SetActive (true);
				} else if (UIGrayMove [1].activeSelf == false) {
					UIGrayMove [1].SetActive (true);
				} else if (UIGrayMove [2].activeSelf == false) {
					UIGrayMove [2].SetActive (true);
				} else if (UIGrayMove [3].activeSelf == false) {
					UIGrayMove [3].SetActive (true);
				} else if (UIGrayMove [4].activeSelf == false) {
					UIGrayMove [4].SetActive (true);
				} else if (UIGrayMove [5].activeSelf == false) {
					UIGrayMove [5].SetActive (true);
				}
				count = count + 1 * CloudScript.isBlock_X2 * UAH.double_block;
			}	

			ObscuredPrefs.SetInt(key, count);
			ObscuredPrefs.Save();
			scoreUI.GrayBlockPlus (count);
		}

		if (colli.CompareTag ("GRAYBROWN")) {
			count = ObscuredPrefs.GetInt (key, 0);
			// Gray-brown uses a higher threshold of 1.1, so a gray-brown block scaled between 0.9
			// and 1.1 still counts as small.
			if (colli.transform.localScale.x >= 1.1f) {
				StartCoroutine(BigGrayBrownBlockCreate ());
				count = count + 5 * CloudScript.isBlock_X2 * UAH.double_block;
			} else if (colli.transform.localScale.x < 1.1f) {
				// This pool is checked across eleven slots, from index 0 to 10, not six.
				if (UIGrayBrownMove [0].activeSelf == false) {
					UIGrayBrownMove [0].SetActive (true);
				} else if (UIGrayBrownMove [1].activeSelf == false) {
					UIGrayBrownMove [1].SetActive (true);
				} else if (UIGrayBrownMove [2].activeSelf == false) {
					UIGrayBrownMove [2].SetActive (true);
				} else if (UIGrayBrownMove [3].activeSelf == false) {
					UIGrayBrownMove [3].SetActive (true);
				} else if (UIGrayBrownMove [4].activeSelf == false) {
					UIGrayBrownMove [4].SetActive (true);
				} else if (UIGrayBrownMove [5].activeSelf == false) {
					UIGrayBrownMove [5].SetActive (true);
				} else if (UIGrayBrownMove [6].activeSelf == false) {
					UIGrayBrownMove [6].SetActive (true);
				} else if (UIGrayBrownMove [7].activeSelf == false) {
					UIGrayBrownMove [7].SetActive (true);
				} else if (UIGrayBrownMove [8].activeSelf == false) {
					UIGrayBrownMove [8].SetActive (true);
				} else if (UIGrayBrownMove [9].activeSelf == false) {
					UIGrayBrownMove [9].SetActive (true);
				} else if (UIGrayBrownMove [10].activeSelf == false) {
					UIGrayBrownMove [10].SetActive (true);
				}
				count = count + 1 * CloudScript.isBlock_X2 * UAH.double_block;
			}	

			ObscuredPrefs.SetInt(key, count);
			ObscuredPrefs.Save();
			scoreUI.GrayBrownPlus (count);
		}

		// Deactivating the block instead of destroying it means it can be switched on again.
		colli.gameObject.SetActive (false);
	}

	/// <summary>
	/// Always adds exactly one, with neither multiplier, and saves before the tag check. The slot
	/// and the display update happen only when the tag is CRISTAL, which the router ensures.
	/// </summary>
	private void GetCristalBlock(string key, Collider2D colli)
	{
		int count = 0;

		count = ObscuredPrefs.GetInt (key, 0);
		count = count + 1;
		ObscuredPrefs.SetInt(key, count);
		ObscuredPrefs.Save();


		// Up to five crystal slots are tried in order; when all are active, none is shown, but the
		// saved count has already risen.
		if (colli.CompareTag ("CRISTAL")) {	
			if (UICristalMove [0].activeSelf == false) {
				UICristalMove [0].SetActive (true);
			} else if (UICristalMove [1].activeSelf == false) {
				UICristalMove [1].SetActive (true);
			} else if (UICristalMove [2].activeSelf == false) {
				UICristalMove [2].SetActive (true);
			} else if (UICristalMove [3].activeSelf == false) {
				UICristalMove [3].SetActive (true);
			} else if (UICristalMove [4].activeSelf == false) {
				UICristalMove [4].SetActive (true);
			}
			scoreUI.CristalPlus (count);
		}
		colli.gameObject.SetActive (false);
	}

	/// <summary>
	/// Shared handler for the single-size colours. It raises and saves the count for the given key
	/// first, then a run of tag checks picks which five-slot pool to light and which UIScore method
	/// to call. A collider has one tag, so at most one branch runs. Example: stored 3, factors 1
	/// and 2: 3 + 1*1*2 = 5.
	/// </summary>
	private void GetOtherBlock(string key, Collider2D colli)
	{
		int count = 0;

		count = ObscuredPrefs.GetInt (key, 0);
		count = count + 1 * CloudScript.isBlock_X2 * UAH.double_block;
		ObscuredPrefs.SetInt (key, count);
		ObscuredPrefs.Save ();
		// The count was already saved above, so these branches only decide the display side.
		if (colli.CompareTag ("RED")) {
			if (UIRedMove [0].activeSelf == false) {
				UIRedMove [0].SetActive (true);
			} else if (UIRedMove [1].activeSelf == false) {
				UIRedMove [1].SetActive (true);
			} else if (UIRedMove [2].activeSelf == false) {
				UIRedMove [2].SetActive (true);
			} else if (UIRedMove [3].activeSelf == false) {
				UIRedMove [3].SetActive (true);
			} else if (UIRedMove [4].activeSelf == false) {
				UIRedMove [4].SetActive (true);
			}
			scoreUI.RedBlockPlus (count);
		}
		if (colli.CompareTag ("BROWN")) {
			if (UIBrownMove [0].activeSelf == false) {
				UIBrownMove [0].SetActive (true);
			} else if (UIBrownMove [1].activeSelf == false) {
				UIBrownMove [1].SetActive (true);
			} else if (UIBrownMove [2].activeSelf == false) {
				UIBrownMove [2].SetActive (true);
			} else if (UIBrownMove [3].activeSelf == false) {
				UIBrownMove [3].SetActive (true);
			} else if (UIBrownMove [4].activeSelf == false) {
				UIBrownMove [4].SetActive (true);
			}
			scoreUI.BrownBlockPlus (count);
		}
		if (colli.CompareTag ("NAVY")) {
			if (UINavyMove [0].activeSelf == false) {
				UINavyMove [0].SetActive (true);
			} else if (UINavyMove [1].activeSelf == false) {
				UINavyMove [1].SetActive (true);
			} else if (UINavyMove [2].activeSelf == false) {
				UINavyMove [2].SetActive (true);
			} else if (UINavyMove [3].activeSelf == false) {
				UINavyMove [3].SetActive (true);
			} else if (UINavyMove [4].activeSelf == false) {
				UINavyMove [4].SetActive (true);
			}
			scoreUI.NavyBlockPlus (count);
		}
		if (colli.CompareTag ("GREEN")) {
			if (UIGreenMove [0].activeSelf == false) {
				UIGreenMove [0].SetActive (true);
			} else if (UIGreenMove [1].activeSelf == false) {
				UIGreenMove [1].SetActive (true);
			} else if (UIGreenMove [2].activeSelf == false) {
				UIGreenMove [2].SetActive (true);
			} else if (UIGreenMove [3].activeSelf == false) {
				UIGreenMove [3].SetActive (true);
			} else if (UIGreenMove [4].activeSelf == false) {
				UIGreenMove [4].SetActive (true);
			}
			scoreUI.GreenBlockPlus (count);
		}

		if (colli.CompareTag ("YELLOW")) {
			if (UIYellowMove [0].activeSelf == false) {
				UIYellowMove [0].SetActive (true);
			} else if (UIYellowMove [1].activeSelf == false) {
				UIYellowMove [1].SetActive (true);
			} else if (UIYellowMove [2].activeSelf == false) {
				UIYellowMove [2].SetActive (true);
			} else if (UIYellowMove [3].activeSelf == false) {
				UIYellowMove [3].SetActive (true);
			} else if (UIYellowMove [4].activeSelf == false) {
				UIYellowMove [4].SetActive (true);
			}
			scoreUI.YellowBlockPlus (count);
		}

		if (colli.CompareTag ("BLUE")) {
			if (UIBlueMove [0].activeSelf == false) {
				UIBlueMove [0].SetActive (true);
			} else if (UIBlueMove [1].activeSelf == false) {
				UIBlueMove [1].SetActive (true);
			} else if (UIBlueMove [2].activeSelf == false) {
				UIBlueMove [2].SetActive (true);
			} else if (UIBlueMove [3].activeSelf == false) {
				UIBlueMove [3].SetActive (true);
			} else if (UIBlueMove [4].activeSelf == false) {
				UIBlueMove [4].SetActive (true);
			}
			scoreUI.BlueBlockPlus (count);
		}

		if (colli.CompareTag ("PURPLE")) {
			if (UIPurpleMove [0].activeSelf == false) {
				UIPurpleMove [0].SetActive (true);
			} else if (UIPurpleMove [1].activeSelf == false) {
				UIPurpleMove [1].SetActive (true);
			} else if (UIPurpleMove [2].activeSelf == false) {
				UIPurpleMove [2].SetActive (true);
			} else if (UIPurpleMove [3].activeSelf == false) {
				UIPurpleMove [3].SetActive (true);
			} else if (UIPurpleMove [4].activeSelf == false) {
				UIPurpleMove [4].SetActive (true);
			}
			scoreUI.PurplePlus (count);
		}

		if (colli.CompareTag ("WHITE")) {
			if (UIWhiteMove [0].activeSelf == false) {
				UIWhiteMove [0].SetActive (true);
			} else if (UIWhiteMove [1].activeSelf == false) {
				UIWhiteMove [1].SetActive (true);
			} else if (UIWhiteMove [2].activeSelf == false) {
				UIWhiteMove [2].SetActive (true);
			} else if (UIWhiteMove [3].activeSelf == false) {
				UIWhiteMove [3].SetActive (true);
			} else if (UIWhiteMove [4].activeSelf == false) {
				UIWhiteMove [4].SetActive (true);
			}
			scoreUI.WhitePlus (count);
		}

		if (colli.CompareTag ("BROWNYELLOW")) {
			if (UIBrownYellowMove [0].activeSelf == false) {
				UIBrownYellowMove [0].SetActive (true);
			} else if (UIBrownYellowMove [1].activeSelf == false) {
				UIBrownYellowMove [1].SetActive (true);
			} else if (UIBrownYellowMove [2].activeSelf == false) {
				UIBrownYellowMove [2].SetActive (true);
			} else if (UIBrownYellowMove [3].activeSelf == false) {
				UIBrownYellowMove [3].SetActive (true);
			} else if (UIBrownYellowMove [4].activeSelf == false) {
				UIBrownYellowMove [4].SetActive (true);
			}
			scoreUI.BrownYellowPlus (count);
		}

		if (colli.CompareTag ("REDORANGE")) {
			if (UIRedOrangeMove [0].activeSelf == false) {
				UIRedOrangeMove [0].SetActive (true);
			} else if (UIRedOrangeMove [1].activeSelf == false) {
				UIRedOrangeMove [1].SetActive (true);
			} else if (UIRedOrangeMove [2].activeSelf == false) {
				UIRedOrangeMove [2].SetActive (true);
			} else if (UIRedOrangeMove [3].activeSelf == false) {
				UIRedOrangeMove [3].SetActive (true);
			} else if (UIRedOrangeMove [4].activeSelf == false) {
				UIRedOrangeMove [4].SetActive (true);
			}
			scoreUI.RedOrangePlus (count);
		}

		if (colli.CompareTag ("WHITEYELLOW")) {
			if (UIWhiteYellowMove [0].activeSelf == false) {
				UIWhiteYellowMove [0].SetActive (true);
			} else if (UIWhiteYellowMove [1].activeSelf == false) {
				UIWhiteYellowMove [1].SetActive (true);
			} else if (UIWhiteYellowMove [2].activeSelf == false) {
				UIWhiteYellowMove [2].SetActive (true);
			} else if (UIWhiteYellowMove [3].activeSelf == false) {
				UIWhiteYellowMove [3].SetActive (true);
			} else if (UIWhiteYellowMove [4].activeSelf == false) {
				UIWhiteYellowMove [4].SetActive (true);
			}
			scoreUI.WhiteYellowPlus (count);
		}

		if (colli.CompareTag ("PINKGRAY")) {
			if (UIPinkGrayMove [0].activeSelf == false) {
				UIPinkGrayMove [0].SetActive (true);
			} else if (UIPinkGrayMove [1].activeSelf == false) {
				UIPinkGrayMove [1].SetActive (true);
			} else if (UIPinkGrayMove [2].activeSelf == false) {
				UIPinkGrayMove [2].SetActive (true);
			} else if (UIPinkGrayMove [3].activeSelf == false) {
				UIPinkGrayMove [3].SetActive (true);
			} else if (UIPinkGrayMove [4].activeSelf == false) {
				UIPinkGrayMove [4].SetActive (true);
			}
			scoreUI.PinkGrayPlus (count);
		}

		if (colli.CompareTag ("GREENRED")) {
			if (UIGreenRedMove [0].activeSelf == false) {
				UIGreenRedMove [0].SetActive (true);
			} else if (UIGreenRedMove [1].activeSelf == false) {
				UIGreenRedMove [1].SetActive (true);
			} else if (UIGreenRedMove [2].activeSelf == false) {
				UIGreenRedMove [2].SetActive (true);
			} else if (UIGreenRedMove [3].activeSelf == false) {
				UIGreenRedMove [3].SetActive (true);
			} else if (UIGreenRedMove [4].activeSelf == false) {
				UIGreenRedMove [4].SetActive (true);
			}
			scoreUI.GreenRedPlus (count);
		}

		colli.gameObject.SetActive (false);
	}

	/// <summary>
	/// The reward per coin comes from the giraffe's current level and evolution: gold[level] plus
	/// evolveGold[evolveLevel], cast to long and multiplied by legend_block_count. Example: 30 and
	/// 20 with the legend flag set give (30+20)*2 = 100 added.
	/// </summary>
	private void GetCoinBlock(string key, Collider2D colli)
	{
		// The flag is read again on every coin, so setting it mid-run takes effect on the next
		// pickup.
		int legend_count = ObscuredPrefs.GetInt("LEGENDBLOCKGIRAFFE", 0);
		if (legend_count == 1) {
			legend_block_count = 2; 
		}

		long count = 0;
		count = ObscuredPrefs.GetLong (key);
		count = count + (long)(Giraffe.gold[Giraffe.level] + Giraffe.evolveGold[Giraffe.evolveLevel])*legend_block_count;
		ObscuredPrefs.SetLong (key, count);
		ObscuredPrefs.Save ();

		if (colli.CompareTag ("COIN")) {
			// Only the first slot is ever used. If it is still active, no new effect appears, but
			// the coins are still added and shown.
			if (UICoinMove [0].activeSelf == false) {
				UICoinMove [0].SetActive (true);
			}
			scoreUI.CoinPlus (count);
		}

		colli.gameObject.SetActive (false);
	}
}
