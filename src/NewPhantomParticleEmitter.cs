/*
 * Runs one particle emitter through a timed state machine and spawns, recycles, updates and draws
 * its particles. Each Update(x, y) call records the clock and the new offset, advances the state
 * (stopped, active, emitting, waiting), emits one particle for each whole emission interval that
 * has passed since the last emission, and then updates every live particle. New particles come
 * from particlePool when it has any. CreateParticle fills them from the min/max ranges and the
 * emitter shape, and they stay in m_vParticleRenderList until they report expired, when they go
 * back to the pool. Particles emitted between two updates are spread along the path the offset
 * moved, and two curves read from XML can optionally move emitterLocation over time.
 */
namespace RENNOTIA.Foundation
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Xml;
    using UnityEngine;

    /// <summary>
    /// bAdditive, which the constructor and Clone assign, is not declared in this class and so
    /// comes from RenderTransform.
    /// </summary>
    public class NewPhantomParticleEmitter : RenderTransform
    {
        /// <summary>
        /// Values for emitterType. CreateParticle sets a position for POINT, CIRCLE and RECT.
        /// </summary>
        public const int EMITTER_TYPE_POINT = 0;
        public const int EMITTER_TYPE_CIRCLE = 1;
        public const int EMITTER_TYPE_RECT = 2;
        public const int EMITTER_TYPE_FILE = 3;

        /// <summary>
        /// Must be assigned through Renderable before Draw, Flip, SetTexture or Clone is called,
        /// since all of them dereference it.
        /// </summary>
        private NewPhantomParticleMeshRenderable m_renderable;
        public string emitterName;
        public string particleFilename;
        public int versionNumber;
        public float particleWidthPixels;
        public float particleHeightPixels;
        public float emitterStartTime;
        public float emitterStartTimeOffset;
        public float emissionDuration;
        /// <summary>
        /// Used as the time between two emitted particles, in the units of PhantomGetTimeMS, not as
        /// a count: the default 50 means one particle per 50 units of elapsed clock.
        /// </summary>
        public float emissionRate;
        public PhantomPoint emitterLocation;
        /// <summary>
        /// Cap on live particles, checked both in UpdateState and in EmitSomeParticles.
        /// </summary>
        public float emitterQuota;
        public float lastEmissionTime;
        public int emitterType;
        public float emitterCircleRadius;
        public float emitterRectWidth;
        public float emitterRectHeight;
        /// <summary>
        /// Fraction of the circle radius or rect half-size by which a spawn point may move inward
        /// from the outline; 0 keeps particles exactly on the outline.
        /// </summary>
        public float emitterTolerance;
        /// <summary>
        /// Pixel particle sizes are divided by these to get normalised sizes, and the width/height
        /// ratio stretches the vertical parts of circle offsets and angle-spread velocities.
        /// </summary>
        public float emitterResolutionWidth;
        public float emitterResolutionHeight;
        public PhantomTexture particleTexture;
        public bool bReverse;
        public float particleLifetimeMin;
        public float particleLifetimeMax;
        public float xVelMin;
        public float xVelMax;
        public float xAccelMin;
        public float xAccelMax;
        public float yVelMin;
        public float yVelMax;
        public float yAccelMin;
        public float yAccelMax;
        public float startScaleMin;
        public float startScaleMax;
        public float endScaleMin;
        public float endScaleMax;
        public float startRotationMin;
        public float startRotationMax;
        public float rotateRateMin;
        public float rotateRateMax;
        public bool bMatchRotationToDirection;
        public float startFadeMin;
        public float startFadeMax;
        public float endFadeMin;
        public float endFadeMax;
        public PhantomColor startColorMin;
        public PhantomColor startColorMax;
        public PhantomColor endColorMin;
        public PhantomColor endColorMax;
        public bool bAllParticlesUseSameColor;
        public bool bWavy;
        public float amplitude;
        public float period;
        public bool bUseAngleSpread;
        public float velMin;
        public float velMax;
        public float angleDegrees;
        public float spreadDegrees;
        public float localAccelMin;
        public float localAccelMax;
        public float emitterRotateRate;
        public float offsetX;
        public float offsetY;
        public bool fullOffset;
        public bool bUsesTilemap;
        public PhantomRect tilemapFrameSize;
        public int tilemapFrameCount;
        public int tilemapFramesPerLine;
        public int tilemapLines;
        public int tilemapCurrentFrame;
        public float timeSinceLastFrameUpdate;
        public float tileMapUpdateInterval;
        public float tileMapBorderX;
        public float tileMapBorderY;
        public bool bTileMapRandomFrame;
        public int textureWidth;
        public int textureHeight;
        public bool bOutwardEmitting;
        public bool bDrawEmitters;
        public bool bUseGravity;
        public bool bRelativeGravity;
        public float gravityXPos;
        public float gravityYPos;
        public float gravityRadius;
        public float gravityStrength;
        public float gravityPower;
        public bool bBlackHole;
        public bool bUseColorGradient;
        public IPhantomGradient colorGradient;
        public bool bUseOpacityGradient;
        public IPhantomGradient opacityGradient;
        public bool bUseScaleGradient;
        public IPhantomGradient scaleGradient;
        public bool bUsePositionGradient;
        public IPhantomGradient positionGradient;
        public bool bUseClipRect;
        public bool bNewStyleClipRect;
        public bool bRelativeClipRect;
        public PhantomRect cliprect;
        /// <summary>
        /// Live particles, updated in UpdateParticles and drawn by the renderable; expired entries
        /// move to particlePool.
        /// </summary>
        public List<NewPhantomUnityParticle> m_vParticleRenderList = new List<NewPhantomUnityParticle>();
        /// <summary>
        /// currentTime, deltaEmissionTime and deltaX/deltaY are refilled at the start of each
        /// Update and read by UpdateState and EmitSomeParticles later in the same call.
        /// </summary>
        private float currentTime;
        /// <summary>
        /// Offset at which the last batch ended; it is the start point for spreading the next batch
        /// along the movement.
        /// </summary>
        private float previousEmissionX;
        private float previousEmissionY;
        private float deltaEmissionTime;
        private float deltaX;
        private float deltaY;
        public int currentState;
        public const int STATE_STOPPED = 0;
        public const int STATE_ACTIVE = 1;
        public const int STATE_EMITTING = 2;
        public const int STATE_WAITING = 3;
        /// <summary>
        /// Recycled particles. They are reused last-in first-out, and a new particle is allocated
        /// only when this list is empty.
        /// </summary>
        public List<NewPhantomUnityParticle> particlePool = new List<NewPhantomUnityParticle>();
        private NewPhantomParticleSystem parent;
        /// <summary>
        /// Set by Flip and passed to every renderable draw call.
        /// </summary>
        public Vector2 flipOffset = new Vector2();
        /// <summary>
        /// In this class it only scales the new-style clip rect around the centre in Draw.
        /// </summary>
        public Vector2 scale = new Vector2(1f, 1f);
        /// <summary>
        /// Filled by SetupAnimatingEmitter. When anim_UseAnimSystem is true, both curves are
        /// evaluated for every emitted particle.
        /// </summary>
        private bool anim_UseAnimSystem;
        private AnimationCurve anim_PosX;
        private AnimationCurve anim_PosY;

        /// <summary>
        /// Gives every setting a default. The emitter starts STOPPED and emits nothing until Start
        /// is called; times such as lifetimes (2000 to 3000) and emissionDuration (1000) are in the
        /// clock units of PhantomGetTimeMS.
        /// </summary>
        public NewPhantomParticleEmitter(NewPhantomParticleSystem newParent)
        {
            this.parent              = newParent;
            this.emitterName         = "Unnamed Emitter";
            this.versionNumber       = 1;
            // Start overwrites this with the clock plus emitterStartTimeOffset.
            this.emitterStartTime    = PhantomUtil.PhantomGetTimeMS();
            this.emitterStartTimeOffset = 0f;
            this.emissionDuration    = 1000f;
            this.emissionRate        = 50f;
            this.emitterLocation     = new PhantomPoint(0.5f, 0.5f);
            this.emitterQuota        = 200f;
            this.lastEmissionTime    = 0f;
            this.particleTexture     = null;
            this.particleFilename    = string.Empty;
            this.particleWidthPixels = 64f;
            this.particleHeightPixels= 64f;
            this.emitterType         = NewPhantomParticleEmitter.EMITTER_TYPE_POINT;
            this.emitterTolerance    = 0f;
            this.emitterCircleRadius = 0.1f;
            this.emitterResolutionWidth  = 1024f;
            this.emitterResolutionHeight = 768f;
            this.emitterRectWidth    = 128f;
            this.emitterRectHeight   = 128f;
            this.bAdditive           = false;
            this.bReverse            = false;
            this.particleLifetimeMin = 2000f;
            this.particleLifetimeMax = 3000f;
            this.xVelMin             = -0.3f;
            this.xVelMax             = 0.3f;
            this.xAccelMin           = 0f;
            this.xAccelMax           = 0f;
            this.yVelMin             = -0.6f;
            this.yVelMax             = -0.9f;
            this.yAccelMin           = 1.2f;
            this.yAccelMax           = 1.5f;
            this.startScaleMin       = 0.3f;
            this.startScaleMax       = 0.5f;
            this.endScaleMin         = 1f;
            this.endScaleMax         = 1f;
            this.startRotationMin    = -90f;
            this.startRotationMax    = 90f;
            this.rotateRateMin       = 60f;
            this.rotateRateMax       = 120f;
            this.bMatchRotationToDirection = false;
            this.startFadeMin        = 1f;
            this.startFadeMax        = 1f;
            this.endFadeMin          = 0f;
            this.endFadeMax          = 0f;
            this.bWavy               = false;
            this.amplitude           = 0f;
            this.period              = 0f;
            this.startColorMin       = new PhantomColor(1f, 1f, 1f, 1f);
            this.startColorMax       = new PhantomColor(1f, 1f, 1f, 1f);
            this.endColorMin         = new PhantomColor(1f, 1f, 1f, 1f);
            this.endColorMax         = new PhantomColor(1f, 1f, 1f, 1f);
            this.bAllParticlesUseSameColor = false;
            this.bUseAngleSpread     = false;
            this.velMin              = 0f;
            this.velMax              = 0f;
            this.angleDegrees        = 0f;
            this.spreadDegrees       = 0f;
            this.bUsesTilemap        = false;
            this.tilemapFrameSize    = new PhantomRect(0f, 0f, 1f, 1f);
            this.tilemapFrameCount   = 0;
            this.tilemapCurrentFrame = 0;
            this.timeSinceLastFrameUpdate = 0f;
            this.tileMapUpdateInterval= 62.5f;
            this.tilemapFramesPerLine= 1;
            this.tilemapLines        = 1;
            this.textureWidth        = 1;
            this.textureHeight       = 1;
            this.bOutwardEmitting    = false;
            this.bDrawEmitters       = false;
            this.bRelativeGravity    = false;
            this.bUseGravity         = false;
            this.gravityXPos         = 0.5f;
            this.gravityYPos         = 0.5f;
            this.gravityRadius       = 0.05f;
            this.gravityStrength     = 1f;
            this.gravityPower        = 0.1f;
            this.bBlackHole          = false;
            this.bUseColorGradient   = false;
            this.bUseOpacityGradient = false;
            this.bUseScaleGradient   = false;
            this.bUsePositionGradient= false;
            this.tileMapBorderX      = 0f;
            this.tileMapBorderY      = 0f;
            this.bTileMapRandomFrame = true;
            this.offsetX             = 0.5f;
            this.offsetY             = 0.5f;
            this.previousEmissionX   = 0.5f;
            this.previousEmissionY   = 0.5f;
            this.currentState        = NewPhantomParticleEmitter.STATE_STOPPED;
            this.bUseClipRect        = false;
            this.bRelativeClipRect   = true;
            this.cliprect            = new PhantomRect(0f, 0f, 1f, 1f);
        }

        public NewPhantomParticleMeshRenderable Renderable
        {
            get { return this.m_renderable; }
            set { this.m_renderable = value; }
        }

        ~NewPhantomParticleEmitter()
        {
        }

        /// <summary>
        /// Builds an emitter with the same settings under newParent. The live list and the pool are
        /// not copied, so the clone starts with no particles. Its renderable is created new from
        /// this renderable's name, and its visibility, scale, colour, pivot, screen size and
        /// texture are then copied over.
        /// </summary>
        public NewPhantomParticleEmitter Clone(NewPhantomParticleSystem newParent)
        {
            NewPhantomParticleEmitter clone = new NewPhantomParticleEmitter(newParent);
            // Requires this emitter's Renderable to be set.
            clone.Renderable = NewPhantomParticleMeshRenderable.Create(Renderable.name);
            clone.Renderable.Parent = clone;
            clone.Renderable.Visible = this.Renderable.Visible;
            clone.Renderable.Transform.localScale = new Vector3(
                this.Renderable.Transform.localScale.x,
                this.Renderable.Transform.localScale.y,
                this.Renderable.Transform.localScale.z
            );
            clone.Renderable.Color = new Color32(
                this.Renderable.Color.r,
                this.Renderable.Color.g,
                this.Renderable.Color.b,
                this.Renderable.Color.a
            );
            clone.Renderable.Pivot = new Vector2(this.Renderable.Pivot.x, this.Renderable.Pivot.y);
            clone.Renderable.ScreenSize = new Vector2(this.Renderable.ScreenSize.x, this.Renderable.ScreenSize.y);
            clone.Renderable.SetTexture(this.Renderable.GetTexture());
            clone.emitterName = this.emitterName;
            clone.particleFilename = this.particleFilename;
            clone.versionNumber = this.versionNumber;
            clone.particleWidthPixels = this.particleWidthPixels;
            clone.particleHeightPixels = this.particleHeightPixels;
            clone.emitterStartTime = this.emitterStartTime;
            clone.emitterStartTimeOffset = this.emitterStartTimeOffset;
            clone.emissionDuration = this.emissionDuration;
            clone.emissionRate = this.emissionRate;
            // emitterLocation, the four colours, tilemapFrameSize and cliprect are copied through
            // Clone(). The texture, the gradients and the animation curves are plain assignments,
            // so the clone and the original share those objects.
            clone.emitterLocation = this.emitterLocation.Clone();
            // State and timing fields are copied as well, so a clone of a running emitter follows
            // the same emission schedule.
            clone.currentState = this.currentState;
            clone.emitterQuota = this.emitterQuota;
            clone.lastEmissionTime = this.lastEmissionTime;
            clone.emitterType = this.emitterType;
            clone.emitterCircleRadius = this.emitterCircleRadius;
            clone.emitterRectWidth = this.emitterRectWidth;
            clone.emitterRectHeight = this.emitterRectHeight;
            clone.emitterTolerance = this.emitterTolerance;
            clone.emitterResolutionWidth = this.emitterResolutionWidth;
            clone.emitterResolutionHeight = this.emitterResolutionHeight;
            clone.particleTexture = this.particleTexture;
            clone.bReverse = this.bReverse;
            clone.bAdditive = this.bAdditive;
            clone.particleLifetimeMin = this.particleLifetimeMin;
            clone.particleLifetimeMax = this.particleLifetimeMax;
            clone.xVelMin = this.xVelMin;
            clone.xVelMax = this.xVelMax;
            clone.xAccelMin = this.xAccelMin;
            clone.xAccelMax = this.xAccelMax;
            clone.yVelMin = this.yVelMin;
            clone.yVelMax = this.yVelMax;
            clone.yAccelMin = this.yAccelMin;
            clone.yAccelMax = this.yAccelMax;
            clone.startScaleMin = this.startScaleMin;
            clone.startScaleMax = this.startScaleMax;
            clone.endScaleMin = this.endScaleMin;
            clone.endScaleMax = this.endScaleMax;
            clone.startRotationMin = this.startRotationMin;
            clone.startRotationMax = this.startRotationMax;
            clone.rotateRateMin = this.rotateRateMin;
            clone.rotateRateMax = this.rotateRateMax;
            clone.bMatchRotationToDirection = this.bMatchRotationToDirection;
            clone.startFadeMin = this.startFadeMin;
            clone.startFadeMax = this.startFadeMax;
            clone.endFadeMin = this.endFadeMin;
            clone.endFadeMax = this.endFadeMax;
            clone.startColorMin = this.startColorMin.Clone();
            clone.startColorMax = this.startColorMax.Clone();
            clone.endColorMin = this.endColorMin.Clone();
            clone.endColorMax = this.endColorMax.Clone();
            clone.bAllParticlesUseSameColor = this.bAllParticlesUseSameColor;
            clone.bWavy = this.bWavy;
            clone.amplitude = this.amplitude;
            clone.period = this.period;
            clone.bUseAngleSpread = this.bUseAngleSpread;
            clone.velMin = this.velMin;
            clone.velMax = this.velMax;
            clone.angleDegrees = this.angleDegrees;
            clone.spreadDegrees = this.spreadDegrees;
            clone.localAccelMin = this.localAccelMin;
            clone.localAccelMax = this.localAccelMax;
            clone.emitterRotateRate = this.emitterRotateRate;
            clone.offsetX = this.offsetX;
            clone.offsetY = this.offsetY;
            clone.previousEmissionX = this.previousEmissionX;
            clone.previousEmissionY = this.previousEmissionY;
            clone.fullOffset = this.fullOffset;
            clone.bUsesTilemap = this.bUsesTilemap;
            clone.tilemapFrameSize = this.tilemapFrameSize.Clone();
            clone.tilemapFrameCount = this.tilemapFrameCount;
            clone.tilemapFramesPerLine = this.tilemapFramesPerLine;
            clone.tilemapLines = this.tilemapLines;
            clone.tilemapCurrentFrame = this.tilemapCurrentFrame;
            clone.timeSinceLastFrameUpdate = this.timeSinceLastFrameUpdate;
            clone.tileMapUpdateInterval = this.tileMapUpdateInterval;
            clone.tileMapBorderX = this.tileMapBorderX;
            clone.tileMapBorderY = this.tileMapBorderY;
            clone.bTileMapRandomFrame = this.bTileMapRandomFrame;
            clone.textureWidth = this.textureWidth;
            clone.textureHeight = this.textureHeight;
            clone.bOutwardEmitting = this.bOutwardEmitting;
            clone.bDrawEmitters = this.bDrawEmitters;
            clone.bUseGravity = this.bUseGravity;
            clone.bRelativeGravity = this.bRelativeGravity;
            clone.gravityXPos = this.gravityXPos;
            clone.gravityYPos = this.gravityYPos;
            clone.gravityRadius = this.gravityRadius;
            clone.gravityStrength = this.gravityStrength;
            clone.gravityPower = this.gravityPower;
            clone.bBlackHole = this.bBlackHole;
            clone.bUseColorGradient = this.bUseColorGradient;
            clone.bUseOpacityGradient = this.bUseOpacityGradient;
            clone.bUseScaleGradient = this.bUseScaleGradient;
            clone.bUsePositionGradient = this.bUsePositionGradient;
            clone.colorGradient = this.colorGradient;
            clone.opacityGradient = this.opacityGradient;
            clone.scaleGradient = this.scaleGradient;
            clone.positionGradient = this.positionGradient;
            clone.bUseClipRect = this.bUseClipRect;
            clone.bNewStyleClipRect = this.bNewStyleClipRect;
            clone.bRelativeClipRect = this.bRelativeClipRect;
            clone.cliprect = this.cliprect.Clone();
            clone.flipOffset = new Vector2(this.flipOffset.x, this.flipOffset.y);
            clone.scale = new Vector2(this.scale.x, this.scale.y);
            clone.anim_UseAnimSystem = this.anim_UseAnimSystem;
            clone.anim_PosX = this.anim_PosX;
            clone.anim_PosY = this.anim_PosY;

            return clone;
        }

        /// <summary>
        /// Changes only the renderable's texture; particleTexture is left as it is.
        /// </summary>
        public void SetTexture(Texture2D texture)
        {
            m_renderable.SetTexture(texture);
        }

        /// <summary>
        /// Only particles created afterwards see the new position, because CreateParticle copies
        /// gravityXPos/gravityYPos into each particle.
        /// </summary>
        public void PlaceGravityWell(float fXPos, float fYPos)
        {
            this.gravityXPos = fXPos;
            this.gravityYPos = fYPos;
        }

        /// <summary>
        /// Has an effect only when the emitter is STOPPED; calling it on a running emitter neither
        /// restarts nor retimes it.
        /// </summary>
        public void Start()
        {
            if (this.currentState == NewPhantomParticleEmitter.STATE_STOPPED)
            {
                this.currentState = NewPhantomParticleEmitter.STATE_ACTIVE;
                // emitterStartTimeOffset delays the first emission; UpdateState keeps the emitter
                // ACTIVE until the clock passes this time.
                this.emitterStartTime = PhantomUtil.PhantomGetTimeMS() + this.emitterStartTimeOffset;
                // Backdating by one interval means the first update after the start already covers
                // one full interval. Example: start 10000, rate 50, so last is 9950; an update at
                // 10010 gives delta 60, which emits one particle stamped at 10000 and moves last
                // to 10000.
                this.lastEmissionTime = this.emitterStartTime - this.emissionRate;
                if (this.bUsesTilemap)
                {
                    // The integer Range excludes its maximum, so frames run from 0 to
                    // tilemapFrameCount-1; a count of 0 yields 0.
                    this.tilemapCurrentFrame = UnityEngine.Random.Range(0, this.tilemapFrameCount);
                    // Stores the current clock reading, which CreateParticle copies into every
                    // particle.
                    this.timeSinceLastFrameUpdate = PhantomUtil.PhantomGetTimeMS();
                }
            }
        }

        /// <summary>
        /// Live particles are not removed; they keep updating and drawing, and IsAnimating stays
        /// true until the last one expires.
        /// </summary>
        public void Stop()
        {
            this.currentState = NewPhantomParticleEmitter.STATE_STOPPED;
            this.emitterStartTime = 0f;
            this.lastEmissionTime = 0f;
        }

        /// <summary>
        /// Stops the emitter and moves every live particle into the pool for reuse.
        /// </summary>
        public void KillAll()
        {
            this.Stop();
            for (int i = 0; i < this.m_vParticleRenderList.Count; i++)
            {
                particlePool.Add(this.m_vParticleRenderList[i]);
            }

            this.m_vParticleRenderList.Clear();
        }

        /// <summary>
        /// Drops the recycled particles, so later emissions allocate new ones.
        /// </summary>
        public void KillPool()
        {
            particlePool.Clear();
        }

        /// <summary>
        /// Same as Update(0, 0): particles are emitted with no offset added.
        /// </summary>
        public void Update()
        {
            Update(0f, 0f);
        }

        /// <summary>
        /// Start delay plus emission time plus mean lifetime; with the defaults this is 0 + 1000 +
        /// 2500 = 3500. An emissionDuration of 0 or less never stops the emitter on time, and this
        /// estimate does not reflect that.
        /// </summary>
        public float GetEstimatedDuration()
        {
            return this.emitterStartTimeOffset + this.emissionDuration + ((this.particleLifetimeMin + this.particleLifetimeMax) * 0.5f);
        }

        /// <summary>
        /// UpdateInteralvars must run first because UpdateState and EmitSomeParticles read the
        /// clock and deltas it sets. Particles emitted in this call also get their first Update in
        /// the same call.
        /// </summary>
        public void Update(float xOffset, float yOffset)
        {
            this.UpdateInteralvars(xOffset, yOffset);
            this.UpdateState();
            if (this.currentState == NewPhantomParticleEmitter.STATE_EMITTING)
            {
                this.EmitSomeParticles();
            }

            this.UpdateParticles();
        }

        private void UpdateInteralvars(float xOffset, float yOffset)
        {
            // While STOPPED or ACTIVE the previous position follows each call's offset, so
            // emission does not begin with a jump. In EMITTING and WAITING it holds the end of the
            // last batch, so deltaX/deltaY cover all movement since then, including movement
            // across several waiting updates.
            if (this.currentState < NewPhantomParticleEmitter.STATE_EMITTING)
            {
                this.previousEmissionX = this.offsetX;
                this.previousEmissionY = this.offsetY;
            }

            // deltaEmissionTime is measured from lastEmissionTime, not from the previous Update
            // call, so time left over after one batch counts toward the next.
            this.currentTime = PhantomUtil.PhantomGetTimeMS();
            this.deltaEmissionTime = this.currentTime - this.lastEmissionTime;
            this.offsetX = xOffset;
            this.offsetY = yOffset;
            this.deltaX = this.offsetX - this.previousEmissionX;
            this.deltaY = this.offsetY - this.previousEmissionY;
        }

        /// <summary>
        /// Moves STOPPED nowhere, ACTIVE to EMITTING once the start time has passed, and EMITTING
        /// or WAITING to STOPPED, EMITTING or WAITING as time, duration and quota allow.
        /// </summary>
        private void UpdateState()
        {
            if (this.currentState == NewPhantomParticleEmitter.STATE_STOPPED)
            {
                return;
            }

            if (this.currentState == NewPhantomParticleEmitter.STATE_ACTIVE)
            {
                if (this.currentTime > this.emitterStartTime)
                {
                    // The movement delta is cleared, so the first batch sits at
                    // previousEmissionX/Y instead of being spread along a path.
                    this.deltaX = 0f;
                    this.deltaY = 0f;
                    this.currentState = NewPhantomParticleEmitter.STATE_EMITTING;
                }

                return;
            }

            // An emissionDuration of 0 or less disables this time limit. Reaching STOPPED here
            // leaves the existing particles alive.
            if (this.emissionDuration > 0f && this.currentTime > this.emitterStartTime + this.emissionDuration)
            {
                this.currentState = NewPhantomParticleEmitter.STATE_STOPPED;
            }
            else if (this.deltaEmissionTime > this.emissionRate && this.m_vParticleRenderList.Count < this.emitterQuota)
            {
                // Needs at least one full interval since the last emission and room under the
                // quota. Otherwise the emitter is WAITING, which is checked again on every update.
                this.currentState = NewPhantomParticleEmitter.STATE_EMITTING;
            }
            else
            {
                this.currentState = NewPhantomParticleEmitter.STATE_WAITING;
            }
        }

        /// <summary>
        /// Emits every whole interval that has elapsed, stamps each particle with its own emission
        /// time and places it along the movement since the last batch. Example: rate 50,
        /// deltaEmissionTime 175 gives 3 particles at last+50, +100 and +150, at 2/7, 4/7 and 6/7
        /// of the path.
        /// </summary>
        private void EmitSomeParticles()
        {
            // Truncates, so a partial interval emits nothing and is carried forward. fDelta is the
            // share of the movement per interval, rate/delta.
            int numberOfParticlesToBeEmitted = (int)(this.deltaEmissionTime / this.emissionRate);
            float fDelta = 1f / (this.deltaEmissionTime / this.emissionRate);
            NewPhantomUnityParticle cachedParticle;
            float emissionTime = (float)this.lastEmissionTime + this.emissionRate;
            // Clamps the batch to the free quota. Example: quota 200, 199 live and 3 due leaves 1
            // particle, fDelta 1, stamped at currentTime.
            if (numberOfParticlesToBeEmitted >= this.emitterQuota - this.m_vParticleRenderList.Count)
            {
                numberOfParticlesToBeEmitted = (int)this.emitterQuota - this.m_vParticleRenderList.Count;
                fDelta = 1f / (float)numberOfParticlesToBeEmitted;
                // In the clamped case the last particle is stamped at currentTime and the earlier
                // ones one interval apart before it.
                emissionTime = currentTime - (emissionRate * (numberOfParticlesToBeEmitted - 1));
            }

            // The first particle is already one step along the path. Unclamped, the last one lands
            // at or before the current offset; clamped, it lands exactly on it.
            float tempPreviousEmissionX = this.previousEmissionX + (deltaX * fDelta);
            float tempPreviousEmissionY = this.previousEmissionY + (deltaY * fDelta);

            for (int i = 0; i < numberOfParticlesToBeEmitted; i++)
            {
                // Takes the most recently recycled particle and removes it from the pool before
                // reuse.
                if (this.particlePool.Count > 0)
                {
                    cachedParticle = this.particlePool[this.particlePool.Count - 1];
                    this.particlePool.RemoveAt(this.particlePool.Count - 1);
                }
                else
                {
                    cachedParticle = new NewPhantomUnityParticle(this);
                }

                float randNum = UnityEngine.Random.Range(-1f, 1f);
                if (randNum < 0)
                    randNum = randNum * randNum * -0.5f;
                else
                    randNum = randNum * randNum * 0.5f;

                // The curves are evaluated at each particle's own emission time, in seconds since
                // the start, so emitterLocation moves within a batch too.
                if (this.anim_UseAnimSystem)
                {
                    AnimateEmitterLocation(((float)emissionTime - (float)this.emitterStartTime) / 1000f);
                }

                CreateParticle(cachedParticle, emissionTime, tempPreviousEmissionX, tempPreviousEmissionY);
                emissionTime += this.emissionRate;
                tempPreviousEmissionX += deltaX * fDelta;
                tempPreviousEmissionY += deltaY * fDelta;
            }

            // Advances only by the intervals actually emitted, so leftover time stays in the next
            // deltaEmissionTime. Example: 175 elapsed at rate 50 moves last by 150 and keeps 25.
            this.lastEmissionTime = this.lastEmissionTime + this.emissionRate * numberOfParticlesToBeEmitted;
            // The next batch spreads from the current offset.
            this.previousEmissionX = this.offsetX;
            this.previousEmissionY = this.offsetY;
        }

        /// <summary>
        /// Overwrites the shared emitterLocation, which later particles and the outward-angle
        /// calculation then use. Both curves must have been loaded by SetupAnimatingEmitter.
        /// </summary>
        private void AnimateEmitterLocation(float fTime)
        {
            emitterLocation.x = anim_PosX.Evaluate(fTime);
            emitterLocation.y = anim_PosY.Evaluate(fTime);
        }

        /// <summary>
        /// Sets every per-particle value: spawn position by shape, velocity, acceleration, scale,
        /// rotation, fade, lifetime, colour, offset, gravity, size, tile frame and gradient
        /// indices. The particle is then put back into the live list with bExpired cleared.
        /// </summary>
        private void CreateParticle(
            NewPhantomUnityParticle cachedParticle,
            float fTime,
            float xOffset,
            float yOffset
        )
        {
            if (cachedParticle != null)
            {
                float pi = (float)Mathf.PI;
                cachedParticle.createTime = fTime;
                if (this.emitterType == NewPhantomParticleEmitter.EMITTER_TYPE_POINT)
                {
                    cachedParticle.position = this.emitterLocation;
                }
                else if (this.emitterType == NewPhantomParticleEmitter.EMITTER_TYPE_CIRCLE)
                {
                    // The angle is uniform in 0 to 2π. The radius is shortened by up to
                    // tolerance×radius, so tolerance 0 spawns on the rim and 1 anywhere from the
                    // centre to the rim.
                    float radian = UnityEngine.Random.Range(0, 2f * pi);
                    float circleRadius = this.emitterCircleRadius - UnityEngine.Random.Range(0.0f, this.emitterTolerance * this.emitterCircleRadius);
                    PhantomPoint point = new PhantomPoint(circleRadius, 0.0f);
                    point = point.RotateAroundPoint(new PhantomPoint(0f, 0f), radian);
                    // Example: with 1024×768 the vertical component is multiplied by about 1.333,
                    // so radius 0.1 reaches about 0.133 vertically.
                    point.y *= this.emitterResolutionWidth / this.emitterResolutionHeight;
                    cachedParticle.position.x = emitterLocation.x + point.x;
                    cachedParticle.position.y = emitterLocation.y + point.y;
                }
                else if (this.emitterType == NewPhantomParticleEmitter.EMITTER_TYPE_RECT)
                {
                    // Picks the top/bottom edges with probability W/(W+H), otherwise the
                    // left/right edges, so edges are chosen in proportion to their length; a
                    // square gives 0.5.
                    float wideRatio = this.emitterRectWidth / (this.emitterRectWidth + this.emitterRectHeight);
                    if (UnityEngine.Random.Range(0.0f, 1f) < wideRatio)
                    {
                        cachedParticle.position.x = emitterLocation.x - this.emitterRectWidth / 2 + UnityEngine.Random.Range(0f, this.emitterRectWidth);
                        // The integer Range returns 0 or 1, choosing either opposite edge with
                        // equal odds.
                        if (UnityEngine.Random.Range(0, 2) == 0)
                        {
                            // The point lies on the edge plus up to tolerance×half-height inward;
                            // tolerance 1 can reach the centre line.
                            cachedParticle.position.y = emitterLocation.y - this.emitterRectHeight / 2 + UnityEngine.Random.Range(0f, this.emitterRectHeight / 2 * this.emitterTolerance);
                        }
                        else
                        {
                            cachedParticle.position.y = emitterLocation.y + this.emitterRectHeight / 2 - UnityEngine.Random.Range(0f, this.emitterRectHeight / 2 * this.emitterTolerance);
                        }
                    }
                    else
                    {
                        cachedParticle.position.y = emitterLocation.y - this.emitterRectHeight / 2 + UnityEngine.Random.Range(0f, this.emitterRectHeight);
                        if (UnityEngine.Random.Range(0, 2) == 0)
                        {
                            cachedParticle.position.x = emitterLocation.x - this.emitterRectWidth / 2 + UnityEngine.Random.Range(0f, this.emitterRectWidth / 2 * this.emitterTolerance);
                        }
                        else
                        {
                            cachedParticle.position.x = emitterLocation.x + this.emitterRectWidth / 2 - UnityEngine.Random.Range(0f, this.emitterRectWidth / 2 * this.emitterTolerance);
                        }
                    }
                }

                // Without angle spread, x and y velocities are drawn independently from their own
                // ranges.
                if (this.bUseAngleSpread == false)
                {
                    cachedParticle.xVel = (float)UnityEngine.Random.Range(this.xVelMin, this.xVelMax);
                    cachedParticle.yVel = (float)UnityEngine.Random.Range(this.yVelMin, this.yVelMax);
                }
                else
                {
                    float velocity = UnityEngine.Random.Range(this.velMin, this.velMax);

                    if (this.bOutwardEmitting)
                    {
                        // Angle from the vertical of the line from emitterLocation to the spawn
                        // point. A vertical difference of 0 makes the ratio infinite and atan
                        // gives 90°.
                        float tempRatio = Mathf.Abs(this.emitterLocation.x - cachedParticle.position.x) / Mathf.Abs(this.emitterLocation.y - cachedParticle.position.y);
                        float angle = 180 / pi * Mathf.Atan(tempRatio);
                        // Quadrant correction. Example: equal positive x and y differences give
                        // atan 45° and then 180 - 45 = 135°.
                        if (cachedParticle.position.x > this.emitterLocation.x && cachedParticle.position.y > this.emitterLocation.y)
                        {
                            angle = 180 - angle;
                        }
                        else if (cachedParticle.position.x < this.emitterLocation.x && cachedParticle.position.y > this.emitterLocation.y)
                        {
                            angle = 180 + angle;
                        }
                        else if (cachedParticle.position.x < this.emitterLocation.x && cachedParticle.position.y < this.emitterLocation.y)
                        {
                            angle = 360 - angle;
                        }

                        // Writes the shared emitter field, so the last outward angle persists for
                        // later particles and later calls.
                        this.angleDegrees = angle;
                    }

                    // Maps angleDegrees, plus a uniform pick inside ±spread/2, onto sine/cosine.
                    // Example: angle 0 gives 540°, so x velocity 0 and y velocity -v; angle 90
                    // gives 450°, so x velocity +v and y velocity 0.
                    float tempAngle = 360f - ((this.angleDegrees - this.spreadDegrees / 2f) + UnityEngine.Random.Range(0f, this.spreadDegrees)) + 180;
                    // The whole spread turns by emitterRotateRate degrees per second since the
                    // emitter started, measured at the particle's emission time.
                    tempAngle += this.emitterRotateRate * ((fTime - this.emitterStartTime) / 1000f);
                    cachedParticle.xVel = velocity * Mathf.Sin(tempAngle * pi / 180);
                    // The vertical part is scaled by the resolution ratio, as for circle offsets.
                    cachedParticle.yVel = velocity * Mathf.Cos(tempAngle * pi / 180) * this.emitterResolutionWidth / this.emitterResolutionHeight;

                    // Local acceleration points along the same randomised direction as the
                    // velocity.
                    float localAccel = UnityEngine.Random.Range(this.localAccelMin, this.localAccelMax);
                    cachedParticle.localXAccel = localAccel * Mathf.Sin(tempAngle * pi / 180);
                    cachedParticle.localYAccel = localAccel * Mathf.Cos(tempAngle * pi / 180) * this.emitterResolutionWidth / this.emitterResolutionHeight;
                }

                cachedParticle.xAcceleration = UnityEngine.Random.Range(this.xAccelMin, this.xAccelMax);
                cachedParticle.yAcceleration = UnityEngine.Random.Range(this.yAccelMin, this.yAccelMax);
                cachedParticle.startScale = UnityEngine.Random.Range(this.startScaleMin, this.startScaleMax);
                cachedParticle.endScale = UnityEngine.Random.Range(this.endScaleMin, this.endScaleMax);
                cachedParticle.startRotation = UnityEngine.Random.Range(this.startRotationMin, this.startRotationMax);
                cachedParticle.rotateRate = UnityEngine.Random.Range(this.rotateRateMin, this.rotateRateMax);
                cachedParticle.startFade = UnityEngine.Random.Range(this.startFadeMin, this.startFadeMax);
                cachedParticle.endFade = UnityEngine.Random.Range(this.endFadeMin, this.endFadeMax);
                cachedParticle.lifetime = UnityEngine.Random.Range(this.particleLifetimeMin, this.particleLifetimeMax);
                // Only r, g and b are randomised here; alpha is not set by this method.
                cachedParticle.startColor.r = UnityEngine.Random.Range(this.startColorMin.r, this.startColorMax.r);
                cachedParticle.startColor.g = UnityEngine.Random.Range(this.startColorMin.g, this.startColorMax.g);
                cachedParticle.startColor.b = UnityEngine.Random.Range(this.startColorMin.b, this.startColorMax.b);
                cachedParticle.endColor.r = UnityEngine.Random.Range(this.endColorMin.r, this.endColorMax.r);
                cachedParticle.endColor.g = UnityEngine.Random.Range(this.endColorMin.g, this.endColorMax.g);
                cachedParticle.endColor.b = UnityEngine.Random.Range(this.endColorMin.b, this.endColorMax.b);
                // Without fullOffset the interpolated offset is added to the particle at birth.
                // With fullOffset it is not, and Draw shifts the clip rect by offsetX/offsetY
                // instead.
                if (this.fullOffset == false)
                {
                    cachedParticle.position.x += xOffset;
                    cachedParticle.position.y += yOffset;
                }

                // Taken after the offset is applied.
                cachedParticle.initialPosition = cachedParticle.position;
                // Relative gravity follows the same birth offset as the particle; otherwise the
                // well stays at its absolute position.
                if (this.bRelativeGravity && fullOffset == false)
                {
                    cachedParticle.gravityXPos = this.gravityXPos + xOffset;
                    cachedParticle.gravityYPos = this.gravityYPos + yOffset;
                }
                else
                {
                    cachedParticle.gravityXPos = this.gravityXPos;
                    cachedParticle.gravityYPos = this.gravityYPos;
                }

                // Size is the pixel size divided by the emitter resolution. Example: 64 px at
                // 1024×768 gives width 0.0625 and height about 0.083.
                if (versionNumber >= 2)    //new style tcf settings
                {
                    cachedParticle.width = this.particleWidthPixels / this.emitterResolutionWidth;
                    cachedParticle.height = this.particleHeightPixels / this.emitterResolutionHeight;
                }
                else	                //support for older legacy olors
                {
                    // The aspect ratio is compared by exact equality with three fixed ratios. If
                    // none matches, width and height keep the values the particle already held.
                    if (DrawUtils.GetAspectRatio() == 1280f / 720f)
                    {
                        cachedParticle.width = this.particleWidthPixels / 1280f;
                        cachedParticle.height = this.particleHeightPixels / 720f;
                    }
                    else if (DrawUtils.GetAspectRatio() == 1024f / 768f)
                    {
                        cachedParticle.width = this.particleWidthPixels / 1024f;
                        cachedParticle.height = this.particleHeightPixels / 768f;
                    }
                    else if (DrawUtils.GetAspectRatio() == 1024f / 680f)
                    {
                        cachedParticle.width = this.particleWidthPixels / 1024f;
                        cachedParticle.height = this.particleHeightPixels / 680f;
                    }
                }

                if (this.bUsesTilemap)
                {
                    if (this.bTileMapRandomFrame)
                    {
                        // Integer Range, so frames run from 0 to tilemapFrameCount-1.
                        cachedParticle.tilemapCurrentFrame = UnityEngine.Random.Range(0, this.tilemapFrameCount);
                    }
                    else
                    {
                        cachedParticle.tilemapCurrentFrame = 0;
                    }

                    cachedParticle.timeSinceLastFrameUpdate = this.timeSinceLastFrameUpdate;
                }

                // Each enabled gradient gives the particle its own random index; a flag set with a
                // null gradient would throw here.
                if (this.bUseColorGradient)
                {
                    cachedParticle.colorIndex = colorGradient.GetRandomIndex();
                }

                if (this.bUseOpacityGradient)
                {
                    cachedParticle.opacityIndex = opacityGradient.GetRandomIndex();
                }

                if (this.bUseScaleGradient)
                {
                    cachedParticle.scaleIndex = scaleGradient.GetRandomIndex();
                }

                if (this.bUsePositionGradient)
                {
                    cachedParticle.positionIndex = positionGradient.GetRandomIndex();
                }

                // Pooled particles may still carry true from their previous life, so it must be
                // reset before they go back into the list.
                cachedParticle.bExpired = false;
                this.m_vParticleRenderList.Add(cachedParticle);
            }
        }

        /// <summary>
        /// Stays true after Stop while particles are still alive, which lets callers wait for the
        /// last particle to fade out.
        /// </summary>
        public bool IsAnimating()
        {
            return ((currentState != STATE_STOPPED) || (m_vParticleRenderList.Count > 0));
        }

        /// <summary>
        /// Overlap of two x/y/w/h rects. Example: (0,0,0.5,0.5) and (0.25,0.25,1,1) give
        /// (0.25,0.25,0.25,0.25). Disjoint rects give a negative width or height.
        /// </summary>
        public PhantomRect Intersection(PhantomRect rect1, PhantomRect rect2)
        {
            PhantomRect rect = new PhantomRect();
            rect.x = Mathf.Max(rect1.x, rect2.x);
            rect.y = Mathf.Max(rect1.y, rect2.y);
            rect.w = Mathf.Min(rect1.x + rect1.w, rect2.x + rect2.w) - rect.x;
            rect.h = Mathf.Min(rect1.y + rect1.h, rect2.y + rect2.h) - rect.y;
            return rect;
        }

        public void Draw(bool postDraw)
        {
            PhantomRect currClipRect = DrawUtils.GetGameRenderer().CurrentPhantomClipRect;
            // Only when both flags are set does the emitter apply its own cliprect; otherwise the
            // renderer's current clip is used unchanged.
            bool bUsingNewStyleClipRect = bUseClipRect && bNewStyleClipRect;
            if (postDraw)
            {
                // The post-draw path passes the raw cliprect, without the scale or offset applied
                // below, or null.
                m_renderable.PostDraw(flipOffset, this, bUsingNewStyleClipRect ? cliprect : (System.Nullable<PhantomRect>)null);
            }
            else
            {
                if (bUsingNewStyleClipRect)
                {
                    var tmpClip = cliprect.Clone();

                    // Scales the rect about the centre 0.5. Example: x 0.25, w 0.5 with scale 2
                    // gives x 0 and w 1.
                    tmpClip.x = (tmpClip.x - 0.5f) * scale.x + 0.5f;
                    tmpClip.y = (tmpClip.y - 0.5f) * scale.y + 0.5f;
                    tmpClip.w *= scale.x;
                    tmpClip.h *= scale.y;

                    // Relative clip rects and fullOffset emitters move the clip with the current
                    // offset.
                    if (this.bRelativeClipRect || this.fullOffset)
                    {
                        tmpClip.x += offsetX;
                        tmpClip.y += offsetY;
                    }
                        
                    // Intersects the emitter's clip rect with the renderer's current one.
                    DrawUtils.SetClipRect(Intersection(tmpClip, currClipRect));    //intersect the emitter's cliprect with the current cliprect
                }

                this.m_renderable.Draw(flipOffset, this);

                if (bUsingNewStyleClipRect)
                {
                    // Restored after drawing so later draws are not clipped to this emitter's
                    // rect.
                    DrawUtils.SetClipRect(currClipRect);
                }
            }
        }

        /// <summary>
        /// Advances each live particle and moves expired ones to the pool, in a single pass.
        /// </summary>
        public void UpdateParticles()
        {
            int i = 0;
            while (i < this.m_vParticleRenderList.Count)
            {
                if (this.m_vParticleRenderList[i] != null)
                {
                    this.m_vParticleRenderList[i].Update();
                    if (this.m_vParticleRenderList[i].bExpired)
                    {
                        // The index is not advanced because RemoveAt shifts the next particle into
                        // slot i.
                        RemoveParticle(i);
                    }
                    else
                    {
                        i++;
                    }
                }
                else
                {
                    // Null entries are skipped and stay in the list.
                    i++;
                }
            }
        }

        /// <summary>
        /// Maps 0..1 screen coordinates to -1..1 with y inverted: (0,0) gives (-1,1), (0.5,0.5)
        /// gives (0,0) and (1,1) gives (1,-1).
        /// </summary>
        public PhantomPoint ConvertScreenSpacePointToWorldSpace(PhantomPoint point)
        {
            return new PhantomPoint((point.x * 2) - 1, (point.y * -2) + 1);
        }

        /// <summary>
        /// Moves the particle to the pool; EmitSomeParticles reuses it later.
        /// </summary>
        public void RemoveParticle(int index)
        {
            particlePool.Add(this.m_vParticleRenderList[index]);
            this.m_vParticleRenderList.RemoveAt(index);
        }

        /// <summary>
        /// Passes this emitter along so the parent system can apply it.
        /// </summary>
        public void RotateRectAroundPoint(float rotate, PhantomPoint center, PhantomPoint[] points)
        {
            parent.RotateRectAroundPoint(this, rotate, center, points);
        }

        /// <summary>
        /// The scale sign is built from the absolute value, so repeated calls do not toggle the
        /// flip and Flip(false, false) undoes it; z is forced to 1. flipOffset shifts drawing by
        /// the screen width or by minus the screen height.
        /// </summary>
        public void Flip(bool horizontal, bool vertical)
        {
            this.flipOffset = new Vector2(horizontal ? m_renderable.ScreenSize.x : 0, vertical ? -m_renderable.ScreenSize.y : 0);
            this.m_renderable.Transform.localScale = new Vector3((horizontal ? -1f : 1f) * Mathf.Abs(this.m_renderable.Transform.localScale.x), (vertical ? -1f : 1f) * Mathf.Abs(this.m_renderable.Transform.localScale.y), 1f);
        }

        /// <summary>
        /// Reads curves from the reader until the closing AnimationData element, binds them to the
        /// emitter's X/Y position and then turns the animation on. If the stream ends first,
        /// animation stays off.
        /// </summary>
        public void SetupAnimatingEmitter(XmlReader reader)
        {
            AnimationCurve animCurve;

            var curveBindName = string.Empty;
            List<Keyframe> vctKeyFrames = null;

            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
                    switch (reader.Name)
                    {
                        case "SGAnimationCurve":
                            // Each curve element starts a fresh keyframe list and records its
                            // binding name.
                            if (reader.HasAttributes)
                            {
                                curveBindName = reader.GetAttribute("bindName");
                                vctKeyFrames = new List<Keyframe>();
                            }
                            break;

                        case "SGKeyFrame":
                            if (reader.HasAttributes)
                            {
                                // Invariant culture makes "0.5" parse the same in every locale. A
                                // missing attribute reaches Convert.ToSingle as null and reads as
                                // 0.
                                float fTime = Convert.ToSingle(reader.GetAttribute("time"), CultureInfo.InvariantCulture);
                                float fValue = Convert.ToSingle(reader.GetAttribute("value"), CultureInfo.InvariantCulture);
                                float fInTangent = Convert.ToSingle(reader.GetAttribute("inTangent"), CultureInfo.InvariantCulture);
                                float fOutTangent = Convert.ToSingle(reader.GetAttribute("outTangent"), CultureInfo.InvariantCulture);
                                // Needs an enclosing SGAnimationCurve with attributes to have been
                                // read first, since otherwise the list is null.
                                vctKeyFrames.Add(new Keyframe(fTime, fValue, fInTangent, fOutTangent));
                            }
                            break;
                    }
                }
                else if (reader.NodeType == XmlNodeType.EndElement)
                {
                    if (reader.Name == "SGAnimationCurve")
                    {
                        animCurve = new AnimationCurve(vctKeyFrames.ToArray());
                        // Loop wrapping repeats the curve before its first key and after its last
                        // key, so the emitter path keeps cycling beyond the keyed time.
                        animCurve.preWrapMode = WrapMode.Loop;  // This is working like the way of particle-designer
                        animCurve.postWrapMode = WrapMode.Loop;

                        switch (curveBindName)
                        {
                            case "Pos_X":
                                anim_PosX = animCurve;
                                break;

                            case "Pos_Y":
                                anim_PosY = animCurve;
                                break;

                            default:
                                // Curves with other bindings are logged and discarded.
                                UnityEngine.Debug.LogError("Error! Curve binding Not Supported:" + curveBindName);
                                break;
                        }
                    }
                    else if (reader.Name == "AnimationData")
                    {
                        // Returns just after the closing AnimationData element, leaving the reader
                        // there for the caller.
                        this.anim_UseAnimSystem = true;
                        return;
                    }
                }
            }
        }
    }
}
