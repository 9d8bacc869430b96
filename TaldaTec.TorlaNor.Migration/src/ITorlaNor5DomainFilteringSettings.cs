namespace TaldaTec.TorlaNor.Migration
{
    /// <summary>
    /// Attachment and domain filter words applied to a whole domain.
    /// </summary>
    public interface ITorlaNor5DomainFilteringSettings : ITorlaNor5GroupPolicyFilteringSettings
    {
    }
}
