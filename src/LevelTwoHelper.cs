using UnityEngine;

/// <summary>
/// This script is needed to assisst LevelTwoGenerator as this script collects all words from the text documents and 10 words are selected from it at a go
/// </summary>
public class LevelTwoHelper : MonoBehaviour
{
    /// <summary>
    /// Must be set before LevelTwoGenerator.Awake calls generatorHelper, because this helper calls
    /// back into it.
    /// </summary>
    public LevelTwoGenerator generator;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// Runs from LevelTwoGenerator.Awake, before any word is picked. It loads both word tables,
    /// then fills the generator's lists for the stored sub-level.
    /// </summary>
    public void generatorHelper()
    {
        Words.readWordFormText(); //collect the words from the word document and stores themin an array of strings
        Words.readSplitWordFormText(); //collect the split words from the document

        int subLevel = 0;
        // Each language keeps its own sub-level counter in PlayerPrefs. A missing key reads as 0
        // and leaves subLevel at 0.
        if (PlayerPrefs.GetInt("language") == 1)
        { 
         subLevel = PlayerPrefs.GetInt("levelTwoSubHelper");
        }
        else if(PlayerPrefs.GetInt("language") == 0)
        {
            subLevel = PlayerPrefs.GetInt("levelTwoSubHelperE");
        }
        // Sub-level 3 selects entries 20 to 29.
        generator.collectAllWordsNew(subLevel); //based on the level number [( 10 x (subLevel - 1) + 0 to 10) because 10 words are collected per sub level]
    }

}
