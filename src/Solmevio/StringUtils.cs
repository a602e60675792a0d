/*
 * Formatting helpers for durations, money strings and credit amounts. They include an abbreviated
 * credit form that keeps the digits before a comma of the grouped string and appends k or M.
 */
using System;
using UnityEngine;

namespace Solmevio
{
	public static class StringUtils
	{
		/// <summary>
		/// Splits seconds into hours, minutes and seconds using float arithmetic, and omits leading
		/// units that are zero. For example, 3725 gives 1:02:05, 125 gives 2:05, and 5 gives :05.
		/// </summary>
		public static string ShortFormStringFromSeconds(long timeInSeconds)
		{
			float hourMinFloat = (float)timeInSeconds;
			int seconds= (int) hourMinFloat % 60;
			hourMinFloat = (hourMinFloat - seconds) / 60.0f;
			int minutes = (int) hourMinFloat % 60;
			hourMinFloat = (hourMinFloat - minutes) / 60.0f;
			int hours = (int) hourMinFloat;
			
			if(hours > 0)
			{
				return string.Format("{0:0}:{1:00}:{2:00}", hours, minutes, seconds);
			}

			if(minutes > 0)
			{
				return string.Format("{0:0}:{1:00}", minutes, seconds);
			}

			return string.Format(":{0:00}", seconds);
		}

		/// <summary>
		/// Always shows all three units and uses integer division, so 3725 gives 1 hrs 2 mins 5
		/// secs.
		/// </summary>
		public static string LongFormStringFromSeconds(long timeInSeconds)
		{
			long seconds= timeInSeconds % 60;
			long longMinutes= timeInSeconds / 60;
			long minutes= longMinutes % 60;
			longMinutes = longMinutes / 60;
			long hours = longMinutes;
			
			return string.Format("{0} hrs {1} mins {2} secs", hours, minutes, seconds);
		}

		/// <summary>
		/// Parses with Convert.ToSingle, which follows the current culture, then adds 0.5 before
		/// truncating, so "2.50" gives 250.
		/// </summary>
		public static int ToPennies(this string moneyString)
		{
			var dollarsAndCentsString = Convert.ToSingle(moneyString);
			var pennies = dollarsAndCentsString * 100;
			return (int)(pennies + 0.5f);
		}

		public static string FormatCreditsString(this long credits)
		{
			return string.Format("{0:n0}", credits);
		}

		/// <summary>
		/// Abbreviates based on how many commas the n0-formatted string contains: one comma gives
		/// k, two or more give M.
		/// </summary>
		public static string FormatAbbreviatedCreditsString(this long credits)
		{
			int threshold = 3;
			int maxSignificantDigits = 1;

			string fullCreditsString = FormatCreditsString(credits);
			int length = fullCreditsString.Length;

			string beforeComma = string.Empty;
			string decimalPortion = string.Empty;
			string creditsNotation = string.Empty;

			// Strings of three characters or fewer, such as 999, are returned unchanged.
			if(length <= threshold)
			{
				return fullCreditsString;
			}

			int numOfCommas = fullCreditsString.Length - fullCreditsString.Replace (",", string.Empty).Length;

			if(numOfCommas >= 2)
			{
				creditsNotation = "M";
			}
			else if(numOfCommas == 1)
			{
				creditsNotation = "k";
			}

			int index = 0;

			// From a billion upward, the search starts eight characters from the end, so the last
			// two groups are dropped and everything before them is kept: 1,234,567,890 becomes
			// 1,234M.
			if(numOfCommas > 2 && fullCreditsString.Length >= 8)
			{
				index = fullCreditsString.Length - 8;
			}

			// Below a billion, the first comma is used: 12,345 gives 12k and 1,234,567 gives 1M.
			int indexOfComma = fullCreditsString.IndexOf(",", index);
			if(indexOfComma < 0)
			{
				return fullCreditsString;
			}

			beforeComma = fullCreditsString.Substring(0, indexOfComma);

			int significantDigits = Mathf.Min(maxSignificantDigits, threshold - beforeComma.Length - creditsNotation.Length - 1);

			if (significantDigits > 0)
			{
				string cleanCreditsString = fullCreditsString.Substring(indexOfComma);

				cleanCreditsString = cleanCreditsString.Replace(",", string.Empty);
				cleanCreditsString = cleanCreditsString.Replace(".", string.Empty);

				if(cleanCreditsString.Length > significantDigits)
				{
					cleanCreditsString = cleanCreditsString.Substring(0, significantDigits);
				}

				bool significantDigitsEncountered = false;
				int lastSignificantIndex = 0;

				for(int i = 0; i < cleanCreditsString.Length; i++)
				{
					if(cleanCreditsString[i] != '0')
					{
						if(!significantDigitsEncountered)
						{
							significantDigitsEncountered = true;
						}

						lastSignificantIndex = i;
					}
				}

				if(significantDigitsEncountered)
				{
					if(lastSignificantIndex == 0)
					{
						decimalPortion = "." + cleanCreditsString.Substring(0, 1);
					}
					else if(lastSignificantIndex >= cleanCreditsString.Length-1)
					{
						decimalPortion = "." + cleanCreditsString;
					}
					else
					{
						decimalPortion = "." + cleanCreditsString.Substring(0, lastSignificantIndex+1);
					}
				}
			}

			return beforeComma + decimalPortion + creditsNotation;
		}
	}
}
