/*
 * Wraps a Unity AudioSource on its own GameObject so the game can play, loop, pause and fade a
 * clip, and scales its volume by one of four category volumes. Every instance registers itself in
 * a static list when constructed. The static category setters walk that list to reapply volumes,
 * and UpdateAllSounds walks it to advance time-based fades, so fades move only while something
 * keeps calling it. A sample gets its clip either from the clip constructor or from a later
 * LoadSound or LoadSoundAsResource call on a default-constructed instance. The IAsset methods let
 * asset pools clone, start and release samples like other assets.
 */
#region Using Statements
using System.Collections.Generic;

using UnityEngine;

#endregion

namespace RENNOTIA.Foundation {
	public class PhantomSample : IAsset
	{
		/// <summary>
		/// Bit flags that can be combined with |. SetFadeIn reads PS_AUTO_PLAY, PS_AUTO_LOOP and
		/// PS_NO_PLAYBACK_CHANGE, and the fade-out branch of Update reads PS_NO_PLAYBACK_CHANGE,
		/// PS_STOP_AFTER_FADE and PS_PAUSE_AFTER_FADE.
		/// </summary>
		public const int PS_AUTO_PLAY					= 1;
		public const int PS_AUTO_LOOP					= 2;
		public const int PS_PAUSE_AFTER_FADE			= 4;
		public const int PS_STOP_AFTER_FADE				= 8;
		public const int PS_NO_PLAYBACK_CHANGE			= 16;
        /// <summary>
        /// Categories chosen per sample; SetVolume picks the matching static category volume, and
        /// any other value plays with a category volume of 100.
        /// </summary>
        public const int PHANTOM_SAMPLE_TYPE_SFX		= 0;
        public const int PHANTOM_SAMPLE_TYPE_MUSIC		= 1;
        public const int PHANTOM_SAMPLE_TYPE_AMBIENT    = 2;
		public const int PHANTOM_SAMPLE_TYPE_AMBIENT_MUSIC = 3;
        /// <summary>
        /// Sentinel for SetFadeOut's startingVol meaning start from the sample's current unscaled
        /// volume.
        /// </summary>
        public const int PHANTOM_SAMPLE_DEFAULT_VOLUME	= -1;

		/// <summary>
		/// Named play and finish flags for SetFadeIn and SetFadeOut: each curve is the PS_ flag of its number.
		/// </summary>
		public enum PhantomSampleCurves
		{
			PHANTOM_AUDIO_CURVE_2 = PS_AUTO_LOOP,
			PHANTOM_AUDIO_CURVE_4 = PS_PAUSE_AFTER_FADE,
			PHANTOM_AUDIO_CURVE_8 = PS_STOP_AFTER_FADE
		}

		/// <summary>
		/// Null before a clip is loaded and after Unload or UnloadSound; most methods check it and
		/// do nothing while it is null.
		/// </summary>
		protected AudioSource audioSource;
                               
		protected GameObject gameObject;
                               
		/// <summary>
		/// Last vol passed to SetVolume, on a 0 to 100 scale before the category volume is applied;
		/// RefreshVolume and the default fade-out start reuse it.
		/// </summary>
		protected float currentVolume;
		protected float currentPan;

		protected static List<PhantomSample> currentSounds = new List<PhantomSample>();
        protected int m_iSampleType;

		/// <summary>
		/// Fade-in state written by SetFadeIn and SetFade and read by Update; times use the same
		/// units as PhantomUtil.PhantomGetTimeMS, and volumes use the 0 to 100 scale.
		/// </summary>
		protected bool m_bFadingIn;
		protected float m_fFadeInStartTime;
		protected float m_fFadeInDuration;
		protected float m_iDestFadeInVolume;
		protected float m_iStartFadeInVolume;

		/// <summary>
		/// Fade-out state written by SetFadeOut; m_dwAfterFadeOutFlags holds the PS_ flags Update
		/// applies when the fade ends.
		/// </summary>
		protected bool m_bFadingOut;
		protected float m_fFadeOutStartTime;
		protected float m_fFadeOutDuration;
		protected float m_iOriginalFadeOutVolume;
		protected int m_dwAfterFadeOutFlags;

