using UnityEngine;

namespace UnityTest
{
    /// <summary>
    ///     This class has methods called by AsssertionComponents everywhere in the test scene
    /// </summary>
    public static class Assertions
    {
        /// <summary>
        ///     Called by assertions that don't have their GameObject or Component value assigned in the Action
        /// </summary>
        public static void CheckAssertions()
        {
            // Only components on active GameObjects are found.
            var assertions = Object.FindObjectsOfType(typeof(AssertionComponent)) as AssertionComponent[];
            CheckAssertions(assertions);
        }

        /// <summary>
        ///     Checks the assertion attached to this assertion component
        /// </summary>
        /// <param name="assertion">Asertion component to check</param>
        public static void CheckAssertions(AssertionComponent assertion)
        {
            CheckAssertions(new[] {assertion});
        }

        /// <summary>
        ///     Checks assertions on this game object
        /// </summary>
        /// <param name="gameObject">Game object with the assertion components to check</param>
        public static void CheckAssertions(GameObject gameObject)
        {
            CheckAssertions(gameObject.GetComponents<AssertionComponent>());
        }

        /// <summary>
        ///     Performs the number of checks designated for this assertion, and handles pass or fail result
        /// </summary>
        /// <param name="assertions">The list of assertions to check</param>
        public static void CheckAssertions(AssertionComponent[] assertions)
        {
            // Non-debug builds skip checking entirely, and checksPerformed stays unchanged.
            if (!Debug.isDebugBuild)
                return;
            foreach (var assertion in assertions)
            {
                // Counted before comparing, so failing checks are included in the count.
                assertion.checksPerformed++;
                var result = assertion.Action.Compare();
                if (!result)
                {
                    // Nothing here clears this flag, so one failure stays recorded across later
                    // passing checks.
                    assertion.hasFailed = true;
                    assertion.Action.Fail(assertion);
                }
            }
        }
    }
}
