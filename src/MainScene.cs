/// <summary>
/// A BaseScene with nothing added; Example makes it the only screen shown at first.
/// </summary>
public class MainScene : BaseScene {
}
