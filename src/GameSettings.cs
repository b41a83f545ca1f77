namespace TGF.GameBackend
{
    /// <summary>
    /// Game-wide settings. LevelOfDifficulty scales how fast Gra's row timer runs; 1 is normal.
    /// </summary>
    public class GameSettings
    {
        public static readonly GameSettings Instance = new GameSettings();

        public float LevelOfDifficulty = 1;
    }
}
