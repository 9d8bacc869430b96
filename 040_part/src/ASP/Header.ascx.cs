namespace ASP {

    /// <summary>
    /// Control class of ~/Control/Header.ascx, as the page classes name it.
    /// </summary>
    public class control_header_ascx : global::Control_Header {

        public control_header_ascx() {
            this.AppRelativeVirtualPath = "~/Control/Header.ascx";
        }
    }
}
