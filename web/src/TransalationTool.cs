/*
 * Static helpers that apply one CultureInfo to Telerik controls on a page. Grids, the upload
 * control with its progress area, and list boxes receive it through their Culture property, while
 * RadEditor receives the culture's name through Language. The overloads differ only in how many
 * controls they take, so a page calls the one that matches its controls.
 */
using System.Globalization;
using Telerik.Web.UI;

/// <summary>
/// Summary description for TransalationTool
/// </summary>
public class TransalationTool
{
    public TransalationTool()
    {
    }

    #region Grid

    public static void Transalate_Grid(RadGrid RadGrid1, CultureInfo CurrentCulture)
    {
        RadGrid1.Culture = CurrentCulture;
    }

    public static void Transalate_Grid(RadGrid RadGrid1, RadGrid RadGrid2, RadGrid RadGrid3, RadGrid RadGrid4, CultureInfo CurrentCulture)
    {
        RadGrid1.Culture = CurrentCulture;
        RadGrid2.Culture = CurrentCulture;
        RadGrid3.Culture = CurrentCulture;
        RadGrid4.Culture = CurrentCulture;
    }

    #endregion Grid

    #region upload

    public static void Transalate_Update(RadUpload RadUpload1, RadProgressArea RadProgressBar1, CultureInfo CurrentCulture)
    {
        RadUpload1.Culture = CurrentCulture;
        RadProgressBar1.Culture = CurrentCulture;
    }

    #endregion upload

    #region RadEditor_Grid

    public static void Transalate_Grid(RadGrid RadGrid1, RadGrid RadGrid2, CultureInfo CurrentCulture)
    {
        RadGrid1.Culture = CurrentCulture;
        RadGrid2.Culture = CurrentCulture;
    }

    public static void Transalate_RadEditor(RadEditor RadEditor1, CultureInfo CurrentCulture)
    {
        // Language takes a string, so the culture's name, such as "en-US", is passed; ToString on
        // that string returns it unchanged.
        RadEditor1.Language = CurrentCulture.Name.ToString();
    }

    public static void Transalate_RadEditor_Grid(RadEditor RadEditor, RadGrid RadGrid1, CultureInfo CurrentCulture)
    {
        RadGrid1.Culture = CurrentCulture;
        RadEditor.Language = CurrentCulture.Name.ToString();
    }

    #endregion RadEditor_Grid

    #region ListBox

    public static void Transalate_ListBox(RadListBox RadListBox1, CultureInfo CurrentCulture)
    {
        RadListBox1.Culture = CurrentCulture;
    }

    #endregion ListBox
}
