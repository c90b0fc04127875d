// Stand-in for the NGUI tween and UI root classes, which cannot be had here. They are only field
// types in the game's scripts, so they are empty.
using UnityEngine;

public class TweenScale : MonoBehaviour
{
}

public class TweenAlpha : MonoBehaviour
{
}

public class NGUIUtilScalableUIRoot : MonoBehaviour
{
}
