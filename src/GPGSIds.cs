/// <summary>
/// Class for storing constants that represent GPGS achievement and leaderboard identifiers
/// </summary>
public static class GPGSIds
{
    // Copy the appropriate constants from here and paste them into the Constants class.
    // Then replace the empty string assigned to each constant with the corresponding ID strings
    public const string leaderboard_leveltwo = "LEADERBOARD_ID_PLACEHOLDER";
}
