/// <summary>
/// A BaseScene with nothing added; Example shows it when Play starts.
/// </summary>
public class GameScene : BaseScene {
}
