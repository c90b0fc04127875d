/*
 * Mirrors saved player progress between PlayerPrefs and public fields. Awake loads each stored
 * value into its field, and each setter writes the key, calls PlayerPrefs.Save at once and updates
 * the field. The TwitterLv and LineLv values, the food counters, the item rest time and the last
 * appear time have no field and are read straight from PlayerPrefs on each call.
 */
using UnityEngine;

public class PPMng : MonoBehaviour {

	private AppMng gcApp = null;

	[HideInInspector] public int iNowlv = 1;
	public int iAudioSetting;
	[HideInInspector] public int iOpeningState = 0;
	[HideInInspector] public int iHaveItem = 0;
	[HideInInspector] public int iHaveMoney = 0;
	[HideInInspector] public int iAddMoney = 2;
	[HideInInspector] public int iNowExp = 0;
	[HideInInspector] public string strEndingState = string.Empty;
	public int iReview = 0;
	
	//---------------------------------
	void Awake()
	{
		// 保存データをキャッシュに読み込む
		getPPNowLv();
		getPPExp();
		getPPHaveMoney();
		getPPHaveItem();
		getPPOpeningState();
		getPPEndingState();
		getPPAudioSetting();
		getPPReview();
	}
	//---------------------------------
	public void deleteAllPP()
	{		
		// Wipes every key, including ones this class never uses. The cached fields keep their old
		// values until the getters run again.
		PlayerPrefs.DeleteAll();
		PlayerPrefs.Save();
	}
	//-------------------
	public void getPPNowLv()
	{
		iNowlv = PlayerPrefs.GetInt( "NowLv", 1);
		// A stored level of 0 or below is read as 1, so level-based lookups never see a level
		// under 1.
		if( iNowlv <= 0 ){ iNowlv = 1; }
	}
	
	public void setPPNowLv( int iLv )
	{
		// Only raises the level: with iNowlv at 5, passing 3 or 5 changes nothing. Only
		// setPPResetGameData brings the level back down.
		if( iNowlv < iLv )
		{
			iNowlv = iLv;
			PlayerPrefs.SetInt( "NowLv", iLv);
			PlayerPrefs.Save();			
		}
	}
	//-------------------
	public void getPPOpeningState()
	{
		iOpeningState = PlayerPrefs.GetInt( "Opening", 0);		// bool値代用
	}
	
	public void setPPOpeningState()
	{
		PlayerPrefs.SetInt("Opening", 1);
		iOpeningState = 1;		
		PlayerPrefs.Save();
	}
	//-------------------
	public void getPPHaveItem()
	{
		iHaveItem = PlayerPrefs.GetInt("Item", 0);
	}
	
	public void setPPHaveItem( int iItem )
	{
		PlayerPrefs.SetInt("Item", iItem);
		iHaveItem = iItem;
		PlayerPrefs.Save();
	}
	//-------------------
	public void getPPHaveMoney()
	{
		iHaveMoney = PlayerPrefs.GetInt("Money", 0);
	}
	
	public void setPPHaveMoney( int iMoney )
	{
		PlayerPrefs.SetInt("Money", iMoney );
		iHaveMoney = iMoney;
		PlayerPrefs.Save();
	}
	
	public void setPPAddMoney()
	{
		// Adds iAddMoney, which starts at 2, so a saved 10 becomes 12. The stored value and the
		// field are both built from the cached iHaveMoney, so that field must match what is saved.
		PlayerPrefs.SetInt( "Money", iHaveMoney + iAddMoney );
		iHaveMoney += iAddMoney;	
		PlayerPrefs.Save();
	}
	
	public void setPPAddMoneyPlus( int iPlus )
	{
		PlayerPrefs.SetInt( "Money", iHaveMoney + iPlus );
		iHaveMoney += iPlus;	
		PlayerPrefs.Save();
	}
	//-----------------------
	public int getTwitterLv()
	{
		return PlayerPrefs.GetInt("TwitterLv", 0);
	}
	
	public void setTwitterLv( int iLv )
	{
		PlayerPrefs.SetInt("TwitterLv", iLv);
		PlayerPrefs.Save();
	}
	
	public int getLineLv()
	{
		return PlayerPrefs.GetInt("LineLv", 0);
	}
	
	public void setLineLv( int iLv )
	{
		PlayerPrefs.SetInt("LineLv", iLv);
		PlayerPrefs.Save();
	}
	//------------------------
	public void getPPExp()
	{
		iNowExp = PlayerPrefs.GetInt( "Exp", 0 );			// 現在の経験値を取得
	}
	
