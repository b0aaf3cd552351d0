namespace ServiceCentre
{
    // Stand-in, for the build only: the FormType enums of the screens frmMaterialTransNew
    // (frmMaterialTransNew.cs) and frmMaterialBeforeTax (frmMaterialBeforeTax.cs), copied with
    // their values, so that the BusinessLayer members those screens call (BusinessLayer.3.cs,
    // .4.cs, .5.cs) build before the screens do. The screens are not in the build yet. Take this
    // file out of the build in the same change that brings either screen in: the screen's own
    // class and enum then stand in its place.
    public class frmMaterialTransNew
    {
        public enum FormType : int
        {
            Purchase = 0,
            Issue = 1,
            Receipt = 2,
            Production = 3
        }
    }

    public class frmMaterialBeforeTax
    {
        public enum FormType
        {
            Purchase = 0,
            Issue = 1,
            Receipt = 2,
            Production = 3
        }
    }
}
