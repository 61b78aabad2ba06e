/// <summary>
/// Sets an int notification count, or discards notifications.
/// </summary>
public interface IMainMenuNotificator
{
    void SetNotifications(int value);
    void DiscardNotifications();
}
