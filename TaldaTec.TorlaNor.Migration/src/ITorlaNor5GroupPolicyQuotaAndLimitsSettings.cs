namespace TaldaTec.TorlaNor.Migration
{
    /// <summary>
    /// Quota and limits of a group policy: the same six limits as a user's.
    /// </summary>
    public interface ITorlaNor5GroupPolicyQuotaAndLimitsSettings : ITorlaNor5UserQuotaAndLimitsSettings
    {
    }
}
