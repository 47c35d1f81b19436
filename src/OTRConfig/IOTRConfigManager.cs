/*
 * Declares a read of harsh driving events for a customer over a time range, and calls that exclude
 * or include chosen events by asset and log ids, each with a useriid and notes.
 */
using System;
 


namespace Zenlanix.Fleet.Services.OTRConfig
{
    public interface IOTRConfigManager
    {
        HarshDrivingInfo[] GetHarshDrivingEvents (string customerid, DateTime starttime, DateTime endtime);
        void ExcludedHarshDrivingEvents(string customerid,  long assetid, long[] logids, string useriid,string notes);
        void IncludedHarshDrivingEvents(string customerid,long assetid, long[] logids, string useriid, string notes);

    }

}
