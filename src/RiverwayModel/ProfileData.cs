/*
 * Holds station and elevation bounds plus a dictionary of double values keyed by double.
 */
using System.Collections.Generic;

namespace RiverwayModel
{
    public struct ProfileData
    {
        public double MinStation;
        public double MaxStation;
        public double MinElevation;
        public double MaxElevation;
        /// <summary>
        /// Null in a default instance, and every copy of the struct shares this one dictionary.
        /// </summary>
        public Dictionary<double,double> SplitData;
    }
}
