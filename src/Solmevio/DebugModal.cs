/*
 * Provides a debug panel with cache-clearing actions and an automated load-and-spin test over
 * every game. RunAllGames reads a spin count, fetches the game list and starts a coroutine. The
 * coroutine loads each game, spins it, returns to the lobby and records the game name in
 * PlayerPrefs. An interrupted run therefore resumes where it left off. Loading and spin callbacks
 * only clear flags that the coroutine polls each frame, so the games run strictly one after
 * another. Console output mirrors Unity logs and caught exceptions, indented by test.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using RENNOTIA.Foundation.UI;
using UnityEngine;
using UnityEngine.UI;
using Solmevio;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using UnityEngine.Events;


namespace Solmevio
{

    public class DebugModal : MonoBehaviour
    {
        /// <summary>
        /// PlayerPrefs key holding semicolon-separated names of games already tested; it is cleared
        /// when a full run finishes or from the panel.
        /// </summary>
        private static readonly string TEST_CACHE_KEY = "SG.Foundation.P4F.DebugUtils.DebugModal.TEST_CACHE_KEY";

        /// <summary>
        /// Alpha that the foreground fades to when the console replaces the test buttons.
        /// </summary>
        [Range(0, 1)] public float consoleOpacity = 0.25f;

        public Image foreground;
        public GameObject tests;
        public GameObject console;
        public InputField spinInputField;
        /// <summary>
        /// Found when the console is first shown; LogToConsole depends on ShowConsole having run.
        /// </summary>
        private Text consoleText;

        private Coroutine testRoutine;

        /// <summary>
        /// Set by the coroutine and cleared by OnGameLoadSuccess or OnGameLoadError.
        /// </summary>
        private bool gameLoadPending;
        private bool lobbyLoading;

        /// <summary>
        /// Set after each repeat-bet request and cleared by the OnSpinEnded listener.
        /// </summary>
        private bool spinInProgress;

        private bool errorOccurred;

        /// <summary>
        /// Number of tabs put before each console line; StartTest raises it and TestPass or
        /// TestFail lower it.
        /// </summary>
        private int indentLevel = 0;

        public static void Show()
        {
            Utils.LoadAndInstantiatePrefab("Prefabs/DebugModal");
        }

        /// <summary>
        /// Stops the running test coroutine before the panel is destroyed.
        /// </summary>
        public void Close()
        {
            if (testRoutine != null)
            {
                StopCoroutine(testRoutine);
            }

            testRoutine = null;

            Destroy(gameObject);
        }

        public void RunAllGames()
        {
            ShowConsole();
            LogToConsole("Time to run all games!");
            int spinCount = 0;
            // Falls back to one spin when the field is not an integer, e.g. "abc" gives 1. A
            // parsed "0" or a negative number runs no spins, so each game only loads and returns
            // to the lobby.
            if (!int.TryParse(spinInputField.text, out spinCount))
            {
                spinCount = 1;
            }
            // If the game list cannot be fetched, an error modal is shown and no test starts.
            SlotInfoManager.GetGames(casinoGames =>
            {
                testRoutine = StartCoroutine(RunAllGames(casinoGames, spinCount));
            }, error =>
            {
                DefaultModal.Show("Error", "Failed to get games list, unable to run test.");
            });
        }

        public void ClearTestCache()
        {
            PlayerPrefs.DeleteKey(TEST_CACHE_KEY);
        }

        public void FailNextPurchase()
        {
            DebugManager.RequestCrashReceiptValidation();
        }

        public void ClearAssetBundleCache()
        {
            Caching.CleanCache();
        }

        public void ClearSlotTileCache()
        {
            AssetCache.ClearAll();
        }

        private List<string> GetTestCache()
        {
            string testsString = PlayerPrefs.GetString(TEST_CACHE_KEY);

            // Gives the stored names as a list; an unset key yields a single empty entry.
            return testsString.Split(';').ToList();
        }

        /// <summary>
        /// Appends with a ';' separator, and with none before the first name: "" then "A" gives
        /// "A", then "B" gives "A;B".
        /// </summary>
        private void AddCachedTest(string testName)
        {
            string testsString = PlayerPrefs.GetString(TEST_CACHE_KEY);
            if(string.IsNullOrEmpty(testsString))
            {
                testsString = testName;
            } else
            {
                testsString = testsString + ";" + testName;
            }
            PlayerPrefs.SetString(TEST_CACHE_KEY, testsString);
        }

        /// <summary>
        /// The coroutine subscribes to loading events for its whole run and unsubscribes when all
        /// games are done. The cache is read once at the start, so games finished during this run
        /// are not re-read.
        /// </summary>
        private IEnumerator RunAllGames(List<SlotInfo> games, int spinCount)
        {
            Play4FunLoading.OnGameLoadSuccess += OnGameLoadSuccess;
            Play4FunLoading.OnLobbyLoaded += OnLobbyLoaded;

            var cachedTests = GetTestCache();

            //Await a frame to allow error/log messages to show up in ShowConsole
            yield return null;

            foreach (var game in games)
            {
                errorOccurred = false;

                // Games recorded by an earlier run, whether passed or failed, are skipped.
                if (cachedTests.Contains(game.AdminName))
                {
                    LogToConsole("Skipping test for " + game.AdminName + " because it was done in a previous session");
                    continue;
                }

                StartTest(game.AdminName);
                LogToConsole("Attempting to load " + game.AdminName);
                // Set before LoadGame, as a load that fails at once clears it during the call.
                gameLoadPending = true;
                Play4FunLoading.LoadGame(game, EnterGameSource.LOBBY, OnGameLoadError);

                while (gameLoadPending)
                {
                    yield return null;
                }

                // On a failed load, the failure is recorded and a lobby load is requested. The
                // loop then moves to the next game without waiting on the lobby flag.
                if (errorOccurred)
                {
                    TestFail(game.AdminName);
                    Play4FunLoading.LoadLobby();
                }
                else
                {
                    LogToConsole("Game loaded successfully");
                    LogToConsole("Testing spin(s)");
                    // Subscribed only for the spins of this game and removed after them.
                    P4FSGSlotGameController.OnSpinEnded.Add(OnReadyForNewSpin);

                    int counter = 0;
                    while (counter < spinCount)
                    {
                        // Requests a repeat of the current bet and blocks until OnSpinEnded fires,
                        // so spins never overlap.
                        SlotEventDispatcher.Broadcast(new SlotEventRequestRepeatBetExternal());
                        spinInProgress = true;
                        while (spinInProgress)
                        {
                            yield return null;
                        }
                        counter++;
                    }

                    P4FSGSlotGameController.OnSpinEnded.Remove(OnReadyForNewSpin);
                    LogToConsole("Spin completed successfully");
                    TestPass(game.AdminName);

                    // Waits for the lobby-loaded event before loading the next game.
                    Play4FunLoading.LoadLobby();
                    lobbyLoading = true;
                    while (lobbyLoading)
                    {
                        yield return null;
                    }
                }
            }

            // Reached only when every game was tested or skipped; clearing the cache makes the
            // next run start from the first game.
            LogToConsole("All tests completed, clearing test cache");
            ClearTestCache();
            Play4FunLoading.OnGameLoadSuccess -= OnGameLoadSuccess;
            Play4FunLoading.OnLobbyLoaded -= OnLobbyLoaded;
        }

        private void OnReadyForNewSpin()
        {
            spinInProgress = false;
        }

        private void OnGameLoadSuccess(string gameName)
        {
            LogToConsole("Finished loading " + gameName);

            gameLoadPending = false;
        }
        private void OnGameLoadError(string gameName, string error)
        {
            LogToConsole("<color=#FF3333>Failed to load game " + gameName + ": " + error + "</color>");
            errorOccurred = true;
            gameLoadPending = false;
        }

        private void OnLobbyLoaded()
        {
            lobbyLoading = false;
        }

        private void ShowConsole()
        {
            // Routes Unity log messages into HandleException while the console is shown; OnDestroy
            // removes this subscription too.
            Application.logMessageReceived += HandleException;
            tests.SetActive(false);
            console.SetActive(true);
            consoleText = console.GetComponentInChildren<Text>();
            // The third argument makes the fade ignore time scale.
            foreground.CrossFadeAlpha(consoleOpacity, 0.5f, true);
        }

        private void HideConsole()
        {
            Application.logMessageReceived -= HandleException;
            tests.SetActive(true);
            console.SetActive(false);
            // Restores full opacity at once, undoing the fade from ShowConsole.
            foreground.color = foreground.color.SetAlpha(1);
        }

        private void LogToConsole(string message)
        {
            // Debug.Log also raises logMessageReceived, but HandleException reacts only to
            // exceptions, so plain messages are not logged twice.
            Debug.Log(message);
            // Each line gets the current indent. With indentLevel 2, "a\nb" appends
            // "\t\ta\n\t\tb\n".
            string[] splitText = message.Split('\n');
            foreach(string s in splitText)
            {
                for (int i = 0; i < indentLevel; i++)
                {
                    consoleText.text += "\t";
                }
                consoleText.text += s;
                consoleText.text += "\n";
            }
            
        }

        private void StartTest(string name)
        {
            LogToConsole("<color=#3333FF>Starting test: " + name + "</color>");
            indentLevel++;
        }
        
        private void TestPass(string name)
        {
            LogToConsole("<color=#00AA00>Test finished:" + name + "</color>");
            indentLevel--;
            AddCachedTest(name);
        }

        /// <summary>
        /// Failed games are cached like passed ones, so a resumed run does not retry them.
        /// </summary>
        private void TestFail(string name)
        {
            LogToConsole("<color=#FF3333>Failed to load game " + name + "</color>");
            indentLevel--;
            AddCachedTest(name);
        }

        /// <summary>
        /// Only LogType.Exception entries are echoed, with message and stack trace indented one
        /// level below the heading.
        /// </summary>
        private void HandleException(string message, string stackTrace, LogType type)
        {
            if (type == LogType.Exception)
            {
                LogToConsole("<color=#FF3333>An exception ocurred:</color>");
                indentLevel++;
                LogToConsole(message);
                LogToConsole(stackTrace);
                indentLevel--;
            }
        }

        /// <summary>
        /// Removes every subscription this panel may have made, so later events and log messages do
        /// not reach a destroyed object.
        /// </summary>
        private void OnDestroy()
        {
            Application.logMessageReceived -= HandleException;
            Play4FunLoading.OnGameLoadSuccess -= OnGameLoadSuccess;
            Play4FunLoading.OnLobbyLoaded -= OnLobbyLoaded;
            P4FSGSlotGameController.OnSpinEnded.Remove(OnReadyForNewSpin);
        }

    }
}
