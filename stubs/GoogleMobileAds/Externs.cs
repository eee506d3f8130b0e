/*
 * Stand-in for the mobile ads plug-in's native iOS library: each request it creates keeps, in
 * order, what was copied into it, readable by its pointer.
 */
using System;
using System.Collections.Generic;

namespace GoogleMobileAds.iOS {

    internal class Externs {
        static List<List<string>> requests = new List<List<string>>();

        internal static List<string> Received(IntPtr request) { return requests[(int)request - 1]; }

        /// <summary>
        /// Handles here are 1-based places in the requests list, cast to IntPtr, where the
        /// plug-in's native library returns a pointer to a native request.
        /// </summary>
        internal static IntPtr GADUCreateRequest() {
            requests.Add(new List<string>());
            return (IntPtr)requests.Count;
        }

        internal static void GADUAddKeyword(IntPtr request, string keyword) { Received(request).Add("keyword " + keyword); }

        internal static void GADUAddTestDevice(IntPtr request, string deviceId) { Received(request).Add("test device " + deviceId); }

        internal static void GADUSetBirthday(IntPtr request, int year, int month, int day) {
            Received(request).Add("birthday " + year + "-" + month + "-" + day);
        }

        internal static void GADUSetGender(IntPtr request, int genderCode) { Received(request).Add("gender " + genderCode); }

        internal static void GADUTagForChildDirectedTreatment(IntPtr request, bool childDirectedTreatment) {
            Received(request).Add("child " + childDirectedTreatment);
        }

        internal static void GADUSetExtra(IntPtr request, string key, string value) { Received(request).Add("extra " + key + "=" + value); }

        internal static void GADUSetRequestAgent(IntPtr request, string requestAgent) { Received(request).Add("agent " + requestAgent); }
    }
}
