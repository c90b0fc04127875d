/*
 * Holds the game's tuning values, scene references and shared runtime state in one MonoBehaviour,
 * and builds three lookup tables from fixed numbers. Awake takes the PPMng on the same GameObject
 * and finds the scene objects named WallTop and WallDown. Start then fills the food table, the
 * per-level character position table and the next-level experience value. The position table needs
 * the walls found in Awake, and the experience value needs the saved level that PPMng loads in its
 * own Awake, which Unity runs before any Start. Most other fields are set in the Inspector or by
 * other scripts and are only declared here.
 */
using UnityEngine;
using System.Collections.Generic;
using MyLibrary;
using MyLibrary.MyDataType;

public class GamePropertyMng : MonoBehaviour 
{
	// Inspector Setting //	
	[HideInInspector] public GameObject goUIRoot = null;
	protected AppMng gcApp = null;
	protected PPMng gcPP = null;
	protected AdsManager gcAds = null;
	protected CharaCtrl gcChara = null;
	protected NGUIUtilScalableUIRoot gcNGUIScalable = null;
	public int iMaxLv;
	public int iOpeningNum;
	public int iHaveMaxMoney;
	public int iHaveMaxItem;
	public int iItemPrice;
	public int iMaxItemBuyNum;
	public int iMaxHelpNum;
	public string strCommonResPath;
	public string strOpeningResPath;
	public string strGameResPath;
	[HideInInspector] public bool bItemUseFlg = false;
	public float fItemUseTime;
	[HideInInspector]	public float fItemUseTimer  = 0.0f;
	public GameObject goPanel1 = null;	
	public GameObject goPanel2 = null;
	public GameObject goPanel3 = null;
	public GameObject goPanel4 = null;
	public GameObject goPanel5 = null;
	protected GameObject goBg = null;
	protected GameObject goStage7Ef = null;
	protected GameObject goStage12Ef = null;
	protected GameObject goStageMoyaEf = null;
	[HideInInspector] public GameObject goWallTop = null;
	[HideInInspector] public GameObject goWallDown = null;
	public GameObject goWallRight = null;
	protected GameObject goWallLeft = null;
	/// <summary>
	/// One entry per character level: index 0 holds level 1 and index 11 holds level 12, all filled
	/// by setCharaPosData.
	/// </summary>
	[HideInInspector] public CharaPosDataType[] arrS_CPDT = new CharaPosDataType[12];
	protected float fFoodAppearTimer = 0.0f;
	public float fFoodAppearTime;
	public float fFoodAppearTimeItem;
	[HideInInspector] public float fFoodInterval = 0.0f;
	[HideInInspector] public List<string> listFoodEat = new List<string>();
	[HideInInspector] public List<ObjFoodType> listFoodAppear = new List<ObjFoodType>();
	[HideInInspector] public AudioSource asBgm = null;
	[HideInInspector] public AudioSource asOneShot = null;
	[HideInInspector] public EnumCharaState E_CharaState;
	[HideInInspector] public ObjCharaType S_ObjChara;
	/// <summary>
	/// Set by getNextLvExp from the saved level; it does not follow later level changes by itself,
	/// so getNextLvExp has to run again after the level rises.
	/// </summary>
	[HideInInspector] public int iNeedExpNextLv = 0;
	private float fCYPosDiff = -25.0f;		// レベルアップ前演出のY位置調整用
	[HideInInspector] public AudioSource asCharaVoice = null;
	// Lvup演出で使用するオブジェクト(プロパティで保持してすべて同じものを使用する)
	[HideInInspector] public bool bLvUp = false;
	[HideInInspector] public GameObject goLvUpBeforeBg = null;
	[HideInInspector] public GameObject goLvUpBeforeWhite = null;
	[HideInInspector] public GameObject goLvUpBeforeWhite2 = null;
	[HideInInspector] public GameObject goLvUpEvoChara = null;
	[HideInInspector] public GameObject goLvUpResult = null;
	[HideInInspector] public GameObject goLvUpResultGrow = null;
	public int iFoodMaxNum;
	[HideInInspector] public int iListFoodNum = 0;
	/// <summary>
	/// Built by setFoodSpec: the first index is the food type, 1 to 3, and the second picks a
	/// property column.
	/// </summary>
	protected float[,] fArrFoodSpec;
	public int iFoodNRate;
	public int iFoodRRate;
	public int iFoodSRRate;
	public int iFoodNRateItem;
	public int iFoodRRateItem;
	public int iFoodSRRateItem;
	[HideInInspector] public Vector3 v3MoneyPos;
	// OP - Staffroll //
	protected GameObject goOPEDBg = null;
	protected GameObject goOpening = null;
	protected GameObject goOPTap = null;
	protected BtnMng bmOPTap = null;
	protected TweenScale twsOPTap = null;
	// PopUp - Header, TitleBtn, ResetBtn //
	protected ObjHeaderType S_Header;
	// PopUP - Help //
	[HideInInspector] public ObjPopUpHelp S_Help;	
	protected Help gcHelp = null;
	// PopUP - Gallery //
	[HideInInspector] public ObjPopUpGallery S_Gallery;
	[HideInInspector] public ObjPopUpGalleryPage S_GalleryPage;
	[HideInInspector] public ObjPopUpGalleryDetailBg S_GalleryDetailBg;
	[HideInInspector] public ObjPopUpGalleryDetailChara S_GalleryDetailChara;
	[HideInInspector] public int iGalleryPageNum = 1;
	// PopUP - ItemAndShop //
	[HideInInspector] public ObjPopUpItemAndShop S_ItemAndShop;		
	protected ItemShop gcItem = null;
	[HideInInspector] public ObjPopUpSetting S_Setting;
	[HideInInspector] public GameObject goItemUseBg = null;
	// PopUP - Ending screen //  
	[HideInInspector] public bool bEndingEnd = false;  // エンディングを再生した
	[HideInInspector] public ObjEnding S_Ending;
	[HideInInspector] public ObjPopUpItemBuyEnd S_ItemBuyEnd;
	[HideInInspector] public ObjReset S_Reset;
	[HideInInspector] public bool bEnding = false;
	[HideInInspector] public int iEndingType = 0;
	[HideInInspector] public GameObject goTrueEndTitle = null;
	[HideInInspector] public GameObject goTrueEndReset = null;
	public GameObject goAllNoneActive = null;
	protected GameObject goFadeInOut = null;
	protected GameObject goPopUpBgBlack = null;
	protected TweenAlpha twaFadeInOut = null;
	protected GameObject goTmp = null;
	//------------------------------
	void Awake()
	{
		// getNextLvExp reads the saved level through this reference, so the PPMng component must
		// be on this same GameObject and be found here before Start.
		gcPP = GetComponent<PPMng>();
		// Both walls are looked up by name once, and setCharaPosData reads their local Y
		// positions. Both objects must therefore exist in the scene when Awake runs.
		goWallTop = GameObject.Find("WallTop");
		goWallDown = GameObject.Find("WallDown");
	}

