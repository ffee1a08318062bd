using UnityEngine;
using System;

/// <summary>
/// Game manager: sets up the banner ad and Play Games sign-in, reports scores and achievements, and
/// formats large numbers for display.
/// </summary>
public class main : MonoBehaviour {
	
	public GameObject goku;
	public GameObject vegeta;
	public GameObject gohan;

	/*
		All-time highest powerlevel 				CgkIk8G1xa4PEAIQBg
		All-time highest powerlevel for Goku 		CgkIk8G1xa4PEAIQBw
		All-time highest powerlevel for Vegeta 		CgkIk8G1xa4PEAIQCA
		All-time highest powerlevel for Gohan 		CgkIk8G1xa4PEAIQCQ
		Reach a power level of at least 1.5 Thousand 		// CgkIk8G1xa4PEAIQAQ
		Reach a power level of at least 4 Thousand 		// CgkIk8G1xa4PEAIQAg
		Reach a power level of at least 9 Thousand 		// CgkIk8G1xa4PEAIQFQ
		Reach a power level of at least 18 Thousand		// CgkIk8G1xa4PEAIQAw
		Reach a power level of at least 45 Thousand		// CgkIk8G1xa4PEAIQBA
		Reach a power level of at least 120 Thousand	// CgkIk8G1xa4PEAIQBQ
		Reach a power level of at least 500 Thousand	// CgkIk8G1xa4PEAIQCw
		Reach a power level of at least 1 Million		// CgkIk8G1xa4PEAIQDA
		Reach a power level of at least 2 Million		// CgkIk8G1xa4PEAIQDQ
		Reach a power level of at least 4 Million 		// CgkIk8G1xa4PEAIQDg
		Reach a power level of at least 6 Million 		// CgkIk8G1xa4PEAIQDw
		Reach a power level of at least 12 Million 		// CgkIk8G1xa4PEAIQEA
		Reach a power level of at least 30 Million 		// CgkIk8G1xa4PEAIQEQ
		Reach a power level of at least 65 Million 		// CgkIk8G1xa4PEAIQEg
		Reach a power level of at least 200 Million		// CgkIk8G1xa4PEAIQEw
		Reach a power level of at least 1 Billion		// CgkIk8G1xa4PEAIQFA
	*/

	// Admob
	private GoogleMobileAds.Api.BannerView bannerView;

	// Achievement status
	/// <summary>
	/// Each flag stops its achievement being reported again; a failed report clears it, so the next
	/// check tries again. They are not saved, so after a restart reports repeat once.
	/// </summary>
	private bool achievement1; 
	private bool achievement2;
	private bool achievement3;
	private bool achievement4;
	private bool achievement5;
	private bool achievement6;
	private bool achievement7;
	private bool achievement8;
	private bool achievement9;
	private bool achievement10;
	private bool achievement11;
	private bool achievement12;
	private bool achievement13;
	private bool achievement14;
	private bool achievement15;
	private bool achievement16;
	
	// Use this for initialization
	void Start () {

		// Admob
		GoogleMobileAds.Api.BannerView bannerView = new GoogleMobileAds.Api.BannerView(
			"ca-app-pub-0000000000000000/0000000000",
			GoogleMobileAds.Api.AdSize.SmartBanner,
			GoogleMobileAds.Api.AdPosition.Bottom);

		// The banner is held only in a local, so the bannerView field stays unset.
		GoogleMobileAds.Api.AdRequest request =	new GoogleMobileAds.Api.AdRequest.Builder().Build();
                                
		// Load the banner with the request.
		bannerView.LoadAd(request);

		// Play Games must be activated before Social calls so they route to that platform rather
		// than the default one.
		GooglePlayGames.PlayGamesPlatform.Activate();
		
		// Login
		Social.localUser.Authenticate((bool success) => {});
	}
	
	// Event occurs when user switches apps
	// Reports all leaderboard scores
	void OnApplicationFocus(bool focusStatus) {
		// Focus false means the app went to the background, the last reliable moment to send
		// scores on mobile.
		if(!focusStatus) {
			reportAll();
		}
	}
	
	// Event occurs when user quits game
	// Reports all leaderboard scores
	void OnApplicationQuit() {
		reportAll();
	}
	
