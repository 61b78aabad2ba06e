/// <summary>
/// Static access to the player's money and gems, which are stored in UserPreferences.playerData.
/// Every change goes through the Add or Consume methods, and each of these raises the matching
/// Observable subject with the new balance. Consume methods check the balance first. When the
/// player has too little, they return false and change nothing. Add methods apply any value,
/// including negative ones. None of them save to disk.
/// </summary>
public class PlayerCurrency {
    public static int Money { get => Singleton<UserPreferences>.instance.playerData.money; private set => Singleton<UserPreferences>.instance.playerData.money = value; }
    public static int Gems { get => Singleton<UserPreferences>.instance.playerData.gems; private set => Singleton<UserPreferences>.instance.playerData.gems = value; }

    public static bool HaveMoney(int value) {
        return Money >= value;
    }

    public static bool HaveGems(int value) {
        return Gems >= value;
    }

    public static void AddMoney(int value) {
        Money += value;
        OnMoneyValueChanged.Rise(Money);
    }

    public static void AddGems(int value) {
        Gems += value;
        OnGemsValueChanged.Rise(Gems);
    }

    public static bool ConsumeMoney(int value) {
        if (!HaveMoney(value)) {
            return false;
        }
        Money -= value;
        OnMoneyValueChanged.Rise(Money);
        return true;
    }

    public static bool ConsumeGems(int value) {
        if (!HaveGems(value)) {
            return false;
        }
        Gems -= value;
        OnGemsValueChanged.Rise(Gems);
        return true;
    }

    public static Observable.Subject<int> OnMoneyValueChanged = new Observable.Subject<int>();
    public static Observable.Subject<int> OnGemsValueChanged = new Observable.Subject<int>();
}
