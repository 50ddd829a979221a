/*
 * Declares serializable enums of named choices for menu buttons, in-game buttons, stage
 * navigation, player mode, player and opponent click states, arrows and users.
 */
using UnityEngine;

    /// <summary>
    /// Members are numbered from 0 in declaration order, so inserting or reordering one changes the
    /// stored number of every later member in any serialized field.
    /// </summary>
    [System.Serializable]
    public enum Btn
    {
        SelectLevel,
        Play,
        Score,
        Setting,
        Credit,
        RateUs,
        MoreGames,
        MoreGamesGernal,
        play_sinple_player,
        play_double_player,
        select_gamemode,
        Back,

    }
    [System.Serializable]
    public enum GameButton
    {
        Mainmenu,
        Next_round,
        Pause,
        Resume,
        Replay,
    }
    [System.Serializable]
    public enum stageBtn
    {
        Play,
        next,
        Previous,
    }
    [System.Serializable]
    public enum Status
    {
            Single_player,
            Double_player,
    }
    [System.Serializable]
    public enum click_state_player
    {
        Default,
        Up,
        down,
    }

    [System.Serializable]
    public enum click_state_oppont
    {
        Default,
        Up,
        down,
    }
    /// <summary>
    /// Unlike the two enums above, one value names both the side and the direction.
    /// </summary>
    [System.Serializable]
    public enum click_state
    {
        PlayerUp,
        p_down,
        OpponentUp,
        op_down,
    }
    [System.Serializable]
    public enum Arrows
    {
        Next,
        Back,
    }
[System.Serializable]
public enum User
{
    first_user,
    seconds_user,
}