		/// <summary>
		/// Set only by Pause and cleared by Play, Stop and a Loop that starts playback; it is never
		/// read back from the AudioSource.
		/// </summary>
		protected bool bPaused = false;
		private string _uniqueIdentifier = null;
		/// <summary>
		/// Set only on clones made by CloneAsset; ReleaseAsset does nothing while it is null.
		/// </summary>
		private AssetPool assetPool_OwningPool = null;
		private bool _bLoopsSample = false;
		private bool _bUseNewSoundFunctionality = false;
		/// <summary>
		/// Write-only switch whose only effect is in Update: when set, the volume is forced to the
		/// exact fade target once a fade ends.
		/// </summary>
		public bool bUseNewSoundFunctionality
		{
			set
			{
				_bUseNewSoundFunctionality = value;
			}
		}
        /// <summary>
        /// Category volumes on a 0 to 100 scale. Assigning these fields directly does not touch
        /// existing samples, while the Set...Volume methods also refresh the matching samples.
        /// </summary>
        public static float sfxVolume = 100;
        public static float musicVolume = 100;
		public static float ambientVolume = 100;
		public static float ambientMusicVolume = 100;

		private static Transform _root;
		/// <summary>
		/// Lazily creates the shared parent for all sample GameObjects under the scene object named
		/// ParentObject, which must exist on first use because the Find result is dereferenced.
		/// Unity's null test also counts a destroyed Transform as null, so a new parent is made if
		/// the old one was destroyed.
		/// </summary>
		private static Transform Root
		{
			get 
			{
				if(_root == null)
				{
					Transform appRoot = GameObject.Find("ParentObject").transform;
					_root = new GameObject("PhantomSamples").transform;
					_root.transform.SetParent(appRoot, false);
				}
				return _root;
			}
		}
        
		/// <summary>
		/// Every other constructor chains here, so each instance joins the shared list before it
		/// has any clip.
		/// </summary>
		public PhantomSample()
		{
			currentVolume = 100;
			m_bFadingIn = false;
			m_fFadeInStartTime = 0;
			m_fFadeInDuration = 0;
			m_bFadingOut = false;
			m_fFadeOutStartTime = 0;
			m_fFadeOutDuration = 0;
			m_iOriginalFadeOutVolume = 0;
			m_iDestFadeInVolume = 0;
            m_iSampleType = PHANTOM_SAMPLE_TYPE_SFX;

            currentSounds.Add(this);
		}
		
		public PhantomSample(AudioClip audioClip, string uniqueIdentifier) : this(audioClip, uniqueIdentifier, PHANTOM_SAMPLE_TYPE_SFX)
        {

        }

        /// <summary>
        /// Builds a child GameObject with its own AudioSource that does not play on awake, so
        /// nothing sounds until Play or Loop is called.
        /// </summary>
        public PhantomSample(AudioClip audioClip, string uniqueIdentifier, int sampleType) : this()
        {
            m_iSampleType = sampleType;
			_uniqueIdentifier = uniqueIdentifier;

			gameObject = new GameObject(uniqueIdentifier);
			gameObject.AddComponent<AudioSource>();

			gameObject.transform.SetParent(Root, false); // all sounds are children of the root, nesting for maintenance.

			audioSource = gameObject.GetComponent<AudioSource>();
			audioSource.playOnAwake = false;

			
			AudioClip clip = audioClip;
			audioSource.clip = clip;
		}

		public void RemoveFromUpdateList()
		{
			currentSounds.Remove(this);
		}

        /// <summary>
        /// Skips the walk when the value is unchanged; otherwise only SFX samples reapply their
        /// stored unscaled volume against the new scale.
        /// </summary>
        public static void SetSFXVolume(float volume)
        {
            if (sfxVolume != volume)
            {
                sfxVolume = volume;

                for (int iSample = 0; iSample < currentSounds.Count; ++iSample)
                {
                    if (currentSounds[iSample].GetSampleType() == PHANTOM_SAMPLE_TYPE_SFX)
                    {
                        currentSounds[iSample].RefreshVolume();
                    }
                }
            }
        }

