/*
 * Shared enums choosing what triggers playback, which direction it runs and whether to enable or
 * disable afterward; Direction and DisableCondition use -1, 0 and 1.
 */
using UnityEngine;

namespace AnimationOrTween
{
	public enum Trigger
	{
		None,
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

	public enum Direction { Reverse = -1, Toggle, Forward, }
	public enum EnableCondition { DoNothing, EnableThenPlay, }
	public enum DisableCondition { DisableAfterReverse = -1, DoNotDisable, DisableAfterForward, };
}
