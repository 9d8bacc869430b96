namespace ASP {

    /// <summary>
    /// The application class of ~/Global.asax, as the page classes' ApplicationInstance
    /// properties name it.
    /// </summary>
    public class global_asax : global::Global {
    }
}
