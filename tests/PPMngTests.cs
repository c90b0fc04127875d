/*
 * Checks that PPMng writes each piece of progress to PlayerPrefs and that a new PPMng, after
 * Awake, loads it back; startPP plays the restart, so reading its fields shows what was stored.
 * Also checks that the tween Direction values are signs that DisableCondition matches.
 */
using AnimationOrTween;
using UnityEngine;
using Xunit;

// PlayerPrefs is one store for the whole process: no test runs beside another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class PPMngTests
{
	public PPMngTests()
	{
		// Empties only the in-memory dictionary, so each test starts from defaults whatever
		// PlayerPrefs.txt holds.
		PlayerPrefs.DeleteAll();
	}

	// A PPMng as the game has it after a restart: a new component whose Awake loaded the save data.
	internal static PPMng startPP()
	{
		GameObject go = new GameObject("PPMng");
		PPMng gcPP = go.AddComponent<PPMng>();
		// Only Awake is sent, not Start, so these tests see just what loading sets.
		go.SendMessage("Awake");
		return gcPP;
	}

	[Fact]
	public void LevelStartsAtOneAndOnlyRises()
	{
		Assert.Equal(1, startPP().iNowlv);
		// A saved 0 still loads as level 1, so the level never starts below one.
		PlayerPrefs.SetInt("NowLv", 0);
		Assert.Equal(1, startPP().iNowlv);

		PPMng gcPP = startPP();
		gcPP.setPPNowLv(4);
		// The lower value is ignored: the level stays 4 in memory and in the save, as the next
		// restart shows.
		gcPP.setPPNowLv(2);
		Assert.Equal(4, gcPP.iNowlv);
		Assert.Equal(4, startPP().iNowlv);
	}

	[Fact]
	public void ExperienceAddsOntoLoadedTotal()
	{
		// setPPExp stores a whole total; setPPAddExp below adds onto the loaded 50, giving 70.
		startPP().setPPExp(50);
		PPMng gcPP = startPP();
		Assert.Equal(50, gcPP.iNowExp);
		gcPP.setPPAddExp(20);
		Assert.Equal(70, startPP().iNowExp);
	}

	[Fact]
	public void MoneyAddsAndItemsAreKept()
	{
		PPMng gcPP = startPP();
		gcPP.setPPHaveMoney(10);
		// 10, plus 2 from setPPAddMoney, plus 5 from setPPAddMoneyPlus, gives the 17 checked
		// below.
		gcPP.setPPAddMoney();
		gcPP.setPPAddMoneyPlus(5);
		gcPP.setPPHaveItem(3);
		PPMng gcLoaded = startPP();
		Assert.Equal(17, gcLoaded.iHaveMoney);
		Assert.Equal(3, gcLoaded.iHaveItem);
	}

	[Fact]
	public void FoodCountsAndTimesAreKeptPerKey()
	{
		PPMng gcPP = startPP();
		gcPP.setPPAddFoodAppearNum(2);
		gcPP.setPPAddFoodAppearNum(2);
		gcPP.setPPDelFoodAppearNum(2);
		// Counts are kept per food key: two adds and one delete leave key 2 at 1, while the
		// untouched key 1 reads 0.
		Assert.Equal(1, gcPP.getPPFoodAppearNum(2));
		Assert.Equal(0, gcPP.getPPFoodAppearNum(1));
		gcPP.setPPInitFoodAppearNum(2);
		Assert.Equal(0, gcPP.getPPFoodAppearNum(2));

		// Before any set, the last appear time reads null rather than an empty string; it is
		// stored as text.
		Assert.Null(gcPP.getPPELastFoorAppearTime());
		gcPP.setPPLastFoorAppearTime("638700000000000000");
		Assert.Equal("638700000000000000", gcPP.getPPELastFoorAppearTime());
		gcPP.setPPItemRestTime(12.5f);
		Assert.Equal(12.5f, gcPP.getPPItemRestTime());
	}

	[Fact]
	public void StateAndSettingsAreKept()
	{
		PPMng gcPP = startPP();
		// Defaults on an empty store: opening 0, ending empty, audio 1, review 0.
		Assert.Equal(0, gcPP.iOpeningState);
		Assert.Equal(string.Empty, gcPP.strEndingState);
		Assert.Equal(1, gcPP.iAudioSetting);
		Assert.Equal(0, gcPP.iReview);

		// These two setters take no value: setPPOpeningState stores 1, and setPPeview stores 1 for
		// review, as the reload shows.
		gcPP.setPPOpeningState();
		gcPP.setPPEndingState("True");
		gcPP.setPPAudioSetting(0);
		gcPP.setPPeview();
		gcPP.setTwitterLv(3);
		gcPP.setLineLv(4);
		PPMng gcLoaded = startPP();
		Assert.Equal(1, gcLoaded.iOpeningState);
		Assert.Equal("True", gcLoaded.strEndingState);
		Assert.Equal(0, gcLoaded.iAudioSetting);
		Assert.Equal(1, gcLoaded.iReview);
		Assert.Equal(3, gcLoaded.getTwitterLv());
		Assert.Equal(4, gcLoaded.getLineLv());
	}

	[Fact]
	public void ResetKeepsPurchasesAndDeleteAllWipesThem()
	{
		PPMng gcPP = startPP();
		gcPP.setPPNowLv(6);
		gcPP.setPPExp(300);
		gcPP.setPPOpeningState();
		gcPP.setPPAddFoodAppearNum(3);
		gcPP.setPPEndingState("True");
		gcPP.setTwitterLv(6);
		gcPP.setLineLv(6);
		gcPP.setPPAudioSetting(0);
		gcPP.setPPHaveMoney(40);
		gcPP.setPPHaveItem(2);
		gcPP.setPPeview();

		// The reset clears level, exp, opening, food counts, ending and both share levels, but
		// money, items and review survive it.
		gcPP.setPPResetGameData();
		PPMng gcLoaded = startPP();
		Assert.Equal(1, gcLoaded.iNowlv);
		Assert.Equal(0, gcLoaded.iNowExp);
		Assert.Equal(0, gcLoaded.iOpeningState);
		Assert.Equal(0, gcLoaded.getPPFoodAppearNum(3));
		Assert.Equal(string.Empty, gcLoaded.strEndingState);
		Assert.Equal(0, gcLoaded.getTwitterLv());
		Assert.Equal(0, gcLoaded.getLineLv());
		Assert.Equal(0, gcLoaded.iAudioSetting);
		Assert.Equal(40, gcLoaded.iHaveMoney);
		Assert.Equal(2, gcLoaded.iHaveItem);
		Assert.Equal(1, gcLoaded.iReview);

		// deleteAllPP wipes everything, so the next load shows defaults, with audio back at 1 and
		// money, items and review at 0.
		gcLoaded.deleteAllPP();
		PPMng gcWiped = startPP();
		Assert.Equal(1, gcWiped.iAudioSetting);
		Assert.Equal(0, gcWiped.iHaveMoney);
		Assert.Equal(0, gcWiped.iHaveItem);
		Assert.Equal(0, gcWiped.iReview);
	}

	[Fact]
	public void TweenDirectionsAreSigns()
	{
		// Forward and Reverse are 1 and -1, and the DisableAfter values equal them, so the two
		// enums compare alike as ints.
		Assert.Equal(1, (int)Direction.Forward);
		Assert.Equal(-1, (int)Direction.Reverse);
		Assert.Equal((int)Direction.Forward, (int)DisableCondition.DisableAfterForward);
		Assert.Equal((int)Direction.Reverse, (int)DisableCondition.DisableAfterReverse);
	}
}
