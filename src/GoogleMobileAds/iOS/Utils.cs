/*
 * Converts a managed AdRequest into a native request handle for the iOS ad plugin. It creates an
 * empty native request, copies each field across through Externs calls, and returns the pointer
 * for the caller to pass on.
 */
using System;
using System.Collections.Generic;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.iOS
{
    class Utils
    {
        /// <summary>
        /// Keywords, test devices and extras are always copied. Birthday, gender and child-directed
        /// tagging are sent only when set, so unset values leave the native defaults in place.
        /// </summary>
        public static IntPtr BuildAdRequest(AdRequest request)
        {
            IntPtr requestPtr = Externs.GADUCreateRequest();
            foreach (string keyword in request.Keywords)
            {
                Externs.GADUAddKeyword(requestPtr, keyword);
            }
            foreach (string testDevice in request.TestDevices)
            {
                Externs.GADUAddTestDevice(requestPtr, testDevice);
            }
            if (request.Birthday != null)
            {
                DateTime birthDate = (DateTime)request.Birthday;
                Externs.GADUSetBirthday(requestPtr,
                                        birthDate.Year,
                                        birthDate.Month,
                                        birthDate.Day);
            }
            if (request.Gender != null)
            {
                Externs.GADUSetGender(requestPtr, (int)request.Gender);
            }
            if (request.TagForChildDirectedTreatment != null)
            {
                Externs.GADUTagForChildDirectedTreatment(requestPtr,
                                                         (bool)request.TagForChildDirectedTreatment);
            }
            foreach (KeyValuePair<string, string> kvp in request.Extras)
            {
                Externs.GADUSetExtra(requestPtr, kvp.Key, kvp.Value);
            }
            // The agent string is fixed and is set last, after every request field.
            Externs.GADUSetRequestAgent(requestPtr, "unity-3.0.3");
            return requestPtr;
        }
    }
}