        public static void SetMusicVolume(float volume)
        {
            if (musicVolume != volume)
            {
                musicVolume = volume;

                for (int iSample = 0; iSample < currentSounds.Count; ++iSample)
                {
                    if (currentSounds[iSample].GetSampleType() == PHANTOM_SAMPLE_TYPE_MUSIC)
                    {
                        currentSounds[iSample].RefreshVolume();
                    }
                }
            }
        }

		public static void SetAmbientVolume(float volume)
		{
			if (ambientVolume != volume)
			{
				ambientVolume = volume;
				
				for (int iSample = 0; iSample < currentSounds.Count; ++iSample)
				{
					if (currentSounds[iSample].GetSampleType() == PHANTOM_SAMPLE_TYPE_AMBIENT)
					{
						currentSounds[iSample].RefreshVolume();
					}
				}
			}
		}

		public static void SetAmbientMusicVolume(float volume)
		{
			if (ambientMusicVolume != volume)
			{
				ambientMusicVolume = volume;
				
				for (int iSample = 0; iSample < currentSounds.Count; ++iSample)
				{
					if (currentSounds[iSample].GetSampleType() == PHANTOM_SAMPLE_TYPE_AMBIENT_MUSIC)
					{
						currentSounds[iSample].RefreshVolume();
					}
				}
			}
		}
        
        /// <summary>
        /// Fades advance only when this or a sample's own Update runs. Update derives progress from
        /// the clock, so calling it less often makes fades coarser but not slower.
        /// </summary>
        public static void UpdateAllSounds()
        {
            for (int iSample = 0; iSample < currentSounds.Count; ++iSample)
            {
                currentSounds[iSample].Update();
            }
        }

        /// <summary>
        /// Changes the category without reapplying volume; the new category scale takes effect at
        /// the next SetVolume or RefreshVolume.
        /// </summary>
        public void SetSampleType(int type)
        {
            m_iSampleType = type;
        }

        public int GetSampleType()
        {
            return m_iSampleType;
        }

        /// <summary>
        /// Writes spatialBlend, the AudioSource's 2D-to-3D mix, not stereo pan; stereo pan is set
        /// by SetPan, which stores nothing.
        /// </summary>
        public void SetSoundPan(float newPan)
        {
            currentPan = newPan;
            audioSource.spatialBlend = newPan;
        }

        public float GetSoundPan()
        {
            return currentPan;
        }

        /// <summary>
        /// Converts clip length from seconds to milliseconds, e.g. a 2.5 s clip gives 2500.
        /// </summary>
        public float GetSampleLength()
        {
			if(audioSource != null)
				return audioSource.clip.length * 1000;
			return 0;
        }
		
		public void RefreshVolume()
		{
			SetVolume(currentVolume);
		}

        public void Update()
        {
			float currentTimeMS = PhantomUtil.PhantomGetTimeMS();
			// Fade-in is checked first, but SetFadeIn, SetFade and SetFadeOut each clear the other
			// flag, so only one fade runs at a time.
			if (m_bFadingIn)
			{
				// Linear interpolation: with start 0, target 100 and a 2000-unit fade, 500 elapsed
				// gives progress 0.25 and volume 25.
				float volumeDiff = m_iDestFadeInVolume - m_iStartFadeInVolume;
				float progress = (currentTimeMS - m_fFadeInStartTime) / m_fFadeInDuration;
				SetVolume(m_iStartFadeInVolume + (progress * volumeDiff));

				// Progress can pass 1 on the last call, e.g. 1.1 sets 110 in a 0-to-100 fade, so
				// the exact target is set afterwards only when the new-functionality switch is on.
				if (progress >= 1)
				{
					m_bFadingIn = false;

					//Lets Clamp the sound's volume.
					if (_bUseNewSoundFunctionality)
					{
						SetVolume(m_iDestFadeInVolume);
					}
				}
			}
			else if (m_bFadingOut)
			{
				//Determine time remaining percentage
				float percentRemaining = 1 - ((currentTimeMS - m_fFadeOutStartTime) / m_fFadeOutDuration);
				// Scales the volume captured by SetFadeOut, e.g. 80 with a quarter of the fade
				// elapsed gives 0.75 * 80 = 60.
				SetVolume(percentRemaining * m_iOriginalFadeOutVolume);
				if (percentRemaining <= 0)
				{
					m_bFadingOut = false;
					//Lets Clamp the sound's volume.
					if (_bUseNewSoundFunctionality)
					{
						SetVolume(0);
					}

					//Determine whether to allow pause or stop
					if ((m_dwAfterFadeOutFlags & PS_NO_PLAYBACK_CHANGE) != 0) return;

					// Reached only without PS_NO_PLAYBACK_CHANGE. Stop takes precedence over pause
					// if both are set, and with neither flag the sample keeps playing.
					if ((m_dwAfterFadeOutFlags & PS_STOP_AFTER_FADE) != 0)
					{
						Stop();
					}
					else if ((m_dwAfterFadeOutFlags & PS_PAUSE_AFTER_FADE) != 0)
					{
						Pause();
					}
				}
			}
		}

