/*
 * Wraps a login token and its bonus list, logging whether a token arrived.
 */
using System.Collections.Generic;
using UnityEngine;

public class LoginData
{
	public List<BonusResponse> bonuses;
	public LoginToken loginToken;
	
	public LoginData(LoginToken aLoginToken)
	{
		if(aLoginToken != null)
		{        
			Debug.Log ("New login token:" + aLoginToken);
            bonuses = aLoginToken.bonuses;
			loginToken = aLoginToken;
		}
		else
		{
			Debug.Log ("New login token is NULL");
		}
		
		// Bonuses ends non-null for a null token or a token lacking bonuses.
		if(bonuses == null)
		{
			bonuses = new List<BonusResponse>();
		}
	}
	
}
