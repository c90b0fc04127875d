using UnityEngine;

/// <summary>
/// Collection of animation/tween related enums and functions.
/// </summary>

namespace AnimationOrTween
{
	/// <summary>
	/// These are the events that can start a tween or animation. The True and False variants only
	/// fire on that state of the event.
	/// </summary>
	public enum Trigger
	{
		OnClick,
		OnHover,
		OnPress,
		OnHoverTrue,
		OnHoverFalse,
		OnPressTrue,
		OnPressFalse,
		OnActivate,
		OnActivateTrue,
		OnActivateFalse,
		OnDoubleClick,
		OnSelect,
		OnSelectTrue,
		OnSelectFalse,
	}
	
	/// <summary>
	/// General animation direction.
	/// </summary>
	
	public enum Direction
	{
		/// <summary>
		/// Forward and Reverse are 1 and -1, so they can be used as a sign. Toggle is 0 and flips
		/// the current direction.
		/// </summary>
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}

	/// <summary>
	/// What to do when a disabled event happens?
	/// </summary>

	public enum EnableCondition
	{
		DoNothing,
		EnableThenPlay,
	}

	/// <summary>
	/// Condition that must be met in order for the event to execute.
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// The sign matches Direction, so it disables after playing in that direction.
		/// </summary>
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}
}
