/// <summary>
/// The player's level, gold, rubies and experience. hasExperienced is the experience that the next
/// level needs.
/// </summary>
public class GameManager : Singleton<GameManager>
{
    public int level;

    public int gold;

    public int ruby;

    public int experience;

    public int hasExperienced;

    /// <summary>
    /// Raises the level while the experience reaches what the next level needs, and grants each
    /// level's reward.
    /// </summary>
    public void CheckLevel()
    {
        while (this.experience >= this.hasExperienced)
        {
            this.experience -= this.hasExperienced;
            this.level++;
            this.hasExperienced = 100 * this.level;
            Singleton<RewardManager>.Instance.RewardGame(this.level);
        }
    }

    /// <summary>
    /// A new player's setup: level 0's reward records the start time and checks the level, so the
    /// player reaches level 1 and its reward.
    /// </summary>
    public void TheFirstInGame()
    {
        Singleton<RewardManager>.Instance.RewardGame(0);
    }
}
