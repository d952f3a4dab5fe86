/// <summary>
/// Receives a value through either a boolean or an integer overload.
/// </summary>
public interface IFlagSink
{
	void Apply(bool value);

	void Apply(int value);
}
