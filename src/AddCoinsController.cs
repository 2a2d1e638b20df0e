/*
 * Adds coinsCount to Settings.Coins each time its Event override runs.
 */
using UnityEngine;

public class AddCoinsController : MyHandler{
    public int coinsCount;
    
    public override void Event()
    {
        Settings.Coins += coinsCount;
    }
}