	// Checks if 10_xy_... achievement is unlocked
	public void checkAchievements(long score) {
		
		// All achievements are checked for like 10_x_... so that if
		// user skips an achievement, then they can get all the ones they have
		// Every threshold is tested independently, so a score that jumps past several unlocks
		// all of them in one call. Comparisons are strict: a score of exactly 1500 does not
		// unlock achievement 10_10_1.
			
		// Achievement 10_10_1
		if(score > 1500 && !achievement1) {
			achievement1 = true;
			Social.ReportProgress("CgkIk8G1xa4PEAIQAQ", 100.0, (bool success) => { achievement1 = success; });
		}
		
		// Achievement 10_20_1
		if(score > 4000 && !achievement2) {
			achievement2 = true;
			Social.ReportProgress("CgkIk8G1xa4PEAIQAg", 100.0, (bool success) => { achievement2 = success; });
		}
		
		// Achievement 10_30_1
		if(score > 9000 && !achievement3) {
			achievement3 = true;
			Social.ReportProgress("CgkIk8G1xa4PEAIQFQ", 100.0, (bool success) => { achievement3 = success; });
		}

		// Achievement 10_40_1
		if(score > 18000 && !achievement4) {
			achievement4 = true;
			Social.ReportProgress("CgkIk8G1xa4PEAIQAw", 100.0, (bool success) => { achievement4 = success; });
		}
		
		// Achievement 10_50_1
		if(score > 45000 && !achievement5) {
			achievement5 = true;
			Social.ReportProgress("CgkIk8G1xa4PEAIQBA", 100.0, (bool success) => { achievement5 = success; });
		}
		
		// Achievement 10_60_1
		if(score > 120000 && !achievement6) {
			achievement6 = true;
			Social.ReportProgress("CgkIk8G1xa4PEAIQBQ", 100.0, (bool success) => { achievement6 = success; });
		}
		
		// Achievement 10_70_1
		if(score > 500000 && !achievement7) {
			achievement7 = true;
			Social.ReportProgress("CgkIk8G1xa4PEAIQCw", 100.0, (bool success) => { achievement7 = success; });
		}

		// Achievement 10_80_1
		if(score > 1000000 && !achievement8) {
			achievement8 = true;
			Social.ReportProgress("CgkIk8G1xa4PEAIQDA", 100.0, (bool success) => { achievement8 = success; });
		}

		// Achievement 10_90_1
		if(score > 2000000 && !achievement9) {
			achievement9 = true;
			Social.ReportProgress("CgkIk8G1xa4PEAIQDQ", 100.0, (bool success) => { achievement9 = success; });
		}

		// Achievement 10_100_1
		if(score > 4000000 && !achievement10) {
			achievement10 = true;
			Social.ReportProgress("CgkIk8G1xa4PEAIQDg", 100.0, (bool success) => { achievement10 = success; });
		}

		// Achievement 10_110_1
		if(score > 6000000 && !achievement11) {
			achievement11 = true;
			Social.ReportProgress("CgkIk8G1xa4PEAIQDw", 100.0, (bool success) => { achievement11 = success; });
		}

		// Achievement 10_120_1
		if(score > 12000000 && !achievement12) {
			achievement12 = true;
			Social.ReportProgress("CgkIk8G1xa4PEAIQEA", 100.0, (bool success) => { achievement12 = success; });
		}
	

		// Achievement 10_130_1
		if(score > 30000000 && !achievement13) {
			achievement13 = true;
			Social.ReportProgress("CgkIk8G1xa4PEAIQEQ", 100.0, (bool success) => { achievement13 = success; });
		}


		// Achievement 10_140_1
		if(score > 65000000 && !achievement14) {
			achievement14 = true;
			Social.ReportProgress("CgkIk8G1xa4PEAIQEg", 100.0, (bool success) => { achievement14 = success; });
		}
	
		// Achievement 10_150_1
		if(score > 200000000 && !achievement15) {
			achievement15 = true;
			Social.ReportProgress("CgkIk8G1xa4PEAIQEw", 100.0, (bool success) => { achievement15 = success; });
		}
	
		// Achievement 10_160_1
		if(score > 1000000000 && !achievement16) {
			achievement16 = true;
			Social.ReportProgress("CgkIk8G1xa4PEAIQFA", 100.0, (bool success) => { achievement16 = success; });
		}
	}

