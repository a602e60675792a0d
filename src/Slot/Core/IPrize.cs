/// <summary>
/// A prize that can be handed out of a prize list: each pick gives the caller its own copy.
/// </summary>
public interface IPrize<T>
{
	T Clone();
}
