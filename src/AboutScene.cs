/// <summary>
/// A BaseScene with nothing added; Example wires it as the about screen.
/// </summary>
public class AboutScene : BaseScene {
}
