namespace RENNOTIA.Foundation
{
	/// <summary>
	/// How a queued sprite action moves from its start to its end value: straight (NONE), or
	/// along an exponential curve, slow first (EXPONENTIAL) or fast first (SWAPPED_EXPONENTIAL).
	/// </summary>
	public enum PhantomSpriteInterpolationCurveTypes
	{
		NONE,
		EXPONENTIAL,
		SWAPPED_EXPONENTIAL
	}

	/// <summary>
	/// The kinds of timed action a sprite can queue.
	/// Only add actions to the end, before MAX: recorded animations store the numbers.
	/// </summary>
	public enum PhantomSpriteQueuedActionTypes
	{
		FADE,
		MOVE,
		TILE_MAP_ANIMATION,
		SET_VISIBLE,
		CROSS_FADE,
		SCALE,
		SCALE_X,
		SCALE_Y,
		ROTATE,
		ANIMATED_CLIP,
		START_ANIMATION,
		STOP_ANIMATION,
		KILL_PARTICLES,
		HORIZONTAL_FLIP,
		VERTICAL_FLIP,
		SKEWED_PARABOLA,
		SKEWED_PARABOLA_HORIZONTAL,
		MOTION_BLUR,
		STATIC_BLUR,
		PLAY_SOUND,
		STOP_SOUND,
		FADE_IN_SOUND,
		FADE_OUT_SOUND,
		CHANGE_TEXT,
		CHANGE_TEXTURE,
		CHANGE_TILEMAP,
		CHANGE_ANIMATING_TILEMAP,
		CHANGE_PARTICLE_SYSTEM,
		COLOR_SHIFT,
		COLOR_SHIFT_AE_COMP_LAYER,
		DISABLE_AE_COMP_LAYER,
		REPLACE_AE_COMP_LAYER_WITH_PHANTOM_SPRITE,
		FLIP_ANIMATION_PLAYBACK,
		SET_PLAYBACK_INFO,
		DUMMY_ACTION,
		MAX
	}
}
