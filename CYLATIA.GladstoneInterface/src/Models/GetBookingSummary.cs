/*
 * Holds an activity identifier with start and end times for one booking, collected in Room's
 * BookingsList.
 */
using System;

namespace CYLATIA.GladstoneInterface.Models
{
  

    public class GetBookingSummary
    {
        public string ActivityId { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }
    }

}
