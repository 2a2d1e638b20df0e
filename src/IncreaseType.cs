/// <summary>
/// A two-valued choice between increasing and decreasing.
/// </summary>
public enum IncreaseType {
    Increase,
    Decrease
}
