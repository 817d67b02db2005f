/// <summary>
/// Shared game enumerations: ad request progress, ad kind, UI screens, target kinds, tasks and turn
/// directions.
/// </summary>
public enum RequestState
{
    /// <summary>
    /// Values start at 1, so a default of zero matches no named state.
    /// </summary>
    Idle = 1,
    Requested = 2,
    Completed = 3,
    Failed = 4
}

public enum RequestedAdType
{
    InterstitialAd = 1,
    RewardedVideoAd = 2
}

public enum ScreenName
{
    PauseScreen,
    LevelCompleteScreen,
    LastLevelCompleteScreen,
    RateUsScreen,
    TimesUpScreen,
    GameOverScreen,
    TimeRewardedVideoScreen,
    BulletRewardedVideoScreen,
    VideoNotAvailableScreen,
    none
}

public enum TargetType
{
    Guard,
    Deer,
    none
}

public enum Task
{
    none,
    DrivingTask,
    PickingTask,
    DroppingTask
}

public enum TurnDirection
{
    Left,
    Right,
    none
}
