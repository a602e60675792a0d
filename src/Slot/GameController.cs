/*
 * A Unity component that runs the slot game each frame. Awake finds the game and its renderer on
 * the "ParentObject" scene object and gives the renderer to the drawing and texture helpers.
 * Update advances text and particles every frame, and once the game has loaded its assets it runs
 * the game's update, input and draw in that order. Pausing and resuming shifts a shared time
 * offset.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
	public class GameController : MonoBehaviour
	{
		//------------------------------
		// PUBLIC
		//------------------------------
		public PhantomGame myGame;
		public GameRenderer gameRenderer;
		public float pauseTimestamp;
		
		//--------------------------------
		// Unity Life Cycle Methods
		//--------------------------------
		public virtual void Awake()
		{
			PhantomText.Initialize();
			myGame = GameObject.Find("ParentObject").GetComponent<PhantomGame>();
			gameRenderer = GameObject.Find("ParentObject").GetComponent<GameRenderer>();
			DrawUtils.SetGameRenderer(gameRenderer);
			PhantomTexture.SetGameRenderer(gameRenderer);
		}

		public virtual void Start()
		{
		}
		
		public virtual void OnDestroy()
		{
			PhantomText.DeInitialize();
			SlotEventDispatcher.DeInit();
			DrawUtils.SetGameRenderer(null);
		}
		
		public virtual void Update()
		{
			PhantomText.UpdateAllObjects();
			NewPhantomParticleSystem.UpdateAllObjects();
			
			// StartRender runs every frame, even before assets finish loading.
			DrawUtils.StartRender();
			if(myGame.doneLoadingAssets)
			{
				myGame.UpdateGame();
				myGame.HandleInput();
				myGame.Draw();
			}
		}
		
		public virtual void OnApplicationFocus(bool focus)
		{
			if(myGame != null) myGame.OnApplicationFocus(focus);
		}
		
		public virtual void OnApplicationPause(bool pause)
		{
			if(pause)
			{
				pauseTimestamp = Time.time;
			}
			else
			{
				// Adds the time between pause and resume to the offset. For example, pausing at 10
				// and resuming at 25 adds 15.
				PhantomUtil.timeOffset += Time.time - pauseTimestamp;
			}
			
			if(myGame != null) myGame.OnApplicationPause(pause);
		}
	}
}
