namespace TaldaTec.TorlaNor.Migration
{
    /// <summary>
    /// Permission settings of a domain. TorlaNor 4 has none to migrate.
    /// </summary>
    public interface ITorlaNor5DomainPermissionSettings
    {
    }
}
