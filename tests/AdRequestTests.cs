/*
 * Builds AdRequest values, turns each into a native handle with Utils.BuildAdRequest and compares
 * the strings Externs.Received returns for that handle, in order.
 */
using System;
using System.Collections.Generic;
using GoogleMobileAds.Api;
using GoogleMobileAds.iOS;
using Xunit;

// An AdRequest reaches the native iOS request through Utils.BuildAdRequest.
public class AdRequestTests : Play {

    [Fact]
    public void Every_set_field_and_the_agent_reach_one_native_request() {
        var request = new AdRequest { Birthday = new DateTime(1990, 5, 17), Gender = Gender.Female, TagForChildDirectedTreatment = true };
        request.Keywords.AddRange(new[] { "bike", "race" });
        request.TestDevices.Add("device-1");
        request.Extras["color"] = "blue";

        IntPtr native = Utils.BuildAdRequest(request);

        // The expected order is keywords, test devices, birthday, gender, child flag, extras and
        // the agent last. Female is expected as 2, and the month and day carry no leading zeros.
        Assert.Equal(new List<string> {
            "keyword bike", "keyword race", "test device device-1", "birthday 1990-5-17", "gender 2", "child True",
            "extra color=blue", "agent unity-3.0.3" }, Externs.Received(native));
    }

    [Fact]
    public void Unset_fields_are_not_sent() {
        IntPtr first = Utils.BuildAdRequest(new AdRequest());
        IntPtr second = Utils.BuildAdRequest(new AdRequest { TagForChildDirectedTreatment = false });

        Assert.Equal(new List<string> { "agent unity-3.0.3" }, Externs.Received(first));
        // A child flag set to false is still sent, so only leaving it unset drops it. The agent
        // line comes in both.
        Assert.Equal(new List<string> { "child False", "agent unity-3.0.3" }, Externs.Received(second));
    }
}
