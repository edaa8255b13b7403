/*
 * When Game Center authentication succeeds, stores the player ID and an MD5 hex digest derived
 * from it in PlayerPrefs. The md5 helper class produces that digest.
 */
using UnityEngine;
using System.Security.Cryptography;
using System.Text;

public class iOSGameCentreController : MonoBehaviour {

	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnAuthFinished ( ISN_Result res  ) {
		// Nothing is written when the result is null or reports failure.
		if(res != null && res.IsSucceeded) {
            try
            {
                PlayerPrefs.SetString("dd_user_appleID", GameCenterManager.player.playerId);
                // The digest input is the ID, then "DD", then the ID again, so an ID "A" hashes
                // the text "ADDA".
                PlayerPrefs.SetString("dd_user_valid_08", md5.MD5(GameCenterManager.player.playerId + "DD" + GameCenterManager.player.playerId));
            }
            catch (PlayerPrefsException ex)
            {
                // A failed PlayerPrefs write is shown on the crash panel with the exception text
                // instead of propagating.
                EventManager.ShowCrashPanel("Unable to save data. Web Player has probably used its maximum allocated space.\n\n" + ex);
            }
		}
	}
}
class md5  
    { 
               
    public md5() {} 
               
    public static string MD5(string password) 
    { 
       // Encoding.Default depends on the platform, so the bytes hashed for non-ASCII text can
       // differ between systems.
       byte[] textBytes = System.Text.Encoding.Default.GetBytes(password); 
       try {
           System.Security.Cryptography.MD5CryptoServiceProvider cryptHandler; 
           cryptHandler = new System.Security.Cryptography.MD5CryptoServiceProvider(); 
           byte[] hash = cryptHandler.ComputeHash(textBytes); 
           string ret = ""; 
           foreach (byte a in hash) 
           { 
               // Bytes below 16 get a leading zero, so each byte gives exactly two lowercase hex
               // digits (0x0a gives "0a") and the result is always 32 characters.
               if (a < 16) 
                   ret += "0" + a.ToString("x"); 
               else 
                   ret += a.ToString("x"); 
           } 
           return ret; 
       } 
       catch { 
           // Any exception from hashing is rethrown unchanged to the caller.
           throw; 
       } 
    } 

    } 
