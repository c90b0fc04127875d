/*
 * Checks what GamePropertyMng's Start builds from the wall positions and the saved level, and that
 * a restarted PPMng keeps saved progress; each test begins with PlayerPrefs cleared.
 */
using UnityEngine;
using Xunit;

public class GamePropertyMngTests
{
	public GamePropertyMngTests()
	{
		PlayerPrefs.DeleteAll();
	}

	/// <summary>
	/// A subclass read through getFoodSpec, so startScene can run it as the property component.
	/// </summary>
	class FoodSpecReader : GamePropertyMng
	{
		public float[,] getFoodSpec(){ return fArrFoodSpec; }
	}

	// The scene as the example builds it: the walls, and one object carrying both managers, then
	// Awake and Start as Unity calls them.
	static T startScene<T>(float fTopY, float fDownY) where T : GamePropertyMng, new()
	{
		(GameObject.Find("WallTop") ?? new GameObject("WallTop")).transform.localPosition = new Vector3(0.0f, fTopY, 0.0f);
		(GameObject.Find("WallDown") ?? new GameObject("WallDown")).transform.localPosition = new Vector3(0.0f, fDownY, 0.0f);
		// The walls are reused through Find, but each call adds another GameMng, and earlier ones
		// stay in the static scene list.
		GameObject goMng = new GameObject("GameMng");
		// PPMng comes first in the component list, so its Awake loads the saved level before the
		// property manager's Awake runs.
		goMng.AddComponent<PPMng>();
		T gcProperty = goMng.AddComponent<T>();
		goMng.SendMessage("Awake");
		goMng.SendMessage("Start");
		return gcProperty;
	}

	static int startAtLv(int iLv)
	{
		// NowLv is saved before startScene, so PPMng's Awake loads it and Start works out the
		// threshold for that level.
		PlayerPrefs.SetInt("NowLv", iLv);
		return startScene<GamePropertyMng>(0.0f, 0.0f).iNeedExpNextLv;
	}

	[Fact]
	public void StartBuildsTablesFromWallsAndSavedLevel()
	{
		PlayerPrefs.SetInt("NowLv", 5);
		GamePropertyMng gcProperty = startScene<GamePropertyMng>(190.0f, -330.0f);
		foreach (var cpdt in gcProperty.arrS_CPDT)
		{
			Assert.Equal(-330.0f, cpdt.fYposMin);
			Assert.Equal(190.0f, cpdt.fYposMax);
		}
		Assert.Equal(-234.0f, gcProperty.arrS_CPDT[0].fXposMin);
		Assert.Equal(212.0f, gcProperty.arrS_CPDT[5].fXposMax);
		Assert.Equal(610, gcProperty.iNeedExpNextLv);
	}

	[Fact]
	public void ThresholdStopsRisingAtLevelEleven()
	{
		Assert.Equal(70, startAtLv(1));
		Assert.Equal(2430, startAtLv(11));
		Assert.Equal(2430, startAtLv(12));
		Assert.Equal(2430, startAtLv(20));
	}

	[Fact]
	public void FoodSpecFillsRowsOneToThree()
	{
		float[,] fArrFoodSpec = startScene<FoodSpecReader>(0.0f, 0.0f).getFoodSpec();
		// Row 0 stays zero; only rows 1 to 3 are written.
		float[,] fArrExpected = { { 0, 0, 0, 0 }, { 1, 3, 180, 1 }, { 2, 5, 180, 1 }, { 3, 10, 180, 1 } };
		Assert.Equal(fArrExpected, fArrFoodSpec);
	}

	[Fact]
	public void RestartKeepsSavedProgress()
	{
		PPMng gcPP = PPMngTests.startPP();
		gcPP.setPPNowLv(5);
		gcPP.setPPHaveMoney(10);

		// The reload gives level 5 and money 10; setPPNowLv(3) is ignored as lower, and
		// setPPAddMoney adds 2, giving 12.
		PPMng gcRestarted = startScene<GamePropertyMng>(0.0f, 0.0f).GetComponent<PPMng>();
		gcRestarted.setPPNowLv(3);
		gcRestarted.setPPAddMoney();
		Assert.Equal(5, PlayerPrefs.GetInt("NowLv", 1));
		Assert.Equal(12, PlayerPrefs.GetInt("Money", 0));
	}
}
