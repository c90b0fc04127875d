/*
 * Declares the per-level character position record, plus payload-free structs and an enum with no
 * named members, whose only value is 0.
 */
using UnityEngine;

namespace MyLibrary.MyDataType
{
	// 1レベル分のキャラ位置データ (GamePropertyMng.arrS_CPDT)
	public struct CharaPosDataType
	{
		public float fXposMin;
		public float fXposMax;
		/// <summary>
		/// The tests expect Start to fill this from WallDown's y and fYposMax from WallTop's y, for
		/// every level alike.
		/// </summary>
		public float fYposMin;
		public float fYposMax;
		public float fXPosEatDiff;
		public float fYPosEatDiff;
		public float fYPosPivotDiff;
		public float fYPosDepth;
		public Vector3 v3LvUpPos;
	}

	public struct ObjFoodType {}
	public struct ObjCharaType {}
	public struct ObjHeaderType {}
	public struct ObjPopUpHelp {}
	public struct ObjPopUpGallery {}
	public struct ObjPopUpGalleryPage {}
	public struct ObjPopUpGalleryDetailBg {}
	public struct ObjPopUpGalleryDetailChara {}
	public struct ObjPopUpItemAndShop {}
	public struct ObjPopUpSetting {}
	public struct ObjEnding {}
	public struct ObjPopUpItemBuyEnd {}
	public struct ObjReset {}

	public enum EnumCharaState {}
}
