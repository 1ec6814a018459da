/// <summary>
/// The alphabets of level one. The Bangla letters are in the font's encoding, as all Bangla text in
/// the game.
/// </summary>
public class Letters {
	public static string[] vowels = { "A", "Av", "B", "C", "D", "E", "F", "G", "H", "I", "J" };
	public static string[] consonants = { "K", "L", "M", "N", "P", "Q", "R", "S", "U", "V", "W", "X", "Y", "Z", "_", "`", "a", "b", "c", "d", "e", "f", "g", "h", "i", "j", "k", "l", "m", "n" };

	public static string[] eVowels = { "A", "E", "I", "O", "U" };
	public static string[] eConsonants = { "B", "C", "D", "F", "G", "H", "J", "K", "L", "M", "N", "P", "Q", "R", "S", "T", "V", "W", "X", "Y", "Z" };
}
