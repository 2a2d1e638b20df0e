/// <summary>
/// A callback with no arguments and no result, as MyListener stores.
/// </summary>
public delegate void emptyDelegate ();
