/// <summary>
/// Holds the string IDs for achievements and one leaderboard as compile-time constants, so callers
/// can name a platform entry by symbol instead of by a literal. The names follow the achievement
/// text, such as unlocking a character, collecting a coin total or surviving a hazard, and the
/// leaderboard entry is the only one not prefixed achievement_. The entries are not grouped or
/// ordered, so coin milestones and unlocks are interleaved. Because C# const values are copied into
/// each caller when it is compiled, changing a value here means rebuilding every assembly that
/// reads it.
/// </summary>
public static class Constant  {
    public const string achievement_unlocked_flash_speed = "ACHIEVEMENT_ID_UNLOCKED_FLASH_SPEED";
    public const string achievement_unlocked_rock = "ACHIEVEMENT_ID_UNLOCKED_ROCK";
    public const string achievement_unlocked_black_lady = "ACHIEVEMENT_ID_UNLOCKED_BLACK_LADY";
    public const string achievement_unlocked_spidy = "ACHIEVEMENT_ID_UNLOCKED_SPIDY";
    public const string achievement_survived_zigzag_laser_beams = "ACHIEVEMENT_ID_SURVIVED_ZIGZAG_LASER_BEAMS";
    public const string achievement_unlocked_dr_green = "ACHIEVEMENT_ID_UNLOCKED_DR_GREEN";
    public const string achievement_unlocked_captain = "ACHIEVEMENT_ID_UNLOCKED_CAPTAIN";
    public const string achievement_unlocked_super_ball = "ACHIEVEMENT_ID_UNLOCKED_SUPER_BALL";
    public const string achievement_collected_750_coins = "ACHIEVEMENT_ID_COLLECTED_750_COINS";
    public const string achievement_survived_tactical_blade_combo = "ACHIEVEMENT_ID_SURVIVED_TACTICAL_BLADE_COMBO";
    public const string achievement_survived_demolition_compressor_attack = "ACHIEVEMENT_ID_SURVIVED_DEMOLITION_COMPRESSOR_ATTACK";
    public const string achievement_unlocked_dark_knight = "ACHIEVEMENT_ID_UNLOCKED_DARK_KNIGHT";
    public const string achievement_unlocked_trickster = "ACHIEVEMENT_ID_UNLOCKED_TRICKSTER";
    public const string leaderboard_mysteryfactory_leaderboard = "LEADERBOARD_ID_MYSTERYFACTORY";
    public const string achievement_unlocked_wolfy = "ACHIEVEMENT_ID_UNLOCKED_WOLFY";
    public const string achievement_unlocked_iron_force = "ACHIEVEMENT_ID_UNLOCKED_IRON_FORCE";
    public const string achievement_collected_500_coins = "ACHIEVEMENT_ID_COLLECTED_500_COINS";
    public const string achievement_survived_rapid_fire_sprays = "ACHIEVEMENT_ID_SURVIVED_RAPID_FIRE_SPRAYS";
    public const string achievement_unlocked_the_magnet = "ACHIEVEMENT_ID_UNLOCKED_THE_MAGNET";
    public const string achievement_unlocked_hammer = "ACHIEVEMENT_ID_UNLOCKED_HAMMER";
    public const string achievement_collected_100_coins = "ACHIEVEMENT_ID_COLLECTED_100_COINS";
    public const string achievement_collected_1000_coins = "ACHIEVEMENT_ID_COLLECTED_1000_COINS";
}
