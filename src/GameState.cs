/// <summary>
/// The three phases of a run; PlayerController.Die acts only in Active.
/// </summary>
public enum GameState {
    WaitStart,
    Active,
    GameOver
}
