/// <summary>
/// A BaseScene with nothing added; Example wires it as the dead screen.
/// </summary>
public class DeadScene : BaseScene {
}
