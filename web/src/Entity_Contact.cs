/// <summary>
/// A contact of the domain contact lookup's result list (Session "sContactLookupResult").
/// </summary>
public class Entity_Contact
{
    public string Name { get; set; }
    public string Email { get; set; }
    public string Uid { get; set; }
}
