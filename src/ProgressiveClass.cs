/*
 * Keeps an integer that Update raises by a random step in [min, max] once a random interval has
 * passed since the last step, measured with PhantomUtil.PhantomGetTimeMS. After each step the
 * value is optionally capped at a ceiling and, when at or above the reset threshold, returned to
 * the reset value with the given chance. The constructor picks the first interval and stamps the
 * start time, and each step picks a new one and restamps. The value can also be set, decreased or
 * reset directly without touching the timer.
 */
using System;


namespace RENNOTIA.Foundation
{
    /*
    * A progressive class - a value which grows in random steps at random intervals and may reset
    */
    public class ProgressiveClass
    {
	    protected float m_dwUpdateTime;
	    protected float m_dwMinUpdateTime;
	    protected float m_dwMaxUpdateTime;
	    protected float m_dwCurrentUpdateTime;

	    protected int m_i64ResetThreshold;
        protected int m_i64MinIncrement;
	    protected int m_i64MaxIncrement;
	    protected int m_i64CurrentValue;
	    protected int m_i64ResetValue;
	    protected int m_i64Ceiling;

	    protected double m_dResetChance;

	    protected bool m_bUseCeiling;

        public ProgressiveClass(int  i64CurrentValue, int i64MinIncrement, int  i64MaxIncrement, int  i64ResetThreshold, int  i64ResetValue, int  i64Ceiling, 
	    bool  bUseCeiling, float dwMinUpdateTime, float dwMaxUpdateTime, double dResetChance	  )
	    {
		    m_i64CurrentValue = i64CurrentValue;
		    m_i64MinIncrement = i64MinIncrement;
		    m_i64MaxIncrement = i64MaxIncrement;
		    m_i64ResetThreshold = i64ResetThreshold;
		    m_i64ResetValue = i64ResetValue;

		    m_dwMinUpdateTime = dwMinUpdateTime;
		    m_dwMaxUpdateTime = dwMaxUpdateTime;

		    m_dResetChance = dResetChance;

		    m_bUseCeiling = bUseCeiling;
		    m_i64Ceiling = i64Ceiling;
		    CalculateCurrentUpdateTime();		
		    m_dwUpdateTime = PhantomUtil.PhantomGetTimeMS();
	    }

        ~ProgressiveClass()
	    {
	    }

        public int GetCurrentValue()
        { 
	        return m_i64CurrentValue;
        }

        /*
         * Sets the progressive class value directly
         */
	    public void SetCurrentValue(int i64NewValue)
	    {
		    m_i64CurrentValue = i64NewValue;
	    }
	
	    public void DecreaseCurrentValue( int  i64DecreaseBy)
	    {
		    m_i64CurrentValue -= i64DecreaseBy;
	    }

	    public void ResetCurrentValue()
	    {
		    m_i64CurrentValue = m_i64ResetValue;
	    }

	    public bool Update()
	    {
		    if(PhantomUtil.PhantomGetTimeMS() - m_dwUpdateTime >= m_dwCurrentUpdateTime)
		    {
			    if(m_i64MaxIncrement > m_i64MinIncrement)
			    {
				    // Random.Range on ints excludes its upper bound, hence the + 1: min 5 and max
				    // 10 give steps from 5 to 10 inclusive.
				    m_i64CurrentValue += UnityEngine.Random.Range(m_i64MinIncrement, m_i64MaxIncrement + 1);
			    }
			    else
			    {
				    // When max is not above min, the step is fixed at min.
				    m_i64CurrentValue += m_i64MinIncrement;
			    }

			    if(m_bUseCeiling)
			    {
				    if(m_i64CurrentValue > m_i64Ceiling)
				    {
					    m_i64CurrentValue = m_i64Ceiling;
				    }
			    }

			    // The ceiling is applied before the reset test, so when the ceiling is in use and
			    // set below the threshold, the reset never fires.
			    if(m_i64CurrentValue >= m_i64ResetThreshold)
			    {
				    // A reset chance of 0.25 resets about one step in four at or above the
				    // threshold; a chance of 0 never resets.
				    if(UnityEngine.Random.Range(0.0f, 1.0f) < m_dResetChance)
				    {
					    m_i64CurrentValue = m_i64ResetValue;
				    }
			    }
		
			    // Each step draws a fresh interval and restarts the timer from now, so time spent
			    // past the interval is not carried over.
			    CalculateCurrentUpdateTime();		
			    m_dwUpdateTime = PhantomUtil.PhantomGetTimeMS();

			    return true;
		    }
		    return false;
	    }

        public void CalculateCurrentUpdateTime( )
	    {
		    if(m_dwMaxUpdateTime > m_dwMinUpdateTime)
		    {

			    // Float Random.Range includes both ends; when max is not above min the interval is
			    // fixed at min.
			    m_dwCurrentUpdateTime = UnityEngine.Random.Range(m_dwMinUpdateTime, m_dwMaxUpdateTime);
		    }
		    else
		    {
			    m_dwCurrentUpdateTime = m_dwMinUpdateTime;
		    }		
	    }
    }
}
