/*
 * Redeems a typed coupon code against a fixed list, each code worth a set number of gems. A pref
 * keyed by the code itself records use, so each code pays out once. A reward adds to the saved
 * CRISTALCOUNT and refreshes UIScore. Unknown or already-used codes open their own popup instead.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Coupon : MonoBehaviour {
	public Text coupon_text;
	public GameObject coupon_popup, coupon_result_popup;
	public Text reward_text;
	public GameObject coupon_no_popup;
	public GameObject coupon_imi_popup;
	public UIScore us;
	
	/// <summary>
	/// Matching is exact and case-sensitive on the Text contents.
	/// </summary>
	public void CouponOK() {
		if(coupon_text.text == "applebear")	CouponUse("applebear", 50);
		else if(coupon_text.text == "mouseduck")	CouponUse("mouseduck", 70);
		else if(coupon_text.text == "unity")	CouponUse("unity", 30);
		else if(coupon_text.text == "green")	CouponUse("green", 10);
		else if(coupon_text.text == "peanutmom")	CouponUse("peanutmom", 100);
		else if(coupon_text.text == "thankyou")	CouponUse("thankyou", 200);
		else if(coupon_text.text == "cheetha")	CouponUse("cheetha", 110);
		else if(coupon_text.text == "shuriken")	CouponUse("shuriken", 300);
		else CouponNo();
	}

	public void CouponUse(string coupon, int count) {
		ObscuredInt used = ObscuredPrefs.GetInt(coupon, 0);
		// A value of 0 means this code has not been redeemed; it is set to 1 once paid.
		if(used == 0) {
			coupon_result_popup.gameObject.SetActive(true);
			coupon_popup.gameObject.SetActive(true);
			reward_text.text = count.ToString("");
			ObscuredPrefs.SetInt(coupon, 1);
			ObscuredInt cristal = ObscuredPrefs.GetInt("CRISTALCOUNT");
			cristal += count;
			ObscuredPrefs.SetInt("CRISTALCOUNT", cristal);
			ObscuredPrefs.Save();
			us.CristalPlus(cristal);	// UIScore
		}
		else CouponImi();
	}

	public void CouponNo() {
		// Deactivating before activating restarts the popup, re-running its activation even if it
		// is already open.
		coupon_no_popup.SetActive(false);
		coupon_no_popup.SetActive(true);
	}

	public void CouponImi() {
		coupon_imi_popup.SetActive(false);
		coupon_imi_popup.SetActive(true);
	}
}
