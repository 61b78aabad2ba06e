/// <summary>
/// Single callback, OnBackAction, for objects that handle a back action.
/// </summary>
public interface IBackAction
{
    void OnBackAction();
}
