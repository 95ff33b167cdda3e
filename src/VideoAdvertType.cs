/// <summary>
/// Video advert kinds, named for what each offers: coins, a ruby or a continue.
/// </summary>
public enum VideoAdvertType {
    FREE_COINS,
    FREE_RUBY,
    FREE_CONTINUE
}
