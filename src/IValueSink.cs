/// <summary>
/// Same shape as the flag sink: one boolean and one integer Apply overload.
/// </summary>
public interface IValueSink
{
	void Apply(bool value);

	void Apply(int value);
}