		public void Pause()
		{
			if(audioSource != null)
			{
				audioSource.Pause();
				bPaused = true;
			}
		}

		public bool IsPaused()
		{
			return bPaused;
		}

		public void LoadSoundAsResource(string filename)
		{
			LoadSoundAsResource(filename, PHANTOM_SAMPLE_TYPE_SFX);
		}

        /// <summary>
        /// A missing clip is only logged; the GameObject and AudioSource are kept.
        /// </summary>
        public void LoadSoundAsResource(string filename, int sampleType)
        {
            m_iSampleType = sampleType;
			
			gameObject = new GameObject(filename);
			
			gameObject.AddComponent<AudioSource>();

			gameObject.transform.SetParent(Root, false);

			audioSource = gameObject.GetComponent<AudioSource>();
			audioSource.playOnAwake = false;

			// Resources.Load returns null for an unknown path, and the as cast gives null for a
			// non-clip asset; both cases reach the log below.
			AudioClip clip = (Resources.Load(filename, typeof(AudioClip))) as AudioClip;
			audioSource.clip = clip;
			
			if(audioSource == null || audioSource.clip == null)
			{
				PhantomDebug.Log(PhantomDebug.DebugLevelEnum.MAJOR, "Error loading sound: " + filename);
			}
		}

		/// <summary>
		/// These overloads default resourcePrefix to empty and the type to SFX, all ending in the
		/// four-argument form.
		/// </summary>
		public void LoadSound(PhantomAssetBundle assetBundle, string filename)
		{
			LoadSound(assetBundle, filename, string.Empty);
		}

		public void LoadSound(PhantomAssetBundle assetBundle, string filename, string resourcePrefix)
		{
			LoadSound(assetBundle, filename, PHANTOM_SAMPLE_TYPE_SFX, resourcePrefix);
		}
        
        public void LoadSound(PhantomAssetBundle assetBundle, string filename, int sampleType)
        {
			LoadSound(assetBundle, filename, sampleType, string.Empty);
        }
		
        /// <summary>
        /// Same setup as LoadSoundAsResource, but the clip comes from the asset bundle by filename
        /// and resourcePrefix; neither load method sets the identifier that CloneAsset passes on.
        /// </summary>
        public void LoadSound(PhantomAssetBundle assetBundle, string filename, int sampleType, string resourcePrefix)
        {
            m_iSampleType = sampleType;

            gameObject = new GameObject(filename);

            gameObject.AddComponent<AudioSource>();

            gameObject.transform.SetParent(Root, false);

            audioSource = gameObject.GetComponent<AudioSource>();
            audioSource.playOnAwake = false;
			
            AudioClip clip = assetBundle.Load<AudioClip>(filename, resourcePrefix);
            audioSource.clip = clip;

            if (audioSource == null || audioSource.clip == null)
            {
                PhantomDebug.Log(PhantomDebug.DebugLevelEnum.MAJOR, "Error loading sound: " + filename);
            }
        }
		
