/// <summary>
/// How a strike changes a sheep's value.
/// </summary>
public enum WeaponType
{
    SquareRoot
}
