/*
 * Test outcomes stored in a byte, with Inconclusive as zero.
 */
using UnityEngine;

namespace UnityTest
{
    public enum TestResultState : byte
    {
        Inconclusive, NotRunnable, Skipped, Ignored, Success, Failure, Error, Cancelled
    }
}
