/// <summary>
/// The lifter's idle animation; CGuy only declares its field of this type.
/// </summary>
public class CGuyIdleAnimation
{
}
