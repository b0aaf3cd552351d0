namespace ServiceCentre
{
    /// <summary>
    /// Print layouts shared by the material screens, in the form of their own AgreementSnippet:
    /// one &lt;text&gt; element per printed field at x/y (mm), with %%name%% placeholders that the
    /// screens replace with the company's and the customer's values (companyname, customername,
    /// customeraddress, customercity, customerphone1).
    /// </summary>
    public static class CommonSnippets
    {
        /// <summary>Agreement page with the company heading and the customer's name, address and phone.</summary>
        public const string Agreement2 = @"
<root>
<text font='' size='' bold='1' x='55' y='30' width='120' height='0'>%%companyname%%</text>
<text font='' size='' bold='' x='55' y='54' width='150' height='18'>%%customername%%</text>
<text font='' size='' bold='' x='55' y='61' width='150' height='18'>%%customeraddress%% %%customercity%%</text>
<text font='' size='' bold='' x='50' y='71' width='45' height='0'>%%customerphone1%%</text>
</root>
";

        /// <summary>As Agreement2, with the customer block set lower for the second copy.</summary>
        public const string Agreement4 = @"
<root>
<text font='' size='' bold='1' x='55' y='30' width='120' height='0'>%%companyname%%</text>
<text font='' size='' bold='' x='55' y='84' width='150' height='18'>%%customername%%</text>
<text font='' size='' bold='' x='55' y='91' width='150' height='18'>%%customeraddress%% %%customercity%%</text>
<text font='' size='' bold='' x='50' y='101' width='45' height='0'>%%customerphone1%%</text>
</root>
";
    }
}
