using System.Collections.Generic;
using TaldaTec.TorlaNor.Config;

namespace TaldaTec.TorlaNor.Migration
{
    /// <summary>
    /// One entry of a TorlaNor 4 address book (addrbook.ini). The info parts exist from the start
    /// so the reader can fill their fields; addresses are created when a field needs one.
    /// </summary>
    public class TorlaNor4Contact : ITorlaNor5Contact
    {
        public TorlaNor4Contact()
        {
            HomeInfo = new TorlaNorHomeInfo();
            BusinessInfo = new TorlaNorBusinessInfo();
            PersonalInfo = new TorlaNorPersonalInfo();
            Categories = new List<string>();
        }

        public TorlaNorBusinessInfo BusinessInfo { get; set; }
        public List<string> Categories { get; set; }
        public TorlaNorHomeInfo HomeInfo { get; set; }
        public TorlaNorPersonalInfo PersonalInfo { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string FullName { get; set; }
        public string Email { get; set; }
    }
}
