public partial class WebMail_ContactList : PageBase
{
}
