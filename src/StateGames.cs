/// <summary>
/// The states of a style5 round.
/// </summary>
public enum StateGames {
    playing,
    gameover
}
