/// <summary>
/// A BaseScene with nothing added; Example reaches it from the main screen and leaves it with Back.
/// </summary>
public class SettingsScene : BaseScene {
}
