/*
 * On click, copies one level's settings into static fields of LanguageDataConnector and then loads
 * the scene named levelName. Classic, Arcade and Chan first copy every LevelParams value from this
 * GameObject through SetDefault and then set their mode flags. Story stores only the scene name
 * and clears isArcade.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadLevelByName : MonoBehaviour {

    /// <summary>
    /// The cast stores these as integers (Default 0, Classic 1, Arcade 2, Story 3, Chan 4), so
    /// reordering members changes the stored levelType.
    /// </summary>
    public enum LevelState {Default, Classic, Arcade, Story, Chan}

    public string levelName;
    public LevelState levelType;

    private void OnClick() {
        SetLevelParams();
        // SetLevelParams runs first so the static values are already set when the new scene reads
        // them.
        SceneManager.LoadScene(levelName);
    }

    private void SetLevelParams() {
        LanguageDataConnector.levelType = (int)levelType;

        // Default matches no case, so only levelType is written and every other static value keeps
        // what an earlier load left.
        switch(levelType) {
            case LevelState.Classic:
                // Needs a LevelParams component on this same GameObject.
                SetDefault(gameObject.GetComponent<LevelParams>());
                SetClassic();
                break;

            case LevelState.Arcade:
                SetDefault(gameObject.GetComponent<LevelParams>());
                SetArcade();
                break;

            case LevelState.Chan:
                SetDefault(gameObject.GetComponent<LevelParams>());
                SetChan();
                break;

            // Story skips SetDefault and does not write bombEnds, so those values remain from any
            // previous load.
            case LevelState.Story:
                SetStory();
                break;
        }
    }

    private void SetDefault(LevelParams levelParams) {
        LanguageDataConnector.spawnRate = levelParams.spawnRate;
        LanguageDataConnector.bombOn = levelParams.isBombOn;
        LanguageDataConnector.chestOn = levelParams.isChestOn;
        LanguageDataConnector.fruits = levelParams.getFruits();
        LanguageDataConnector.levelCoins = levelParams.levelCoins;
        LanguageDataConnector.starCoins = levelParams.starCoins;
        LanguageDataConnector.timerOn = true;
        LanguageDataConnector.timerMode = levelParams.time;
        LanguageDataConnector.storyMode = false;
        LanguageDataConnector.minFruits = levelParams.minSpawn;
        LanguageDataConnector.maxFruits = levelParams.maxSpawn;
        LanguageDataConnector.oneStar = levelParams.oneStar;
        LanguageDataConnector.twoStars = levelParams.twoStars;
        LanguageDataConnector.threeStars = levelParams.threeStars;
        LanguageDataConnector.powerMod = levelParams.powerMod;
        LanguageDataConnector.xPower = levelParams.xPower;
    }

    private void SetClassic() { 
        LanguageDataConnector.bombEnds = false;
        LanguageDataConnector.isArcade = false;
    }

    private void SetArcade() {
        LanguageDataConnector.bombEnds = false;
        LanguageDataConnector.isArcade = true;
    }

    /// <summary>
    /// Writes the same flags as Classic; the two modes differ here only by levelType.
    /// </summary>
    private void SetChan() {
        LanguageDataConnector.bombEnds = false;
        LanguageDataConnector.isArcade = false;
    }

    private void SetStory() {
        LanguageDataConnector.loadLevelName = levelName;
        LanguageDataConnector.isArcade = false;
    }

}
