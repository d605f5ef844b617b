/*
 * Holds the PlayerPrefs key names used to read ad and affiliate settings, and Affiliate reads the
 * id, title, image, description and action keys, so editing a value here changes which stored
 * entries it sees.
 */
using UnityEngine;

namespace Initial
{
    /// <summary>
    /// Player prefs keys
    /// </summary>
    static class Constants
    {
        #region ID TO PARSE
        /// <summary>
        /// Changing any of these strings leaves values already saved under the old key unread.
        /// </summary>
        public static readonly string KEY_ADS_RHYTHM = "key_adsRhythm";
        public static readonly string KEY_ADS_BANNER = "key_adsBanner";
        public static readonly string KEY_ADS_INTERS = "key_adsInters";

        //affiliate
        public static readonly string KEY_AFF_ID = "key_aid";
        public static readonly string KEY_AFF_TIT = "key_tit";
        public static readonly string KEY_AFF_IMG = "key_img";
        public static readonly string KEY_AFF_DES = "key_des";
        public static readonly string KEY_AFF_BTN = "key_btn";
        public static readonly string KEY_AFF_ACT = "key_act";
        public static readonly string KEY_AFF_VER = "key_ver";
        #endregion

        //count ads
        public static readonly string KEY_COUNT_ADS_RHYTHM = "key_count_adsRhythm";
     }
}
