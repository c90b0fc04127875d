// Plays Unity's part: builds the scene as Unity would load it, calls Awake on all objects, then
// Start on all, and prints what the start produced.
using System;
using UnityEngine;
using MyLibrary.MyDataType;

class Program
{
	static void Main()
	{
		GameObject goWallTop = new GameObject("WallTop");
		goWallTop.transform.localPosition = new Vector3( 0.0f, 190.0f, 0.0f );
		GameObject goWallDown = new GameObject("WallDown");
		goWallDown.transform.localPosition = new Vector3( 0.0f, -330.0f, 0.0f );
		GameObject goMng = new GameObject("GameMng");
		PPMng gcPP = goMng.AddComponent<PPMng>();
		GamePropertyMng gcGameProperty = goMng.AddComponent<GamePropertyMng>();

		GameObject[] arrScene = { goWallTop, goWallDown, goMng };
		foreach( GameObject go in arrScene ){ go.SendMessage("Awake"); }
		foreach( GameObject go in arrScene ){ go.SendMessage("Start"); }

		Console.WriteLine( "Lv: " + gcPP.iNowlv );
		Console.WriteLine( "iNeedExpNextLv: " + gcGameProperty.iNeedExpNextLv );
		CharaPosDataType cpdt = gcGameProperty.arrS_CPDT[gcPP.iNowlv - 1];
		Console.WriteLine( "X: " + cpdt.fXposMin + " .. " + cpdt.fXposMax + "  Y: " + cpdt.fYposMin + " .. " + cpdt.fYposMax );
	}
}