	void Start()
	{
		setFoodSpec();
		setCharaPosData();
		getNextLvExp();
	}
	//------------------------------
	#region Public Method
	public void getNextLvExp()
	{
		// Switches on the level after the current one. At level 1 the case is 2 and the result is
		// 70; at level 11 the case is 12, giving 2430. Level 12 and above reach default, which
		// repeats 2430, so the value stops growing at the last level. The method is public so it
		// can be rerun after a level change.
		switch( gcPP.iNowlv+1 )		// 現在のレベルの次に必要な経験値が入る
		{
			case 2:
				{
					iNeedExpNextLv = 70;
					break;
				}
			case 3:
				{
					iNeedExpNextLv = 160;
					break;
				}
			case 4:
				{
					iNeedExpNextLv = 280;
					break;
				}
			case 5:
				{
					iNeedExpNextLv = 430;
					break;
				}
			case 6:
				{
					iNeedExpNextLv = 610;
					break;
				}
			case 7:
				{
					iNeedExpNextLv = 820;
					break;
				}
			case 8:
				{
					iNeedExpNextLv = 1070;
					break;
				}
			case 9:
				{
					iNeedExpNextLv = 1340;
					break;
				}
			case 10:
				{
					iNeedExpNextLv = 1650;
					break;
				}
			case 11:
				{
					iNeedExpNextLv = 2010;
					break;
				}
			case 12:
				{
					iNeedExpNextLv = 2430;
					break;
				}
			// Also reached for a level of 0 or below, though getPPNowLv turns such a saved level
			// into 1 when it loads.
			default:
				{
					iNeedExpNextLv = 2430;
					break;
				}			
		}
	}

	protected void setFoodSpec()
	{
		// The table is 4 by 4 so the food type can index the row directly. Row 0 is never set and
		// keeps its zeros, while rows 1 to 3 line up with the Food1 to Food3 counters that PPMng
		// keeps.
		fArrFoodSpec = new float[4,4];

		fArrFoodSpec[1, 0] = 1.0f;		// 使用（食べてよい）レベル
		fArrFoodSpec[1, 1] = 3.0f;		// Zombieに与えるダメージ
		fArrFoodSpec[1, 2] = 180.0f;	// 配置する角度
		fArrFoodSpec[1, 3] = 1.0f;

		// Each higher type needs one more level and deals more damage. Type 2 is usable from level
		// 2 with damage 5, and type 3 from level 3 with damage 10. The angle is 180 and column 3
		// is 1.0 for all three.
		fArrFoodSpec[2, 0] = 2.0f;
		fArrFoodSpec[2, 1] = 5.0f;
		fArrFoodSpec[2, 2] = 180.0f;
		fArrFoodSpec[2, 3] = 1.0f;

		fArrFoodSpec[3, 0] = 3.0f;
		fArrFoodSpec[3, 1] = 10.0f;
		fArrFoodSpec[3, 2] = 180.0f;
		fArrFoodSpec[3, 3] = 1.0f;
	}