		/// <summary>
		/// Leaves the shared list first, so category changes and UpdateAllSounds no longer reach
		/// it; a later LoadSound gives it a new AudioSource but does not re-add it.
		/// </summary>
		public void Unload()
		{
			currentSounds.Remove(this);
			if(audioSource != null && audioSource.gameObject != null)
				GameObject.Destroy(audioSource.gameObject);
			audioSource = null;
		}

		public void Play()
		{
			Play(100);
		}
		
		/// <summary>
		/// Plays once from the start with looping off and cancels a fade-out but not a fade-in, so
		/// a running fade-in overrides vol at the next Update.
		/// </summary>
		public void Play(int vol)
		{
			m_bFadingOut = false;
			if(audioSource != null)
			{
				audioSource.loop = false;
				SetVolume(vol);
				audioSource.Play();
				bPaused = false;
			}
		}
		
		public void Stop()
		{
			if(audioSource != null)
			{
				audioSource.Stop();
			}
			
			m_bFadingOut = false;
			m_bFadingIn = false;
			bPaused = false;
		}
		
		public void Loop()
		{
			Loop(100);
		}

		/// <summary>
		/// If already playing, it only turns looping on and leaves volume and position unchanged.
		/// </summary>
		public void Loop(int vol)
		{
			if(audioSource != null)
			{
				audioSource.loop = true;
				if(audioSource.isPlaying == false)
				{
					SetVolume(vol);
					audioSource.Play();
					bPaused = false;
				}
			}
		}
		
		public bool IsPlaying(int index)
		{
			return IsPlaying();
		}

		public bool IsPlaying()
		{
			if(audioSource != null)
			{
				return audioSource.isPlaying;
			}
			return false;
		}

		public bool IsFading()
		{
			if (m_bFadingIn || m_bFadingOut)
				return true;
			return false;
		}

		public void SetVolume()
		{
			SetVolume(100);
		}

		/// <summary>
		/// Stores nothing while there is no AudioSource. Both percentages are multiplied, e.g. vol
		/// 50 with a category volume of 80 gives 0.5 * 0.8 = 0.4.
		/// </summary>
		public void SetVolume(float vol)
		{
			if (audioSource != null)
			{
				currentVolume = vol;

				float globalVolume = 100;
				switch (m_iSampleType)
				{
					case PHANTOM_SAMPLE_TYPE_SFX:
						globalVolume = PhantomSample.sfxVolume;
						break;
					case PHANTOM_SAMPLE_TYPE_MUSIC:
						globalVolume = PhantomSample.musicVolume;
						break;
					case PHANTOM_SAMPLE_TYPE_AMBIENT:
						globalVolume = PhantomSample.ambientVolume;
						break;
					case PHANTOM_SAMPLE_TYPE_AMBIENT_MUSIC:
						globalVolume = PhantomSample.ambientMusicVolume;
						break;
				}

				float newVolume = (vol / 100) * (globalVolume / 100);
				audioSource.volume = newVolume;
			}
		}

		/// <summary>
		/// Takes milliseconds and stores seconds, e.g. 1500 becomes 1.5.
		/// </summary>
		public void SetCurrentPosMS(int pos)
		{
			if(audioSource != null)
				audioSource.time = (pos/1000f);
		}

		public int GetCurrentPosMS()
		{
			if(audioSource != null)
				return (int)(audioSource.time * 1000);
			else
				return 0;
		}

		/// <summary>
		/// Default fade-in: from 0 to 100, starting the sample as a loop.
		/// </summary>
		public void SetFadeIn(float  fadeInDuration)
		{
			SetFadeIn(fadeInDuration, 100, PS_AUTO_LOOP);
		}

