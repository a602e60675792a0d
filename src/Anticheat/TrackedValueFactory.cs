/*
 * Picks the TrackedValue subclass from the value's type code, and a non-Empty override wins over
 * it; only Int32 and Int64 are handled, and any other type logs an error and yields null.
 */
using UnityEngine;
using System;

namespace RENNOTIA.Foundation.Anticheat
{
	public class TrackedValueFactory
	{
		public TrackedValueFactory()
		{

		}

		public TrackedValue CreateTrackedValue(object pValue, TypeCode tcOverrideValueType)
		{
			Type type = pValue.GetType();
			TypeCode tcValueTypeCode = Type.GetTypeCode(type);

			TrackedValue ret = null;

			if(tcOverrideValueType != TypeCode.Empty)
				tcValueTypeCode = tcOverrideValueType;

			switch(tcValueTypeCode)
			{
			case TypeCode.Int32:
				ret = new TrackedInt(pValue);
				break;
			case TypeCode.Int64:
				ret = new TrackedLong(pValue);
				break;
			default:
				Debug.LogError("TrackedValueDictionary does not support this type yet!");
				break;
			}

			return ret;
		}

	}

}
