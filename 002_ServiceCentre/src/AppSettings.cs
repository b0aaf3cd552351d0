/*
 * Holds one process-wide switch, autoStartCustomerView, which starts out true.
 */
namespace ServiceCentre
{
    public static class AppSettings
    {
        public static bool autoStartCustomerView = true;
    }
}
