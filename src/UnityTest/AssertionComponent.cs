/*
 * Decides when an attached ActionBase is checked and hands each due check to
 * Assertions.CheckAssertions. The CheckMethod flags choose which Unity callbacks trigger a check.
 * Start arms a timed Invoke loop and computes the first frame for per-frame checks, and Update
 * then asks ShouldCheckOnFrame whether that frame has arrived. Create adds the component and its
 * action to a game object and hands the component back as an IAssertionComponentConfigurator for
 * setting the frame and time values.
 */
using System;
using UnityEngine;

namespace UnityTest
{
    /// <summary>
    /// When an assertion component runs its check.
    /// </summary>
    [Flags]
    public enum CheckMethod
    {
        /// <summary>
        /// Flags can be combined. Example: Start | Update checks once at Start and then on the
        /// frame schedule.
        /// </summary>
        AfterPeriodOfTime = 1 << 0,
        Start = 1 << 1,
        Update = 1 << 2,
        LateUpdate = 1 << 3,
        OnDestroy = 1 << 4,
        OnEnable = 1 << 5,
        OnDisable = 1 << 6
    }

    /// <summary>
    /// Runs its Action's check through Assertions.CheckAssertions on the schedule set in
    /// checkMethods: at Start, on enable or disable, at destruction, every frame from a start
    /// frame (every UpdateCheckRepeatFrequency frames when repeating, else once), or after a
    /// period of time (again every TimeCheckRepeatFrequency seconds when repeating).
    /// </summary>
    [Serializable]
    public class AssertionComponent : MonoBehaviour, IAssertionComponentConfigurator
    {
        public CheckMethod checkMethods = CheckMethod.Start;
        public ActionBase Action;

        /// <summary>
        /// These inspector values hold the schedule, and the configurator setters below write the
        /// same fields.
        /// </summary>
        [SerializeField] private float checkAfterTime = 1f;
        [SerializeField] private bool repeatCheckTime = true;
        [SerializeField] private float repeatEveryTime = 1f;
        [SerializeField] private int checkAfterFrames = 1;
        [SerializeField] private bool repeatCheckFrame = true;
        [SerializeField] private int repeatEveryFrame = 1;

        [HideInInspector] public int checksPerformed = 0;
        [HideInInspector] public bool hasFailed;

        /// <summary>
        /// Frame number of the next per-frame check. It becomes -1 once a non-repeating check has
        /// run, which stops further frame checks.
        /// </summary>
        private int m_checkOnFrame;

        public AssertionComponent Component
        {
            get { return this; }
        }

        /// <summary>
        /// The start values (UpdateCheckStartOnFrame, TimeCheckStartAfter) are read only in Start,
        /// so they must be set before Start runs. The repeat values are read again at each check.
        /// </summary>
        public int UpdateCheckStartOnFrame { set { checkAfterFrames = value; } }
        public int UpdateCheckRepeatFrequency { set { repeatEveryFrame = value; } }
        public bool UpdateCheckRepeat { set { repeatCheckFrame = value; } }
        public float TimeCheckStartAfter { set { checkAfterTime = value; } }
        public float TimeCheckRepeatFrequency { set { repeatEveryTime = value; } }
        public bool TimeCheckRepeat { set { repeatCheckTime = value; } }

        public void Start()
        {
            CheckAssertionFor(CheckMethod.Start);

            if (IsCheckMethodSelected(CheckMethod.AfterPeriodOfTime))
            {
                // Invoke finds the method by name, so renaming CheckPeriodically breaks timed
                // checks.
                Invoke("CheckPeriodically", checkAfterTime);
            }
            if (IsCheckMethodSelected(CheckMethod.Update))
            {
                // Example: Start on frame 10 with checkAfterFrames 1 gives the first check on
                // frame 11.
                m_checkOnFrame = Time.frameCount + checkAfterFrames;
            }
        }

        public void CheckPeriodically()
        {
            CheckAssertionFor(CheckMethod.AfterPeriodOfTime);
            if (repeatCheckTime)
            {
                // Re-arms itself on each call, so the timed check repeats every repeatEveryTime
                // seconds.
                Invoke("CheckPeriodically", repeatEveryTime);
            }
        }

        public bool ShouldCheckOnFrame()
        {
            // The m_checkOnFrame >= 0 test keeps a finished one-shot check from firing again.
            if (Time.frameCount >= m_checkOnFrame && m_checkOnFrame >= 0)
            {
                if (repeatCheckFrame)
                {
                    // Example: a check on frame 11 with repeatEveryFrame 3 sets the next check to
                    // frame 14. Max(1, …) keeps the next frame after the current one even for a
                    // zero or negative frequency.
                    m_checkOnFrame = Time.frameCount + Mathf.Max(1, repeatEveryFrame);
                }
                else
                {
                    m_checkOnFrame = -1;
                }
                return true;
            }
            return false;
        }

        public void OnDisable()
        {
            CheckAssertionFor(CheckMethod.OnDisable);
        }

        public void OnEnable()
        {
            CheckAssertionFor(CheckMethod.OnEnable);
        }

        public void OnDestroy()
        {
            CheckAssertionFor(CheckMethod.OnDestroy);
        }

        public void Update()
        {
            if (IsCheckMethodSelected(CheckMethod.Update) && ShouldCheckOnFrame())
            {
                CheckAssertionFor(CheckMethod.Update);
            }
        }

        public void LateUpdate()
        {
            // LateUpdate has no frame schedule, so when it is selected the check runs every frame.
            CheckAssertionFor(CheckMethod.LateUpdate);
        }

        private void CheckAssertionFor(CheckMethod checkMethod)
        {
            // With no Action, no check runs for any method.
            if (Action != null && IsCheckMethodSelected(checkMethod))
            {
                Assertions.CheckAssertions(this);
            }
        }

        public bool IsCheckMethodSelected(CheckMethod method)
        {
            // True only when every bit of method is set. Example: with checkMethods = Start,
            // asking for Start | Update gives false.
            return method == (checkMethods & method);
        }

        /// <summary>
        /// Adds an assertion component with an action of type T to the game object, comparing the
        /// value at propertyPath on it; the returned configurator sets the schedule.
        /// </summary>
        public static T Create<T>(out IAssertionComponentConfigurator configurator, CheckMethod checkOnMethods, GameObject gameObject, string propertyPath) where T : ActionBase
        {
            AssertionComponent component = gameObject.AddComponent<AssertionComponent>();
            T action = ScriptableObject.CreateInstance<T>();
            action.go = gameObject;
            action.thisPropertyPath = propertyPath;
            component.Action = action;
            component.checkMethods = checkOnMethods;
            configurator = component;
            // Returns the action rather than the component; the component reaches the caller
            // through the out configurator.
            return action;
        }
    }
}
