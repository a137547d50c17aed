/*
 * Extension helpers that build EWS client connections from endpoint settings and copy values
 * between point lists. Both connection builders pass the endpoint's user name and password as
 * EwsSecurity, its address, and null as the third argument. The CopyValues overloads match points
 * by Name and change only the output list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ews.Client;
using Ews.Common;
using SxL.Common;

namespace Mongoose.Process
{
    public static class ExtensionMethods
    {
        [Obsolete("New impelementations should use IEndpoint.")]
        public static EwsClient CreateClientConnection(this IEwsEndpoint ewsEndpoint)
        {
            return new EwsClient(new EwsSecurity
            {
                UserName = ewsEndpoint.UserName,
                Password = ewsEndpoint.Password
            }, ewsEndpoint.EwsEndpoint, null);
        }

        public static EwsClient CreateClientConnection(this IEndpoint endpoint)
        {
            return new EwsClient(new EwsSecurity
            {
                UserName = endpoint.UserName,
                Password = endpoint.Password
            }, endpoint.Address, null);
        }

        /// <summary>
        /// Sets Value on every output point whose Name equals the input point's name (ordinal
        /// comparison). Unmatched output points keep their value, and Id is ignored. With duplicate
        /// input names the last one wins: input [A=1, A=2] leaves each output A at 2.
        /// </summary>
        public static void CopyValues(this List<DataPointValue> input, List<DataPointValue> output)
        {
            foreach (var point in input)
            {
                var outputPoints = output.Where(outputItem => outputItem.Name == point.Name);
                foreach (var outputPoint in outputPoints)
                {
                    outputPoint.Value = point.Value;
                }
            }
        }

        /// <summary>
        /// Same name matching for result items; the Value is copied whatever the item's Success
        /// flag is.
        /// </summary>
        public static void CopyValues(this List<DataPointValueResultItem> input, List<DataPointValue> output)
        {
            foreach (var point in input)
            {
                var outputPoints = output.Where(outputItem => outputItem.Name == point.Name);
                foreach (var outputPoint in outputPoints)
                {
                    outputPoint.Value = point.Value;
                }
            }
        }
    }
}
