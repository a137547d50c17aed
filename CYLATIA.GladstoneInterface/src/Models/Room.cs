/*
 * Pairs a product identifier with its list of booking summaries.
 */
using System.Collections.Generic;

namespace CYLATIA.GladstoneInterface.Models
{
    public class Room
    {
        public string ProductID { get; set; }
        public List<GetBookingSummary> BookingsList { get; set; }

        public Room()
        {
            // Starts empty so callers can add bookings without a null check.
            BookingsList = new List<GetBookingSummary>();
        }

    }
}
