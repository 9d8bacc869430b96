/*
 * An exception that stores a caller-supplied text and reports it through an overridden Message.
 */
using System;
using System.Web;

using Telerik.Web.UI;
using System.Security.Principal;
using Emergent.Exchange.WebControls.Administration.Import;
using LumenWorks.Framework.IO.Csv;

public class WebAdmin_Import_Exception : Exception {
    private string _Message;
    public WebAdmin_Import_Exception(string _MessageIn) {
        _Message = _MessageIn;
    }
    /// <summary>
    /// The constructor never passes the text to the base class, so this override is what makes
    /// Message return it.
    /// </summary>
    public override string Message {
        get {
            return _Message;
        }
    }
}
