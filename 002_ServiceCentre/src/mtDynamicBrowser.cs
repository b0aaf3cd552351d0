namespace ServiceCentre
{
    /// <summary>
    /// Record browser under a caption: the frmItemBrowser list of the query's rows, with the
    /// first column of the picked row (the callers put the record's id first) in SelectedValue1;
    /// null when closed without a pick. Shown modeless (price list) it is a list to look at.
    /// </summary>
    public class mtDynamicBrowser : frmItemBrowser
    {
        public mtDynamicBrowser(string pTitle, string pQuery) : base(pQuery)
        {
            Text = pTitle;
        }
    }
}
