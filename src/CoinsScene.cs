/// <summary>
/// A BaseScene with nothing added; Example wires it as the coins screen.
/// </summary>
public class CoinsScene : BaseScene {
}
