/*
 * Cash and gold live in PlayerPrefs as "Cash" and "Gold"; each subtraction reads the stored value
 * and writes back the difference.
 */
using UnityEngine;

public class GameEconomy : MonoBehaviour {

    public int Earning {
        get { return PlayerPrefs.GetInt("Cash"); }
    }

    public void SubtractEarning(int amount){
        PlayerPrefs.SetInt("Cash", Earning - amount);
    }

    public void SubtractGold(int amount){
        PlayerPrefs.SetInt("Gold", PlayerPrefs.GetInt("Gold") - amount);
    }
}
