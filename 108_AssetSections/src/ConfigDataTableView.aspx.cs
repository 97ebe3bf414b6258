/*
 * Page class that exposes public fields for a data table, column lists and an image path. Its load
 * handler is empty, and nothing in this class assigns the fields.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Data;
using System.Collections;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using LS;


public partial class Asset_Aws_ConfigDataTableView : DBAccess
{
    public DataTable dataTable;
    public ArrayList hoverColumns;
    public String[] urlColumns;
    public String[] urlDetails;
    public ArrayList memoryColumns;
    public string imagePath;
    #region Members - END EXAMPLE

    #endregion

    #region Event Handlers - END EXAMPLE

    /// <summary>
    /// Called When The Page Loads
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        

    }
    #endregion
}
