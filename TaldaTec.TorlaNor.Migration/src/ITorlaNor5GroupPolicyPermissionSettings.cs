namespace TaldaTec.TorlaNor.Migration
{
    /// <summary>
    /// Permission settings of a group policy. TorlaNor 4 has none to migrate.
    /// </summary>
    public interface ITorlaNor5GroupPolicyPermissionSettings
    {
    }
}
