/*
 * Displays one name-value row of the account info list, appending a colon to the name.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Solmevio
{
    public class LoyaltyInfoScrollItem : MonoBehaviour
    {
        [SerializeField]
        private Text keyText;

	[SerializeField]
	private Text valText;
	
	public void SetPair(string keyString, string valString)
	{
	    keyText.text = keyString + ":";
	    valText.text = valString;
	}
    }
}
