public partial class WebAdmin_Setting_Webmail : BasePage
{
}
