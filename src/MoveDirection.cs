/// <summary>
/// Two horizontal directions: left and right.
/// </summary>
public enum MoveDirection {
    Left,
    Right
}
