/// <summary>
/// Chooses between Lerp and MoveTowards stepping; Example's Pulse hazard uses MoveTowards.
/// </summary>
public enum LerpType {
    Lerp,
    MoveTowards
}
