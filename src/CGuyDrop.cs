/// <summary>
/// A drop of the lifter; CGuy only declares its fields of this type.
/// </summary>
public class CGuyDrop
{
}
