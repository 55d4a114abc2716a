/*
 * The settings of one collection run, as edited in FrmElvoTorSetting. A new instance holds the
 * defaults that the dialog's reset button shows.
 */
namespace Obsalin
{
    public class AppSettings
    {
        public string PhoneFormat { get; set; }
        public string FilterPhoneInitial { get; set; }
        public string FilterUrls { get; set; }
        public bool IsSaveOnlyHasPhone { get; set; }
        public int IntervalListMin { get; set; }
        public int IntervalListMax { get; set; }
        public int IntervalNextPageMin { get; set; }
        public int IntervalNextPageMax { get; set; }
        public int IntervalDetailMin { get; set; }
        public int IntervalDetailMax { get; set; }

        /// <summary>
        /// PhoneFormat starts as the first item of the dialog's PhoneFormat list, and each interval
        /// pair as 1 to 3 seconds.
        /// </summary>
        public AppSettings()
        {
            PhoneFormat = "08xxxxxxxxxx";
            FilterPhoneInitial = "";
            FilterUrls = "";
            IsSaveOnlyHasPhone = false;
            IntervalListMin = 1;
            IntervalListMax = 3;
            IntervalNextPageMin = 1;
            IntervalNextPageMax = 3;
            IntervalDetailMin = 1;
            IntervalDetailMax = 3;
        }
    }
}
