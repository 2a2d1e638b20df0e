/*
 * Holds the game state in one static field shared by every script. Every case in the setter is
 * empty, so any assignment just stores the value.
 */
using UnityEngine;

public class GlobalParams : MonoBehaviour {
    static GameState state = GameState.WaitStart;

    public static GameState GAME_STATE
    {
        get { return state; }
        set
        {
            switch (value)
            {
                case GameState.WaitStart:
                    break;
                case GameState.GameOver:
                    break;
                case GameState.Active:
                    break;
            }
            state = value;
        }
    }

}
