using UnityEngine;

/// <summary>
/// The word store of WordsE under the name LevelTwoGenerator uses. That generator serves either
/// language, so these readers load the lists of the language in PlayerPrefs ("language" 1 Bangla,
/// 0 English).
/// </summary>
public class Words : WordsE
{
	public static new void readWordFormText()
	{
		if (PlayerPrefs.GetInt("language") == 1)
			readWordsUsingTextAssets();
		else if (PlayerPrefs.GetInt("language") == 0)
			readWordsUsingTextAssetsE();
	}

	public static new void readSplitWordFormText()
	{
		if (PlayerPrefs.GetInt("language") == 1)
			readSplitWordsUsingTextAssets();
		else if (PlayerPrefs.GetInt("language") == 0)
			readSplitWordsUsingTextAssetsE();
	}
}
