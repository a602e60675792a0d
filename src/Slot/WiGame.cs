/*
 * Defines a base game with empty update, draw and input hooks, and a MonoBehaviour that drives it
 * each frame once its assets have loaded. The controller sets up the shared renderer in Awake,
 * forwards focus and pause to the game, and tears down shared systems in OnDestroy.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot {
	public class WiGame {
		public static bool CONFIG_IsFirstTimePlayer;
		public static bool CONFIG_IsCheatingEnabled;
		public static bool CONFIG_NeedToResetReels = false;
		
		public bool bIsPaused;
		public bool bDoneLoadingAssets;
		public bool bHasFocus = true;
		
		public bool bHaveHandledInputEvent;	
		public bool bInputDisabled;
		
		public WiGame() { }
		
		public virtual void Update() { }
		public virtual void Draw() { }
		
		public virtual void UpdateOverSlotBar() { }
		public virtual void DrawOverSlotBar() { }
		
		/// <summary>
		/// Clears the handled flag and reports that no input was handled.
		/// </summary>
		public virtual bool HandleInput() { bHaveHandledInputEvent = false; return(false); }
		
		public virtual void DeInit() { }
		
		public virtual void OnApplicationFocus( bool focus ) { bHasFocus = focus; }
		public virtual void OnApplicationPause( bool pause ) { bIsPaused = pause; }
		
		public virtual void SetCurrentDenom(SlotMachineDenominations newDenom) {}
		public virtual void SetDreamworld(bool newDreamworld) {}
		public virtual bool GetDreamworld() { return(true); }
	}

	public class WiGameController : MonoBehaviour {
		public WiGame myGame ;
		public GameRenderer gameRenderer;
		public float pauseTimestamp;

		public virtual void Awake() {
			PhantomText.Initialize();
			// A subclass must assign myGame before Update and OnDestroy run, as both use it
			// without a null check.
			myGame = null ;
			gameRenderer = GameObject.Find("ParentObject").GetComponent<GameRenderer>();
			DrawUtils.SetGameRenderer( gameRenderer );
			PhantomTexture.SetGameRenderer( gameRenderer );
		}

		public virtual IEnumerator Start() {
			return null; 
		}
		
		public virtual void OnDestroy() {
			myGame.DeInit() ;
			
			PhantomText.DeInitialize();

			SlotEventDispatcher.DeInit();
			DrawUtils.SetGameRenderer( null );
		}
		
		public virtual void Update() {
			PhantomText.UpdateAllObjects();
			NewPhantomParticleSystem.UpdateAllObjects();
			// Text, particles and render start run every frame, even while assets load.
			DrawUtils.StartRender();
			if( myGame.bDoneLoadingAssets ) {
				myGame.Update();
				myGame.HandleInput() ;
				myGame.Draw() ;
			}
		}
		
		public virtual void OnApplicationFocus( bool focus ) {
			if(myGame != null) {
				myGame.OnApplicationFocus( focus );
			}
		}
		
		public virtual void OnApplicationPause( bool pause ) {
			if( pause ) {
				pauseTimestamp = Time.time;
			}
			else {
				// Adds the seconds spent paused: paused at 12.0 and resumed at 15.5 adds 3.5.
				PhantomUtil.timeOffset += (Time.time - pauseTimestamp);
			}
			
			if(myGame != null) {
				myGame.OnApplicationPause( pause );
			}
		}	
	}
}
