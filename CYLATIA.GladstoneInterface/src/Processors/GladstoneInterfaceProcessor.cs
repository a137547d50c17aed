/*
 * Pulls a room booking sheet from a SOAP bookings service and publishes each room's current
 * booking on an EWS server as read-only value items under one folder per room. Execute_Subclass
 * drives each run. It connects to or creates the server, reapplies its settings, fetches the sheet
 * and stamps a connection timestamp. It then builds the in-memory Rooms list (ProcessBookingSheet)
 * and writes the per-room GroupId, InUse, StartTime and EndTime values (GetRoomsAndBookings, then
 * UpdateSboRooms). The methods share the lazily created DataAdapter, the Rooms list and the
 * _client field, which each SOAP call replaces with a new client.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Mongoose.Common;
using Mongoose.Common.Attributes;
using Mongoose.Ews.Server.Data;
using Mongoose.Process;
using SxL.Common;
using CYLATIA.GladstoneInterface.GladstoneBookings;
using Ews.Common;
using CYLATIA.GladstoneInterface.Models;
using System.ServiceModel;
using System.Xml.Serialization;

namespace CYLATIA.GladstoneInterface.Processors
{
    /// <summary>
    /// The public properties below are the processor's configuration; the EWS credentials are used
    /// both to attach to an existing server and to create a new one.
    /// </summary>
    [ConfigurationDefaults("Gladstone Room Booking", "SOAP Interface handler for room bookings service.")]
    public class GladstoneInterfaceProcessor : Processor
    {
        /// <summary>
        /// Passed as the realm when a new EWS server is created.
        /// </summary>
        private const string GladstoneRealm = "GladstoneRealm";

        /// <summary>
        /// Replaced by a new client for every SOAP call, whether that is the booking sheet or an
        /// activity lookup.
        /// </summary>
        private BookingsSoapClient _client = null;
        /// <summary>
        /// Static, so it is shared by all instances; it holds the room folder most recently created
        /// in GetRoomsAndBookings.
        /// </summary>
        private static EwsContainerItem _gfolder = null;
        private EwsServerDataAdapter _dataAdapter;
        private const string SoapConfigurationName = "BookingsSoap";
        /// <summary>
        /// Alternate id of the timestamp value; ValueExists checks for it by this id, while the
        /// update path finds it by TimeStampName.
        /// </summary>
        private const string TimeStampAltId = "Gladstone/GladstoneTimeStamp";
        private const string TimeStampName = "GladstoneTimeStamp";
        /// <summary>
        /// The four names below are the value item names inside each room folder; every lookup
        /// matches on parent folder alternate id plus one of these names.
        /// </summary>
        private const string GroupId = "GroupId";
        private const string StartTime = "StartTime";
        private const string EndTime = "EndTime";
        private const string InUse = "InUse";
        private const string TimeStampDescription = "Connection Timestamp";
        private const string Gladstone = "Gladstone";
        /// <summary>
        /// Prefix of a room folder's alternate id, joined to the product id with a space, for
        /// example "Gladstone/Room R12".
        /// </summary>
        private const string GladstoneRoom = "Gladstone/Room";
        /// <summary>
        /// Rooms keyed by product id, each with its bookings; filled by ProcessBookingSheet and
        /// read by the room update methods.
        /// </summary>
        public List<Room> Rooms = new List<Room>();


        [Required]
        public string UserName { get; set; }

        [Required]
        [EncryptedString]
        public string Password { get; set; }

        [Required]
        public string AppName { get; set; }

        [Required]
        [DefaultValue("admin")]
        public string EwsUserName { get; set; }

        [Required]
        [DefaultValue("Admin123")]
        [EncryptedString]
        public string EwsPassword { get; set; }

        [Required]
        [DefaultValue("http://localhost:5696/DataExchangeGladstone")]
        public string EndPoint { get; set; }

        [Required]
        [DefaultValue("Gladstone Booking Server")]
        public string ServerName { get; set; }

        /// <summary>
        /// Minutes before a booking starts at which the room counts as in use; stored as text and
        /// parsed with int.Parse each time it is tested, so non-numeric text throws.
        /// </summary>
        [Required]
        [DefaultValue("5")]
        public string BookingLeadTime { get; set; }

        /// <summary>
        /// Hours added to the current time to give the end of the requested booking range.
        /// </summary>
        [Required]
        [DefaultValue(24)]
        public int BookingRequestEndTimeAdditionalHours { get; set; }

        /// <summary>
        /// Comma-separated ids sent as the resource groups; the text is split on commas with no
        /// trimming, so "A, B" sends " B".
        /// </summary>
        [Required]
        [DefaultValue("MF003C,MSWM918")]
        public string ResourceGroupIds { get; set; }

        /// <summary>
        /// Reading this runs the DataAdapter getter, so it attempts to attach to or create a
        /// server; it is false only if that getter yields null.
        /// </summary>
        public bool IsConnected
        {
            get { return (DataAdapter != null); }
        }

        [ConfigurationIgnore]
        public EwsServerDataAdapter DataAdapter
        {
            // Returns the existing EwsServerDataAdapter, and if one doesn't exist, tries to create one.
            get
            {
                if (_dataAdapter != null)
                {
                    return (_dataAdapter);
                }
                try
                {
                    // Attaches to a server already registered under ServerName; only
                    // ApplicationException is caught here, any other exception propagates to the
                    // caller.
                    _dataAdapter = EwsServerDataAdapter.ConnectExisting(ServerName, EwsUserName, EwsPassword);
                }
                catch (ApplicationException ex)
                {
                    // Couldn't find an existing one
                    Logger.LogError(LogCategory.Processor, ex);
                }
                // Falls back to creating a new server when attaching failed, and caches whichever
                // adapter results.
                return (_dataAdapter ?? (_dataAdapter = CreateEwsServer()));
            }

            set
            {
                _dataAdapter = value;
            }
        }

        // Creates an EwsServerDataAdapter.
        public EwsServerDataAdapter CreateEwsServer()
        {
            // Registers a new server under ServerName at EndPoint with the realm and EWS
            // credentials; the last two arguments give an assembly file and a type name within it.
            return EwsServerDataAdapter.ConnectNew(
                ServerName,
                EndPoint,
                GladstoneRealm,
                EwsUserName,
                EwsPassword,
                true,
                true,
                "Mongoose.Ews.Server.dll",
                "Mongoose.Ews.Server.MongooseEwsServiceHost"
            );
        }

        // Creates a 'Cannot Connect' type of prompt.
        public Prompt CreateCannotConnectPrompt()
        {
            // Returned by Execute_Subclass as its only prompt when no adapter is available.
            return new Prompt
            {
                Message = "Failed to connect to a valid EwsServerDataAdapter.",
                Severity = PromptSeverity.Critical,
            };
        }

        /// <summary>
        /// Runs on every execution, so these server settings are reapplied each time, ending with
        /// the supported-method list.
        /// </summary>
        public void EnsureServerParameters()
        {
            // Check whether cancellation token has been requested, and if it has, throw an OperationCanceledException
            // to stop all processing.
            CheckCancellationToken();

            // Some things are hard-coded.
            DataAdapter.ModifyServerIsAutoStart(true);
            DataAdapter.ModifyServerAllowCookies(true);
            DataAdapter.ModifyServerPageSize(1000);
            DataAdapter.ModifyServerRootContainerItemAlternateId("RootContainer");
            DataAdapter.ModifyServerRootContainerItemDescription("All folders derive from here");
            EnsureSupportedMethods();
        }

        private void EnsureSupportedMethods()
        {
            // Check whether cancellation token has been requested, and if it has, throw an OperationCanceledException
            // to stop all processing.
            CheckCancellationToken();

            // Only browsing, reading and subscription methods are enabled; SetValues and
            // ForceValues are off, matching the ReadOnly, NotForceable value items this processor
            // creates.
            DataAdapter.ModifyServerSupportedMethods(new Mongoose.Ews.Server.Data.Shared.EwsServerMethods
            {
                AcknowledgeAlarmEvents = false,
                ForceValues = false,
                GetAlarmEventTypes = false,
                GetAlarmEvents = false,
                GetAlarmHistory = false,
                GetEnums = false,
                GetHierarchicalInformation = false,
                GetUpdatedAlarmEvents = false,
                UnforceValues = false,
                GetContainerItems = true,
                GetHistory = false,
                GetItems = true,
                GetNotification = true,
                GetValues = true,
                GetWebServiceInformation = true,
                Renew = true,
                SetValues = false,
                Subscribe = true,
                Unsubscribe = true,
            });




        }

        /// <summary>
        /// Returns a single critical prompt when not connected and an empty list otherwise,
        /// including when the booking request fails.
        /// </summary>
        protected override IEnumerable<Prompt> Execute_Subclass()
        {
            if (!(IsConnected))
            {
                return new List<Prompt>
                {
                     CreateCannotConnectPrompt(),
                };
            }
            else
            {
                // We are connected 
                // If the Ews server is not running, start it here
                if (!(DataAdapter.Server.IsRunning))
                {
                    // The server must be running before its parameters are modified and values are
                    // written.
                    DataAdapter.StartServer();
                }

                // Does some housekeeping on the Server parameters
                EnsureServerParameters();

               
                // Get Booking Sheet
                var getBookingSheetRequest = new GetBookingSheetRequest
                {
                    AuthHeader = new AuthHeader
                    {
                        AppName = AppName,
                        Password = Password,
                        Username = UserName
                    },
                    request = new BookingSheetRequest
                    {
                        ResourceGroupIds = ResourceGroupIds.Split(','),
                        DisplayType = DisplayTypes.PublicDetail,
                        FromDate = DateTime.Now.Date,
                        ToDate = DateTime.Now.AddHours(BookingRequestEndTimeAdditionalHours),
                    }
                };
                
                // Get the client from config
                _client = new BookingsSoapClient(SoapConfigurationName);

                // Replaced by the service response; it stays empty only if the call throws, and
                // that path returns before the sheet is used.
                var BookingSheet = new BookingSheet();

              

                try
                {
                    var get_bookings_start_time = DateTime.Now;
                    // The request covers midnight today up to now plus
                    // BookingRequestEndTimeAdditionalHours, so at 14:30 with 24 hours it runs from
                    // 00:00 today to 14:30 tomorrow.
                    BookingSheet = _client.GetBookingSheet(getBookingSheetRequest.AuthHeader, getBookingSheetRequest.request);
                    SxL.Common.Logger.LogDebug(LogCategory.Database, "Time to get Booking Sheet " + (DateTime.Now - get_bookings_start_time).TotalSeconds.ToString() + " seconds");
                    // The timestamp is written only when the response carries opening times, so it
                    // records the last time a sheet with opening times came back.
                    if (BookingSheet.OpeningTimes != null)
                    {
                        try
                        {
                            // Existence is checked by alternate id, while the existing item is
                            // then found by name, taking the first value item called
                            // GladstoneTimeStamp.
                            if (ValueExists(TimeStampAltId))
                            {
                                var timestampObj = DataAdapter.ValueItems.Where(x => x.Name == TimeStampName).FirstOrDefault();
                                // Stored in UTC, while the console message prints local time.
                                DataAdapter.ModifyValueItemValue(timestampObj, DateTime.UtcNow);
                                Console.WriteLine(String.Format("Time Updated: {0}", System.DateTime.Now));
                            }
                            else
                            {
                                // First run only: creates the timestamp value with no parent
                                // folder argument, then sets it.
                                var newObj = DataAdapter.AddValueItem(TimeStampAltId, TimeStampName, TimeStampDescription, Ews.Common.EwsValueTypeEnum.DateTime, Ews.Common.EwsValueWriteableEnum.ReadOnly, Ews.Common.EwsValueForceableEnum.NotForceable, EwsValueStateEnum.Good, "");
                                DataAdapter.ModifyValueItemValue(newObj, DateTime.UtcNow);
                            }
                        }
                        catch (Exception ex)
                        {
                            // Timestamp failures are logged and do not stop the booking processing
                            // below.
                            Logger.LogError(LogCategory.EwsServe, ex);
                        }
                    }

                }
                catch (Exception ex)
                {
                    // On any failure the channel is aborted rather than closed, and the run ends
                    // with no room updates, so the server keeps the values from the previous run.
                    Console.WriteLine(String.Format("Get Booking request failed: {0}", ex));
                    Logger.LogError(LogCategory.Processor, string.Format("Get Booking request failed: {0}", ex));
                    _client.Abort();
                    return new List<Prompt>
                    {
                    };
                }

                // Closed before processing because every activity lookup below opens its own
                // client.
                _client.Close();

                ProcessBookingSheet(BookingSheet);

                try
                {
                    // Any exception in room processing is logged and swallowed here, including a
                    // null activity result or an unparsable lead time. Rooms after the failing one
                    // are left untouched for this run, and UpdateSboRooms is not reached.
                    GetRoomsAndBookings();
                }
                catch (Exception ex)
                {
                    Logger.LogError(LogCategory.EwsServe, ex);
                }
            }

            return new List<Prompt>
            {
            };
        }

        /// <summary>
        /// Creates the four values of a new room folder with alternate ids built from the folder's,
        /// for example "Gladstone/Room R12/InUse". The names must stay equal to the constants,
        /// because every later lookup matches on them.
        /// </summary>
        public void CreateRoomValues(EwsContainerItem gfolder, string actGroupId, bool inuse, DateTime start, DateTime end)
        {
            var actGroupIdObj = DataAdapter.AddValueItem(gfolder.AlternateId + "/GroupId", GroupId, "Activity Group Id", EwsValueTypeEnum.String, EwsValueWriteableEnum.ReadOnly, EwsValueForceableEnum.NotForceable, EwsValueStateEnum.Good, "", gfolder);
            DataAdapter.ModifyValueItemValue(actGroupIdObj, actGroupId);
            var inuseObj = DataAdapter.AddValueItem(gfolder.AlternateId + "/InUse", InUse, "Room in Use", EwsValueTypeEnum.Boolean, EwsValueWriteableEnum.ReadOnly, EwsValueForceableEnum.NotForceable, EwsValueStateEnum.Good, "", gfolder);
            DataAdapter.ModifyValueItemValue(inuseObj, inuse);
            var startObj = DataAdapter.AddValueItem(gfolder.AlternateId + "/StartTime", StartTime, "Start Date Time", EwsValueTypeEnum.DateTime, EwsValueWriteableEnum.ReadOnly, EwsValueForceableEnum.NotForceable, EwsValueStateEnum.Good, "", gfolder);
            DataAdapter.ModifyValueItemValue(startObj, start);
            var endObj = DataAdapter.AddValueItem(gfolder.AlternateId + "/EndTime", EndTime, "End Date Time", EwsValueTypeEnum.DateTime, EwsValueWriteableEnum.ReadOnly, EwsValueForceableEnum.NotForceable, EwsValueStateEnum.Good, "", gfolder);
            DataAdapter.ModifyValueItemValue(endObj, end);
        }

        /// <summary>
        /// Marks rooms with a current booking as in use and writes that booking's activity group
        /// and times. Existing folders get back-to-back handling; missing folders are created
        /// first. UpdateSboRooms then resets every other room folder.
        /// </summary>
        public void GetRoomsAndBookings()
        {
            var activeRooms = new List<string>(); // Stores rooms currently in use by an activity.

            var nonActiveRooms = SetNotActiveRooms(); // Creates a list that stores rooms which are not in use by activities.

            var EditedRooms = SetDateTimeForBackToBackBookings(nonActiveRooms); // Looks for back to back bookings and sets the dateTime and activity id for the Not In Use rooms.

            // Start of the timing for the whole room loop, logged before UpdateSboRooms.
            var get_activity_details_start_time = DateTime.Now;

            foreach (var room in Rooms)
            {
                // Sorting by start time makes the bookings below be applied in time order.
                room.BookingsList.Sort(delegate (GetBookingSummary x, GetBookingSummary y)
                {
                    return DateTime.Compare(x.StartDate, y.StartDate);
                });
                // Matches the folder by Name against the product id, not by alternate id.
                if (GroupExists(room.ProductID))
                {
                    Console.WriteLine("Room Updated: " + room.ProductID);
                    // The room's back-to-back bookings found by SetDateTimeForBackToBackBookings;
                    // null when the room has none.
                    var notInUseRoom = EditedRooms.FirstOrDefault(f => f.ProductID == room.ProductID);
                    // Captured once per room, so every booking of the room is tested against the
                    // same moment.
                    DateTime bookingTime = DateTime.Now;
                    var get_activity_details_begin = DateTime.Now;
                    // Each booking that is running or starts within BookingLeadTime minutes writes
                    // its values, and since the list is sorted the latest such booking wins. With
                    // a lead of 5 and a 10:00–11:00 booking, the test passes from 09:55 until just
                    // before 11:00.
                    foreach (var bookingDetail in room.BookingsList)
                    {
                        bool isBackToBackBooking = false;

                        var gId = GladstoneRoom + " " + room.ProductID;

                        var inUseObj = DataAdapter.ValueItems.Where(x => x.Parent.AlternateId == gId && x.Name == InUse).FirstOrDefault();

                        // if time is the same or between current time and the lead time.
                        if (bookingTime >= bookingDetail.StartDate.AddMinutes(-(int.Parse(BookingLeadTime))) && DateTime.Now < bookingDetail.EndDate)
                        {
                            if (notInUseRoom != null)
                            {
                                foreach (var backToBackBooking in notInUseRoom.BookingsList)
                                {
                                    // Matches a back-to-back booking with the same activity and
                                    // start that begins after this room's loop started, less one
                                    // second. At 09:57, a 10:00 booking chained to a
                                    // 09:00–09:59:59 one is skipped here, so the running booking's
                                    // values stay in place until 10:00.
                                    if (backToBackBooking.ActivityId == bookingDetail.ActivityId && backToBackBooking.StartDate == bookingDetail.StartDate && get_activity_details_begin.AddSeconds(-1) < backToBackBooking.StartDate)
                                    // Start of next booking will be last thing to update
                                    {
                                        Logger.LogInfo(LogCategory.Processor, string.Format("Back to back boking found at room {0} with activity {1} and start time {2}", notInUseRoom.ProductID, backToBackBooking.ActivityId, backToBackBooking.StartDate));
                                        isBackToBackBooking = true;
                                    }
                                }
                            }
                            if (!isBackToBackBooking)
                            {
                                // A room may be added more than once; UpdateSboRooms only tests
                                // membership.
                                activeRooms.Add(room.ProductID);
                                var activityDetailsResult = GetActivityDetailsResult(bookingDetail);
                                // This exception leaves the method, so UpdateSboRooms does not run
                                // and the caller logs it.
                                if (activityDetailsResult == null)
                                {
                                    throw new Exception("Activity Results is null.");
                                }

                                // These lookups expect the four values that CreateRoomValues
                                // placed in the folder; a missing one yields null.
                                var activityGroupIdObj = DataAdapter.ValueItems.Where(x => x.Parent.AlternateId == gId && x.Name == GroupId).FirstOrDefault();
                                var StartTimeObj = DataAdapter.ValueItems.Where(x => x.Parent.AlternateId == gId && x.Name == StartTime).FirstOrDefault();
                                var EndTimeObj = DataAdapter.ValueItems.Where(x => x.Parent.AlternateId == gId && x.Name == EndTime).FirstOrDefault();

                                DataAdapter.ModifyValueItemValue(activityGroupIdObj, activityDetailsResult.ActivityGroupId);
                                DataAdapter.ModifyValueItemValue(inUseObj, true);
                                // Start and end are written in UTC.
                                DataAdapter.ModifyValueItemValue(StartTimeObj, bookingDetail.StartDate.ToUniversalTime());
                                DataAdapter.ModifyValueItemValue(EndTimeObj, bookingDetail.EndDate.ToUniversalTime());
                            }
                        }
                    }
                    SxL.Common.Logger.LogDebug(LogCategory.Database, "Time to Get Activity Details for each booking in room if Room Exists " + ((DateTime.Now) - get_activity_details_begin).TotalSeconds.ToString() + " seconds");
                }
                else
                {
                    // No folder for this product yet: create it with the same alternate id scheme
                    // the lookups use.
                    var gId = GladstoneRoom + " " + room.ProductID;
                    // Overwrites the static field; the lookups below read its alternate id.
                    _gfolder = DataAdapter.AddContainerItem(gId, room.ProductID, "Room Object", EwsContainerTypeEnum.Folder);
                    var datetimeStart = System.DateTime.UtcNow;
                    // Defaults for a fresh room: "No Group", not in use, and start equal to end at
                    // the current UTC time.
                    CreateRoomValues(_gfolder, "No Group", false, datetimeStart, datetimeStart);
                    DateTime bookingTime = DateTime.Now;
                    var get_activity_details_begin = DateTime.Now;
                    foreach (var bookingDetail in room.BookingsList)
                    {
                        // Same lead-time window as above, without the back-to-back check, since a
                        // new folder has no earlier values to keep.
                        if (bookingTime >= bookingDetail.StartDate.AddMinutes(-(int.Parse(BookingLeadTime))) && DateTime.Now < bookingDetail.EndDate)
                        {

                            activeRooms.Add(room.ProductID);

                            var activityDetailsResult = GetActivityDetailsResult(bookingDetail);

                            if (activityDetailsResult == null)
                            {
                                throw new Exception("Activity Results is null.");
                            }

                            // Looked up through the folder just created; the other three use gId,
                            // which is the alternate id it was created with.
                            var inUseObj = DataAdapter.ValueItems.Where(x => x.Parent.AlternateId == _gfolder.AlternateId && x.Name == InUse).FirstOrDefault();
                            var activityGroupIdObj = DataAdapter.ValueItems.Where(x => x.Parent.AlternateId == gId && x.Name == GroupId).FirstOrDefault();
                            var StartTimeObj = DataAdapter.ValueItems.Where(x => x.Parent.AlternateId == gId && x.Name == StartTime).FirstOrDefault();
                            var EndTimeObj = DataAdapter.ValueItems.Where(x => x.Parent.AlternateId == gId && x.Name == EndTime).FirstOrDefault();

                            DataAdapter.ModifyValueItemValue(activityGroupIdObj, activityDetailsResult.ActivityGroupId);
                            DataAdapter.ModifyValueItemValue(inUseObj, true);
                            DataAdapter.ModifyValueItemValue(StartTimeObj, bookingDetail.StartDate.ToUniversalTime());
                            DataAdapter.ModifyValueItemValue(EndTimeObj, bookingDetail.EndDate.ToUniversalTime());
                        }
                    }
                    Console.WriteLine("Object created: " + room.ProductID);
                    SxL.Common.Logger.LogDebug(LogCategory.Database, "Time to Get Activity Details for each booking in room if Room Exists " + ((DateTime.Now) - get_activity_details_begin).TotalSeconds.ToString() + " seconds");
                }
            }
            SxL.Common.Logger.LogDebug(LogCategory.Database, "Total time to get Get Activity Details for all rooms " + ((DateTime.Now) - get_activity_details_start_time).TotalSeconds.ToString() + " seconds");
            // Gets nonActiveRooms, whose first bookings SetDateTimeForBackToBackBookings has
            // updated, not the list of back-to-back rooms.
            UpdateSboRooms(activeRooms, nonActiveRooms);
        }

        /// <summary>
        /// Builds one entry per product id holding a "No Group" booking set two days ahead.
        /// SetDateTimeForBackToBackBookings treats any start at least one day ahead as unset and
        /// replaces it with a real booking.
        /// </summary>
        private List<Room> SetNotActiveRooms()
        {
            var notActiveRooms = new List<Room>();
            foreach (var room in Rooms)
            {
                var placeholderRoom = new Room
                {
                    ProductID = room.ProductID
                };
                // Keeps a single entry per product id, so a repeated id adds only another
                // placeholder booking to the existing entry.
                if (notActiveRooms.Where(p => p.ProductID == placeholderRoom.ProductID).Count() == 0)
                {
                    notActiveRooms.Add(placeholderRoom);
                }
                var placeholderBooking = new GetBookingSummary
                {
                    ActivityId = "No Group",
                    StartDate = DateTime.Now.AddDays(2),
                    EndDate = DateTime.Now.AddDays(2)
                };
                notActiveRooms.Where(p => p.ProductID == placeholderRoom.ProductID).FirstOrDefault().BookingsList.Add(placeholderBooking);
            }
            return notActiveRooms;
        }

        /// <summary>
        /// Works in two ways. It advances each room's first placeholder booking through the sorted
        /// bookings and extends its end over contiguous ones. It also returns, for rooms where such
        /// a chain was found, the bookings that continue it.
        /// </summary>
        private List<Room> SetDateTimeForBackToBackBookings(List<Room> notActiveRooms)
        {
            var finalNotActiveRoomList = new List<Room>();
            foreach (var room in Rooms)
            {
                room.BookingsList.Sort(delegate (GetBookingSummary x, GetBookingSummary y)
                {
                    return DateTime.Compare(x.StartDate, y.StartDate);
                });
                Room notActiveRoom = null;
                foreach (var bookingSummary in room.BookingsList)
                {
                    // The room's placeholder entry from SetNotActiveRooms; rooms without one are
                    // skipped.
                    var placeholderRoom = notActiveRooms.FirstOrDefault(x => x.ProductID == room.ProductID);
                    if (placeholderRoom != null)
                    {
                        // Only the first entry is kept up to date. Its EndDate grows along each
                        // chain of contiguous bookings. A booking that has ended gives way to the
                        // next one.
                        var placeholderBooking = placeholderRoom.BookingsList.First();
                        // The first booking replaces the two-day placeholder. A later booking
                        // replaces an entry that has already ended, so the entry moves to the next
                        // booking that has not finished.
                        if (placeholderBooking.StartDate >= DateTime.Now.AddDays(1) || placeholderBooking.EndDate <= DateTime.Now) // Sets starting not in use room to next booking
                        {
                            placeholderBooking.ActivityId = bookingSummary.ActivityId;
                            placeholderBooking.StartDate = bookingSummary.StartDate;
                            placeholderBooking.EndDate = bookingSummary.EndDate;

                        }
                        else if ((bookingSummary.StartDate.AddSeconds(-1) == placeholderBooking.EndDate)) // Back to back booking found, so we need to update
                        {
                            // Reached when a booking starts exactly one second after the entry's
                            // end. With 09:00–09:59:59 and 10:00–10:59:59 seen at 08:00, the first
                            // replaces the placeholder. The second matches, is recorded here, and
                            // the entry becomes 09:00–10:59:59.
                            notActiveRoom = finalNotActiveRoomList.FirstOrDefault(r => r.ProductID == placeholderRoom.ProductID)
                                  ?? new Room { ProductID = placeholderRoom.ProductID };
                            var backToBackBooking = new GetBookingSummary
                            {
                                ActivityId = bookingSummary.ActivityId,
                                StartDate = bookingSummary.StartDate,
                                EndDate = bookingSummary.EndDate
                            };
                            notActiveRoom.BookingsList.Add(backToBackBooking);
                            // Extending the end lets a third booking starting at the new end plus
                            // one second chain on as well.
                            placeholderBooking.EndDate = bookingSummary.EndDate;
                        }
                    }

                }
                // Only rooms where a chain was found are returned.
                if (notActiveRoom != null)
                {
                    finalNotActiveRoomList.Add(notActiveRoom);
                }
            }
            return finalNotActiveRoomList;

        }

        /// <summary>
        /// Resets every room folder not marked in use this run, writing the room's next booking
        /// from the updated placeholders, or "No Group" when the product is not in this sheet.
        /// InUse is set false in both cases.
        /// </summary>
        private void UpdateSboRooms(List<string> activeRooms, List<Room> notActiveRooms)
        {
            // Room folders are found by "Gladstone" in their alternate id, and their Name is used
            // as the product id.
            var rooms = DataAdapter.ContainerItems.Where(x => x.AlternateId.Contains(Gladstone)).ToList();

            var get_in_use_update_time = DateTime.Now;

            foreach (var sboR in rooms)
            {
                if (!activeRooms.Contains(sboR.Name))
                {
                    string gId = GladstoneRoom + " " + sboR.Name;
                    var activityGroupIdObj = DataAdapter.ValueItems.Where(x => x.Parent.AlternateId == gId && x.Name == GroupId).FirstOrDefault();
                    var inUseObj = DataAdapter.ValueItems.Where(x => x.Parent.AlternateId == gId && x.Name == InUse).FirstOrDefault();
                    var StartTimeObj = DataAdapter.ValueItems.Where(x => x.Parent.AlternateId == gId && x.Name == StartTime).FirstOrDefault();
                    var EndTimeObj = DataAdapter.ValueItems.Where(x => x.Parent.AlternateId == gId && x.Name == EndTime).FirstOrDefault();
                    // Matches on product id; null means the folder's room had no bookings in this
                    // sheet.
                    var notInUseRoom = notActiveRooms.FirstOrDefault(x => x.ProductID == sboR.Name);
                    if (notInUseRoom != null)
                    {
                        SxL.Common.Logger.LogDebug(LogCategory.Processor, "Booking time not null Get Activity Details Result will be called.");
                        // The first entry is the placeholder that SetDateTimeForBackToBackBookings
                        // advanced to the room's next booking, with its end extended over any
                        // back-to-back chain.
                        var bookingDetails = notInUseRoom.BookingsList.First();
                        var activityDetailsResult = GetActivityDetailsResult(bookingDetails);
                        if (activityDetailsResult == null)
                        {
                            // Propagates out of GetRoomsAndBookings to Execute_Subclass, which
                            // logs it; the remaining room folders are not reset.
                            throw new Exception("Activity Results is null.");
                        }
                        DataAdapter.ModifyValueItemValue(activityGroupIdObj, activityDetailsResult.ActivityGroupId);
                        DataAdapter.ModifyValueItemValue(StartTimeObj, bookingDetails.StartDate.ToUniversalTime());
                        DataAdapter.ModifyValueItemValue(EndTimeObj, bookingDetails.EndDate.ToUniversalTime());
                    }
                    else
                    {
                        // Reached for a folder on the server whose product is absent from this
                        // sheet.
                        DataAdapter.ModifyValueItemValue(activityGroupIdObj, "No Group");
                        // The "No Group" fallback writes local Now plus two days, which the adapter
                        // stores in UTC.
                        DataAdapter.ModifyValueItemValue(StartTimeObj, DateTime.Now.AddDays(2));
                        DataAdapter.ModifyValueItemValue(EndTimeObj, DateTime.Now.AddDays(2));
                    }
                    // Written for every room not in activeRooms, whichever branch ran.
                    DataAdapter.ModifyValueItemValue(inUseObj, false);
                }

            }
            SxL.Common.Logger.LogDebug(LogCategory.Database, "Total Time to Get Activity Details for all rooms in SBO " + (DateTime.Now - get_in_use_update_time).TotalSeconds.ToString() + " seconds");
        }

        // Gets the activity details for a booking's activity ID. Output is logged. 
        private ActivityResults GetActivityDetailsResult(GetBookingSummary booking)
        {
            // The credentials are sent with every call, as in the booking sheet request.
            var GetActivityRequest = new GetActivityDetailsRequest
            {
                AuthHeader = new AuthHeader
                {
                    AppName = AppName,
                    Password = Password,
                    Username = UserName
                },
                activityId = booking.ActivityId
            };

            // A new client is created for every call, and the shared _client field is overwritten.
            // It is closed after the call, or aborted if the call failed.
            _client = new BookingsSoapClient(SoapConfigurationName);

            // Replaced by the service result; returned only if the call succeeds.
            var activityResult = new ActivityResults();

            try
            {
                activityResult = _client.GetActivityDetails(GetActivityRequest.AuthHeader, GetActivityRequest.activityId);
                SxL.Common.Logger.LogInfo(Gladstone, "Activity Details: Activity Group Id " + activityResult.ActivityGroupId + ", Activity Id " + activityResult.ActivityId);

            }
            catch (Exception ex)
            {
                Console.WriteLine(string.Format("Get Activity Details request failed: {0}", ex));
                Logger.LogError(LogCategory.Processor, string.Format("Get Activity Details request failed: {0}", ex));
                _client.Abort();
                // Null signals failure; every caller throws on it.
                return null;
            }

            _client.Close();
            return activityResult;

        }

        /// <summary>
        /// Matches on the container's Name, which is the product id given when room folders are
        /// created.
        /// </summary>
        public bool GroupExists(string objectId)
        {
            return DataAdapter.ContainerItems.Any(x => x.Name == objectId);
        }

        /// <summary>
        /// Matches on alternate id, unlike GroupExists.
        /// </summary>
        public bool ValueExists(string objectId)
        {
            return DataAdapter.ValueItems.Any(x => x.AlternateId == objectId);
        }


        // Builds the room list and their bookings from the booking sheet.
        public void ProcessBookingSheet(BookingSheet bookingSheet)
        {
            // Rooms and bookings are only added; the list is not cleared here.
            if (bookingSheet.Bookings.Count() != 0)
            {
                foreach (var rBooking in bookingSheet.Bookings)
                {
                    // A booking covering several products adds the same activity and times to each
                    // product's room.
                    foreach (var rProduct in rBooking.ResourceProductsBooked)
                    {
                        var room = new Room
                        {
                            ProductID = rProduct.ID
                        };

                        // Adds a room only the first time its product id appears.
                        if (Rooms.Where(p => p.ProductID == room.ProductID).Count() == 0)
                        {
                            Rooms.Add(room);
                        }

                        var bookingSummary = new GetBookingSummary
                        {
                            ActivityId = rBooking.ActivityId,
                            StartDate = rBooking.StartTime,
                            EndDate = rBooking.EndTime
                        };

                        // Adds the booking to the stored room for this product, not to the new
                        // instance built above.
                        Rooms.Where(p => p.ProductID == room.ProductID).FirstOrDefault().BookingsList.Add(bookingSummary);

                        // Sorts only the first room's list; every room's list is sorted again in
                        // SetDateTimeForBackToBackBookings and GetRoomsAndBookings before use.
                        Rooms.FirstOrDefault().BookingsList.Sort(delegate (GetBookingSummary x, GetBookingSummary y)
                        {
                            return DateTime.Compare(x.StartDate, y.StartDate);
                        });
                        // Logs each room and booking pair as it is added.
                        SxL.Common.Logger.LogInfo(Gladstone, string.Format("Product Id: {0}, Booking Summary: Acivity Id {1}, Start Date {2}, End Date {3}", room.ProductID, bookingSummary.ActivityId, bookingSummary.StartDate, bookingSummary.EndDate));

                    }
                }
            }
        }
    }
}