	public void setPPExp( int iExp )
	{
		PlayerPrefs.SetInt( "Exp", iExp );
		PlayerPrefs.Save();
		getPPExp();			// 保存後にもう一度取得	
	}
	
	public void setPPAddExp( int iExp )
	{
		// Builds the new total from the cached iNowExp, so with 60 cached, adding 15 stores 75.
		PlayerPrefs.SetInt( "Exp", iNowExp + iExp );
		PlayerPrefs.Save();
		getPPExp();			// 保存後にもう一度取得			
	}
	//-------------------------
	public string getPPELastFoorAppearTime()
	{
		// Returns null when the key was never saved, so callers must handle a missing time.
		return PlayerPrefs.GetString( "LastFoorAppearTime", null );
	}	
	
	public void setPPLastFoorAppearTime( string strTick )
	{
		PlayerPrefs.SetString( "LastFoorAppearTime", strTick);
		PlayerPrefs.Save();
	}
	
	public int getPPFoodAppearNum( int iFoodType )						// 一回のレベルアップで出現した数が保存される
	{
		return PlayerPrefs.GetInt( "Food" + iFoodType.ToString(), 0 );	// 1:ザコ 2:安物　3:高級　
	}	
	
	public void setPPAddFoodAppearNum( int iFoodType )
	{
		// The key is Food followed by the type number, such as Food2. The count is read back from
		// PlayerPrefs rather than from a field and then raised by one.
		PlayerPrefs.SetInt( "Food" + iFoodType.ToString(),  getPPFoodAppearNum( iFoodType ) + 1 );
		PlayerPrefs.Save();
	}

	public void setPPDelFoodAppearNum( int iFoodType )
	{
		// Lowers the count by one with no lower limit, so more removals than additions leave a
		// negative count.
		PlayerPrefs.SetInt( "Food" + iFoodType.ToString(),  getPPFoodAppearNum( iFoodType ) - 1 );
		PlayerPrefs.Save();
	}

	public void setPPInitFoodAppearNum( int iFoodType )
	{
		PlayerPrefs.SetInt( "Food" + iFoodType.ToString(),  0 );
		PlayerPrefs.Save();
	}
	//-------------------------
	public float getPPItemRestTime()
	{
		return PlayerPrefs.GetFloat( "ItemRestTime", 0.0f );
	}	

	public void setPPItemRestTime( float fItemRestTime  )
	{
		PlayerPrefs.SetFloat( "ItemRestTime", fItemRestTime );
		PlayerPrefs.Save();
	}
	//-------------------------
	public void getPPAudioSetting()
	{
		iAudioSetting = PlayerPrefs.GetInt( "Audio", 1 );
	}
	
	public void setPPAudioSetting( int iSetting )
	{
		PlayerPrefs.SetInt( "Audio", iSetting );
		iAudioSetting = iSetting;
		PlayerPrefs.Save();
	}
	//------------------------
	public void getPPEndingState()
	{
		// No default is given, so a missing key yields an empty string.
		strEndingState = PlayerPrefs.GetString( "EndingState");
	}
	
	public void setPPEndingState( string strState )
	{
		PlayerPrefs.SetString( "EndingState", strState);
		strEndingState = strState;
		PlayerPrefs.Save();
	}
	
	//------------------------
	// public Function
	public void setPPResetGameData()
	{
		// Resets the level, opening flag, experience, item time, the three food counters, the
		// ending state and both TwitterLv and LineLv. Money, Item, Audio, Review and the last
		// appear time are kept.
		PlayerPrefs.SetInt( "NowLv", 1 );
		PlayerPrefs.SetInt( "Opening", 0 );
		PlayerPrefs.SetInt( "Exp", 0 );
		PlayerPrefs.SetFloat( "ItemRestTime", 0.0f );
		
		PlayerPrefs.SetInt( "Food" + 1,  0 );
		PlayerPrefs.SetInt( "Food" + 2,  0 );
		PlayerPrefs.SetInt( "Food" + 3,  0 );
		PlayerPrefs.SetString( "EndingState", string.Empty );
		PlayerPrefs.SetInt("TwitterLv", 0);
		PlayerPrefs.SetInt("LineLv", 0);
		PlayerPrefs.Save ();
		
		// Only these three fields are refreshed here; strEndingState keeps its cached value until
		// getPPEndingState runs.
		iNowlv = 1;
		iOpeningState = 0;
		iNowExp = 0;
	}
	//--------------------------
	public void getPPReview()
	{
		iReview = PlayerPrefs.GetInt( "Review", 0 );
	}
	
	public void setPPeview()
	{
		PlayerPrefs.SetInt("Review", 1);
		iReview = 1;
		PlayerPrefs.Save();
	}
	//--------------------------
}