	// Reports all leadboard scores for goku, vegeta, gohan and totals
	public void reportAll() {
		// Reports powerlevel
		// All three characters feed the same overall board, so that board keeps whichever value
		// the platform treats as best among them.
		reportScoreGeneric(this.goku.GetComponent<goku>().powerLevel);
		reportScoreGeneric(this.vegeta.GetComponent<vegeta>().powerLevel);
		reportScoreGeneric(this.gohan.GetComponent<gohan>().powerLevel);
		
		// Reports goku, vegeta and gohan
		reportScoreGoku(this.goku.GetComponent<goku>().powerLevel);
		reportScoreVegeta(this.vegeta.GetComponent<vegeta>().powerLevel);
		reportScoreGohan(this.gohan.GetComponent<gohan>().powerLevel);
	}
	
	// Report powerlevel
	public void reportScoreGeneric(double score) {
		// Convert.ToInt64 rounds the value to the nearest integer, half to even, and throws
		// OverflowException if the value is beyond the long range.
		Social.ReportScore(Convert.ToInt64(score), "CgkIk8G1xa4PEAIQBg", (bool success) => {});
	}
	
	// Report goku powerlevel
	public void reportScoreGoku(double score) {
		Social.ReportScore(Convert.ToInt64(score), "CgkIk8G1xa4PEAIQBw", (bool success) => {});
	}
	
	// Report vegeta powerlevel
	public void reportScoreVegeta(double score) {
		Social.ReportScore(Convert.ToInt64(score), "CgkIk8G1xa4PEAIQCA", (bool success) => {});
	}
	
	// Report gohan powerlevel
	public void reportScoreGohan(double score) {
		Social.ReportScore(Convert.ToInt64(score), "CgkIk8G1xa4PEAIQCQ", (bool success) => {});
	}
	
	// Helper function to remove commas and represent e12 numbers in full
	public string removeZeros(double num) {
		// Rounds to a whole number first, so any fractional part is never shown.
		string newString = Convert.ToInt64(num).ToString();
		string finalString;
		
		// Digit count picks the unit and how many leading digits sit before the point; three
		// digits follow, truncated, not rounded. Example: 12345678 gives "12.345 Mil".
		if(newString.Length == 7) { 
			finalString = newString.Substring(0, 1) + "." + newString.Substring(1, 3) + " Mil";
		} else if(newString.Length == 8) {
			finalString = newString.Substring(0, 2) + "." + newString.Substring(2, 3) + " Mil";
		} else if(newString.Length == 9) {
			finalString = newString.Substring(0, 3) + "." + newString.Substring(3, 3) + " Mil";
		} else if(newString.Length == 10) {
			finalString = newString.Substring(0, 1) + "." + newString.Substring(1, 3) + " Bil";
		} else if(newString.Length == 11) {
			finalString = newString.Substring(0, 2) + "." + newString.Substring(2, 3) + " Bil";
		} else if(newString.Length == 12) {
			finalString = newString.Substring(0, 3) + "." + newString.Substring(3, 3) + " Bil";
		} else if(newString.Length == 13) {
			finalString = newString.Substring(0, 1) + "." + newString.Substring(1, 3) + " Tr";
		} else if(newString.Length == 14) {
			finalString = newString.Substring(0, 2) + "." + newString.Substring(2, 3) + " Tr";
		} else if(newString.Length == 15) {
			finalString = newString.Substring(0, 3) + "." + newString.Substring(3, 3) + " Tr";
		} else if(newString.Length == 16) {
			finalString = newString.Substring(0, 1) + "." + newString.Substring(1, 3) + " Qdr";
		} else if(newString.Length == 17) {
			finalString = newString.Substring(0, 2) + "." + newString.Substring(2, 3) + " Qdr";
		} else if(newString.Length == 18) {
			finalString = newString.Substring(0, 3) + "." + newString.Substring(3, 3) + " Qdr";
		}
		else {
			// Up to six digits, or more than 18, are shown as plain digits with no separators.
			finalString = newString;
		}
		return finalString;
	}
}
