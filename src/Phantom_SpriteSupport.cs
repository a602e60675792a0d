/*
 * Provides runtime helpers for sprites. PhantomSpriteMeshStamp keeps a per-frame pool of copies of
 * one mesh renderable: Update rewinds the pool index, callers read Stamp and then call NextStamp
 * for each extra copy, and LateUpdate switches the component off in any frame where NextStamp was
 * never called. The modifier classes read the shared PhantomUtil.PhantomGetTimeMS clock and push a
 * sine or circular offset onto a PhantomSprite each time Update is called.
 * PhantomSpriteQueuedAction is a plain record whose Init methods fill in one kind of timed action.
 * PhantomSwipeArea turns mouse drags into a clamped position, a swipe or a click, and
 * PhantomTallyMeter draws a row of lit and unlit tiles.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace RENNOTIA.Foundation
{
    #region stamp clones of mesh renderables

    /// <summary>
    /// Pools renderables so one sprite can be drawn several times a frame. Slot 0 is always the
    /// sprite passed to Initialize, and the other slots are clones made on demand. Within a frame,
    /// the first Stamp read returns slot 0, and each NextStamp moves later reads to the next slot.
    /// </summary>
    public class PhantomSpriteMeshStamp : MonoBehaviour
    {
        #region properties

        /// <summary>
        /// The original renderable. Initialize sets it once, and it is also Stamps[0].
        /// </summary>
        private PhantomSpriteMeshRenderable m_sprite;
        public PhantomSpriteMeshRenderable Sprite
        {
            get { return m_sprite; }
            private set { m_sprite = value; }
        }

        private PhantomSpriteMeshRenderable m_stamp;

        /// <summary>
        /// Grows the pool until StampIndex is valid, cloning one renderable per missing slot. For
        /// example, with StampIndex 3 and one entry, it clones slots 1, 2 and 3 in turn. Initialize
        /// must run first, because before it Stamps is null and reading Count throws.
        /// </summary>
        public PhantomSpriteMeshRenderable Stamp
        {
            get
            {
                while (StampIndex >= Stamps.Count)
                {
                    Stamps.Add(CloneStamp(Stamps.Count));
                }
                // Unity's == reports destroyed objects as null, so a clone destroyed elsewhere is
                // rebuilt in its old slot.
                if (Stamps[StampIndex] == null)
                {
                    Stamps[StampIndex] = CloneStamp(StampIndex);
                }
                return Stamps[StampIndex];
            }
        }

        /// <summary>
        /// Index-aligned pool. Entries are never removed while the component lives, so clones made
        /// in a busy frame are reused in later frames.
        /// </summary>
        private List<PhantomSpriteMeshRenderable> m_stamps;
        private List<PhantomSpriteMeshRenderable> Stamps
        {
            get { return m_stamps;  }
            set { m_stamps = value;  }
        }

        /// <summary>
        /// Number of NextStamp calls since the last Update. Zero means only the original sprite is
        /// in use.
        /// </summary>
        private int m_stampIndex;
        private int StampIndex
        {
            get { return m_stampIndex;  }
            set { m_stampIndex = value;  }
        }

        /// <summary>
        /// Lazily builds one container shared by every instance, parented under the scene object
        /// named "ParentObject". If that object is missing, Find returns null and reading its
        /// transform throws. The null check also succeeds after the container is destroyed, so a
        /// new one is made.
        /// </summary>
        public static Transform Root
        {
            get
            {
                if (_root == null)
                {
                    var par = GameObject.Find("ParentObject").transform;
                    _root = new GameObject("PhantomSpriteMeshStamps").transform;
                    // Passing false keeps the new container's local position, rotation and scale
                    // instead of its world ones.
                    _root.transform.SetParent(par, false);
                }
                return _root;
            }
        }
        private static Transform _root;

        #endregion

        #region monobehaviour

        /// <summary>
        /// Runs before LateUpdate each frame, so every frame's stamping starts again from the
        /// original sprite.
        /// </summary>
        protected virtual void Update()
        {
            StampIndex = 0;
        }

        protected virtual void LateUpdate()
        {
            // Zero here means nothing in this frame called NextStamp. Disabling stops Update and
            // LateUpdate until NextStamp turns the component back on.
            if (StampIndex == 0)
            {
                enabled = false;
            }
        }

        /// <summary>
        /// Releases the original and every pooled entry. Nulling Stamps makes a later Stamp read
        /// throw instead of reusing destroyed entries.
        /// </summary>
        protected virtual void OnDestroy()
        {
            if (Sprite != null)
            {
                Destroy(Sprite);
            }
            if (Stamps != null)
            {
                foreach (var stamp in Stamps)
                {
                    Destroy(stamp);
                }
                Stamps = null;
            }
        }

        #endregion

        #region PhantomSpriteMeshStamp

        public void Initialize(PhantomSpriteMeshRenderable sprite)
        {
            // Only the first call takes effect, so the pool can't be rebuilt around a different
            // sprite.
            if (Sprite != null)
            {
                return;
            }
            Sprite = sprite;
            Stamps = new List<PhantomSpriteMeshRenderable>();
            Stamps.Add(sprite);
            StampIndex = 0;
            // With no second argument, SetParent keeps the sprite's world position while moving it
            // under this object.
            Sprite.transform.SetParent(transform);
        }

        /// <summary>
        /// Moves later Stamp reads to the next slot. Re-enabling matters because LateUpdate may
        /// have disabled the component in an earlier frame.
        /// </summary>
        public void NextStamp()
        {
            StampIndex += 1;
            enabled = true;
        }

        /// <summary>
        /// Builds a sibling renderable named after the original plus its slot, so slot 2 of a
        /// sprite named "Coin" becomes "Coin_2". Settings are copied at creation only, so later
        /// changes to the original don't reach existing clones. Size is taken from the underlying
        /// Sprite asset, not from the original renderable.
        /// </summary>
        private PhantomSpriteMeshRenderable CloneStamp(int index)
        {
            var name = Sprite.name + "_" + index;
            var go = new GameObject(name, new Type[]{typeof(PhantomSpriteMeshRenderable)});
            go.transform.SetParent(transform, false);
            var stamp = go.GetComponent<PhantomSpriteMeshRenderable>();
            stamp.ScreenSize = Sprite.ScreenSize;
            stamp.Sprite = Sprite.Sprite;
            stamp.Size = Sprite.Sprite.Size;
            stamp.Pivot = Sprite.Pivot;
            stamp.Transform.localScale = Sprite.Transform.localScale;
            stamp.Color = Sprite.Color;
            // Clones start hidden, and the caller decides when a stamp is shown.
            stamp.Visible = false;
            return stamp;
        }

        #endregion
    }

    #endregion

    #region PhantomSpriteModifier - for dynamic changes to sprites at runtime

    /// <summary>
    /// Base for effects driven by repeated Update calls. Each Update runs Tick, then Modify. Both
    /// are empty here, so subclasses override one or both.
    /// </summary>
    public class PhantomSpriteModifier
    {
        public PhantomSpriteModifier()
        {
        }

        public void Update(PhantomSprite sprite)
        {
            Tick();
            Modify(sprite);
        }

        /// <summary>
        /// Passes a null sprite. Tick still runs, but the subclasses in this file skip their Modify
        /// work on null.
        /// </summary>
        public void Update()
        {
            Update(null);
        }

        public virtual void Modify(PhantomSprite sprite)
        {
        }

        protected virtual void Tick()
        {

        }

    }

    #endregion

    #region PhantomSineModifier

    /// <summary>
    /// Produces a value that swings between limits over time, measured from creation or the last
    /// Reset using PhantomGetTimeMS. Subclasses decide which sprite property receives the value.
    /// </summary>
    public class PhantomSineModifier : PhantomSpriteModifier
    {
        /// <summary>
        /// atan(1) is a quarter of pi, so eight times it gives one full turn in radians.
        /// </summary>
        static float twopi = 8f * (float)System.Math.Atan(1.0);
        float fStartTime;
        float fWaveCycleTime;
        float min;
        float fAmplitude;
        float phase;

        /// <summary>
        /// Amplitude is max minus min. Phase starts at 0, so at creation the unipolar value is
        /// exactly halfway between min and max.
        /// </summary>
        public PhantomSineModifier(float waveCycleTimeMS, float max, float min)
        {
            SetWaveCycleTime(waveCycleTimeMS);

            this.min = min;
            fAmplitude = max - min;

            fStartTime = PhantomUtil.PhantomGetTimeMS();

            phase = 0f;
        }

        /// <summary>
        /// Phase is measured in cycles, not radians, because it is added before the multiply by two
        /// pi. A phase of 0.25 starts a quarter of a cycle ahead.
        /// </summary>
        public PhantomSineModifier(float waveCycleTimeMS, float max, float min, float phase)
        {
            SetWaveCycleTime(waveCycleTimeMS);

            this.min = min;
            fAmplitude = max - min;

            fStartTime = PhantomUtil.PhantomGetTimeMS();

            this.phase = phase;
        }

        /// <summary>
        /// Restarts the wave from its phase at the current time without changing cycle length or
        /// limits.
        /// </summary>
        public void Reset()
        {
            fStartTime = PhantomUtil.PhantomGetTimeMS();
        }

        //bipolar: -1 to 1
        public float GetValue()
        {
            return GetValue(false);
        }

        /// <summary>
        /// Elapsed milliseconds divided by cycle length gives cycles, which become radians after
        /// the phase is added. In unipolar mode, (sin+1)/2 maps the wave into min..max: with min
        /// 0.5 and max 1.5, a quarter cycle in gives sin 1 and returns 1.5. In bipolar mode, the
        /// wave swings from min-amplitude to min+amplitude, so min 0 and max 10 give -10..10. A
        /// zero cycle time makes the result NaN.
        /// </summary>
        public float GetValue(bool bipolar)
        {
            if (bipolar)
            {
                return (float)System.Math.Sin(((PhantomUtil.PhantomGetTimeMS() - fStartTime) / fWaveCycleTime + phase) * twopi) * fAmplitude + min;
            }
            else
            {
                return ((float)System.Math.Sin(((PhantomUtil.PhantomGetTimeMS() - fStartTime) / fWaveCycleTime + phase) * twopi) + 1f) / 2.0f * fAmplitude + min;
            }
        }

        /// <summary>
        /// Takes effect on the next GetValue. Because elapsed time isn't rebased, the wave can
        /// jump.
        /// </summary>
        public void SetWaveCycleTime(float cycleTime)
        {
            fWaveCycleTime = cycleTime;
        }

    }

    /// <summary>
    /// Multiplies the sprite's current fade level by the unipolar wave. With max 1 and min 0, the
    /// fade pulses between zero and the level the sprite already has.
    /// </summary>
    public class PhantomSineAlphaModifier : PhantomSineModifier
    {
        public PhantomSineAlphaModifier(float waveCycleTimeMS, float max, float min) : base(waveCycleTimeMS, max, min)
        {

        }

        public override void Modify(PhantomSprite sprite)
        {
            if (sprite != null)
            {
                sprite.ModifyFadeLevel(sprite.GetFadeLevel() * GetValue());
            }
        }
    }

    /// <summary>
    /// Adds the bipolar wave to the sprite's x. With min 0, the sprite sways by plus or minus the
    /// amplitude around where it was.
    /// </summary>
    public class PhantomSineXPositionModifier : PhantomSineModifier
    {
        public PhantomSineXPositionModifier(float waveCycleTimeMS, float max, float min) : base(waveCycleTimeMS, max, min)
        {

        }

        public override void Modify(PhantomSprite sprite)
        {
            if (sprite != null)
            {
                PhantomPoint pos = sprite.GetMidPosition();
                pos.x += GetValue(true);
                sprite.ModifyMidPosition(pos);
            }
        }
    }

    /// <summary>
    /// Same as the x version, but on y. The phase overload lets several sprites bob out of step.
    /// </summary>
    public class PhantomSineYPositionModifier : PhantomSineModifier
    {
        public PhantomSineYPositionModifier(float waveCycleTimeMS, float max, float min) : base(waveCycleTimeMS, max, min)
        {

        }

        public PhantomSineYPositionModifier(float waveCycleTimeMS, float max, float min, float phase) : base(waveCycleTimeMS, max, min, phase)
        {

        }

        public override void Modify(PhantomSprite sprite)
        {
            if (sprite != null)
            {
                PhantomPoint pos = sprite.GetMidPosition();
                pos.y += GetValue(true);
                sprite.ModifyMidPosition(pos);
            }
        }
    }

    public class PhantomSineScaleModifier : PhantomSineModifier
    {
        /// <summary>
        /// Chooses the GetValue mode. In bipolar mode a min smaller than the amplitude lets the
        /// factor go negative.
        /// </summary>
        public bool bBipolar;

        public PhantomSineScaleModifier(float waveCycleTimeMS, float max, float min) : this(waveCycleTimeMS, max, min, false)
        {
        }

        public PhantomSineScaleModifier(float waveCycleTimeMS, float max, float min, bool bipolar) : base(waveCycleTimeMS, max, min)
        {
            bBipolar = bipolar;
        }

        /// <summary>
        /// Multiplies the current scale by the wave, so with the default unipolar mode the scale
        /// ranges from min to max times its value.
        /// </summary>
        public override void Modify(PhantomSprite sprite)
        {
            if (sprite != null)
            {
                sprite.ModifyScale(sprite.GetScale() * GetValue(bBipolar));
            }
        }
    }

    /// <summary>
    /// Adds the wave, in degrees, to the sprite's rotation on every Modify.
    /// </summary>
    public class PhantomSineRotateModifier : PhantomSineModifier
    {
        public bool bBipolar;

        public PhantomSineRotateModifier(float waveCycleTimeMS, float max, float min) : this(waveCycleTimeMS, max, min, false)
        {

        }

        public PhantomSineRotateModifier(float waveCycleTimeMS, float max, float min, bool bipolar) : base(waveCycleTimeMS, max, min)
        {
            bBipolar = bipolar;
        }

        public override void Modify(PhantomSprite sprite)
        {
            if (sprite != null)
            {
                // rotations are clockwise 0-360
                float fRotation = sprite.GetRotation();
                fRotation += GetValue(bBipolar);
                sprite.ModifyRotation(fRotation);
            }
        }
    }

    /// <summary>
    /// Moves a sprite around an ellipse, one lap per fDuration milliseconds. The radius is divided
    /// by 1024 for x and by 768 for y before use.
    /// </summary>
    public class PhantomCircularModifier : PhantomSpriteModifier
    {
        protected float fRadiusInPixels;
        protected float fDegrees = 0.0f;
        protected float fDuration;

        protected float fStartTime;

        public PhantomCircularModifier(float fPixelRadius, float fOneCycleDuration)
        {
            fRadiusInPixels = fPixelRadius;
            fDuration = fOneCycleDuration;

            fDegrees = 0.0f;
            fStartTime = PhantomUtil.PhantomGetTimeMS();
        }

        /// <summary>
        /// The offset uses the angle saved by the previous call, and the new angle is stored
        /// afterwards, so each call lags one step. The first call uses 0 degrees, which gives the
        /// full x offset and no y offset.
        /// </summary>
        public override void Modify(PhantomSprite sprite)
        {
            if (sprite != null)
            {
                PhantomPoint pos = sprite.GetMidPosition();
                pos.x += fRadiusInPixels / 1024.0f * (float)System.Math.Cos(fDegrees / 180.0 * 3.1415);
                pos.y += fRadiusInPixels / 768.0f * (float)System.Math.Sin(fDegrees / 180.0 * 3.1415);
                // Example: with a 2000 ms duration and 500 ms elapsed, the angle becomes 90. The
                // next call then adds about radius/768 to y and almost nothing to x.
                fDegrees = (((PhantomUtil.PhantomGetTimeMS() - fStartTime) / fDuration) * 360) % 360;
                sprite.ModifyMidPosition(pos);
            }
        }

        /// <summary>
        /// Restarts timing only. fDegrees keeps its last value until the next Modify.
        /// </summary>
        public void Reset()
        {
            fStartTime = PhantomUtil.PhantomGetTimeMS();
        }

    }

    #endregion

    #region PhantomSpriteQueuedAction
    /// <summary>
    /// Plain data record for one timed sprite action. Each Init method sets actionType and only the
    /// fields that kind reads. Any other fields keep constructor defaults or values from an earlier
    /// Init, so a reused instance can carry stale data.
    /// </summary>
    public class PhantomSpriteQueuedAction
    {
        //See notes/declarations in Phantom_Enumeration.cs
        //
        ////////////////////////////////////////////////////////////////////////////////////////////
        //WARNING: Adding an action type after one has already shipped with a member function creates 
        // opposite behavior on the new SWF player vs. a legacy player using the old swf file!!!!
        //Only add actions to the end, preferably before PhantomSpriteQueuedActionTypes.MAX!!!
        ////////////////////////////////////////////////////////////////////////////////////////////
        public PhantomSpriteQueuedActionTypes actionType;
        public float startTime;
        public float duration;
        /// <summary>
        /// Shared start and end values. Fade and scale actions store their levels here, and ROTATE
        /// stores its start and end degrees here as well.
        /// </summary>
        public float startPct;
        public float endPct;
        public PhantomPoint startPos;
        public PhantomPoint endPos;
        /// <summary>
        /// Frame bounds shared by tile map animation, cross fade and SET_PLAYBACK_INFO.
        /// </summary>
        public int startFrame;
        public int endFrame;
        public float fps;
        public bool bVis;
        public bool bFlip;

        //properties for animation interpolation
        public PhantomSpriteInterpolationCurveTypes interpolationType;
        public float interpParam1;
        public float interpParam2;
        public float interpolationExponent;

        public float parabolaHeight;
        public float parabolaWidth;

        public float blurXStep;
        public float blurYStep;
        public bool blurIsBidirectional;
        public int blurStepCount;
        public int blurSkipCount;

        public PhantomSample sample;
        public float sampleFadeDuration;
        public bool bLoopSample;
        public bool bPauseSampleAfterFade;
        public int endSampleVolume;

        public PhantomRect startRect;
        public PhantomRect endRect;

        //added to allow tilemaps to loop through a string of tiles without replaying a queued action
        public int loopCount = 0;
        /// <summary>
        /// The constructor overwrites this -1 with endFrame minus startFrame, which is 0 at that
        /// point.
        /// </summary>
        public int framesInOneLoop = -1;
        public int loopFrameOffset = 0;
        public int maxTileMapFrames = 0;

        //flag wether to interpolate backwards (from endFrame to startFrame) for non animating tilemap
        public bool interpolateBackwards = false;


        public string newText;
        public PhantomTexture newTexture;
        public PhantomTileMap newTilemap;
        public AnimatingTileMap newAnimatingTileMap;

        private NewPhantomParticleSystem particleSystem_Queued = null;

        public PhantomColor startColor;
        public PhantomColor endColor;

        public int iLayer;
        public bool bDisableLayer;

        public PhantomSprite sprite_Replacement;

        public bool bLoops;
        public float fLoopDelay;
        public int iHoldFrameIn;
        public int iLoopBackToFrame;

        /// <summary>
        /// Defaults describe an empty FADE that starts at time 0 and lasts 0 ms. Fields not listed,
        /// such as bFlip and blurSkipCount, keep the language defaults.
        /// </summary>
        public PhantomSpriteQueuedAction()
        {
            actionType = PhantomSpriteQueuedActionTypes.FADE;
            startTime = 0;
            duration = 0;
            startPct = 0.0f;
            endPct = 0.0f;
            startPos = new PhantomPoint(0, 0);
            endPos = new PhantomPoint(0, 0);
            startFrame = 0;
            endFrame = 0;
            fps = 0;
            bVis = false;

            interpolationType = PhantomSpriteInterpolationCurveTypes.NONE;
            interpParam1 = 0.0f;
            interpParam2 = 0.0f;

            parabolaHeight = 0.0f;
            parabolaWidth = 0.0f;

            blurXStep = 0.0f;
            blurYStep = 0.0f;
            blurIsBidirectional = false;

            blurStepCount = 0;
            sample = null;
            sampleFadeDuration = 0.0f;
            bLoopSample = false;
            bPauseSampleAfterFade = false;
            // Full volume of 100 is the default, so a fade-in without an explicit volume would end
            // loud.
            endSampleVolume = 100;

            loopCount = 0;
            // Both frames were just set to 0, so this stores 0.
            framesInOneLoop = endFrame - startFrame;
            loopFrameOffset = 0;
            maxTileMapFrames = 0;


            interpolateBackwards = false;
            newText = String.Empty;
            newTexture = null;
            newTilemap = null;
            newAnimatingTileMap = null;
        }
        /// <summary>
        /// Read-only view. InitChangeParticleSystemAction is the only setter.
        /// </summary>
        public NewPhantomParticleSystem ParticleSystem
        {
            get { return particleSystem_Queued; }
        }
        // gating functions
        public void InitFadeAction(float startTime, float duration, float startFade, float endFade)
        {
            actionType = PhantomSpriteQueuedActionTypes.FADE;
            this.startTime = startTime;
            this.duration = duration;
            startPct = startFade;
            endPct = endFade;
        }

        public void InitFlipAnimationPlaybackAction(float startTime)
        {
            actionType = PhantomSpriteQueuedActionTypes.FLIP_ANIMATION_PLAYBACK;
            this.startTime = startTime;
        }

        public void InitScaleAction(float startTime, float duration, float startScale, float endScale)
        {
            actionType = PhantomSpriteQueuedActionTypes.SCALE;
            this.startTime = startTime;
            this.duration = duration;
            startPct = startScale;
            endPct = endScale;
        }

        public void InitXScaleAction(float startTime, float duration, float startScale, float endScale)
        {
            actionType = PhantomSpriteQueuedActionTypes.SCALE_X;
            this.startTime = startTime;
            this.duration = duration;
            startPct = startScale;
            endPct = endScale;
        }

        public void InitYScaleAction(float startTime, float duration, float startScale, float endScale)
        {
            actionType = PhantomSpriteQueuedActionTypes.SCALE_Y;
            this.startTime = startTime;
            this.duration = duration;
            startPct = startScale;
            endPct = endScale;
        }

        public void InitMoveAction(float startTime, float duration, PhantomPoint startPos, PhantomPoint endPos)
        {
            // Plain move with no interpolation curve and zeroed curve parameters.
            InitMoveAction(startTime, duration, startPos, endPos, PhantomSpriteInterpolationCurveTypes.NONE, 0.0f, 0.0f);
        }

        public void InitMoveAction(float startTime, float duration, PhantomPoint startPos, PhantomPoint endPos,
                                   PhantomSpriteInterpolationCurveTypes interpolationType, float interpParam1, float interpParam2)
        {
            actionType = PhantomSpriteQueuedActionTypes.MOVE;
            this.startTime = startTime;
            this.duration = duration;
            this.startPos = startPos;
            this.endPos = endPos;
            this.interpParam1 = interpParam1;
            this.interpParam2 = interpParam2;
            this.interpolationType = interpolationType;
        }


        // ANIMATING TILE MAP
        public void InitTileMapAnimationAction(float startTime, int startTile, int endTile, float fps,
                                               PhantomSpriteInterpolationCurveTypes interpolationType, float interpParam1, float interpParam2,
                                               int loopCount, int framesInOneLoop, int loopFrameOffset, bool backwards)
        {
            // calculate total number of frames including looping and direction
            int frames = endTile - startTile;
            // A reversed range without looping is turned into a positive count, and the direction
            // flag is flipped to match. For example, start 10, end 4 and backwards false give 6
            // frames played backwards.
            if (endTile < startTile)
            {
                if (loopCount > 0)
                {
                    frames = framesInOneLoop + loopFrameOffset - startTile + (1 + endTile - loopFrameOffset);
                }
                else
                {
                    frames = startTile - endTile;
                    backwards = !backwards;
                }
            }
            // With looping, the count is full loops plus partial runs at the ends. With 8 frames
            // per loop and offset 0: start 0 to end 7 with 2 loops gives 8*3=24. Start 0 to end 3
            // with 2 loops gives 16+3=19. Start 6 to end 2 with 1 loop falls to the last case and
            // gives 8+(8-6+2)=12.
            if (loopCount > 0)
            {
                if (startTile == loopFrameOffset && endTile + 1 == framesInOneLoop + startTile)
                {
                    frames = framesInOneLoop * (loopCount + 1);
                }
                else if (startTile == loopFrameOffset && endTile + 1 != framesInOneLoop + startTile)
                {
                    frames = framesInOneLoop * loopCount + (endTile - startTile);
                }
                else if (startTile != loopFrameOffset && endTile + 1 == framesInOneLoop + startTile)
                {
                    frames = framesInOneLoop * loopCount + (framesInOneLoop + loopFrameOffset - startTile);
                }
                else
                {
                    frames = framesInOneLoop * loopCount + (framesInOneLoop + loopFrameOffset - startTile + (endTile - loopFrameOffset));
                }
            }

            // Total frames to play, which includes loops.
            this.maxTileMapFrames = frames;
            this.loopCount = loopCount;
            this.framesInOneLoop = framesInOneLoop;

            actionType = PhantomSpriteQueuedActionTypes.TILE_MAP_ANIMATION;
            this.startTime = startTime;
            // The frame count plus one is multiplied by the frame time. For example, 6 frames at
            // 12 fps gives 7*83.33, or about 583 ms. An fps of 0 gives an infinite duration.
            duration = (frames + 1) * (1000f / fps); //msec on each frame.
            this.interpParam1 = interpParam1;
            this.interpParam2 = interpParam2;
            this.interpolationType = interpolationType;
            // A count that is still negative would give a negative duration, so the sign is
            // dropped.
            if (duration < 0)
            {
                duration *= -1.0f;
            }
            this.startFrame = startTile;
            this.endFrame = endTile;
            this.fps = fps;
            this.loopFrameOffset = loopFrameOffset;
            this.interpolateBackwards = backwards;

        }

        public void InitSetVisibleAction(float startTime, bool bVis)
        {
            actionType = PhantomSpriteQueuedActionTypes.SET_VISIBLE;
            this.startTime = startTime;
            this.bVis = bVis;
        }

        /// <summary>
        /// Reuses the frame fields for the two frames being blended over duration.
        /// </summary>
        public void InitCrossFadeAction(float startTime, int startFrame, int endFrame, float duration)
        {
            actionType = PhantomSpriteQueuedActionTypes.CROSS_FADE;
            this.startTime = startTime;
            this.startFrame = startFrame;
            this.endFrame = endFrame;
            this.duration = duration;
        }

        /// <summary>
        /// Interpolates a clip rectangle from startClip to endClip over duration.
        /// </summary>
        public void InitAnimatedClipAction(float startTime, PhantomRect startClip, PhantomRect endClip, float duration)
        {
            actionType = PhantomSpriteQueuedActionTypes.ANIMATED_CLIP;
            this.startTime = startTime;
            this.startRect = startClip;
            this.endRect = endClip;
            this.duration = duration;
        }

        public void InitStartAnimationAction(float startTime)
        {
            actionType = PhantomSpriteQueuedActionTypes.START_ANIMATION;
            this.startTime = startTime;
        }

        public void InitStopAnimationAction(float startTime)
        {
            actionType = PhantomSpriteQueuedActionTypes.STOP_ANIMATION;
            this.startTime = startTime;
        }

        /// <summary>
        /// Stores the flip state to apply at startTime. No duration is set, so the duration field
        /// keeps whatever value it already had.
        /// </summary>
        public void InitHorizontalFlipAction(float startTime, bool bFlip)
        {

            actionType = PhantomSpriteQueuedActionTypes.HORIZONTAL_FLIP;
            this.startTime = startTime;
            this.bFlip = bFlip;
        }


        public void InitVerticalFlipAction(float startTime, bool bFlip)
        {

            actionType = PhantomSpriteQueuedActionTypes.VERTICAL_FLIP;
            this.startTime = startTime;
            this.bFlip = bFlip;
        }


        /// <summary>
        /// Travel between two points with an arc whose size comes from height. The width field is
        /// left alone.
        /// </summary>
        public void InitSkewedParabola(float startTime, float duration, PhantomPoint startPos, PhantomPoint endPos, float height)
        {
            actionType = PhantomSpriteQueuedActionTypes.SKEWED_PARABOLA;
            this.startTime = startTime;
            this.duration = duration;
            this.startPos = startPos;
            this.endPos = endPos;
            this.parabolaHeight = height;
        }

        /// <summary>
        /// Horizontal counterpart of the skewed parabola. It stores width instead of height.
        /// </summary>
        public void InitSkewedParabolaHorizontal(float startTime, float duration, PhantomPoint startPos, PhantomPoint endPos, float width)
        {
            actionType = PhantomSpriteQueuedActionTypes.SKEWED_PARABOLA_HORIZONTAL;
            this.startTime = startTime;
            this.duration = duration;
            this.startPos = startPos;
            this.endPos = endPos;
            this.parabolaWidth = width;
        }

        /// <summary>
        /// Motion blur needs only a step count and skip count, with no duration.
        /// </summary>
        public void InitMotionBlur(float startTime, int blurStepCount, int blurSkipCount)
        {
            actionType = PhantomSpriteQueuedActionTypes.MOTION_BLUR;
            this.startTime = startTime;
            this.blurStepCount = blurStepCount;
            this.blurSkipCount = blurSkipCount;
        }

        /// <summary>
        /// Fixed blur offsets per step. The bidirectional flag says whether copies go both ways.
        /// </summary>
        public void InitStaticBlur(float startTime, float blurXStep, float blurYStep, int blurStepCount, bool blurIsBidirectional)
        {
            actionType = PhantomSpriteQueuedActionTypes.STATIC_BLUR;
            this.startTime = startTime;
            this.blurXStep = blurXStep;
            this.blurYStep = blurYStep;
            this.blurStepCount = blurStepCount;
            this.blurIsBidirectional = blurIsBidirectional;
        }

        /// <summary>
        /// Play and stop actions share the sample and loop fields.
        /// </summary>
        public void InitPlaySound(float startTime, PhantomSample sample, bool bLoop)
        {
            actionType = PhantomSpriteQueuedActionTypes.PLAY_SOUND;
            this.startTime = startTime;
            this.bLoopSample = bLoop;
            this.sample = sample;
        }

        public void InitStopSound(float startTime, PhantomSample sample, bool bLoop)
        {
            actionType = PhantomSpriteQueuedActionTypes.STOP_SOUND;
            this.startTime = startTime;
            this.bLoopSample = bLoop;
            this.sample = sample;
        }

        /// <summary>
        /// Fade time is kept in sampleFadeDuration, not duration, and endVolume replaces the
        /// default of 100.
        /// </summary>
        public void InitFadeInSound(float startTime, float fadeDuration, PhantomSample sample, bool bLoop, int endVolume)
        {
            actionType = PhantomSpriteQueuedActionTypes.FADE_IN_SOUND;
            this.startTime = startTime;
            this.sampleFadeDuration = fadeDuration;
            this.bLoopSample = bLoop;
            this.endSampleVolume = endVolume;
            this.sample = sample;
        }

        /// <summary>
        /// Whether the sample pauses after fading is stored in bPauseSampleAfterFade.
        /// </summary>
        public void InitFadeOutSound(float startTime, float fadeDuration, PhantomSample sample, bool bPauseAfterFade)
        {
            actionType = PhantomSpriteQueuedActionTypes.FADE_OUT_SOUND;
            this.startTime = startTime;
            this.sampleFadeDuration = fadeDuration;
            this.bPauseSampleAfterFade = bPauseAfterFade;
            this.sample = sample;
        }

        public void InitRotateAction(float startTime, float duration, float fStartDegrees, float fEndDegrees)
        {
            // Unshaped rotation, the same as calling the full overload with curve NONE.
            InitRotateAction(startTime, duration, fStartDegrees, fEndDegrees, PhantomSpriteInterpolationCurveTypes.NONE, 0.0f, 0.0f);
        }

        public void InitRotateAction(float startTime, float duration, float fStartDegrees, float fEndDegrees,
                                     PhantomSpriteInterpolationCurveTypes interpolationType, float interpParam1, float interpParam2)
        {
            actionType = PhantomSpriteQueuedActionTypes.ROTATE;
            this.startTime = startTime;
            this.duration = duration;
            startPct = fStartDegrees;
            endPct = fEndDegrees;
            this.interpParam1 = interpParam1;
            this.interpParam2 = interpParam2;
            this.interpolationType = interpolationType;
        }

        /// <summary>
        /// The texture is stored before the action type. Order doesn't matter, since nothing reads
        /// fields during Init.
        /// </summary>
        public void InitChangeTextureAction(float startTime, PhantomTexture newTexture)
        {
            this.newTexture = newTexture;
            actionType = PhantomSpriteQueuedActionTypes.CHANGE_TEXTURE;
            this.startTime = startTime;
        }

        public void InitChangeTextAction(float startTime, string newString)
        {
            this.newText = newString;
            actionType = PhantomSpriteQueuedActionTypes.CHANGE_TEXT;
            this.startTime = startTime;
        }

        /// <summary>
        /// Sets only timing, with no payload.
        /// </summary>
        public void InitDummyAction(float startTime, float duration)
        {
            actionType = PhantomSpriteQueuedActionTypes.DUMMY_ACTION;
            this.startTime = startTime;
            this.duration = duration;
        }

        public void InitKillParticlesAction(float startTime)
        {
            actionType = PhantomSpriteQueuedActionTypes.KILL_PARTICLES;
            this.startTime = startTime;
        }

        public void InitChangeTilemapAction(float startTime, PhantomTileMap newTilemap)
        {
            actionType = PhantomSpriteQueuedActionTypes.CHANGE_TILEMAP;
            this.startTime = startTime;
            this.newTilemap = newTilemap;
        }

        public void InitChangeAnimatingTilemapAction(float startTime, AnimatingTileMap newAnimatingTilemap)
        {
            actionType = PhantomSpriteQueuedActionTypes.CHANGE_ANIMATING_TILEMAP;
            this.startTime = startTime;
            this.newAnimatingTileMap = newAnimatingTilemap;
        }

        /// <summary>
        /// Fills the private particle field, which is then read through ParticleSystem.
        /// </summary>
        public void InitChangeParticleSystemAction(float fStartTime, NewPhantomParticleSystem particleSystem_Queued)
        {
            actionType = PhantomSpriteQueuedActionTypes.CHANGE_PARTICLE_SYSTEM;
            this.startTime = fStartTime;
            this.particleSystem_Queued = particleSystem_Queued;
        }


        //signature same as ae comp layer version for easier swf addition
        public void InitColorShiftAction(float startTime, PhantomColor startColor, PhantomColor endColor, float duration)
        {
            actionType = PhantomSpriteQueuedActionTypes.COLOR_SHIFT;
            this.startTime = startTime;
            this.startColor = startColor;
            this.endColor = endColor;
            this.duration = duration;
        }

        /// <summary>
        /// Like COLOR_SHIFT, but iLayer selects the comp layer that is recolored.
        /// </summary>
        public void InitColorShiftAECompLayerAction(float startTime, PhantomColor startColor, PhantomColor endColor, float duration, int layer)
        {
            actionType = PhantomSpriteQueuedActionTypes.COLOR_SHIFT_AE_COMP_LAYER;
            this.startTime = startTime;
            this.startColor = startColor;
            this.endColor = endColor;
            this.duration = duration;
            this.iLayer = layer;
        }


        /// <summary>
        /// bDisableLayer carries the desired state for the layer named by iLayer.
        /// </summary>
        public void InitDisableAECompLayerAction(float startTime, int iLayer, bool bDisableLayer)
        {
            actionType = PhantomSpriteQueuedActionTypes.DISABLE_AE_COMP_LAYER;
            this.startTime = startTime;
            this.iLayer = iLayer;
            this.bDisableLayer = bDisableLayer;
        }

        /// <summary>
        /// Keeps a reference to the replacement sprite. This call doesn't copy it.
        /// </summary>
        public void InitReplaceAECompLayerWithPhantomSprite(float fStartTime, int iLayer, PhantomSprite sprite)
        {
            actionType = PhantomSpriteQueuedActionTypes.REPLACE_AE_COMP_LAYER_WITH_PHANTOM_SPRITE;
            this.startTime = fStartTime;
            this.iLayer = iLayer;
            this.sprite_Replacement = sprite;
        }

        /// <summary>
        /// Bundles a full playback setup: frame range, fps, loop settings, hold frame and loop-back
        /// frame.
        /// </summary>
        public void InitSetPlaybackInfoAction(float startTime, int iStartFrameIn, int iEndFrameIn, float fFpsIn,
            bool bLoops, float fLoopDelay, int iHoldFrameIn, int iLoopBackToFrame)
        {
            actionType = PhantomSpriteQueuedActionTypes.SET_PLAYBACK_INFO;
            this.startTime = startTime;
            this.startFrame = iStartFrameIn;
            this.endFrame = iEndFrameIn;
            this.fps = fFpsIn;
            this.bLoops = bLoops;
            this.fLoopDelay = fLoopDelay;
            this.iHoldFrameIn = iHoldFrameIn;
            this.iLoopBackToFrame = iLoopBackToFrame;
        }


    }
    #endregion


    #region PhantomSwipeArea
    /// <summary>
    /// Turns mouse drags inside swipeRect into a position clamped to minMaxPosition. HandleInput
    /// must be called every frame. WasSwiped and WasClicked report how the last drag ended and stay
    /// set until a new drag starts or ResetSwipe runs.
    /// </summary>
    public class PhantomSwipeArea
    {
        private PhantomRect swipeRect;
        private float swipeMin;
        /// <summary>
        /// Multiplier from mouse movement to swipe position.
        /// </summary>
        private float swipeMickey;
        private PhantomPoint swipePosition;

        private PhantomPoint startSwipePosition;
        private PhantomPoint startDragMousePosition;
        PhantomPoint lastDragMousePosition;
        PhantomPoint clickPosition;
        PhantomRect minMaxPosition;
        /// <summary>
        /// Share of the rect's width, counted from the left, that lies outside the reverse zone. A
        /// ratio of 0.75 on a rect with x 0 and w 400 puts the zone at x 300..400.
        /// </summary>
        float reverseRatio;
        bool isDragging;
        bool isReverseDragging;
        bool wasSwiped;
        bool wasClicked;
        bool reverseRightSlide;

        /// <summary>
        /// The default limits are the unit square. The start position isn't clamped until a drag or
        /// a changed limit.
        /// </summary>
        public PhantomSwipeArea(PhantomRect rRect, float fSpeed, float fMin, PhantomPoint pStart)
        {
            swipeRect = rRect;
            swipeMickey = fSpeed;
            swipeMin = fMin;

            swipePosition = pStart;
            isDragging = false;
            wasSwiped = false;
            wasClicked = false;
            isReverseDragging = false;
            minMaxPosition = new PhantomRect(0f, 0f, 1f, 1f);
        }

        public void SetSwipeRect(PhantomRect rRect)
        {
            swipeRect = rRect;
        }

        /// <summary>
        /// Re-clamps only when the limits actually change, so repeated calls with the same rect
        /// cost nothing.
        /// </summary>
        public void SetSwipeMinMaxPosition(PhantomRect rRect)
        {
            if (minMaxPosition.x != rRect.x ||
                minMaxPosition.w != rRect.w ||
                minMaxPosition.y != rRect.y ||
                minMaxPosition.h != rRect.h)
            {
                minMaxPosition = rRect;
                // Each axis is clamped into [x, x+w] and [y, y+h].
                swipePosition.x = UnityEngine.Mathf.Max(minMaxPosition.x, UnityEngine.Mathf.Min(minMaxPosition.x + minMaxPosition.w, swipePosition.x));
                swipePosition.y = UnityEngine.Mathf.Max(minMaxPosition.y, UnityEngine.Mathf.Min(minMaxPosition.y + minMaxPosition.h, swipePosition.y));
            }
        }

        public bool WasSwiped()
        {
            return wasSwiped;
        }

        public bool IsSwiping()
        {
            return isDragging;
        }

        public PhantomPoint GetSwipePosition()
        {
            return swipePosition;
        }

        public void SetSwipePosition(PhantomPoint p)
        {
            this.swipePosition = p;
        }

        public void SetSwipePosition(float x, float y)
        {
            this.swipePosition.x = x;
            this.swipePosition.y = y;
        }

        public bool WasClicked()
        {
            return wasClicked;
        }

        public PhantomPoint LastClickPosition()
        {
            return clickPosition;
        }

        public void HandleInput()
        {
            PhantomPoint pMouse = PhantomUtil.GetCurrentMouseCoord();

            // A drag starts only when the button is down, the pointer is inside the rect and no
            // drag is running. Starting a drag clears the previous result flags.
            if (isDragging == false && Input.GetMouseButton(0) && swipeRect.Contains(pMouse))
            {
                wasSwiped = false;
                wasClicked = false;
                isDragging = true;


                // In reverse mode, a press inside the rightmost part of the rect marks the whole
                // drag as a reverse drag.
                if (reverseRightSlide)
                {

                    PhantomRect rSwipeRect = swipeRect;

                    rSwipeRect.x = rSwipeRect.x + reverseRatio * rSwipeRect.w;
                    rSwipeRect.w = rSwipeRect.w - reverseRatio * rSwipeRect.w;



                    if (rSwipeRect.Contains(pMouse))
                    {
                        isReverseDragging = true;
                    }

                }

                // These snapshots let the release logic measure total travel and restore the start
                // position.
                startDragMousePosition = pMouse;
                lastDragMousePosition = pMouse;
                startSwipePosition = swipePosition;
            }

            if (isDragging == true)
            {
                if (pMouse.x != lastDragMousePosition.x)
                {
                    // Horizontal motion is always the mouse delta times swipeMickey.
                    swipePosition.x += (pMouse.x - lastDragMousePosition.x) * swipeMickey;

                }

                if (pMouse.y != lastDragMousePosition.y)
                {
                    // A reverse drag divides by rect height and subtracts, so dragging the full
                    // height moves y by 1 the other way whatever the mickey is. With h 200, a +50
                    // mouse move gives -0.25. A zero height leaves y unchanged.
                    if (isReverseDragging)
                    {
                        if (swipeRect.h != 0)
                        {
                            swipePosition.y -= (pMouse.y - lastDragMousePosition.y) / swipeRect.h;
                        }
                    }
                    else
                    {
                        swipePosition.y += (pMouse.y - lastDragMousePosition.y) * swipeMickey;

                    }
                }
                // Clamping happens every frame, so the position never leaves the limits during a
                // drag.
                swipePosition.x = UnityEngine.Mathf.Max(minMaxPosition.x, UnityEngine.Mathf.Min(minMaxPosition.x + minMaxPosition.w, swipePosition.x));
                swipePosition.y = UnityEngine.Mathf.Max(minMaxPosition.y, UnityEngine.Mathf.Min(minMaxPosition.y + minMaxPosition.h, swipePosition.y));

                // Deltas are frame to frame, so speed depends on how far the mouse moves between
                // calls.
                lastDragMousePosition = pMouse;
            }

            // A drag ends on release or when the pointer leaves the rect.
            if (!Input.GetMouseButton(0) || (isDragging && !swipeRect.Contains(pMouse)))
            {
                if (isDragging)
                {
                    // If we swiped less than the mimimum swipe size, snap back to the original swipe position
                    // Minimum can be horizontal or vertical

                    if (Mathf.Abs(startDragMousePosition.x - lastDragMousePosition.x) <= swipeMin
                        && Mathf.Abs(startDragMousePosition.y - lastDragMousePosition.y) <= swipeMin)
                    {
                        swipePosition = startSwipePosition;

                        // Leaving the rect after a tiny move restores the position but registers
                        // no click. clickPosition is still updated either way.
                        if (swipeRect.Contains(pMouse))
                            wasClicked = true;

                        clickPosition = lastDragMousePosition;
                    }

                    else if (Mathf.Abs(startDragMousePosition.x - lastDragMousePosition.x) <= swipeMin)
                    {
                        // Only x stayed within the minimum, so x is restored and the vertical
                        // swipe is kept. With swipeMin 10, moving 4 across and 30 down counts as a
                        // vertical swipe.
                        swipePosition.x = startSwipePosition.x;
                        wasSwiped = true;
                    }
                    else if (Mathf.Abs(startDragMousePosition.y - lastDragMousePosition.y) <= swipeMin)
                    {
                        // Only y stayed within the minimum, so y is restored and the horizontal
                        // swipe is kept.
                        swipePosition.y = startSwipePosition.y;
                        wasSwiped = true;
                    }
                    else
                        wasSwiped = true;

                    isDragging = false;
                    isReverseDragging = false;
                }
            }
        }

        /// <summary>
        /// Clears state and flags only. The swipe position stays where it is.
        /// </summary>
        public void ResetSwipe()
        {
            isDragging = false;
            isReverseDragging = false;
            wasSwiped = false;
            wasClicked = false;
        }

        public void SetMickey(float fVal)
        {
            this.swipeMickey = fVal;
        }

        /// <summary>
        /// Turns on reverse mode with the given ratio. No method in this class turns it off again.
        /// </summary>
        public void SetReversedSlider(float fVal)
        {
            reverseRightSlide = true;
            reverseRatio = fVal;
        }

    }

    #endregion

    #region PhantomTallyMeter

    /// <summary>
    /// Draws a row or line of tiles with a fixed step between them.
    /// </summary>
    public class PhantomTallyMeter
    {
        PhantomTileMap unLitTiles;
        PhantomTileMap litTiles;
        int numberOfTiles;

        float xOffset, yOffset;

        public PhantomTallyMeter(PhantomTileMap unLitTiles, PhantomTileMap litTiles,
                                 int numberOfTiles, float xOffset, float yOffset)
        {

            this.unLitTiles = unLitTiles;
            this.litTiles = litTiles;
            this.numberOfTiles = numberOfTiles;
            this.xOffset = xOffset;
            this.yOffset = yOffset;
        }

        /// <summary>
        /// Each slot always draws its unlit tile first, and the lit tile with the same index on top
        /// of it for the first numberOfLitTiles slots. For example, 5 tiles, 2 lit and an xOffset
        /// of 20 draw unlit tiles at offsets 0 through 80 and lit tiles at 0 and 20. A count of
        /// zero or less lights none, and a count above the total lights all.
        /// </summary>
        public void DrawMid(float initialX, float initialY, int numberOfLitTiles)
        {
            float curX = initialX;
            float curY = initialY;

            for (int i = 0; i < numberOfTiles; i++)
            {
                unLitTiles.DrawMid(i, new PhantomPoint(curX, curY), null);
                if (numberOfLitTiles > i)
                {
                    litTiles.DrawMid(i, new PhantomPoint(curX, curY), null);
                }
                curX += xOffset;
                curY += yOffset;
            }
        }
    }
    #endregion

}
