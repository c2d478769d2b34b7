/*
 * Unlocks achievements through PlayGameServices once a score or share count reaches thresholds
 * held in GameManager, and keeps a local record of unlocks in PlayerPrefs. A score check picks its
 * thresholds by GameManager.style and asks CheckGetedAchievement whether each is already held. It
 * calls UnlookAchievement for the rest, and several of these also set the flag that
 * IsHideAdvertisement reads. When the service reports a successful unlock, the handler stores 1
 * under the reported id, and later checks read it back.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameAchievements : MonoBehaviour 
{

    /// <summary>
    /// While this is null, CheckGetedAchievement answers from the unlocks saved in PlayerPrefs alone.
    /// </summary>
    private static List<GPGAchievementMetadata> listAchievement;

    void Start () 
    {
	
	}
	
    void Update()
    {
	
	}

    void OnEnable()
    {
        // The success event is only recorded while this component is enabled. With no enabled
        // instance, unlocks still reach the service but nothing is written to PlayerPrefs.
        GPGManager.unlockAchievementSucceededEvent += unlockAchievementSucceededEvent;
    }

    void OnDisable()
    {
        GPGManager.unlockAchievementSucceededEvent -= unlockAchievementSucceededEvent;
    }

    public static void ShowAchivements()
    {
        PlayGameServices.showAchievements();
    }

    /// <summary>
    /// Each threshold is tested on its own, so one score can unlock several. For example, a style1
    /// score of 30 passes 2, 10 and 29 but not 99, giving up to three unlock calls. Styles other
    /// than style1 and style2 unlock nothing.
    /// </summary>
    public static void CheckAndUnlookAchivermentScore(int score)
    {
        if (GameManager.style == GameManager.Style.style1)
        {
            if (score >= GameManager.ACHIVEMENT_WELLCOME_GAME && !CheckGetedAchievement(Achievements.achievement_welcome_to_obvonix_game))
                UnlookAchievement(Achievements.achievement_welcome_to_obvonix_game);

            if (score >= GameManager.ACHIVEMENT_GOOD_GAME && !CheckGetedAchievement(Achievements.achievement_you_are_a_good_player))
                UnlookAchievement(Achievements.achievement_you_are_a_good_player);

            if (score >= GameManager.ACHIVEMENT_GREAT_GAME && !CheckGetedAchievement(Achievements.achievement_you_are_the_great_player))
                UnlookAchievement(Achievements.achievement_you_are_the_great_player);

            // In style1 only this top threshold also sets the hide-advertisement flag; in style2
            // every threshold sets it.
            if (score >= GameManager.ACHIVEMENT_BEST_GAME && !CheckGetedAchievement(Achievements.achievement_wow_you_are_the_best_players))
            {
                HideAdvertisement();
                UnlookAchievement(Achievements.achievement_wow_you_are_the_best_players);
            }
        }
        else if (GameManager.style == GameManager.Style.style2)
        {
            if (score >= GameManager.ACHIVEMENT_GRAVITY_WELCOME && !CheckGetedAchievement(Achievements.achievement_gravity_welcome))
            {
                HideAdvertisement();
                UnlookAchievement(Achievements.achievement_gravity_welcome);
            }


            if (score >= GameManager.ACHIVEMENT_GRAVITY_50 && !CheckGetedAchievement(Achievements.achievement_gravity_50))
            {
                HideAdvertisement();
                UnlookAchievement(Achievements.achievement_gravity_50);
            }


            if (score >= GameManager.ACHIVEMENT_GRAVITY_120 && !CheckGetedAchievement(Achievements.achievement_gravity_120))
            {
                HideAdvertisement();
                UnlookAchievement(Achievements.achievement_gravity_120);
            }


            if (score >= GameManager.ACHIVEMENT_GRAVITY_200 && !CheckGetedAchievement(Achievements.achievement_gravity_200))
            {
                HideAdvertisement();
                UnlookAchievement(Achievements.achievement_gravity_200);
            }


            if (score >= GameManager.ACHIVEMENT_GRAVITY_600 && !CheckGetedAchievement(Achievements.achievement_gravity_600))
            {
                HideAdvertisement();
                UnlookAchievement(Achievements.achievement_gravity_600);
            }
        }
    }

    public static void CheckAndUnlookAchivermentSocialNetwork(int times)
    {
        // There is no held-already check here, so every call with times of 99 or more repeats the
        // unlock and sets the flag again.
        if (times >= GameManager.ACHIVEMENT_FACEBOOK)
        {
            UnlookAchievement(Achievements.achievement_a_social_player);
            HideAdvertisement();
        }
    }

    /// <summary>
    /// Maps each listed enum value to one unlockAchievement call; any value not listed does
    /// nothing.
    /// </summary>
    public static void UnlookAchievement(Achievements achivement)
    {
        if (achivement == Achievements.achievement_welcome_to_obvonix_game)
            PlayGameServices.unlockAchievement("YOUR_ACHIEVEMENT_ID", true);

        else if (achivement == Achievements.achievement_you_are_a_good_player)
            PlayGameServices.unlockAchievement("YOUR_ACHIEVEMENT_ID", true);

        else if (achivement == Achievements.achievement_you_are_the_great_player)
            PlayGameServices.unlockAchievement("YOUR_ACHIEVEMENT_ID", true);

        else if (achivement == Achievements.achievement_wow_you_are_the_best_players)
            PlayGameServices.unlockAchievement("YOUR_ACHIEVEMENT_ID", true);

        else if (achivement == Achievements.achievement_a_social_player)
            PlayGameServices.unlockAchievement("YOUR_ACHIEVEMENT_ID", true);

        else if (achivement == Achievements.achievement_gravity_welcome)
            PlayGameServices.unlockAchievement("YOUR_ACHIEVEMENT_ID", true);

        else if (achivement == Achievements.achievement_gravity_50)
            PlayGameServices.unlockAchievement("YOUR_ACHIEVEMENT_ID", true);

        else if (achivement == Achievements.achievement_gravity_120)
            PlayGameServices.unlockAchievement("YOUR_ACHIEVEMENT_ID", true);

        else if (achivement == Achievements.achievement_gravity_200)
            PlayGameServices.unlockAchievement("YOUR_ACHIEVEMENT_ID", true);

        else if (achivement == Achievements.achievement_gravity_600)
            PlayGameServices.unlockAchievement("YOUR_ACHIEVEMENT_ID", true);
    }

    /// <summary>
    /// The id is stored whether or not newlyUnlocked is true; newlyUnlocked is only logged.
    /// </summary>
    void unlockAchievementSucceededEvent(string achievementId, bool newlyUnlocked)
    {
        Debug.Log("unlockAchievementSucceededEvent. achievementId: " + achievementId + ", newlyUnlocked: " + newlyUnlocked);
        UpdateAchievemets(achievementId);
    }

    void UpdateAchievemets(string achievementId)
    {
        // Once stored, this 1 makes CheckGetedAchievement(string) return true without consulting
        // listAchievement.
        PlayerPrefs.SetInt(achievementId, 1);
    }

    private static void HideAdvertisement()
    {
        PlayerPrefs.SetInt("HideAdvertisement", 1);
    }

    /// <summary>
    /// PlayerPrefs.GetInt returns 0 for a missing key, so this stays false until one of the two
    /// achievements is recorded or the flag has been set.
    /// </summary>
    public static bool IsHideAdvertisement()
    {
        return (CheckGetedAchievement(Achievements.achievement_wow_you_are_the_best_players)
            || CheckGetedAchievement(Achievements.achievement_a_social_player)
                || (1 == PlayerPrefs.GetInt("HideAdvertisement")));
    }

    /// <summary>
    /// Turns the enum value into a PlayerPrefs key and delegates to the string overload. Any
    /// unlisted value returns false.
    /// </summary>
    public static bool CheckGetedAchievement(Achievements achivement)
    {
        if (achivement == Achievements.achievement_welcome_to_obvonix_game)
            return CheckGetedAchievement("YOUR_ACHIEVEMENT_ID_WELCOME");

        else if (achivement == Achievements.achievement_you_are_a_good_player)
            return CheckGetedAchievement("YOUR_ACHIEVEMENT_ID_GOOD_PLAYER");

        else if (achivement == Achievements.achievement_you_are_the_great_player)
            return CheckGetedAchievement("YOUR_ACHIEVEMENT_ID_GREAT_PLAYER");

        else if (achivement == Achievements.achievement_wow_you_are_the_best_players)
            return CheckGetedAchievement("YOUR_ACHIEVEMENT_ID_BEST_PLAYER");

        else if (achivement == Achievements.achievement_a_social_player)
            return CheckGetedAchievement("YOUR_ACHIEVEMENT_ID_SOCIAL_PLAYER");

        else if (achivement == Achievements.achievement_gravity_welcome)
            return CheckGetedAchievement("YOUR_ACHIEVEMENT_ID_GRAVITY_WELCOME");

        else if (achivement == Achievements.achievement_gravity_50)
            return CheckGetedAchievement("YOUR_ACHIEVEMENT_ID_GRAVITY_50");

        else if (achivement == Achievements.achievement_gravity_120)
            return CheckGetedAchievement("YOUR_ACHIEVEMENT_ID_GRAVITY_120");

        else if (achivement == Achievements.achievement_gravity_200)
            return CheckGetedAchievement("YOUR_ACHIEVEMENT_ID_GRAVITY_200");

        else if (achivement == Achievements.achievement_gravity_600)
            return CheckGetedAchievement("YOUR_ACHIEVEMENT_ID_GRAVITY_600");

        return false;
    }

    /// <summary>
    /// Checks PlayerPrefs first. If that is not 1 and a list is loaded, it returns true only for a
    /// matching entry whose state is 0; otherwise it returns false.
    /// </summary>
    static bool CheckGetedAchievement(string achievementId)
    {
        if (1 == PlayerPrefs.GetInt(achievementId))
            return true;
        if (listAchievement != null)
        {            
            // Find returns the first entry with an equal id, or null when none matches.
            GPGAchievementMetadata achieveMent = listAchievement.Find(delegate(GPGAchievementMetadata x) { return (x.achievementId == achievementId); });

            if (achieveMent != null)
                return (0 == achieveMent.state);
        }
        return false;
    }

    void OnGUI()
    {
    }
}
