using UnityEngine;

public class LevelTwoHelperE : MonoBehaviour
{
    public LevelTwoGeneratorE generator;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }


    /// <summary>
    /// Loads both resource lists and then fills the generator for the sub-level stored in
    /// PlayerPrefs.
    /// </summary>
    public void generatorHelper()
    {
        WordsE.readWordFormText();
        WordsE.readSplitWordFormText();
        // The stored sub-level starts at 1. Zero would give a negative start index for the
        // ten-word slice.
        int subLevel = PlayerPrefs.GetInt("levelTwoSubHelperE");
        generator.collectAllWordsNew(subLevel);
    }
}
