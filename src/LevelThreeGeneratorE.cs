/// <summary>
/// The word-meaning level with English bubbles: the Bangla side of a pair is the word to find.
/// </summary>
public class LevelThreeGeneratorE : LevelThreeGenerator {
	protected override string wordToFind(engToBan.word pair){
		return pair.ban;
	}
}
