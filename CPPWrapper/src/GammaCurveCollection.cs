/// <summary>
/// Stores gamma curves keyed by Name; adding a duplicate name throws.
/// </summary>
public class GammaCurveCollection : System.Collections.ObjectModel.KeyedCollection<string, GammaCurve>
{
  public GammaCurveCollection()
  {
  }

  protected override string GetKeyForItem(GammaCurve item)
  {
    return item.Name;
  }
}
