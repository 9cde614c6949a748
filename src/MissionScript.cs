/*
 * Picks the mission objective shown in objectiveText from the loaded scene's name, once, when the
 * scene starts. Start reads LocalizationManager's current language and runs one of two switch
 * blocks: Chinese for "zh" and English for any other value. Both map the same scene names to
 * objectives with the same time limits. A scene name with no case, including Level20, gets the
 * default objective of reaching the destination through all checkpoints in 90 seconds. Because the
 * text is set only in Start, a language changed with setLang while the scene runs shows only on
 * the next load.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sets the objective line from the scene name and the LocalizationManager language.
/// </summary>
public class MissionScript : MonoBehaviour
{
    /// <summary>
    /// Must be assigned in the inspector; if it is null, the first assignment in Start throws
    /// NullReferenceException.
    /// </summary>
    public Text objectiveText;

    // Use this for initialization
    void Start()
    {

        // Matching is exact and case sensitive, so a scene saved as "level5" or "Level05" falls to
        // the default objective. For example, "Level12" with language "en" selects the
        // rescue-with-rings objective at 100 seconds.
        string s = Application.loadedLevelName;

        // Reads the saved LocalizationManager language, so this text follows a language chosen by
        // setLang.
        if (LocalizationManager.GetInstance.language == "zh")
        {
            // Each Chinese string has one space of padding on both sides; the English strings have
            // none.
            switch (s)
            {
                // Levels 1 and 2 are training flights with no time limit in the text.
                case "Level1":
                    objectiveText.text = " 训练-起降 ";
                    break;
                case "Level2":
                    objectiveText.text = " 训练-小心起降 ";
                    break;
                // Red-ring objectives pair with RingScript, which counts GameplayControl.rings
                // down, and BoatScript, which clears a boat level only once that count is zero.
                case "Level3":
                    objectiveText.text = " 培训-收集所有红环并降落到另一个机场 ";
                    break;
                case "Level4":
                    objectiveText.text = " 第一次正式飞行-你现在有乘客了。小心地把他们带到另一个岛上 ";
                    break;
                case "Level5":
                    objectiveText.text = " 营救任务-营救船上的人 ";
                    break;
                case "Level6":
                    objectiveText.text = " 收集所有的红戒指，回到岛上完成你作为飞行员的第一次远足 ";
                    break;
                case "Level7":
                    objectiveText.text = " 营救任务-收集所有红环并营救船上的人 ";
                    break;
                // Level8 is the first objective with a time limit, 90 seconds. From Level9 the
                // limits step down from 150 through 120, 100, 90 and 75 to 55 at Level30.
                case "Level8":
                    objectiveText.text = " 救援任务-在90秒内营救船上的人 ";
                    break;
                // Most later levels repeat two checkpoint objectives, reaching the destination or
                // rescuing the drowning man, with only the limit changing.
                case "Level9":
                    objectiveText.text = " 通过所有检查点，在150秒内到达目的地 ";
                    break;
                case "Level10":
                    objectiveText.text = " 通过所有检查站，在120秒内营救溺水者 ";
                    break;
                // Level11 and Level22 are the passenger runs with a limit, 120 and 75 seconds.
                case "Level11":
                    objectiveText.text = " 在120秒内把乘客送到另一个岛上 ";
                    break;
                case "Level12":
                    objectiveText.text = " 救援任务-收集所有红环并在100秒内营救船上的人 ";
                    break;
                case "Level13":
                    objectiveText.text = " 通过所有检查点，在100秒内到达目的地 ";
                    break;
                case "Level14":
                    objectiveText.text = " 通过所有检查站，在100秒内营救溺水者 ";
                    break;
                case "Level15":
                    objectiveText.text = " 通过所有检查点，在90秒内到达目的地 ";
                    break;
                case "Level16":
                    objectiveText.text = " 通过所有检查站，在90秒内营救溺水者 ";
                    break;
                case "Level17":
                    objectiveText.text = " 通过所有检查点，在90秒内到达目的地 ";
                    break;
                case "Level18":
                    objectiveText.text = " 通过所有检查站，在90秒内营救溺水者 ";
                    break;
                case "Level19":
                    objectiveText.text = " 通过所有检查站，在90秒内营救船上的人 ";
                    break;
                // There is no Level20 case, so a scene named Level20 reaches default.
                case "Level21":
                    objectiveText.text = " 通过所有检查站，在75秒内营救溺水者 ";
                    break;
                case "Level22":
                    objectiveText.text = " 在75秒内把乘客送到另一个岛上 ";
                    break;
                case "Level23":
                    objectiveText.text = " 救援任务-收集所有红环，并在75秒内营救船上的男子 ";
                    break;
                case "Level24":
                    objectiveText.text = " 通过所有检查点，在75秒内到达目的地 ";
                    break;
                case "Level25":
                    objectiveText.text = " 通过所有检查站，在75秒内营救溺水者 ";
                    break;
                case "Level26":
                    objectiveText.text = " 通过所有检查点，在75秒内到达目的地 ";
                    break;
                case "Level27":
                    objectiveText.text = " 通过所有检查站，在60秒内营救溺水者 ";
                    break;
                // Level28 returns to a 75-second limit between the 60-second Level27 and Level29.
                case "Level28":
                    objectiveText.text = " 通过所有检查点，在75秒内到达目的地 ";
                    break;
                case "Level29":
                    objectiveText.text = " 通过所有检查站，在60秒内营救溺水者 ";
                    break;

                // Level30 has the shortest limit in the table, 55 seconds.
                case "Level30":
                    objectiveText.text = " 通过所有检查站，在55秒内营救溺水者 ";
                    break;
                // Uses the same text as Level15 and Level17.
                default:
                    objectiveText.text = " 通过所有检查点，在90秒内到达目的地 ";
                    break;

            }
        }
        else
        {
            // Any language other than "zh" lands here, matching GetValue's fallback to the English
            // table.
            switch (s)
            {
                // These cases mirror the Chinese block one for one, so adding or renaming a level
                // means editing both switches.
                case "Level1":
                    objectiveText.text = "Training - Take off and landing";
                    break;
                case "Level2":
                    objectiveText.text = "Training - Take off and land carefully";
                    break;
                case "Level3":
                    objectiveText.text = "Training - Collect all red rings and land on the other airport";
                    break;
                case "Level4":
                    objectiveText.text = "First official flight - You now have passengers. carefully take them to the other island";
                    break;
                case "Level5":
                    objectiveText.text = "Rescue mission - Rescue the man on a boat";
                    break;
                case "Level6":
                    objectiveText.text = "Collect all red rings and go back to the island to complete your first outing as a pilot";
                    break;
                case "Level7":
                    objectiveText.text = "Rescue mission - Collect all red rings and rescue the man on a boat";
                    break;
                case "Level8":
                    // Each time limit in this block equals the one in the matching Chinese case.
                    objectiveText.text = "Rescue mission - Rescue the man on a boat in 90 seconds";
                    break;
                case "Level9":
                    objectiveText.text = "Go through all the checkpoints to reach your destination in 150 seconds";
                    break;
                case "Level10":
                    objectiveText.text = "Go through all the checkpoints and rescue the drowning man in 120 seconds";
                    break;
                case "Level11":
                    objectiveText.text = "Take the passengers to the other island in 120 seconds";
                    break;
                case "Level12":
                    objectiveText.text = "Rescue mission - Collect all red rings and rescue the man on a boat in 100 seconds";
                    break;
                case "Level13":
                    objectiveText.text = "Go through all the checkpoints to reach your destination in 100 seconds";
                    break;
                case "Level14":
                    objectiveText.text = "Go through all the checkpoints and rescue the drowning man in 100 seconds";
                    break;
                case "Level15":
                    objectiveText.text = "Go through all the checkpoints to reach your destination in 90 seconds";
                    break;
                case "Level16":
                    objectiveText.text = "Go through all the checkpoints and rescue the drowning man in 90 seconds";
                    break;
                case "Level17":
                    objectiveText.text = "Go through all the checkpoints to reach your destination in 90 seconds";
                    break;
                case "Level18":
                    objectiveText.text = "Go through all the checkpoints and rescue the drowning man in 90 seconds";
                    break;
                case "Level19":
                    objectiveText.text = "Go through all the checkpoints and rescue the man on boat in 90 seconds";
                    break;
                // Level19 is followed directly by Level21 here too.
                case "Level21":
                    objectiveText.text = "Go through all the checkpoints and rescue the drowning man in 75 seconds";
                    break;
                case "Level22":
                    objectiveText.text = "Take the passengers to the other island in 75 seconds";
                    break;
                case "Level23":
                    objectiveText.text = "Rescue mission - Collect all red rings and rescue the man on a boat in 75 seconds";
                    break;
                case "Level24":
                    objectiveText.text = "Go through all the checkpoints to reach your destination in 75 seconds";
                    break;
                case "Level25":
                    objectiveText.text = "Go through all the checkpoints and rescue the drowning man in 75 seconds";
                    break;
                case "Level26":
                    objectiveText.text = "Go through all the checkpoints to reach your destination in 75 seconds";
                    break;
                case "Level27":
                    objectiveText.text = "Go through all the checkpoints and rescue the drowning man in 60 seconds";
                    break;
                case "Level28":
                    objectiveText.text = "Go through all the checkpoints to reach your destination in 75 seconds";
                    break;
                case "Level29":
                    objectiveText.text = "Go through all the checkpoints and rescue the drowning man in 60 seconds";
                    break;

                case "Level30":
                    objectiveText.text = "Go through all the checkpoints and rescue the drowning man in 55 seconds";
                    break;
                // Same fallback as the Chinese default: checkpoints and destination in 90 seconds.
                default:
                    objectiveText.text = "Go through all the checkpoints to reach your destination in 90 seconds";
                    break;

            }
        }
    }
}
