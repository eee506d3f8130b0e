/*
 * Stand-in for the mobile ads plug-in's request types: AdRequest with the fields iOS Utils copies
 * (birthday, gender and the child tag stay null until set), and AdSize and
 * AdFailedToLoadEventArgs as IBannerClient names them.
 */
using System;
using System.Collections.Generic;

namespace GoogleMobileAds.Api {

    public class AdRequest {
        public List<string> Keywords = new List<string>();
        public List<string> TestDevices = new List<string>();
        public DateTime? Birthday;
        public Gender? Gender;
        public bool? TagForChildDirectedTreatment;
        public Dictionary<string, string> Extras = new Dictionary<string, string>();
    }

    public class AdSize { }

    public class AdFailedToLoadEventArgs : EventArgs { }
}
