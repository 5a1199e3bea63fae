using static Enums;
using UnityEngine;

/// <summary>
/// The handlers of the older button types that PressedButton still names.
/// </summary>
public partial class ButtonManager
{
    #region OLDER BUTTONS

    /// <summary>
    /// Shows the ranking screen to a player signed in to Game Center. Otherwise the login runs
    /// first, and a failed login is told in a popup.
    /// </summary>
    private void Ranking()
    {
        SoundPlayer.Instance.PlaySound(SoundEffects.Click);

        if (Social.localUser.authenticated)
        {
            MainManager.Instance.AddLayer(Enums.Layer.Score);
        }
        else
        {
            Social.localUser.Authenticate((success) =>
                {
                    if (success)
                    {
                        MainManager.Instance.AddLayer(Enums.Layer.Score);
                    }
                    else
                    {
                        MainManager.Instance.AddModalPopupWithYes(MainManager.Instance.RemoveTopLayer,
                                                                  Strings.MESSAGE_CANT_LOGIN);
                    }
                });
        }
    }

    private void ResetTutorial()
    {
        Settings_ResetTutorial();
    }

    private void Skip()
    {
        Challenge_Skip();
    }

    /// <summary>
    /// Skips for coins the first mission of the current set that is not done yet, through that
    /// mission's own skip handler. With all three done, the third one's handler says so.
    /// </summary>
    private void Challenge_Skip()
    {
        var missionManager = MissionManager.Instance;
        var missionFirst = StorageManager.Instance.GetMissionsLevel() * 3;

        if (missionManager.missionsStatus[missionFirst] < MissionManager.MISSIONS[missionFirst].Total)
        {
            Mission_Skip1();
        }
        else if (missionManager.missionsStatus[missionFirst + 1] < MissionManager.MISSIONS[missionFirst + 1].Total)
        {
            Mission_Skip2();
        }
        else
        {
            Mission_Skip3();
        }
    }

    /// <summary>
    /// Closes the mission completed popups at once instead of waiting for them to slide away.
    /// </summary>
    private void ChallengeCompleted_Skip()
    {
        SoundPlayer.Instance.PlaySound(SoundEffects.Click);

        var list = FindSceneObjectsOfType(typeof (MissionsPopup));

        foreach (MissionsPopup item in list)
        {
            Destroy(item.gameObject);
        }
    }

    /// <summary>
    /// A store row opens and closes itself through its ButtonStoreItem; this type names no row.
    /// </summary>
    private void StoreItem()
    {
    }

    /// <summary>
    /// PopupTwitter holds no behaviour and MainManager has no layer for it.
    /// </summary>
    private void Twitter()
    {
    }

    private void Test()
    {
    }

    #endregion
}