		//Use this to configure settings without actually starting the sample.
		public void SetFadeIn(float  fadeInDuration, int endingVol, int dwPlayStyleFlags)
		{
			// Always fades up from 0, and the fade clock starts now, whether or not playback
			// starts here.
			m_bFadingIn = true;
			m_bFadingOut = false;
			m_fFadeInDuration = fadeInDuration;
			m_fFadeInStartTime = PhantomUtil.PhantomGetTimeMS();
			m_iDestFadeInVolume = endingVol;
			m_iStartFadeInVolume = 0;

			// Flags are tested in order, so PS_NO_PLAYBACK_CHANGE overrides both start flags and
			// PS_AUTO_PLAY overrides PS_AUTO_LOOP.
			if((dwPlayStyleFlags & PS_NO_PLAYBACK_CHANGE) != 0)
			{

			}
			else if((dwPlayStyleFlags & PS_AUTO_PLAY) != 0)
			{
				SetVolume(0);
				Play(0);
			}
			else if((dwPlayStyleFlags & PS_AUTO_LOOP) != 0)
			{
				// SetVolume(0) is needed because Loop sets the volume only when the source is not
				// already playing.
				SetVolume(0);
				Loop(0);
			}
		}

		/// <summary>
		/// Fades between any two volumes; a stopped sample starts looping at startingVol, while a
		/// playing one keeps its volume until the next Update.
		/// </summary>
		public void SetFade(float fadeDuration, int startingVol, int endingVol)
		{
			m_bFadingIn = true;
			m_bFadingOut = false;
			m_fFadeInDuration = fadeDuration;
			m_fFadeInStartTime = PhantomUtil.PhantomGetTimeMS();
			m_iDestFadeInVolume = endingVol;
			m_iStartFadeInVolume = startingVol;

			if(IsPlaying() == false)
			{
				SetVolume(startingVol);
				Loop(startingVol);
			}
		}

		public void SetFadeOut(float fadeOutDuration)
		{
			//properties cant take parameters in this language, we need to specify this to use the default values
			SetFadeOut(fadeOutDuration, PHANTOM_SAMPLE_DEFAULT_VOLUME, PS_STOP_AFTER_FADE);
		}

		/// <summary>
		/// Only records the fade; Update changes the volume and applies dwFinishFadeFlags when the
		/// fade runs out.
		/// </summary>
		public void SetFadeOut(float fadeOutDuration, int startingVol, int dwFinishFadeFlags)
		{
			m_bFadingOut = true;
			m_bFadingIn = false;
			m_fFadeOutDuration = fadeOutDuration;
			m_fFadeOutStartTime = PhantomUtil.PhantomGetTimeMS();
			// The default start is the last vol passed to SetVolume, before the category scale,
			// since SetVolume applies that scale during the fade.
			m_iOriginalFadeOutVolume = (startingVol == PHANTOM_SAMPLE_DEFAULT_VOLUME) ? currentVolume : startingVol;
			m_dwAfterFadeOutFlags = dwFinishFadeFlags;
		}

		/// <summary>
		/// Pitch is the wanted rate over the clip's own sample rate, e.g. 88200 for a 44100 Hz clip
		/// gives pitch 2.
		/// </summary>
		public void SetPlaybackRate(int newRate)
		{
			if(audioSource == null || audioSource.clip == null) return;

			float pitch = (float)newRate / (float)audioSource.clip.frequency;
			audioSource.pitch = pitch;
		}

		/// <summary>
		/// Reports the clip's native rate, not the rate set by SetPlaybackRate.
		/// </summary>
		public int GetPlaybackRate()
		{
			if(audioSource == null || audioSource.clip == null) return 44100;
			return audioSource.clip.frequency;
		}

		public int GetPlaybackRateForToneOffset()
		{
			return GetPlaybackRateForToneOffset(0);
		}

		/// <summary>
		/// Each unit of toneOffset is one equal-tempered semitone, a factor of 2^(1/12). Both
		/// branches compute frequency * 2^(toneOffset/12), so for a 44100 Hz clip, 12 gives 88200
		/// and -12 gives 22050, truncated to int.
		/// </summary>
		public int GetPlaybackRateForToneOffset(float toneOffset)
		{
			if(audioSource == null || audioSource.clip == null) return 44100;

			//https://answers.unity.com/questions/849687/play-a-sound-at-a-certain-frequency.html
			float stepFactor = Mathf.Pow(2,(1.0f/12.0f));
			if (toneOffset > 0) 
			{
				return (int)((float)audioSource.clip.frequency * Mathf.Pow(stepFactor, toneOffset));
			}
			else
			{
				return (int)((float)audioSource.clip.frequency * Mathf.Pow(1 / stepFactor, -toneOffset));
			}
		}

