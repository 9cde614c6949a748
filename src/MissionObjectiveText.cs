/*
 * Shows the description of the selected mission in a UI Text on the same GameObject, in Chinese
 * when the localization manager reports "zh" and in English otherwise. Every frame, Update reads
 * the language and the integer stored under the PlayerPrefs key "MissionSelected", then writes the
 * matching string from one of two parallel 30-case switches. Nothing is cached, so a changed
 * language or selection shows on the next frame, and the Text component is looked up again on each
 * write. Both switches map the same indices 0–29, so adding or renumbering a mission means editing
 * both.
 */
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// The GameObject must carry a UnityEngine.UI.Text, because every case calls
/// GetComponent&lt;Text&gt;() and assigns to its text inside Update.
/// </summary>
public class MissionObjectiveText : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // This is an exact, case-sensitive match against "zh", so a value such as "ZH" or "zh-CN",
        // or a null language, falls through to the English branch.
        if(LocalizationManager.GetInstance.language == "zh")
        {
            // PlayerPrefs.GetInt returns 0 when the key was never saved, so an unset selection
            // displays the first entry; the key is read fresh on every frame.
            switch(PlayerPrefs.GetInt("MissionSelected"))
            {
                // Each case here has a counterpart with the same index in the English switch, and
                // the two must be kept in step.
                case 0:
                    // Every string in this branch is padded with one leading and one trailing
                    // space, unlike its English counterpart, which changes the width and alignment
                    // of the Text.
                    GetComponent<Text>().text = " 训练-起降 ";
                    break;
                case 1:
                    GetComponent<Text>().text = " 训练-小心起降 ";
                    break;
                case 2:
                    GetComponent<Text>().text = " 培训-收集所有红环并降落到另一个机场 ";
                    break;
                case 3:
                    GetComponent<Text>().text = " 第一次正式飞行-你现在有乘客了。小心地把他们带到另一个岛上 ";
                    break;
                case 4:
                    GetComponent<Text>().text = " 营救任务-营救船上的人 ";
                    break;
                case 5:
                    GetComponent<Text>().text = " 收集所有的红戒指，回到岛上完成你作为飞行员的第一次远足 ";
                    break;
                case 6:
                    GetComponent<Text>().text = " 营救任务-收集所有红环并营救船上的人 ";
                    break;
                case 7:
                    GetComponent<Text>().text = " 救援任务-在90秒内营救船上的人 ";
                    break;
                case 8:
                    GetComponent<Text>().text = " 通过所有检查点，在150秒内到达目的地 ";
                    break;
                case 9:
                    GetComponent<Text>().text = " 通过所有检查站，在120秒内营救溺水者 ";
                    break;
                case 10:
                    GetComponent<Text>().text = " 在120秒内把乘客送到另一个岛上 ";
                    break;
                case 11:
                    GetComponent<Text>().text = " 救援任务-收集所有红环并在100秒内营救船上的人 ";
                    break;
                case 12:
                    GetComponent<Text>().text = " 通过所有检查点，在100秒内到达目的地 ";
                    break;
                case 13:
                    GetComponent<Text>().text = " 通过所有检查站，在100秒内营救溺水者 ";
                    break;
                case 14:
                    GetComponent<Text>().text = " 通过所有检查点，在90秒内到达目的地 ";
                    break;
                case 15:
                    GetComponent<Text>().text = " 通过所有检查站，在90秒内营救溺水者 ";
                    break;
                case 16:
                    GetComponent<Text>().text = " 通过所有检查点，在90秒内到达目的地 ";
                    break;
                case 17:
                    GetComponent<Text>().text = " 通过所有检查站，在90秒内营救溺水者 ";
                    break;
                case 18:
                    GetComponent<Text>().text = " 通过所有检查站，在90秒内营救船上的人 ";
                    break;
                case 19:
                    GetComponent<Text>().text = " 通过所有检查点，在90秒内到达目的地 ";
                    break;
                case 20:
                    GetComponent<Text>().text = " 通过所有检查站，在75秒内营救溺水者 ";
                    break;
                case 21:
                    GetComponent<Text>().text = " 在75秒内把乘客送到另一个岛上 ";
                    break;
                case 22:
                    GetComponent<Text>().text = " 救援任务-收集所有红环，并在75秒内营救船上的男子 ";
                    break;
                case 23:
                    GetComponent<Text>().text = " 通过所有检查点，在75秒内到达目的地 ";
                    break;
                case 24:
                    GetComponent<Text>().text = " 通过所有检查站，在75秒内营救溺水者 ";
                    break;
                case 25:
                    GetComponent<Text>().text = " 通过所有检查点，在75秒内到达目的地 ";
                    break;
                case 26:
                    GetComponent<Text>().text = " 通过所有检查站，在60秒内营救溺水者 ";
                    break;
                case 27:
                    GetComponent<Text>().text = " 通过所有检查点，在75秒内到达目的地 ";
                    break;
                case 28:
                    GetComponent<Text>().text = " 通过所有检查站，在60秒内营救溺水者 ";
                    break;
                // This is the last mapped index; any value above 29 or below 0 matches no case, so
                // the Text keeps whatever it showed before, such as its Inspector default.
                case 29:
                    GetComponent<Text>().text = " 通过所有检查站，在55秒内营救溺水者 ";
                    break;
            }
        }
        else
        {
            // This is the fallback for every language other than "zh"; it repeats the lookup with
            // the same key, so both branches agree on which index is selected.
            switch (PlayerPrefs.GetInt("MissionSelected"))
            {
                case 0:
                    // Indices 0–2 are training entries; every entry from index 7 onward names a
                    // time limit, which here is only display text and is not enforced by this
                    // class.
                    GetComponent<Text>().text = "Training - Take off and landing";
                    break;
                case 1:
                    GetComponent<Text>().text = "Training - Take off and land carefully";
                    break;
                case 2:
                    GetComponent<Text>().text = "Training - Collect all red rings and land on the other airport";
                    break;
                case 3:
                    GetComponent<Text>().text = "First official flight - You now have passengers. carefully take them to the other island";
                    break;
                case 4:
                    GetComponent<Text>().text = "Rescue mission - Rescue the man on a boat";
                    break;
                case 5:
                    GetComponent<Text>().text = "Collect all red rings and go back to the island to complete your first outing as a pilot";
                    break;
                case 6:
                    GetComponent<Text>().text = "Rescue mission - Collect all red rings and rescue the man on a boat";
                    break;
                case 7:
                    GetComponent<Text>().text = "Rescue mission - Rescue the man on a boat in 90 seconds";
                    break;
                case 8:
                    // For example, a stored value of 8 reaches this case and shows the 150-second
                    // text, the longest limit in the list; later limits mostly step down through
                    // 120, 100, 90 and 75, with 60 at 26 and 28, a return to 75 at 27, and 55 at
                    // 29.
                    GetComponent<Text>().text = "Go through all the checkpoints to reach your destination in 150 seconds";
                    break;
                case 9:
                    GetComponent<Text>().text = "Go through all the checkpoints and rescue the drowning man in 120 seconds";
                    break;
                case 10:
                    GetComponent<Text>().text = "Take the passengers to the other island in 120 seconds";
                    break;
                case 11:
                    GetComponent<Text>().text = "Rescue mission - Collect all red rings and rescue the man on a boat in 100 seconds";
                    break;
                case 12:
                    GetComponent<Text>().text = "Go through all the checkpoints to reach your destination in 100 seconds";
                    break;
                case 13:
                    GetComponent<Text>().text = "Go through all the checkpoints and rescue the drowning man in 100 seconds";
                    break;
                case 14:
                    // Indices 14, 16 and 19 share this exact text, as do 15 and 17, so the shown
                    // text alone cannot tell those selections apart.
                    GetComponent<Text>().text = "Go through all the checkpoints to reach your destination in 90 seconds";
                    break;
                case 15:
                    GetComponent<Text>().text = "Go through all the checkpoints and rescue the drowning man in 90 seconds";
                    break;
                case 16:
                    GetComponent<Text>().text = "Go through all the checkpoints to reach your destination in 90 seconds";
                    break;
                case 17:
                    GetComponent<Text>().text = "Go through all the checkpoints and rescue the drowning man in 90 seconds";
                    break;
                case 18:
                    // Index 18 is the only 90-second entry about a man on a boat rather than a
                    // drowning man or a destination.
                    GetComponent<Text>().text = "Go through all the checkpoints and rescue the man on boat in 90 seconds";
                    break;
                case 19:
                    GetComponent<Text>().text = "Go through all the checkpoints to reach your destination in 90 seconds";
                    break;
                case 20:
                    GetComponent<Text>().text = "Go through all the checkpoints and rescue the drowning man in 75 seconds";
                    break;
                case 21:
                    GetComponent<Text>().text = "Take the passengers to the other island in 75 seconds";
                    break;
                case 22:
                    GetComponent<Text>().text = "Rescue mission - Collect all red rings and rescue the man on a boat in 75 seconds";
                    break;
                case 23:
                    // This text repeats at indices 25 and 27, and the 60-second drowning text at
                    // 26 repeats at 28.
                    GetComponent<Text>().text = "Go through all the checkpoints to reach your destination in 75 seconds";
                    break;
                case 24:
                    GetComponent<Text>().text = "Go through all the checkpoints and rescue the drowning man in 75 seconds";
                    break;
                case 25:
                    GetComponent<Text>().text = "Go through all the checkpoints to reach your destination in 75 seconds";
                    break;
                case 26:
                    GetComponent<Text>().text = "Go through all the checkpoints and rescue the drowning man in 60 seconds";
                    break;
                case 27:
                    GetComponent<Text>().text = "Go through all the checkpoints to reach your destination in 75 seconds";
                    break;
                case 28:
                    GetComponent<Text>().text = "Go through all the checkpoints and rescue the drowning man in 60 seconds";
                    break;
                case 29:
                    // Index 29 ends the mapping; an out-of-range value leaves the English text
                    // untouched, just as in the zh branch.
                    GetComponent<Text>().text = "Go through all the checkpoints and rescue the drowning man in 55 seconds";
                    break;
            }
        }
    }
}
