using System.Collections.Generic;
using TaldaTec.TorlaNor.Config;

namespace TaldaTec.TorlaNor.Migration
{
    /// <summary>
    /// The interface for reading a contact
    /// for the migration process.
    /// </summary>
    public interface ITorlaNor5Contact
    {
	        /// <summary>
	        /// The business, home and personal details are grouped into objects here, while
	        /// ITorlaNor5UserDetails flattens them into single strings.
	        /// </summary>
	        TorlaNorBusinessInfo BusinessInfo { get;} // business
        
            List<string> Categories { get;}
            
	        TorlaNorHomeInfo HomeInfo { get;} // home
       
  
	        TorlaNorPersonalInfo PersonalInfo { get;}
       
            string FirstName { get;}

            string LastName { get;}

            string FullName { get;}

            string Email { get;}
    }
}
