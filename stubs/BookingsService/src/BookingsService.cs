// Stands in for the Gladstone MRM bookings web service (the "BookingsSoap" endpoint, SOAP 1.1,
// namespace http://www.gladstonemrm.com/memberwebservice/) that GladstoneInterfaceProcessor
// calls. It offers only the two operations the processor uses, GetBookingSheet and
// GetActivityDetails, and answers them from a bookings data file given at start.
//
// Usage: mono BookingsService.exe <bookings.csv> <port>
//   serves http://127.0.0.1:<port>/Bookings until the process is ended.
//
// Data file: CSV with a header line, one booking per line (blank lines and lines starting
// with '#' are skipped); the file is read again for every request, so edits take effect at once:
//   ActivityId,ActivityGroupId,StartTime,EndTime,ResourceGroupId,ResourceProductIds
//   ACT1,GRP1,2026-12-14T09:00:00,2026-12-14T10:00:00,MF003C,ROOM1;ROOM2
// Times are ISO 8601 local times; resource product ids are separated by ';'.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using CYLATIA.GladstoneInterface.GladstoneBookings;

namespace BookingsService
{
    [ServiceContract(Namespace = BookingsStandIn.Namespace, Name = "BookingsSoap")]
    public interface IBookingsStandIn
    {
        [OperationContract(Action = BookingsStandIn.Namespace + "GetBookingSheet")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetBookingSheetResponse GetBookingSheet(GetBookingSheetRequest request);

        [OperationContract(Action = BookingsStandIn.Namespace + "GetActivityDetails")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetActivityDetailsResponse GetActivityDetails(GetActivityDetailsRequest request);
    }

    /// <summary>One line of the data file.</summary>
    public class BookingRecord
    {
        public string ActivityId { get; set; }
        public string ActivityGroupId { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public string ResourceGroupId { get; set; }
        public string[] ResourceProductIds { get; set; }
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class BookingsStandIn : IBookingsStandIn
    {
        public const string Namespace = "http://www.gladstonemrm.com/memberwebservice/";

        private readonly string _dataFile;

        public BookingsStandIn(string dataFile)
        {
            _dataFile = dataFile;
        }

        /// <summary>Opens the service at the address; closing the host takes it down.</summary>
        public static ServiceHost Open(string dataFile, Uri address)
        {
            var host = new ServiceHost(new BookingsStandIn(Path.GetFullPath(dataFile)), address);
            host.AddServiceEndpoint(typeof(IBookingsStandIn), new BasicHttpBinding { MaxReceivedMessageSize = 4 * 1024 * 1024 }, "");
            host.Open();
            return host;
        }

        public List<BookingRecord> ReadBookings()
        {
            var records = new List<BookingRecord>();
            foreach (var line in File.ReadAllLines(_dataFile).Skip(1))
            {
                if (string.IsNullOrWhiteSpace(line) || line.TrimStart().StartsWith("#"))
                {
                    continue;
                }
                var f = line.Split(',').Select(x => x.Trim()).ToArray();
                records.Add(new BookingRecord
                {
                    ActivityId = f[0],
                    ActivityGroupId = f[1],
                    StartTime = DateTime.Parse(f[2], CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind),
                    EndTime = DateTime.Parse(f[3], CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind),
                    ResourceGroupId = f[4],
                    ResourceProductIds = f[5].Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()).ToArray(),
                });
            }
            return records;
        }

        // The bookings of the requested resource groups that overlap the requested date range.
        public GetBookingSheetResponse GetBookingSheet(GetBookingSheetRequest request)
        {
            var sheetRequest = request.request;
            var groups = (sheetRequest.ResourceGroupIds ?? new string[0]).Select(x => x.Trim()).ToList();
            var bookings = ReadBookings()
                .Where(b => groups.Contains(b.ResourceGroupId))
                .Where(b => b.StartTime < sheetRequest.ToDate && b.EndTime > sheetRequest.FromDate)
                .Select(b => new Booking
                {
                    ActivityId = b.ActivityId,
                    StartTime = b.StartTime,
                    EndTime = b.EndTime,
                    ResourceProductsBooked = b.ResourceProductIds.Select(id => new ResourceProduct { ID = id }).ToArray(),
                })
                .ToArray();
            Console.WriteLine("GetBookingSheet {0} {1:s}..{2:s}: {3} booking(s)", string.Join(",", groups), sheetRequest.FromDate, sheetRequest.ToDate, bookings.Length);
            return new GetBookingSheetResponse(new BookingSheet
            {
                Bookings = bookings,
                OpeningTimes = new OpeningTime[0],
            });
        }

        // The activity group of an activity, looked up in the data file.
        public GetActivityDetailsResponse GetActivityDetails(GetActivityDetailsRequest request)
        {
            var booking = ReadBookings().FirstOrDefault(b => b.ActivityId == request.activityId);
            Console.WriteLine("GetActivityDetails {0}: {1}", request.activityId, booking == null ? "not found" : booking.ActivityGroupId);
            if (booking == null)
            {
                throw new FaultException("Activity " + request.activityId + " not found.");
            }
            return new GetActivityDetailsResponse(new ActivityResults
            {
                ActivityId = booking.ActivityId,
                ActivityGroupId = booking.ActivityGroupId,
            });
        }
    }

    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("Usage: BookingsService.exe <bookings.csv> <port>");
                return 2;
            }
            var address = new Uri(string.Format("http://127.0.0.1:{0}/Bookings", int.Parse(args[1])));
            BookingsStandIn.Open(args[0], address);
            Console.WriteLine("Listening on " + address);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
