/*
 * Loads a particle effect from an XML effect file into a list of emitters and then runs those
 * emitters as one unit. LoadFromEFXFile streams the XML and creates an emitter at each Emitter
 * element. It writes each child element's text onto that emitter, and at the element's end it
 * builds the renderable, loads the texture and turns pixel sizes into texture fractions. Gradients
 * referenced by file or by inline data are cached per particle system, so emitters that use the
 * same source share one gradient object. Start, Update, Draw and Stop pass through to every
 * emitter, and Update restarts a looping effect once all emitters have finished. The IAsset
 * methods wrap these so an AssetPool can clone, run and reclaim systems.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Globalization;
using UnityEngine;

namespace RENNOTIA.Foundation
{
	/// <summary>
	/// Implements IAsset by forwarding each asset call to the matching playback method; clones made
	/// through CloneAsset remember the pool they came from.
	/// </summary>
	public class NewPhantomParticleSystem : IAsset
	{
		/// <summary>
		/// Emitters in load order; the playback loops skip null entries, so a null slot does not
		/// stop Start, Stop, Update or Draw.
		/// </summary>
		public PhantomArrayList<NewPhantomParticleEmitter> emitters;
		/// <summary>
		/// When true, Stop also removes the particles already alive instead of letting them finish;
		/// Clone does not copy this flag.
		/// </summary>
		public bool bKillOnStop;
		
		/// <summary>
		/// Read only in Update, where a playing system with this set is restarted once it finishes;
		/// set through SetLoopFlag or SetLoops and copied by Clone.
		/// </summary>
		private bool bLoops;
		/// <summary>
		/// Set by Start and cleared by Stop and KillAll; only the loop restart in Update reads it.
		/// </summary>
		private bool bIsPlaying;
		/// <summary>
		/// Set only by CloneAsset; ReleaseAsset hands the object back to this pool and does nothing
		/// while it is null.
		/// </summary>
		private AssetPool assetPool_OwningPool;
		/// <summary>
		/// A value of -1 means "not yet computed"; GetEstimatedDuration fills it with the longest
		/// emitter estimate and returns the cached value on later calls.
		/// </summary>
		private float _estimatedDuration = -1;
		/// <summary>
		/// Gradient cache keyed by the bare file name plus a channel suffix for file gradients, or
		/// by the raw encoded text for inline data; Destroy does not clear it, so it persists
		/// across reloads into the same object.
		/// </summary>
		private Dictionary<string, IPhantomGradient> pDictionary_Gradients = new Dictionary<string, IPhantomGradient>();

		public NewPhantomParticleSystem()
		{
			emitters = new PhantomArrayList<NewPhantomParticleEmitter>();
		}
		
		/// <summary>
		/// Kills live particles and each emitter's pool, then empties the list; the renderables'
		/// GameObjects stay in place, which is why Unload destroys them first.
		/// </summary>
		public void Destroy()
		{
			for(int i = 0; i < emitters.Size(); i++)
			{
				if(emitters[i] != null)
				{
					emitters[i].KillAll();
					emitters[i].KillPool();	
				}	

			}
			
			emitters.Clear();	
		}
		
		public void Start()
		{
			// The flag is set before the emitters start, so Update's loop check treats the system
			// as playing from this frame on.
			bIsPlaying = true;
			for(int i = 0; i < emitters.Size(); i++)
			{
				if(emitters[i] != null)
					emitters[i].Start();
			}
		}

		/// <summary>
		/// Stops emission on every emitter; particles already alive keep running unless bKillOnStop
		/// is set, in which case they are removed at once.
		/// </summary>
		public void Stop()
		{
			bIsPlaying = false;
			for(int i = 0; i < emitters.Size(); i++)
			{
				if(emitters[i] != null)
				{
					emitters[i].Stop();
					if(bKillOnStop)
						emitters[i].KillAll();
				}
			}		
		}
		
		/// <summary>
		/// Unlike Stop, removes every live particle immediately, and clearing the playing flag
		/// keeps Update from restarting a looping effect.
		/// </summary>
		public void KillAll()
		{
			bIsPlaying = false;
			for(int i = 0; i < emitters.Size(); i++)
			{
				if(emitters[i] != null)
					emitters[i].KillAll();
			}	
		}
		/// <summary>
		/// The renderable GameObjects are destroyed before Destroy clears the list, because once
		/// the list is empty they can no longer be reached from here.
		/// </summary>
		public void Unload()
		{
			for(int i = 0; i < emitters.Size(); i++)
			{
				UnityEngine.Object.Destroy(emitters.At(i).Renderable.gameObject);
			}	
			Destroy();
		}
		
		/// <summary>
		/// Each emitter clones itself with the new system as its owner; only the emitters and the
		/// loop flag carry over, so bKillOnStop, the playing state, the gradient cache and the
		/// owning pool start at their defaults.
		/// </summary>
		public NewPhantomParticleSystem Clone()
		{
			int i = 0;
			NewPhantomParticleSystem pParticleSystem = new NewPhantomParticleSystem();
			
			for(i = 0; i < emitters.Size(); i++)
			{
				 pParticleSystem.emitters.Add(emitters.At(i).Clone(pParticleSystem));
			}
	
			pParticleSystem.bLoops = bLoops;
			return pParticleSystem;
		}	
		
		public void Update()
		{
			// The centre position 0.5, 0.5 becomes an offset of zero for every emitter in
			// Update(x, y).
			Update(0.5f, 0.5f);	
		}
	
		/// <summary>
		/// Both coordinates are shifted by -0.5 before they reach the emitters, so 0.5 means no
		/// offset; for example x = 0.75 passes 0.25.
		/// </summary>
		public void Update(float x, float y)
		{
			for(int i = 0; i < emitters.Size(); i++)
			{
				if(emitters[i] != null)
					emitters[i].Update(x - 0.5f, y - 0.5f);
			}
			
			// The check runs after the emitters have advanced, so a looping, playing system whose
			// emitters have all stopped animating is started again in the same frame.
			if(bIsPlaying && bLoops)
			{
				if(!IsAnimating())
				{
					Start();	
				}
			}
		}
		
		public void Draw()
		{
			// Draws at the default centre position.
			Draw (0.5f, 0.5f);
		}
		
		/// <summary>
		/// Each emitter draws itself with the argument false; x and y are not passed on here,
		/// because position reaches the emitters through Update.
		/// </summary>
		public virtual void Draw(float x, float y)
		{	
			for(int i = 0; i < emitters.Size(); i++)
			{
				if(emitters[i] != null)
					emitters[i].Draw(false);
			}
		}	
		
		/// <summary>
		/// Hands the same point to every emitter.
		/// </summary>
		public void PlaceGravityWell(float fXPos, float fYPos)
		{
			for(int i = 0; i < emitters.Size(); i++)
			{
				if(emitters[i] != null)
					emitters[i].PlaceGravityWell(fXPos, fYPos);
			}
		}
		
		/// <summary>
		/// Appends the emitter as given; a duplicate entry would be updated and drawn twice.
		/// </summary>
		public void AddEmitter(NewPhantomParticleEmitter pEmitter)
		{
			emitters.Add(pEmitter);
		}
		
		/// <summary>
		/// The new emitter is owned by this system and lands at the end of the list, which the
		/// loader relies on so that currentEmitter indexes it.
		/// </summary>
		public void CreateEmitter()
		{
			emitters.Add(new NewPhantomParticleEmitter(this));
		}

		/// <summary>
		/// Overwrites each current emitter's scale; emitters added or loaded later keep their own
		/// scale, so call this again after a load.
		/// </summary>
		public void SetScale(float xScale, float yScale)
		{
			for(int currEmitter = 0; currEmitter < emitters.Size(); currEmitter++)
			{
				if(emitters[currEmitter] != null)
				{
					emitters[currEmitter].scale.x = xScale;
					emitters[currEmitter].scale.y = yScale;
				}
			}
		}
		
		/// <summary>
		/// Returns true as soon as any non-null emitter still animates, and false for an empty
		/// list.
		/// </summary>
		public bool IsAnimating()
		{
			for(int currEmitter = 0; currEmitter < emitters.Size(); currEmitter++)
			{
				if(emitters[currEmitter] != null)
				{
					if(emitters[currEmitter].IsAnimating())
					{
						return true;	
					}
				}
			}
			
			return false;
		}
		
		/// <summary>
		/// Example: emitters estimating 2.0, 3.5 and 1.0 leave 3.5 in the cache. If every emitter
		/// reports a value below 0, the cache stays at -1 and the loop runs again on the next call.
		/// </summary>
		public float GetEstimatedDuration()
		{
			if(_estimatedDuration < 0)
			{
				float fCurrEmitterDuration;
				for (int i = 0; i < emitters.Size(); i++)
				{
					fCurrEmitterDuration = emitters[i].GetEstimatedDuration();
					// Because the comparison starts from the -1 sentinel, the first estimate of 0
					// or more replaces it.
					if (fCurrEmitterDuration > _estimatedDuration)
					{
						_estimatedDuration = fCurrEmitterDuration;
					}
				}
			}
			
			return _estimatedDuration;
		}
		
		public void LoadFromEFXFileAsResource(string filePath)
		{
			// The directory is the path up to and including the last '/', so "Effects/Fire" gives
			// "Effects/", and a path with no '/' gives LastIndexOf -1 and an empty directory. The
			// effect file loads from the full path, while textures and gradients load from
			// directory plus their bare names.
			LoadFromEFXFile(null,filePath,filePath.Substring(0, filePath.LastIndexOf("/") + 1));
		}   
		
		public void LoadFromEFXFile(PhantomAssetBundle assetBundle,string filePath)
		{
			// An empty directory makes textures and gradients load by bare name.
			LoadFromEFXFile(assetBundle, filePath, string.Empty);
		}		
		
		/// <summary>
		/// The file is streamed node by node: an Emitter element creates an emitter, and each child
		/// element's name is remembered so the text node that follows is stored on the newest
		/// emitter. The Emitter end element then finishes that emitter. If the text asset is not
		/// found, the system is left empty after Destroy.
		/// </summary>
		public void LoadFromEFXFile(PhantomAssetBundle assetBundle,string filePath, string directory)
		{
			// Existing emitters are cleared first so the new file's emitters start at index 0,
			// which currentEmitter counts on.
			Destroy();
			TextAsset efxInfo;
			if(assetBundle != null)
			{
				efxInfo = assetBundle.Load<TextAsset>(filePath,directory);
			}
			else
			{
				efxInfo = Resources.Load<TextAsset>(filePath);
			}
			
			if(efxInfo != null)
			{
				// Index of the emitter being filled; it starts at -1 so the first Emitter element
				// raises it to 0, and field elements are expected inside an Emitter element.
				int currentEmitter = -1;
				// Name of the element whose text is expected next; it is cleared at each Emitter
				// start and at every end element so that stray text is not applied to a field.
				string currElementValueName = string.Empty;
				
				XmlReaderSettings readerSettings = new XmlReaderSettings();
				readerSettings.CheckCharacters = false; // so it will pass over encoding issues
				// Whitespace arrives as Whitespace nodes, which the switch ignores, so only Text
				// nodes set values.
				readerSettings.IgnoreWhitespace = false;
				
				StringReader stringReader = new StringReader(efxInfo.text);
				XmlReader reader = XmlReader.Create(stringReader,readerSettings);
				// One flag serves the whole load; each Emitter end element reads it as it stands
				// at that moment.
				bool useOpacityFromColorGradient = false;
				// Holds the attributes of the most recent element and is cleared at every element
				// start; only the gradient-file width and height are read from it.
				Dictionary<string, string> currentAttributes = new Dictionary<string, string>();
				while (reader.Read()) 
				{
					switch(reader.NodeType) 
					{					
					case XmlNodeType.Element: // The node is an element.
						currentAttributes.Clear();
						switch(reader.Name)
						{
						case "Emitter":
							CreateEmitter();
							currentEmitter++;
							currElementValueName = string.Empty;
							break;
						case "AnimationData":
							// The emitter reads its animation data directly from the reader while
							// it is positioned on this element.
							emitters[currentEmitter].SetupAnimatingEmitter(reader);
							break;
						default:
							currElementValueName = reader.Name;
							if(reader.HasAttributes)
							{
								// Moving onto the attributes does not disturb the next Read, which
								// continues after the element itself.
								reader.MoveToFirstAttribute();
								currentAttributes[reader.Name] = reader.Value;
								while(reader.MoveToNextAttribute())
								{
									currentAttributes[reader.Name] = reader.Value;
								}
							}
							break;
						}
						break;
						
					case XmlNodeType.Text: //Display the text in each element.
						// Each text node is stored on the newest emitter according to the element
						// name remembered above; names not listed here are ignored.
						switch (currElementValueName)
						{
						case "version":
							// Integer fields use Convert.ToInt16 with the current culture, while
							// the decimal fields below parse with the invariant culture, so "1.5"
							// reads the same on every locale.
							emitters[currentEmitter].versionNumber = System.Convert.ToInt16(reader.Value);
							break;
						case "emitterName":
							emitters[currentEmitter].emitterName = reader.Value;
							break;
						case "particleFilename":
							emitters[currentEmitter].particleFilename = reader.Value;
							
							// Removes the extension and then the folder part, keeping the bare
							// name that texture loading later joins to directory; for example
							// "art\fx\spark.png" becomes "spark". The value must contain a '.',
							// because Remove is given the result of LastIndexOf('.').
							emitters[currentEmitter].particleFilename = emitters[currentEmitter].particleFilename.Remove(emitters[currentEmitter].particleFilename.LastIndexOf('.'));
							
							if (emitters[currentEmitter].particleFilename.Contains("\\"))
							{
								emitters[currentEmitter].particleFilename = emitters[currentEmitter].particleFilename.Substring (emitters[currentEmitter].particleFilename.LastIndexOf("\\") + 1);
							}
							else if (emitters[currentEmitter].particleFilename.Contains("/"))
							{
								emitters[currentEmitter].particleFilename = emitters[currentEmitter].particleFilename.Substring (emitters[currentEmitter].particleFilename.LastIndexOf("/") + 1);
							}
							break;
						case "bAdditive":
							// Flags are true only for the exact text "1"; any other text,
							// including "true", gives false.
							emitters[currentEmitter].bAdditive = (reader.Value == "1") ? true : false;
							break;
						case "bReverse":
							emitters[currentEmitter].bReverse = (reader.Value == "1") ? true : false;
							break;
						case "particleWidthPixels":
							emitters[currentEmitter].particleWidthPixels = (float)System.Convert.ToDouble(reader.Value, CultureInfo.InvariantCulture);
							break;
						case "particleHeightPixels":
							emitters[currentEmitter].particleHeightPixels = (float)System.Convert.ToDouble(reader.Value, CultureInfo.InvariantCulture);
							break;
						case "emissionDuration":
							emitters[currentEmitter].emissionDuration = (float)System.Convert.ToDouble(reader.Value, CultureInfo.InvariantCulture);
							break;
						case "emissionRate":
							emitters[currentEmitter].emissionRate = (float)System.Convert.ToDouble(reader.Value, CultureInfo.InvariantCulture);
							break;
						case "emitterStartTimeOffset":
							emitters[currentEmitter].emitterStartTimeOffset = (float)System.Convert.ToDouble(reader.Value, CultureInfo.InvariantCulture);
							break;
						case "emitterQuota":
							emitters[currentEmitter].emitterQuota = (float)System.Convert.ToDouble(reader.Value, CultureInfo.InvariantCulture);
							break;
						case "emitterLocationX":
							emitters[currentEmitter].emitterLocation.x = (float)System.Convert.ToDouble(reader.Value, CultureInfo.InvariantCulture);
							break;
						case "emitterLocationY":
							emitters[currentEmitter].emitterLocation.y = (float)System.Convert.ToDouble(reader.Value, CultureInfo.InvariantCulture);
							break;
						case "emitterType":
							emitters[currentEmitter].emitterType = System.Convert.ToInt16(reader.Value);
							break;
						case "emitterTolerance":
							emitters[currentEmitter].emitterTolerance = (float)System.Convert.ToDouble(reader.Value, CultureInfo.InvariantCulture);
							break;
						case "emitterCircleRadius":
							emitters[currentEmitter].emitterCircleRadius = (float)System.Convert.ToDouble(reader.Value, CultureInfo.InvariantCulture);
							break;
						case "emitterRectWidth":
							emitters[currentEmitter].emitterRectWidth = (float)System.Convert.ToDouble(reader.Value, CultureInfo.InvariantCulture);
							break;
						case "emitterRectHeight":
							emitters[currentEmitter].emitterRectHeight = (float)System.Convert.ToDouble(reader.Value, CultureInfo.InvariantCulture);
							break;
						case "emitterResolutionWidth":
							emitters[currentEmitter].emitterResolutionWidth = (float)System.Convert.ToDouble(reader.Value, CultureInfo.InvariantCulture);
							break;
						case "emitterResolutionHeight":
							emitters[currentEmitter].emitterResolutionHeight = (float)System.Convert.ToDouble(reader.Value, CultureInfo.InvariantCulture);
							break;
						case "particleLifetimeMin":
							emitters[currentEmitter].particleLifetimeMin = (float)System.Convert.ToDouble(reader.Value, CultureInfo.InvariantCulture);
							break;
						case "particleLifetimeMax":
							emitters[currentEmitter].particleLifetimeMax = (float)System.Convert.ToDouble(reader.Value, CultureInfo.InvariantCulture);
							break;
						case "xVelMin":
							emitters[currentEmitter].xVelMin = (float)System.Convert.ToDouble(reader.Value, CultureInfo.InvariantCulture);
							break;
						case "xVelMax":
							emitters[currentEmitter].xVelMax = (float)System.Convert.ToDouble(reader.Value, CultureInfo.InvariantCulture);
							break;
						case "xAccelMin":
							emitters[currentEmitter].xAccelMin = (float)System.Convert.ToDouble(reader.Value, CultureInfo.InvariantCulture);
							break;
						case "xAccelMax":
							emitters[currentEmitter].xAccelMax = (float)System.Convert.ToDouble(reader.Value, CultureInfo.InvariantCulture);
							break;
						case "yVelMin":
							emitters[currentEmitter].yVelMin = (float)System.Convert.ToDouble(reader.Value, CultureInfo.InvariantCulture);
							break;
						case "yVelMax":
							emitters[currentEmitter].yVelMax = (float)System.Convert.ToDouble(reader.Value, CultureInfo.InvariantCulture);
							break;
						case "yAccelMin":
							emitters[currentEmitter].yAccelMin = (float)System.Convert.ToDouble(reader.Value, CultureInfo.InvariantCulture);
							break;
						case "yAccelMax":
							emitters[currentEmitter].yAccelMax = (float)System.Convert.ToDouble(reader.Value, CultureInfo.InvariantCulture);
							break;
						case "startScaleMin":
							emitters[currentEmitter].startScaleMin = (float)System.Convert.ToDouble(reader.Value, CultureInfo.InvariantCulture);
							break;
						case "startScaleMax":
							emitters[currentEmitter].startScaleMax = (float)System.Convert.ToDouble(reader.Value, CultureInfo.InvariantCulture);
							break;
						case "endScaleMin":
							emitters[currentEmitter].endScaleMin = (float)System.Convert.ToDouble(reader.Value, CultureInfo.InvariantCulture);
							break;
						case "endScaleMax":
							emitters[currentEmitter].endScaleMax = (float)System.Convert.ToDouble(reader.Value, CultureInfo.InvariantCulture);
							break;
						case "startRotationMin":
							emitters[currentEmitter].startRotationMin = (float)System.Convert.ToDouble(reader.Value, CultureInfo.InvariantCulture);
							break;
						case "startRotationMax":
							emitters[currentEmitter].startRotationMax = (float)System.Convert.ToDouble(reader.Value, CultureInfo.InvariantCulture);
							break;
						case "rotateRateMin":
							emitters[currentEmitter].rotateRateMin = (float)System.Convert.ToDouble(reader.Value, CultureInfo.InvariantCulture);
							break;
						case "rotateRateMax":
							emitters[currentEmitter].rotateRateMax = (float)System.Convert.ToDouble(reader.Value, CultureInfo.InvariantCulture);
							break;
						case "bMatchRotationToDirection":
							emitters[currentEmitter].bMatchRotationToDirection = (reader.Value == "1") ? true : false;
							break;
						case "startFadeMin":
							emitters[currentEmitter].startFadeMin = (float)System.Convert.ToDouble(reader.Value, CultureInfo.InvariantCulture);
							break;
						case "startFadeMax":
							emitters[currentEmitter].startFadeMax = (float)System.Convert.ToDouble(reader.Value, CultureInfo.InvariantCulture);
							break;
						case "endFadeMin":
							emitters[currentEmitter].endFadeMin = (float)System.Convert.ToDouble(reader.Value, CultureInfo.InvariantCulture);
							break;
						case "endFadeMax":
							emitters[currentEmitter].endFadeMax = (float)System.Convert.ToDouble(reader.Value, CultureInfo.InvariantCulture);
							break;
						case "bWavy":
							emitters[currentEmitter].bWavy = (reader.Value == "1") ? true : false;
							break;
						case "amplitude":
							emitters[currentEmitter].amplitude = (float)System.Convert.ToDouble(reader.Value, CultureInfo.InvariantCulture);
							break;
						case "period":
							emitters[currentEmitter].period = (float)System.Convert.ToDouble(reader.Value, CultureInfo.InvariantCulture);
							break;
						
						case "startColorMin":
							// Colours arrive as decimal integers and CreatePhantomColorFromDWORD
							// splits them into channels.
							emitters[currentEmitter].startColorMin = CreatePhantomColorFromDWORD(System.Convert.ToInt32(reader.Value));
							break;
						case "startColorMax":
							emitters[currentEmitter].startColorMax = CreatePhantomColorFromDWORD(System.Convert.ToInt32(reader.Value));
							break;
						case "endColorMin":
							emitters[currentEmitter].endColorMin = CreatePhantomColorFromDWORD(System.Convert.ToInt32(reader.Value));
							break;
						case "endColorMax":
							emitters[currentEmitter].endColorMax = CreatePhantomColorFromDWORD(System.Convert.ToInt32(reader.Value));
							break;
						case "bAllParticlesUseSameColor":
							emitters[currentEmitter].bAllParticlesUseSameColor = (reader.Value == "1") ? true : false;
							break;
						case "velMin":
							emitters[currentEmitter].velMin = (float)System.Convert.ToDouble(reader.Value, CultureInfo.InvariantCulture);
							break;
						case "velMax":
							emitters[currentEmitter].velMax = (float)System.Convert.ToDouble(reader.Value, CultureInfo.InvariantCulture);
							break;
						case "angleDegrees":
							emitters[currentEmitter].angleDegrees = (float)System.Convert.ToDouble(reader.Value, CultureInfo.InvariantCulture);
							break;
						case "spreadDegrees":
							emitters[currentEmitter].spreadDegrees = (float)System.Convert.ToDouble(reader.Value, CultureInfo.InvariantCulture);
							break;
						case "bUseAngleSpread":
							emitters[currentEmitter].bUseAngleSpread = (reader.Value == "1") ? true : false;
							break;
						case "localAccelMin":
							emitters[currentEmitter].localAccelMin = (float)System.Convert.ToDouble(reader.Value, CultureInfo.InvariantCulture);
							break;
						case "localAccelMax":
							emitters[currentEmitter].localAccelMax = (float)System.Convert.ToDouble(reader.Value, CultureInfo.InvariantCulture);
							break;
						case "emitterRotateRate":
							emitters[currentEmitter].emitterRotateRate = (float)System.Convert.ToDouble(reader.Value, CultureInfo.InvariantCulture);
							break;
						case "bOutwardEmitting":
							emitters[currentEmitter].bOutwardEmitting = (reader.Value == "1") ? true : false;
							break;
						case "bUseGravity":
							emitters[currentEmitter].bUseGravity = (reader.Value == "1") ? true : false;
							break;
						case "bRelativeGravity":
							emitters[currentEmitter].bRelativeGravity = (reader.Value == "1") ? true : false;
							break;
						case "bBlackHole":
							emitters[currentEmitter].bBlackHole = (reader.Value == "1") ? true : false;
							break;
						case "gravityXPos":
							emitters[currentEmitter].gravityXPos = (float)System.Convert.ToDouble(reader.Value, CultureInfo.InvariantCulture);
							break;
						case "gravityYPos":
							emitters[currentEmitter].gravityYPos = (float)System.Convert.ToDouble(reader.Value, CultureInfo.InvariantCulture);
							break;
						case "gravityRadius":
							emitters[currentEmitter].gravityRadius = (float)System.Convert.ToDouble(reader.Value, CultureInfo.InvariantCulture);
							break;
						case "gravityStrength":
							emitters[currentEmitter].gravityStrength = (float)System.Convert.ToDouble(reader.Value, CultureInfo.InvariantCulture);
							break;
						case "gravityPower":
							emitters[currentEmitter].gravityPower = (float)System.Convert.ToDouble(reader.Value, CultureInfo.InvariantCulture);
							break;
						case "opacityGradientFilename":
						case "colorGradientFilename":
						case "scaleGradientFilename":
						case "positionGradientFilename":
							// File gradients also read the width and height attributes collected
							// in currentAttributes for this element.
							LoadGradientFile(currElementValueName, reader, currentAttributes, emitters[currentEmitter], assetBundle, directory);
							break;
						case "opacityGradientData":
						case "colorGradientData":
						case "scaleGradientData":
						case "positionGradientData":
							// Inline gradient text is decoded, or taken from the cache, by
							// LoadGradientData.
							LoadGradientData(currElementValueName, reader, emitters[currentEmitter]);
							break;
						case "useAlphaFromColorGradient":
							useOpacityFromColorGradient = (reader.Value == "1") ? true : false;
							break;
						case "bUsesTileMapParticle":
							emitters[currentEmitter].bUsesTilemap = (reader.Value == "1") ? true : false;
							break;
						case "tileMapFrames":
							emitters[currentEmitter].tilemapFrameCount = Convert.ToInt16(reader.Value);
							break;
						case "tileMapFramesPerLine":
							emitters[currentEmitter].tilemapFramesPerLine = Convert.ToInt16(reader.Value);
							break;
						case "tileMapLines":
							emitters[currentEmitter].tilemapLines = Convert.ToInt16(reader.Value);
							break;
						case "tileMapBorder":
							// One value sets both border directions; both are turned into texture
							// fractions at the Emitter end element.
							emitters[currentEmitter].tileMapBorderX = (float)Convert.ToDouble(reader.Value, CultureInfo.InvariantCulture);
							emitters[currentEmitter].tileMapBorderY = (float)Convert.ToDouble(reader.Value, CultureInfo.InvariantCulture);
							break;
						case "tileMapUpdateRate":
							emitters[currentEmitter].tileMapUpdateInterval = (float)Convert.ToDouble(reader.Value, CultureInfo.InvariantCulture);
							break;
						case "tileHeightPixels":
							// Stored in pixels here and divided by the texture size at the Emitter
							// end element.
							emitters[currentEmitter].tilemapFrameSize.h = (float)Convert.ToDouble(reader.Value, CultureInfo.InvariantCulture);
							break;
						case "tileWidthPixels":
							emitters[currentEmitter].tilemapFrameSize.w = (float)Convert.ToDouble(reader.Value, CultureInfo.InvariantCulture);
							break;
						case "bTileMapRandomFrame":
							emitters[currentEmitter].bTileMapRandomFrame = (reader.Value == "1") ? true : false;
							break;
						case "bUseClipRect":
							emitters[currentEmitter].bUseClipRect = (reader.Value == "1") ? true : false;
							break;
						case "bRelativeClipRect":
							emitters[currentEmitter].bRelativeClipRect = (reader.Value == "1") ? true : false;
							break;
						case "cliprectXPos":
							emitters[currentEmitter].cliprect.x = (float)Convert.ToDouble(reader.Value, CultureInfo.InvariantCulture);
							break;
						case "cliprectYPos":
							emitters[currentEmitter].cliprect.y = (float)Convert.ToDouble(reader.Value, CultureInfo.InvariantCulture);
							break;
						case "cliprectWidth":
							emitters[currentEmitter].cliprect.w = (float)Convert.ToDouble(reader.Value, CultureInfo.InvariantCulture);
							break;
						case "cliprectHeight":
							emitters[currentEmitter].cliprect.h = (float)Convert.ToDouble(reader.Value, CultureInfo.InvariantCulture);
							break;
						case "particleTextureWidth":
							emitters[currentEmitter].textureWidth = Convert.ToInt16(reader.Value);
							break;
						case "particleTextureHeight":
							emitters[currentEmitter].textureHeight = Convert.ToInt16(reader.Value);
							break;
						case "bTrailingParticles":
							// The text "0" turns fullOffset on, and any other text turns it off.
							emitters[currentEmitter].fullOffset = (reader.Value == "0") ? true : false;
							break;
						}
						break;
						
					case XmlNodeType.XmlDeclaration: //Displays an xml declaration
						break;
					case XmlNodeType.ProcessingInstruction: //Displays a Processing Instruction
						break;
					case XmlNodeType.Comment: //Displays a comment
						break;					
					
					case XmlNodeType.EndElement:
						// The end of an Emitter finishes that emitter; every end element also
						// clears the remembered name below.
						if(reader.Name == "Emitter")
						{
							// The renderable is built only after all fields are read, so
							// emitterResolutionWidth and emitterResolutionHeight are already set
							// when ScreenSize uses them.
							emitters[currentEmitter].Renderable = NewPhantomParticleMeshRenderable.Create("Particle: " + filePath + ", " + emitters[currentEmitter].emitterName);
							emitters[currentEmitter].Renderable.Parent = emitters[currentEmitter];
							emitters[currentEmitter].Renderable.Visible = true;
							emitters[currentEmitter].Renderable.Transform.localScale = Vector3.one;
							emitters[currentEmitter].Renderable.Color = new Color(1.0f,1.0f,1.0f,1.0f); 
							emitters[currentEmitter].Renderable.Pivot = new Vector2(0.5f, 0.5f);
							emitters[currentEmitter].Renderable.ScreenSize = new Vector2(emitters[currentEmitter].emitterResolutionWidth, emitters[currentEmitter].emitterResolutionHeight);
							Texture2D particleTexture;
							// The texture comes from the bundle when one was given, and otherwise
							// from Resources at directory plus the bare name.
							if(assetBundle != null)
							{
								particleTexture = assetBundle.Load<Texture2D>(emitters[currentEmitter].particleFilename,directory);
								
							}
							else
							{
								particleTexture = Resources.Load<Texture2D>(directory + emitters[currentEmitter].particleFilename);
								
							}
							emitters[currentEmitter].SetTexture(particleTexture);
							// Pixel measures become fractions of the texture: a 64-pixel tile on a
							// 256-pixel-wide texture gives 0.25. Because this runs at the end
							// element, particleTextureWidth and particleTextureHeight may appear
							// anywhere inside the Emitter.
							emitters[currentEmitter].tilemapFrameSize.w /= emitters[currentEmitter].textureWidth;
							emitters[currentEmitter].tilemapFrameSize.h /= emitters[currentEmitter].textureHeight;
							emitters[currentEmitter].tileMapBorderX /= emitters[currentEmitter].textureWidth;
							emitters[currentEmitter].tileMapBorderY /= emitters[currentEmitter].textureHeight;
							// Pulls x and y back by half the rect's size, so the value read from
							// the file is treated as the centre: x 100 with width 40 becomes 80.
							emitters[currentEmitter].cliprect.x -= emitters[currentEmitter].cliprect.w/2;
							emitters[currentEmitter].cliprect.y -= emitters[currentEmitter].cliprect.h/2;
							// The opacity gradient becomes the very same object as the colour
							// gradient.
							if (useOpacityFromColorGradient)
							{
								emitters[currentEmitter].bUseOpacityGradient = true;
								emitters[currentEmitter].opacityGradient = emitters[currentEmitter].colorGradient;
							}
						}
						currElementValueName = string.Empty;
						break;			
						
					case XmlNodeType.Whitespace: // Display white space
						break;			
					}
				}	
				
				// Releases the text asset once it is parsed; the emitters keep only the parsed
				// values.
				Resources.UnloadAsset(efxInfo);
			}
		}
		
		/// <summary>
		/// Width and height default to 128 when the attributes are absent. The cache key is the
		/// bare name plus "_3Channel" for colour or "_1Channel" otherwise, so one file used for
		/// both colour and opacity yields two objects; because the key ignores size, the first size
		/// loaded for a name is reused. A cache hit gives the emitter the shared instance, and if
		/// the file cannot be loaded the emitter is left as it was.
		/// </summary>
		private void LoadGradientFile(string nodeName, XmlReader reader, Dictionary<string, string>currentAttributes, NewPhantomParticleEmitter emitter, PhantomAssetBundle assetBundle, string directory)
		{
			int width = GetGradientAttribute("width", currentAttributes);
			int height = GetGradientAttribute("height", currentAttributes);
			string gradientFilename = GetGradientFilename(reader.Value);
			string simpleFilename = gradientFilename;
			IPhantomGradient gradient = null;
			
			if (nodeName == "colorGradientFilename")
			{
				simpleFilename = simpleFilename + "_3Channel";
			}
			else
			{
				simpleFilename = simpleFilename + "_1Channel";
			}
			
			if (pDictionary_Gradients.ContainsKey(simpleFilename))
			{
				gradient = pDictionary_Gradients[simpleFilename];
				switch (nodeName)
				{
				case "opacityGradientFilename":
					emitter.bUseOpacityGradient = true;
					emitter.opacityGradient = gradient;
					break;
				case "colorGradientFilename":
					emitter.bUseColorGradient = true;
					emitter.colorGradient = gradient;
					break;
				case "scaleGradientFilename":
					emitter.bUseScaleGradient = true;
					emitter.scaleGradient = gradient;
					break;
				case "positionGradientFilename":
					emitter.bUsePositionGradient = true;
					emitter.positionGradient = gradient;
					break;
				}
				return;
			}
			
			TextAsset gradientData = LoadGradientString(assetBundle, directory, gradientFilename);
			
			if(gradientData != null)
			{
				switch (nodeName)
				{
				case "opacityGradientFilename":
					emitter.bUseOpacityGradient = true;
					gradient = new Phantom1ChannelGradient(width, height, gradientData.bytes);
					emitter.opacityGradient = gradient;
					break;
				case "colorGradientFilename":
					emitter.bUseColorGradient = true;
					gradient = new Phantom3ChannelGradient(width, height, gradientData.bytes);
					emitter.colorGradient = gradient;
					break;
				case "scaleGradientFilename":
					emitter.bUseScaleGradient = true;
					gradient = new Phantom1ChannelGradient(width, height, gradientData.bytes);
					emitter.scaleGradient = gradient;
					break;
				case "positionGradientFilename":
					emitter.bUsePositionGradient = true;
					gradient = new Phantom1ChannelGradient(width, height, gradientData.bytes);
					emitter.positionGradient = gradient;
					break;
				}
				// The new gradient is cached under the suffixed name so later emitters in this
				// system reuse it.
				pDictionary_Gradients[simpleFilename] = gradient;
				// The text asset is unloaded once the gradient has been built from its bytes.
				Resources.UnloadAsset(gradientData);
			}
		}
		
		/// <summary>
		/// The encoded text is its own cache key, so identical strings across emitters share one
		/// decoded object. Colour data decodes as a gradient, while opacity, scale and position
		/// data decode as curves.
		/// </summary>
		private void LoadGradientData(string nodeName, XmlReader reader, NewPhantomParticleEmitter emitter)
		{
			string gradientData = reader.Value;
			IPhantomGradient gradient = null;
			if (pDictionary_Gradients.ContainsKey(gradientData))
			{
				gradient = pDictionary_Gradients[gradientData];
				switch (nodeName)
				{
				case "opacityGradientData":
					emitter.bUseOpacityGradient = true;
					emitter.opacityGradient = gradient;
					break;
				case "colorGradientData":
					emitter.bUseColorGradient = true;
					emitter.colorGradient = gradient;
					break;
				case "scaleGradientData":
					emitter.bUseScaleGradient = true;
					emitter.scaleGradient = gradient;
					break;
				case "positionGradientData":
					emitter.bUsePositionGradient = true;
					emitter.positionGradient = gradient;
					break;
				}
				return;
			}
			if(gradientData != null)
			{
				switch(nodeName)
				{
					case "opacityGradientData":
						emitter.bUseOpacityGradient = true;
						gradient = PhantomGradient.DecodeCurveFromString(gradientData);
						emitter.opacityGradient = gradient;
						break;
					case "colorGradientData":
						emitter.bUseColorGradient = true;
						gradient = PhantomGradient.DecodeGradientFromString(gradientData);
						emitter.colorGradient = gradient;
						break;
					case "scaleGradientData":
						emitter.bUseScaleGradient = true;
						gradient = PhantomGradient.DecodeCurveFromString(gradientData);
						emitter.scaleGradient = gradient;
						break;
					case "positionGradientData":
						emitter.bUsePositionGradient = true;
						gradient = PhantomGradient.DecodeCurveFromString(gradientData);
						emitter.positionGradient = gradient;
						break;
				}
				pDictionary_Gradients[gradientData] = gradient;
			}
		}
		
		
		
		/// <summary>
		/// Text that is not a number makes Convert.ToInt32 throw, while a missing attribute falls
		/// back to 128.
		/// </summary>
		private int GetGradientAttribute(string attributeName, Dictionary<string, string> currentAttributes)
		{
			string gradientAttribute = null;
			if(currentAttributes.TryGetValue(attributeName, out gradientAttribute))
			{
				return System.Convert.ToInt32(gradientAttribute);
			}
			else
			{
				return 128;
			}
		}
		
		/// <summary>
		/// The bundle lookup takes directory as a separate argument, whereas the Resources lookup
		/// puts it in front of the name.
		/// </summary>
		private TextAsset LoadGradientString(PhantomAssetBundle assetBundle, string directory, string filename)
		{
			TextAsset gradientData;
			if(assetBundle != null)
			{
				gradientData = assetBundle.Load<TextAsset>(filename,directory);
			}
			else
			{
				gradientData = Resources.Load<TextAsset>(directory + filename);
				
			}
			
			return gradientData;
		}
		
		/// <summary>
		/// Uses the same reduction as particle filenames, e.g. "C:\grads\heat.raw" becomes "heat".
		/// A backslash takes priority, so when both separators appear only the text after the last
		/// backslash is kept.
		/// </summary>
		private string GetGradientFilename(string readerValue)
		{
			string gradientFilename = readerValue;	
			
			gradientFilename = gradientFilename.Remove(gradientFilename.LastIndexOf('.'));
			
			if (gradientFilename.Contains("\\"))
			{
				gradientFilename = gradientFilename.Substring (gradientFilename.LastIndexOf("\\") + 1);
			}
			else if (gradientFilename.Contains("/"))
			{
				gradientFilename = gradientFilename.Substring (gradientFilename.LastIndexOf("/") + 1);
			}
			
			return gradientFilename;
		}
		
		/// <summary>
		/// Splits the low three bytes. For 0x123456 the first argument gets 0x56 (86), the second
		/// 0x34 (52) and the third 0x12 (18), each divided by 255, while the fourth is fixed at
		/// 1.0. The top byte is dropped by the shifts and byte casts.
		/// </summary>
		private PhantomColor CreatePhantomColorFromDWORD(int color)
		{
			byte a = (byte)((color << 16) >> 16);
			byte b = (byte)((color << 8) >> 16);
			byte r = (byte)(color >> 16);
			PhantomColor pNewColor = new PhantomColor(a/255.0f, b/255.0f, r/255.0f, 1.0f);
			return pNewColor;
		}
		
		public static void UpdateAllObjects()
		{
		}
		
		/// <summary>
		/// A zero angle returns early and leaves the points untouched. Otherwise each point in the
		/// caller's array is replaced, with degrees converted to radians by π/180, so 90 gives
		/// about 1.5708.
		/// </summary>
		public virtual void RotateRectAroundPoint(NewPhantomParticleEmitter emitter, float rotate, PhantomPoint center, PhantomPoint[] points)
		{
			if (rotate == 0)
			{
				return;
			}
            for (int i = 0; i < points.Length; i++)
            {
				points[i] = points[i].RotateAroundPoint(center, rotate*0.017453292f);
            }
		}
	
		/// <summary>
		/// Passes the flip request to every emitter.
		/// </summary>
		public void Flip(bool horizontal, bool vertical)
		{
			for(int i  = 0; i < emitters.Size(); i++)
			{
				if(emitters[i] != null)
					emitters[i].Flip(horizontal, vertical);
			}
		}
		
		/// <summary>
		/// Affects only the emitters present now; a later load replaces them, so call this again
		/// after loading.
		/// </summary>
		public void ActivateNewStyleClipping()
		{
			for (int i = 0; i < emitters.Size(); i++)
			{
				if (emitters[i] != null)
				{
					emitters[i].bNewStyleClipRect = true;
				}
			}
		}
		
		/// <summary>
		/// Overrides whatever bTrailingParticles set during loading, but only for the emitters
		/// present now.
		/// </summary>
		public void ActivateFullOffset(bool bActivate = true)
		{
			for (int i = 0; i < emitters.Size(); i++)
			{
				if (emitters[i] != null)
				{
					emitters[i].fullOffset = bActivate;
				}
			}
		}
		
		public void SetLoopFlag(bool bLoop)
		{
			// Takes effect at the next Update.
			bLoops = bLoop;
		}

		public bool Equals(NewPhantomParticleSystem other)
		{
			// Equality here means the same instance.
			return (object)other == this;
		}


		public IAsset CloneAsset(AssetPool pPool)
		{
			// The pool is recorded on the returned clone, so releasing the clone returns it there.
			NewPhantomParticleSystem pClone = Clone();
			// Plain Clone() leaves this null, so only clones made through CloneAsset can be
			// released back to a pool.
			pClone.assetPool_OwningPool = pPool;

			return pClone;
		}

		public bool EqualsAsset(IAsset Other)
		{
			// Reference comparison through the interface.
			return this == Other;
		}

		public void ReleaseAsset()
		{
			// Does nothing for objects that were not made by CloneAsset.
			if (this.assetPool_OwningPool != null)
			{
				this.assetPool_OwningPool.ReleaseAsset(this);
			}
		}

		public void StartAnimating()
		{
			// The asset-facing name for Start.
			this.Start();
		}

		public void StopAnimating()
		{
			// Obeys bKillOnStop exactly as Stop does.
			this.Stop();
		}

		public void UpdateAsset(float x, float y)
		{
			// Passes the coordinates through unchanged, so 0.5, 0.5 still means no offset.
			this.Update(x, y);
		}

		public virtual void DrawAsset(float x, float y, RenderTransform pTransform = null)
		{
			// The pTransform argument does not reach Draw here; subclasses can override this
			// method.
			this.Draw(x, y);
		}

		public float GetAssetDuration()
		{
			// Shares the cached value used by GetEstimatedDuration.
			return this.GetEstimatedDuration();
		}

		public void SetLoops(bool bLoop)
		{
			// Same as SetLoopFlag.
			this.SetLoopFlag(bLoop);
		}
	}
}
