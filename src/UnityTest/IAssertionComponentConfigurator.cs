/*
 * Write-only settings for an assertion component: when frame-based and time-based checks start,
 * how often they repeat, and whether they repeat.
 */
namespace UnityTest
{
    public interface IAssertionComponentConfigurator
    {
        AssertionComponent Component { get; }
        int UpdateCheckStartOnFrame { set; }
        int UpdateCheckRepeatFrequency { set; }
        bool UpdateCheckRepeat { set; }
        float TimeCheckStartAfter { set; }
        float TimeCheckRepeatFrequency { set; }
        bool TimeCheckRepeat { set; }
    }
}
