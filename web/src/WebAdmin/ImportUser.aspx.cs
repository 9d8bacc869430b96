/*
 * Handles an admin's upload of a user CSV file. On first load it stores the domain query value and
 * localizes the upload controls. On the import click, each uploaded file is saved into a newly
 * created folder under the download path, and its CSV headers are read into session. The saved
 * path also goes into session, then the page redirects to ImportUser1.aspx with the domain. Files
 * the upload control rejected are bound to a repeater; otherwise a label is shown.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Telerik.Web.UI;
using TaldaTec.TorlaNor.Config;

public partial class WebAdmin_ImportUser : CommonPage, System.Web.SessionState.IRequiresSessionState
{
    protected void Page_Load( object sender, EventArgs e )
    {
        if( !Page.IsPostBack )
        {
            string DomainID = Request.QueryString[ "domain" ];
            // Kept in view state across postbacks, though GetQueryString reads the query string
            // again instead of this value.
            this.ViewState[ "domain" ] = DomainID;

			TransalationTool.Transalate_Update( RadUpload1, RadProgressArea1,GetCurrentCulture());
        }
    }

    protected void cmdimport_Click( object sender, EventArgs e )
    {
        BindValidResults();
        BindInvalidResults();
    }

    private void BindValidResults()
    {
        string downloadPath = WebMail_Utility.GetDownloadPath( true );

        if( RadUpload1.UploadedFiles.Count > 0 )
        {
            string fullName = null;
            string uploadPath = null;

            foreach( UploadedFile file in RadUpload1.UploadedFiles )
            {
                // Each file gets its own folder, named by a generated unique ID appended to the
                // download path.
                uploadPath = downloadPath + TorlaNorUtils.GenerateUniqueID();
                Directory.CreateDirectory( uploadPath );
                fullName = Path.Combine( uploadPath, Path.GetFileName( file.GetName() ) );

                // Skips the file unless its resolved path lies strictly below the new folder.
                if( !IsInsideFolder( uploadPath, fullName ) )
                    continue;

                string fileType = file.GetExtension();
                file.SaveAs( fullName, true );
                ImportCSV( fullName );

                this.Session[ "ImportedFile_Users" ] = fullName;  // used in ImportUser1.aspx.cs  
                Response.Redirect( "ImportUser1.aspx?" + GetQueryString() );
            }
        }
    }

    private static bool IsInsideFolder( string folder, string path )
    {
        string root = Path.GetFullPath( folder ).TrimEnd( Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar ) + Path.DirectorySeparatorChar;
        string full = Path.GetFullPath( path );
        return full.Length > root.Length && full.StartsWith( root, StringComparison.OrdinalIgnoreCase );
    }

    private void BindInvalidResults()
    {
        if( RadUpload1.InvalidFiles.Count > 0 )
        {
            labelNoInvalidResults.Visible = false;
            repeaterInvalidResults.Visible = true;
            repeaterInvalidResults.DataSource = RadUpload1.InvalidFiles;
            repeaterInvalidResults.DataBind();
        }
        else
        {
            labelNoInvalidResults.Visible = true;
            repeaterInvalidResults.Visible = false;
        }
    }

    private void ImportCSV( string strFile )
    {
        // Null or empty path leaves the session untouched.
        if( String.IsNullOrEmpty( strFile ) )
            return;

        // Any failure while reading headers is swallowed, so the session key keeps whatever it
        // held before.
        try
        {
            List<string> ListFieldMap = WebAdmin_Utility.GetCSVHeaders( strFile );
            // Appends one empty entry after the headers read from the file.
            ListFieldMap.Add( "" );
            this.Session[ "ListFieldMap_DomainUser" ] = ListFieldMap;
        }
        catch( Exception )
        {
        }
    }

    private string GetQueryString()
    {
        //get them from url
        string Domain = Request.QueryString[ "domain" ];

        if( !string.IsNullOrEmpty( Domain ) )
        {
            return string.Format( "domain={0}", Domain );
        }

        // With no domain this returns null, so the redirect URL ends in a bare "?".
        return null;
    }
}