		/// <summary>
		/// Returns the effective volume after category scaling as a truncated percentage, unlike
		/// GetUnscaledVolume.
		/// </summary>
		public int GetVolume()
		{
			if(audioSource != null)
			{
				return (int)(audioSource.volume * 100);
			}
			else
			{
				return 0;
			}
		}

		/// <summary>
		/// The last vol passed to SetVolume, before the category scale, so a fade can start from it.
		/// </summary>
		public int GetUnscaledVolume()
		{
			return (int)currentVolume;
		}

		public void SetPan(float fPan)
		{
			if(audioSource != null)
				audioSource.panStereo = fPan;
		}

		/// <summary>
		/// Converts semitones to a rate and then to pitch, so the net pitch is 2^(offset/12), apart
		/// from int truncation.
		/// </summary>
		public void SetToneOffset(float offset)
		{
			SetPlaybackRate(GetPlaybackRateForToneOffset(offset));
		}
        

		public void SetPausingLoopingSample(bool bCanPauseLoop, int iLoopPoint) // iterations
		{
		}

		public void Persist()
		{
			GameObject.DontDestroyOnLoad(audioSource);
		}

		/// <summary>
		/// FindAll builds a separate list first, so removing from currentSounds inside ForEach does
		/// not change the list being walked. Samples with no AudioSource are removed too, whatever
		/// their clip.
		/// </summary>
		public static void UnloadSound(AudioClip clip)
		{
			currentSounds.FindAll((PhantomSample x) => {
				return (!x.HasAudioSource() || x.HasAudioReference(clip));
			}).ForEach((PhantomSample sample) => {
				currentSounds.Remove(sample);
				sample.RemoveGameObject();
			});
		}

		/// <summary>
		/// Destroys the sample's own gameObject but leaves the list to its caller, UnloadSound.
		/// </summary>
		private void RemoveGameObject()
		{
			audioSource = null;
			GameObject.Destroy(gameObject);
		}

		public bool HasAudioSource()
		{
			return audioSource != null;
		}

		public bool HasAudioReference(AudioClip clip)
		{
			return HasAudioSource() && audioSource.clip == clip;
		}

		/// <summary>
		/// The clone gets a new GameObject and AudioSource for the same clip and joins the shared
		/// list. It starts with constructor defaults: SFX type, volume 100, no loop flag and no
		/// fade.
		/// </summary>
		public IAsset CloneAsset(AssetPool pPool)
		{
			// The pool is recorded on the returned clone, so calling ReleaseAsset on the clone
			// returns it to that pool.
			PhantomSample clone = new PhantomSample(audioSource.clip, _uniqueIdentifier);
			clone.assetPool_OwningPool = pPool;

			return clone;
		}
		
		/// <summary>
		/// Reference identity, so two clones of one clip are not equal.
		/// </summary>
		public bool EqualsAsset(IAsset Other)
		{
			return (this == Other);
		}
		
		public void ReleaseAsset()
		{
			if(assetPool_OwningPool != null)
			{
				assetPool_OwningPool.ReleaseAsset(this);
			}
		}

		/// <summary>
		/// Plays once or loops at volume 100, as chosen by SetLoops.
		/// </summary>
		public void StartAnimating()
		{
			if( ! _bLoopsSample)
			{
				Play();
			}
			else
			{
				Loop();
			}
		}

		public void StopAnimating()
		{
			Stop();
		}

		/// <summary>
		/// Position arguments are ignored; only fades advance.
		/// </summary>
		public void UpdateAsset(float x, float y)
		{
			Update();
		}

		public void DrawAsset(float x, float y, RenderTransform pTransform = null)
		{

		}

		public float GetAssetDuration()
		{
			return GetSampleLength();
		}

		public void SetLoops(bool bLoops)
		{
			_bLoopsSample = bLoops;
		}
    }
}