	public void setCharaPosData()
	{
		// Fills all 12 slots. The switch on iLoopCnt + 1 turns the zero-based index into the level
		// number, so case 1 writes index 0 and case 12 writes index 11.
		for( int iLoopCnt = 0; iLoopCnt < 12; iLoopCnt ++ )
		{
			switch( iLoopCnt + 1 )
			{
				case 1:		// 動かずに食事可能
				{
					// The X limits are symmetric around zero, here -234 to 234 for level 1. The
					// eat offsets, pivot and depth offsets and the level-up position all differ
					// from level to level.
					arrS_CPDT[iLoopCnt].fXposMin = -234.0f;
					arrS_CPDT[iLoopCnt].fXposMax = 234.0f;
					arrS_CPDT[iLoopCnt].fXPosEatDiff = 56.49f;
					arrS_CPDT[iLoopCnt].fYPosEatDiff = 0.0f;
					arrS_CPDT[iLoopCnt].fYPosPivotDiff = -151.0f;
					arrS_CPDT[iLoopCnt].fYPosDepth = 100.0f;		
					arrS_CPDT[iLoopCnt].v3LvUpPos = new Vector3( -64.10f, -47.2f, 0.0f );
					break;
				}
				case 2:		
				{
					arrS_CPDT[iLoopCnt].fXposMin = -230.0f;
					arrS_CPDT[iLoopCnt].fXposMax = 230.0f;
					arrS_CPDT[iLoopCnt].fXPosEatDiff = 88.56f;
					arrS_CPDT[iLoopCnt].fYPosEatDiff = 0.0f;
					arrS_CPDT[iLoopCnt].fYPosPivotDiff = -146.1f;
					arrS_CPDT[iLoopCnt].fYPosDepth = 100.0f;		
					arrS_CPDT[iLoopCnt].v3LvUpPos = new Vector3( -59.4f, -35.53f, 0.0f );
					break;
				}
				case 3:		
				{
					arrS_CPDT[iLoopCnt].fXposMin = -230.0f;
					arrS_CPDT[iLoopCnt].fXposMax = 230.0f;
					arrS_CPDT[iLoopCnt].fXPosEatDiff = 97.46f;
					arrS_CPDT[iLoopCnt].fYPosEatDiff = 0.0f;
					arrS_CPDT[iLoopCnt].fYPosPivotDiff = -143.0f;
					arrS_CPDT[iLoopCnt].fYPosDepth = 100.0f;		
					arrS_CPDT[iLoopCnt].v3LvUpPos = new Vector3( -32.05f, -30.3f, 0.0f );
					break;
				}
				case 4:		
				{
					arrS_CPDT[iLoopCnt].fXposMin = -200.0f;
					arrS_CPDT[iLoopCnt].fXposMax = 200.0f;
					arrS_CPDT[iLoopCnt].fXPosEatDiff = 147.74f;
					arrS_CPDT[iLoopCnt].fYPosEatDiff = 40.5f;
					arrS_CPDT[iLoopCnt].fYPosPivotDiff = -121.4f;
					arrS_CPDT[iLoopCnt].fYPosDepth = 115.0f;		
					arrS_CPDT[iLoopCnt].v3LvUpPos = new Vector3( -35.0f, -33.0f, 0.0f );
					break;
				}
				case 5:		
				{
					arrS_CPDT[iLoopCnt].fXposMin = -200.0f;
					arrS_CPDT[iLoopCnt].fXposMax = 200.0f;
					arrS_CPDT[iLoopCnt].fXPosEatDiff = 69.67f;
					arrS_CPDT[iLoopCnt].fYPosEatDiff = 70.32f;
					arrS_CPDT[iLoopCnt].fYPosPivotDiff = -190.0f;
					arrS_CPDT[iLoopCnt].fYPosDepth = 122.0f;		
					arrS_CPDT[iLoopCnt].v3LvUpPos = new Vector3( -28.07f, 33.6f, 0.0f );
					break;
				}
				case 6:		
				{
					arrS_CPDT[iLoopCnt].fXposMin = -212.0f;
					arrS_CPDT[iLoopCnt].fXposMax = 212.0f;
					arrS_CPDT[iLoopCnt].fXPosEatDiff = 119.35f;
					arrS_CPDT[iLoopCnt].fYPosEatDiff = -47.68f;
					arrS_CPDT[iLoopCnt].fYPosPivotDiff = -127.0f;
					arrS_CPDT[iLoopCnt].fYPosDepth = 126.0f;		
					arrS_CPDT[iLoopCnt].v3LvUpPos = new Vector3( -17.14f, -40.3f, 0.0f );
					break;
				}
				case 7:		
				{
					arrS_CPDT[iLoopCnt].fXposMin = -200.0f;
					arrS_CPDT[iLoopCnt].fXposMax = 200.0f;
					arrS_CPDT[iLoopCnt].fXPosEatDiff = 135.20f;
					arrS_CPDT[iLoopCnt].fYPosEatDiff = 5.90f;
					arrS_CPDT[iLoopCnt].fYPosPivotDiff = -127.6f;
					arrS_CPDT[iLoopCnt].fYPosDepth = 118.8f;		
					arrS_CPDT[iLoopCnt].v3LvUpPos = new Vector3( -17.6f, -61.6f, 0.0f );
					break;
				}
				case 8:		
				{
					arrS_CPDT[iLoopCnt].fXposMin = -200.0f;
					arrS_CPDT[iLoopCnt].fXposMax = 200.0f;
					arrS_CPDT[iLoopCnt].fXPosEatDiff = 121.28f;
					arrS_CPDT[iLoopCnt].fYPosEatDiff = 71.5f;
					arrS_CPDT[iLoopCnt].fYPosPivotDiff = -81.5f;
					arrS_CPDT[iLoopCnt].fYPosDepth = 93.54f;
					arrS_CPDT[iLoopCnt].v3LvUpPos = new Vector3( -49.8f, -69.6f, 0.0f );
					break;
				}
				case 9:		
				{
					arrS_CPDT[iLoopCnt].fXposMin = -200.0f;
					arrS_CPDT[iLoopCnt].fXposMax = 200.0f;
					arrS_CPDT[iLoopCnt].fXPosEatDiff = 109.88f;
					arrS_CPDT[iLoopCnt].fYPosEatDiff = -12.9f;
					arrS_CPDT[iLoopCnt].fYPosPivotDiff = -191.0f;
					arrS_CPDT[iLoopCnt].fYPosDepth = 185.4f;
					arrS_CPDT[iLoopCnt].v3LvUpPos = new Vector3( -59.3f, 6.3f, 0.0f );
					break;
				}
				case 10:		
				{
					arrS_CPDT[iLoopCnt].fXposMin = -197.0f;
					arrS_CPDT[iLoopCnt].fXposMax = 197.0f;
					arrS_CPDT[iLoopCnt].fXPosEatDiff = 133.0f;
					arrS_CPDT[iLoopCnt].fYPosEatDiff = 72.42f;
					arrS_CPDT[iLoopCnt].fYPosPivotDiff = -191.0f;
					arrS_CPDT[iLoopCnt].fYPosDepth = 181.00f;
					arrS_CPDT[iLoopCnt].v3LvUpPos = new Vector3( -97.8f, 79.69f, 0.0f );
					break;
				}
				case 11:		
				{ 
					arrS_CPDT[iLoopCnt].fXposMin = -219.0f;
					arrS_CPDT[iLoopCnt].fXposMax = 219.0f;
					arrS_CPDT[iLoopCnt].fXPosEatDiff = 145.75f;
					arrS_CPDT[iLoopCnt].fYPosEatDiff = -10.7f;
					arrS_CPDT[iLoopCnt].fYPosPivotDiff = -232.6f;
					arrS_CPDT[iLoopCnt].fYPosDepth = 248.7f;
					arrS_CPDT[iLoopCnt].v3LvUpPos = new Vector3( -68.5f, 78.7f, 0.0f );
					break;
				}
				case 12:		
				{
					arrS_CPDT[iLoopCnt].fXposMin = -206.0f;
					arrS_CPDT[iLoopCnt].fXposMax = 206.0f;
					arrS_CPDT[iLoopCnt].fXPosEatDiff = 100f;					// 横100f基準
					arrS_CPDT[iLoopCnt].fYPosEatDiff = 0.0f;
					arrS_CPDT[iLoopCnt].fYPosPivotDiff = -232.6f;
					arrS_CPDT[iLoopCnt].fYPosDepth = 169.0f;
					arrS_CPDT[iLoopCnt].v3LvUpPos = new Vector3( 3f, 119.80f, 0.0f );
					break;
				}
			}
			// The Y limits come from the walls rather than the switch, so every level shares one
			// vertical range. That range reflects where the walls are when this runs, and since
			// the method is public it can be called again to pick up walls that have moved.
			arrS_CPDT[iLoopCnt].fYposMin = goWallDown.transform.localPosition.y;		
			arrS_CPDT[iLoopCnt].fYposMax = goWallTop.transform.localPosition.y;
		}
	}
	#endregion
	//-----------------------------
}
