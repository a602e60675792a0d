/*
 * Base event payload; eventType, which defaults to 0, selects which dispatcher listeners run.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
public class EventEntity {

	public int eventType;
	
	public EventEntity()
	{
		eventType = 0;
	}
}
}
