/*
 * Gives a data-access API over one EWS server's stored model: users, containers, value, history,
 * alarm and enum items, alarm events, subscriptions and notifications. Instances come only from
 * ConnectExisting (by credentials or by token) or ConnectNew, which set the server and user ids
 * that AssertIsConnected checks again on almost every public call. CreateDatabaseContext gets one
 * data-source object from MongooseObjectFactory and exposes it through a property per interface,
 * and the public item queries filter it to the connected server. Edits either save at once or,
 * when AutoCommit is false, set HasPendingChanges through HandleDeferredCommit until CommitChanges
 * or DiscardChanges; AssertAutoCommit then blocks most structural edits. Value, alarm and parent
 * changes stamp LastModified, alarm events and ParentChangedAt, and CreateNotificationSession
 * compares these against a subscription's LastNotification to build notification items.
 */
#region Using Directives

using Ews.Common;
using Mongoose.Common;
using Mongoose.Common.Data;
using Mongoose.Common.Data.Licensing;
using Mongoose.Ews.Server.Data.Resources;
using Mongoose.Ews.Server.Data.Shared;
using SxL.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;

#endregion

namespace Mongoose.Ews.Server.Data {
   /// <summary>
   /// Implements IInformationProvider through the members in the matching region below, and
   /// IDisposable so callers can release the data source that CreateDatabaseContext obtains.
   /// </summary>
   public class EwsServerDataAdapter : IDisposable, IInformationProvider {
      /// <summary>
      /// Cache flag for CustomLicenseFeatures: once true, later reads return _customLicenseFeatures
      /// without activating the host class again; Dispose sets it back to false.
      /// </summary>
      private bool _customLicenseFeaturesRetrieved;
      /// <summary>
      /// Feature map from the host extension's license; stays null until CustomLicenseFeatures
      /// loads it for a licensed server.
      /// </summary>
      private Dictionary<string, string> _customLicenseFeatures;

      /// <summary>
      /// Defaults for ConnectNew; they are stored on the new EwsServer, and RequiresLicense and
      /// CustomLicenseFeatures later activate a host object from the stored AssemblyFile and
      /// ClassName.
      /// </summary>
      public const string DefaultHostAssemblyFile = "Mongoose.Ews.Server.dll";
      public const string DefaultHostClass = "Mongoose.Ews.Server.MongooseEwsServiceHost";

      /// <summary>
      /// Id of the connected server; 0 means not connected, because the Server property then finds
      /// no row and AssertIsConnected throws. Set by the Connect methods and cleared by
      /// DeleteServer.
      /// </summary>
      int _serverId;
      /// <summary>
      /// Id of the signed-in user; AssertIsConnected requires this user to exist on the server and
      /// be active, and AuthenticatedUser returns null while it is 0.
      /// </summary>
      int _authenticatedUserId;

      /// <summary>
      /// Makes Dispose(bool) release resources only on its first call.
      /// </summary>
      bool _disposed;

      /// <summary>
      /// Private, so callers must go through ConnectExisting or ConnectNew, which also set the ids.
      /// AutoCommit starts true, so every edit saves straight away unless the caller turns it off.
      /// </summary>
      EwsServerDataAdapter() {
         CreateDatabaseContext();
         AutoCommit = true;
      }

      /// <summary>
      /// When false, edits that go through HandleDeferredCommit only set HasPendingChanges;
      /// CommitChanges saves them. Server settings, adds and list deletes call Save directly and
      /// ignore this flag.
      /// </summary>
      public bool AutoCommit { get; set; }

      //this is for cases where the user does not commit or discard
      //all pending chages before disposing.  Useful to decide if we
      //should do the changes or revert.
      public bool HasPendingChanges { get; private set; }

      /// <summary>
      /// ValueItemDb is the same object as ServerDb (see CreateDatabaseContext), so this Save is
      /// not limited to value items. Clearing HasPendingChanges lets AssertAutoCommit pass again.
      /// </summary>
      public void CommitChanges() {
         ValueItemDb.Save();
         HasPendingChanges = false;
      }

      /// <summary>
      /// Disposes the current data source and gets a new one, which also clears HasPendingChanges;
      /// entities fetched before this call belong to the disposed source and should be fetched
      /// again.
      /// </summary>
      public void DiscardChanges() {
         CreateDatabaseContext();
      }

      /// <summary>
      /// Signs in by server name plus user name and password. Each check throws the same
      /// ServerNotFoundOrAuthorizationFailed message, so a caller cannot tell a missing server from
      /// a wrong user or password.
      /// </summary>
      public static EwsServerDataAdapter ConnectExisting(string ewsServerName, string userName, string password) {
         EwsServerDataAdapter retVal = new EwsServerDataAdapter();

         // SingleOrDefault throws if two servers share the name; AssertEwsServerNameNotUsed keeps
         // names unique when servers are created or renamed.
         EwsServer tempServer = retVal.ServerDb.Items.SingleOrDefault(x => x.Name == ewsServerName);

         if (tempServer == null) {
            throw new ApplicationException(EwsServerVocabManager.Current.ReplaceTokens(
               EwsServerDataAdapterErrors.ServerNotFoundOrAuthorizationFailed, EwsServerVocabularyMode.Default));
         }

         // User names match without regard to case ("Admin" finds "admin"), but only among active
         // users of this server, so an inactive user fails here like an unknown one.
         EwsUser authenticatedUser = retVal.UserDb.Items
                                           .FirstOrDefault(x =>
                                                           x.EwsServerId == tempServer.Id &&
                                                           x.UserName.ToLower() == userName.ToLower() && x.IsActive);

         if (authenticatedUser == null) {
            throw new ApplicationException(EwsServerVocabManager.Current.ReplaceTokens(
               EwsServerDataAdapterErrors.ServerNotFoundOrAuthorizationFailed, EwsServerVocabularyMode.Default));
         }

         // The password is compared as an exact, case-sensitive string with the stored value.
         if (authenticatedUser.Password != password) {
            throw new ApplicationException(EwsServerVocabManager.Current.ReplaceTokens(
               EwsServerDataAdapterErrors.ServerNotFoundOrAuthorizationFailed, EwsServerVocabularyMode.Default));
         }

         // The ids are set only after every check passes, so a failed attempt never hands back a
         // connected adapter.
         retVal._serverId = tempServer.Id;
         retVal._authenticatedUserId = authenticatedUser.Id;

         return retVal;
      }

      /// <summary>
      /// Signs in with an encrypted token and its initialization vector, handing both to the data
      /// source, which must also implement IEwsTokenAuthenticator.
      /// </summary>
      public static EwsServerDataAdapter ConnectExisting(string ecntryptedToken, string initializationVector) {
         EwsServerDataAdapter retVal = new EwsServerDataAdapter();

         //since a non-EF data source can't get IOC-injected through the contructor, we need to do it here and check for null.
         var tokenAuthenticator = retVal.ServerDb as IEwsTokenAuthenticator;

         // The cast with as yields null when the configured data source does not implement the
         // authenticator interface, so this is reported before any token is examined.
         if (tokenAuthenticator == null) {
            throw new ApplicationException("Could not instantiate Adapter Authenticator.  Is IoC configured properly?");
         }

         // Authenticate returns a pair of server and user, or null when the token is not accepted.
         var serverAndUser =
            tokenAuthenticator.Authenticate(ecntryptedToken, initializationVector);

         if (serverAndUser == null) {
            throw new ApplicationException(EwsServerVocabManager.Current.ReplaceTokens(
               EwsServerDataAdapterErrors.ServerNotFoundOrAuthorizationFailed, EwsServerVocabularyMode.Default));
         }

         // Item1 is the server and Item2 the user; both ids must be set before AuthenticatedUser
         // can be read, because it queries through the connection-checked Users property.
         retVal._serverId = serverAndUser.Item1.Id;
         retVal._authenticatedUserId = serverAndUser.Item2.Id;

         // Rejects a token that resolves to a deactivated user, so deactivation also blocks token
         // sign-in.
         if (!retVal.AuthenticatedUser.IsActive) {
            throw new ApplicationException(EwsServerVocabManager.Current.ReplaceTokens(
               EwsServerDataAdapterErrors.ServerNotFoundOrAuthorizationFailed, EwsServerVocabularyMode.Default));
         }

         return retVal;
      }

      /// <summary>
      /// Creates and saves a new server with default settings and a first user, then returns an
      /// adapter already connected as that user. Nothing is saved if a name, password or user-name
      /// check fails first.
      /// </summary>
      public static EwsServerDataAdapter ConnectNew(string name, string address, string realm,
                                                    string username, string password, bool autoStart = true,
                                                    bool allowCookies = false,
                                                    string assemblyFile = DefaultHostAssemblyFile,
                                                    string className = DefaultHostClass) {
         // The adapter is not connected yet, so only checks that avoid AssertIsConnected can run
         // here: AssertEwsServerNameNotUsed reads ServerDb directly, and the password and
         // user-name checks are static rules.
         EwsServerDataAdapter retVal = new EwsServerDataAdapter();

         // Checks run in this order (unique server name, password rules, user-name length), so the
         // first failing one decides the message.
         retVal.AssertEwsServerNameNotUsed(name);
         retVal.AssertIsValidPassword(password);
         retVal.AssertIsValidUsername(username);

         // Every SupportedMethods flag starts true except GetHistoricalDataAggregation; MD5 and
         // SHA256 hashing are both on, page size is 1000 and the root container gets a fixed
         // alternate id and description.
         var tempServer = new EwsServer {
            Address = address,
            AssemblyFile = assemblyFile,
            ClassName = className,
            IsAutoStart = autoStart,
            AllowCookies = allowCookies,
            IsLicensed = false,
            Name = name,
            Realm = realm,
            MaxRecievedMessageSize = 4000000,
            RootContainerItemAlternateId = "RootContainer",
            RootContainerItemDescription = "All folders derive from here",
            SupportedMethods = new EwsServerMethods {
               AcknowledgeAlarmEvents = true,
               GetContainerItems = true,
               GetHistory = true,
               GetItems = true,
               GetValues = true,
               SetValues = true,
               GetWebServiceInformation = true,
               GetAlarmEventTypes = true,
               GetAlarmEvents = true,
               GetUpdatedAlarmEvents = true,
               ForceValues = true,
               UnforceValues = true,
               GetAlarmHistory = true,
               GetHierarchicalInformation = true,
               GetHistoricalDataAggregation = false,
               GetEnums = true,
               GetNotification = true,
               Renew = true,
               Subscribe = true,
               Unsubscribe = true
            },
            SupportedHashingAlgorithms =
               new EwsServerHashingAlgorithms {
                                               Md5 = true,
                                               Sha256 = true
                                              },
            PageSize = 1000
         };
         // Runs after the object is built because RequiresLicense activates the host class named
         // by the server's AssemblyFile and ClassName.
         tempServer.IsLicensed = RequiresLicense(tempServer);

         // The server is saved first so it gets its generated Id, which _serverId and the first
         // user need.
         retVal.ServerDb.Add(tempServer);
         retVal.ServerDb.Save();
         retVal._serverId = tempServer.Id;

         // AddUser_Internal saves the user and recreates the data context, so the user comes back
         // from a fresh read; its Id becomes the authenticated user.
         retVal._authenticatedUserId = retVal.AddUser_Internal(tempServer, username, password).Id;
         // StartServer calls AssertIsConnected, which needs both ids, so it has to come after the
         // user is added.
         if (autoStart) {
            retVal.StartServer();
         }

         return retVal;
      }

      #region IInformationProvider

      /// <summary>
      /// Fixed namespace string reported to clients; unlike most members it needs no connection.
      /// </summary>
      public string UsedNameSpace {
         get { return "http://www.zallanex-electric.com/common/dataexchange/2011/05"; }
      }

      /// <summary>
      /// Reads the name from a fresh Server query after checking the connection.
      /// </summary>
      public string ServerName {
         get {
            AssertIsConnected();
            return Server.Name;
         }
      }

      /// <summary>
      /// The server's numeric Id, returned as a string.
      /// </summary>
      public string ServerId {
         get {
            AssertIsConnected();
            return Server.Id.ToString();
         }
      }

      public string ServerVersion {
         get {
            AssertIsConnected();
            Version assemblyVersion = GetType().Assembly.GetName().Version;
            return string.Format("{0}.{1}.{2}", assemblyVersion.Major, assemblyVersion.Minor, assemblyVersion.Build);
         }
      }

      /// <summary>
      /// Builds method names from the server's EwsServerMethods by reflection: every public,
      /// writable instance property whose value is true contributes its property name. The cast to
      /// bool means each such property must be a bool, or the read throws.
      /// </summary>
      public List<string> SupportedMethodNames {
         get {
            AssertIsConnected();

            EwsServerMethods supportedMethods = Server.SupportedMethods;

            return supportedMethods.GetType()
                                   .GetProperties(System.Reflection.BindingFlags.Instance |
                                                  System.Reflection.BindingFlags.Public)
                                   .Where(x => x.CanWrite)
                                   .Where(y => (bool) y.GetValue(supportedMethods, null))
                                   .Select(property => property.Name).ToList();
         }
      }

      /// <summary>
      /// Maps the enabled method names to profile names: a profile is added when any one of its
      /// listed methods is enabled. Each profile's enum name is passed through SplitPascalCase
      /// before it is added. The connection check happens inside SupportedMethodNames.
      /// </summary>
      public List<string> SupportedProfiles {
         get {
            var retVal = new List<string>();
            List<string> methods = SupportedMethodNames;

            if (methods.Contains(EwsMethodCall.GetContainerItems.ToString())
                || methods.Contains(EwsMethodCall.GetHistory.ToString())
                || methods.Contains(EwsMethodCall.GetItems.ToString())
                || methods.Contains(EwsMethodCall.GetValues.ToString())
                || methods.Contains(EwsMethodCall.SetValues.ToString())
                || methods.Contains(EwsMethodCall.AcknowledgeAlarmEvents.ToString())
                || methods.Contains(EwsMethodCall.GetAlarmHistory.ToString())
                || methods.Contains(EwsMethodCall.GetWebServiceInformation.ToString())) {
               // BasicRead is added when any one of the eight methods above is enabled, for
               // example GetValues alone.
               retVal.Add(EwsProfileEnum.BasicRead.ToString().SplitPascalCase());
            }

            if (methods.Contains(EwsMethodCall.GetAlarmEventTypes.ToString())
                || methods.Contains(EwsMethodCall.GetAlarmEvents.ToString())
                || methods.Contains(EwsMethodCall.GetUpdatedAlarmEvents.ToString())
                || methods.Contains(EwsMethodCall.GetHistoricalDataAggregation.ToString())
                || methods.Contains(EwsMethodCall.GetHierarchicalInformation.ToString())) {
               retVal.Add(EwsProfileEnum.AdvancedRead.ToString().SplitPascalCase());
            }

            if (methods.Contains(EwsMethodCall.ForceValues.ToString())
                || methods.Contains(EwsMethodCall.UnforceValues.ToString())) {
               // BasicWrite depends only on ForceValues and UnforceValues; SetValues counts toward
               // BasicRead above.
               retVal.Add(EwsProfileEnum.BasicWrite.ToString().SplitPascalCase());
            }

            if (methods.Contains(EwsMethodCall.CancelFile.ToString())
                || methods.Contains(EwsMethodCall.ConfigureFileTransfer.ToString())
                || methods.Contains(EwsMethodCall.GetFileTransferStatus.ToString())
                || methods.Contains(EwsMethodCall.Unsubscribe.ToString())) {
               // AdvancedNotify is added when any one of these four methods is enabled.
               retVal.Add(EwsProfileEnum.AdvancedNotify.ToString().SplitPascalCase());
            }

            return retVal;
         }
      }

      /// <summary>
      /// Names of the alarm event types stored for this server, in query order.
      /// </summary>
      public List<string> SupportedAlarmEventTypes {
         get {
            AssertIsConnected();
            return AlarmEventTypes.Select(ewsAlarmEventType => ewsAlarmEventType.Name).ToList();
         }
      }

      /// <summary>
      /// No system event types are kept; a new empty list is returned on each read.
      /// </summary>
      public List<string> SupportedSystemEventTypes {
         get {
            return new List<string>();
         }
      }

      /// <summary>
      /// Fixed at 30 minutes; DefaultSubscriptionDuration is derived from it.
      /// </summary>
      public int MaximumSubscriptionDurationInMinutes {
         get { return 30; }
      }

      public bool MetadataAllowed {
         get { return false; }
      }

      /// <summary>
      /// TimeSpan(days, hours, minutes, seconds) with 30 in the minutes slot gives 30 minutes.
      /// </summary>
      public TimeSpan DefaultSubscriptionDuration {
         get { return new TimeSpan(0, 0, MaximumSubscriptionDurationInMinutes, 0); }
      }

      /// <summary>
      /// Reads the server's stored PageSize; unlike the members around it, it does not call
      /// AssertIsConnected first.
      /// </summary>
      public int PageSize {
         get { return Server.PageSize; }
      }

      /// <summary>
      /// Same category that RequiresLicense uses when it logs a failure.
      /// </summary>
      public string LogCategory {
         get { return Mongoose.Common.LogCategory.EwsServe; }
      }

      /// <summary>
      /// Returns the flag that ConnectNew stored from RequiresLicense.
      /// </summary>
      public bool IsLicensed {
         get {
            AssertIsConnected();
            return Server.IsLicensed;
         }
      }

      /// <summary>
      /// For a licensed server, loads the license features once by activating the host class to
      /// learn its type and asking the license enforcer for that type's license; the map is cached
      /// in _customLicenseFeatures.
      /// </summary>
      public Dictionary<string, string> CustomLicenseFeatures {
         get {
            AssertIsConnected();
            // For an unlicensed server the cached field is returned as is, which stays null unless
            // an earlier read loaded it.
            if (IsLicensed) {
               if (_customLicenseFeaturesRetrieved) {
                  return _customLicenseFeatures;
               }

               ILicenseEnforcer licenseEnforcer = MongooseObjectFactory.Current.GetInstance<ILicenseEnforcer>();
               Type iHostExtensionType;

               // The activated instance is not kept; the call is made for the type it returns
               // through the out parameter.
               ActivatorHelper.ActivateObject<EwsServiceHost>(Server.AssemblyFile,
                                                              Server.ClassName,
                                                              out iHostExtensionType, Server);


               ExtensionLicense extensionLicense = licenseEnforcer.LoadLicense(iHostExtensionType);

               _customLicenseFeatures = extensionLicense.Features;
               // Set only after the features are stored, so an exception in activation or loading
               // leaves the cache empty and the next read tries again.
               _customLicenseFeaturesRetrieved = true;
            }

            return _customLicenseFeatures;
         }
      }

      /// <summary>
      /// Activates the host class named on the server and returns its IsLicensed value; any
      /// exception during activation falls back to true.
      /// </summary>
      static bool RequiresLicense(EwsServer server) {
         try {
            Type hostExtensionType;

            var hostInstance = ActivatorHelper.ActivateObject<EwsServiceHost>(server.AssemblyFile,
                                                                              server.ClassName,
                                                                              out hostExtensionType, server);

            return hostInstance.IsLicensed;
         }
         catch (Exception e) {
            // The exception is logged under the EwsServe category before the fallback value is
            // returned.
            Logger.LogError(Mongoose.Common.LogCategory.EwsServe, e);
            //in cases where we can't determine if a license is required, assume that one is (yet) required
            return true;
         }
      }

      #endregion

      #region Common Members

      /// <summary>
      /// Disposes any previous data source, gets a new one from the factory and exposes it through
      /// every typed property below.
      /// </summary>
      public void CreateDatabaseContext() {
         // The null-conditional skips disposal on the first call from the constructor, when
         // ServerDb is still null.
         ServerDb?.Dispose();
         ServerDb = MongooseObjectFactory.Current.GetInstance<IEwsServerDataSource>();
         // Every property below is the same object cast to another interface; a cast with as gives
         // null when that interface is not implemented, and later use of that property then fails.
         ValueItemDb = ServerDb as IEwsValueItemDataSource;
         ContainerItemDb = ServerDb as IEwsContainerItemDataSource;
         UserDb = ServerDb as IEwsUserDataSource;
         HistoryItemDb = ServerDb as IEwsHistoryItemDataSource;
         HistoryRecordDb = ServerDb as IEwsHistoryRecordDataSource;
         ServerRequestDb = ServerDb as IEwsServerRequestDataSource;
         AlarmEventTypeDb = ServerDb as IEwsAlarmEventTypeDataSource;
         AlarmItemDb = ServerDb as IEwsAlarmItemDataSource;
         AlarmEventDb = ServerDb as IEwsAlarmEventDataSource;
         EnumItemDb = ServerDb as IEwsEnumItemDataSource;
         SubscriptionDb = ServerDb as IEwsSubscriptionDataSource;
         SubscriptionItemDb = ServerDb as IEwsSubscriptionItemDataSource;
         NotificationDb = ServerDb as IEwsNotificationDataSource;
         NotificationItemDb = ServerDb as IEwsNotificationItemDataSource;
         // A fresh data source has nothing unsaved, so the flag is cleared along with it.
         HasPendingChanges = false;
      }

      /// <summary>
      /// Runs a new query on every read, so code that reads Server several times issues several
      /// queries and sees the latest stored row; it is null when _serverId is 0 or the row is gone.
      /// </summary>
      public EwsServer Server {
         get { return ServerDb.Items.FirstOrDefault(x => x.Id == _serverId); }
      }

      /// <summary>
      /// Goes through Users, which calls AssertIsConnected, so reading it while ids are set but the
      /// user is inactive throws rather than returning null.
      /// </summary>
      public EwsUser AuthenticatedUser {
         get {
            return _authenticatedUserId != 0 ? Users.FirstOrDefault(x => x.Id == _authenticatedUserId) : null;
         }
      }

      /// <summary>
      /// Only checks that the server row exists; AssertIsConnected additionally needs an active
      /// signed-in user, so IsConnected can be true while calls still fail.
      /// </summary>
      public bool IsConnected {
         get {
            return (Server != null);
         }
      }

      /// <summary>
      /// Typed views of the data source; CreateDatabaseContext assigns them all from the same
      /// object, and only it sets them.
      /// </summary>
      protected IEwsServerDataSource ServerDb { get; private set; }
      protected IEwsUserDataSource UserDb { get; private set; }
      protected IEwsContainerItemDataSource ContainerItemDb { get; private set; }
      protected IEwsValueItemDataSource ValueItemDb { get; private set; }
      protected IEwsHistoryItemDataSource HistoryItemDb { get; private set; }
      protected IEwsHistoryRecordDataSource HistoryRecordDb { get; private set; }
      protected IEwsServerRequestDataSource ServerRequestDb { get; private set; }
      protected IEwsAlarmEventTypeDataSource AlarmEventTypeDb { get; private set; }
      protected IEwsAlarmItemDataSource AlarmItemDb { get; private set; }
      protected IEwsAlarmEventDataSource AlarmEventDb { get; private set; }
      protected IEwsEnumItemDataSource EnumItemDb { get; private set; }
      protected IEwsSubscriptionDataSource SubscriptionDb { get; private set; }
      protected IEwsSubscriptionItemDataSource SubscriptionItemDb { get; private set; }
      protected IEwsNotificationDataSource NotificationDb { get; private set; }
      protected IEwsNotificationItemDataSource NotificationItemDb { get; private set; }

      #endregion

      #region Read Only Members

      /// <summary>
      /// Each query below calls AssertIsConnected when the property is read and returns an
      /// unexecuted query filtered to this server's id; callers add their own filters before it
      /// runs.
      /// </summary>
      public IQueryable<EwsUser> Users {
         get {
            AssertIsConnected();
            return UserDb.Items.Where(x => x.EwsServerId == Server.Id);
         }
      }

      public IQueryable<EwsContainerItem> ContainerItems {
         get {
            AssertIsConnected();
            return ContainerItemDb.Items.Where(x => x.EwsServerId == Server.Id);
         }
      }

      public IQueryable<EwsValueItem> ValueItems {
         get {
            AssertIsConnected();
            return ValueItemDb.Items.Where(x => x.EwsServerId == Server.Id);
         }
      }

      public IQueryable<EwsHistoryItem> HistoryItems {
         get {
            AssertIsConnected();
            return HistoryItemDb.Items.Where(x => x.EwsServerId == Server.Id);
         }
      }

      /// <summary>
      /// History records carry their own EwsServerId, which AddHistoryRecordsAsNeeded and
      /// AddHistoryRecordsManually set explicitly.
      /// </summary>
      public IQueryable<EwsHistoryRecord> HistoryRecords {
         get {
            AssertIsConnected();
            return HistoryRecordDb.Items.Where(x => x.EwsServerId == Server.Id);
         }
      }

      public IQueryable<EwsAlarmEventType> AlarmEventTypes {
         get {
            AssertIsConnected();
            return AlarmEventTypeDb.Items.Where(x => x.EwsServerId == Server.Id);
         }
      }

      public IQueryable<EwsAlarmItem> AlarmItems {
         get {
            AssertIsConnected();
            return AlarmItemDb.Items.Where(x => x.EwsServerId == Server.Id);
         }
      }

      /// <summary>
      /// Alarm events of this server; the alarm transition methods add to this set and
      /// DeleteAlarmEvents removes from it.
      /// </summary>
      public IQueryable<EwsAlarmEvent> AlarmEvents {
         get {
            AssertIsConnected();
            return AlarmEventDb.Items.Where(x => x.EwsServerId == Server.Id);
         }
      }

      public IQueryable<EwsEnumItem> EnumItems {
         get {
            AssertIsConnected();
            return EnumItemDb.Items.Where(x => x.EwsServerId == Server.Id);
         }
      }

      public IQueryable<EwsSubscription> Subscriptions {
         get {
            AssertIsConnected();
            return SubscriptionDb.Items.Where(x => x.EwsServerId == Server.Id);
         }
      }

      public IQueryable<EwsSubscriptionItem> SubscriptionItems {
         get {
            AssertIsConnected();
            return SubscriptionItemDb.Items.Where(x => x.EwsServerId == Server.Id);
         }
      }

      /// <summary>
      /// Notifications of this server, across all subscriptions; CreateNotificationSession adds one
      /// per call.
      /// </summary>
      public IQueryable<EwsNotification> Notifications {
         get {
            AssertIsConnected();
            return NotificationDb.Items.Where(x => x.EwsServerId == Server.Id);
         }
      }

      public IQueryable<EwsNotificationItem> NotificationItems {
         get {
            AssertIsConnected();
            return NotificationItemDb.Items.Where(x => x.EwsServerId == Server.Id);
         }
      }

      #endregion

      #region Server Management

      /// <summary>
      /// Records a start request for the server; see StartStopCommon for how the request's
      /// resolution is chosen.
      /// </summary>
      public void StartServer() {
         AssertIsConnected();
         StartStopCommon(EwsServerRequestType.Start);
      }

      /// <summary>
      /// Records a stop request for the server; see StartStopCommon.
      /// </summary>
      public void StopServer() {
         AssertIsConnected();
         StartStopCommon(EwsServerRequestType.Stop);
      }

      /// <summary>
      /// Stores an EwsServerRequest rather than changing IsRunning itself: the resolution starts as
      /// Pending and becomes Declined for a start while running, or AlreadyStopped for a stop while
      /// stopped. The request is saved at once whatever AutoCommit says.
      /// </summary>
      void StartStopCommon(EwsServerRequestType requestType) {
         // RequestedBy reads AuthenticatedUser, so the caller must be connected with an active
         // user.
         var request = new EwsServerRequest {
            EwsServer = Server,
            RequestedBy = AuthenticatedUser.UserName,
            Resolution = EwsServerRequestResolution.Pending,
            RequestType = requestType,
            RequestedOn = DateTime.UtcNow
         };

         // A missing server gives NoOp instead of touching IsRunning.
         if (Server == null) {
            request.Resolution = EwsServerRequestResolution.NoOp;
         }
         else {
            // IsRunning is read once so both branches below judge the same stored state.
            bool isRunning = Server.IsRunning;

            if (requestType == EwsServerRequestType.Start) {
               if (isRunning) {
                  request.Resolution = EwsServerRequestResolution.Declined;
               }
            }
            else {
               if (!isRunning) {
                  request.Resolution = EwsServerRequestResolution.AlreadyStopped;
               }
            }
         }

         ServerRequestDb.Add(request);
         ServerRequestDb.Save();
         // Recreates the data context after the save, which also clears HasPendingChanges and
         // means entities held by the caller are from the old source.
         CreateDatabaseContext();
      }

      /// <summary>
      /// Deletes this server's data items and subscriptions but keeps its users.
      /// </summary>
      public void PurgeData() {
         Purge_Internal(false);
      }

      /// <summary>
      /// Like PurgeData, and also deletes every user except the signed-in one.
      /// </summary>
      public void PurgeAll() {
         Purge_Internal(true);
      }

      /// <summary>
      /// Any unsaved edits are discarded first, then the items are marked for deletion and one Save
      /// persists them whatever AutoCommit says.
      /// </summary>
      void Purge_Internal(bool purgeUsers) {
         AssertIsConnected();

         // Starts from a fresh data context so pending edits are not saved along with the purge.
         DiscardChanges();

         ContainerItemDb.Delete(ContainerItems.ToList());
         ValueItemDb.Delete(ValueItems.ToList());
         HistoryItemDb.Delete(HistoryItems.ToList());
         SubscriptionDb.Delete(Subscriptions.ToList());

         if (purgeUsers) {
            // The signed-in user is kept by name, without regard to case, so the adapter stays
            // connected after a full purge.
            UserDb.Delete(Users.Where(x => x.UserName.ToLower() != AuthenticatedUser.UserName.ToLower()).ToList());
         }

         //Save once since everything else happens due to cascading deletes.
         ContainerItemDb.Save();
      }

      #endregion

      #region Server CRUD

      /// <summary>
      /// Every Modify method in this region has the same shape: check the connection and
      /// AutoCommit, re-read the server by Id, throw if it is gone, assign, and call ServerDb.Save
      /// straight away. These saves ignore AutoCommit; most of them skip the save when the value is
      /// unchanged.
      /// </summary>
      public EwsServer ModifyServerAllowCookies(bool newAllowCookies) {
         AssertIsConnected();
         AssertAutoCommit();

         // Re-reading by Id gives the entity tracked by the current data source, so the assignment
         // below is what gets saved.
         EwsServer toModify = ServerDb.Items.FirstOrDefault(x => x.Id == Server.Id);
         AssertEntityNotDeleted(toModify);

         if (toModify.AllowCookies != newAllowCookies) {
            toModify.AllowCookies = newAllowCookies;
            ServerDb.Save();
         }

         return toModify;
      }

      /// <summary>
      /// Changes whether the server is flagged to start automatically; it saves only when the flag
      /// differs.
      /// </summary>
      public EwsServer ModifyServerIsAutoStart(bool newIsAutoStart) {
         AssertIsConnected();
         AssertAutoCommit();

         EwsServer toModify = ServerDb.Items.FirstOrDefault(x => x.Id == Server.Id);
         AssertEntityNotDeleted(toModify);

         if (toModify.IsAutoStart != newIsAutoStart) {
            toModify.IsAutoStart = newIsAutoStart;
            ServerDb.Save();
         }

         return toModify;
      }

      /// <summary>
      /// Renames the server; uniqueness among all servers is checked only when the name actually
      /// changes, so setting the same name again passes.
      /// </summary>
      public EwsServer ModifyServerName(string newName) {
         AssertIsConnected();
         AssertAutoCommit();

         EwsServer toModify = ServerDb.Items.FirstOrDefault(x => x.Id == Server.Id);
         AssertEntityNotDeleted(toModify);
         if (toModify.Name != newName) {
            AssertEwsServerNameNotUsed(newName);
            toModify.Name = newName;
            ServerDb.Save();
         }

         return toModify;
      }

      /// <summary>
      /// Changes the address; AssertEwsServerAddressNotUsed compares against all servers without
      /// regard to case, and only when the new value differs.
      /// </summary>
      public EwsServer ModifyServerAddress(string newAddress) {
         AssertIsConnected();
         AssertAutoCommit();

         EwsServer toModify = ServerDb.Items.FirstOrDefault(x => x.Id == Server.Id);
         AssertEntityNotDeleted(toModify);
         if (toModify.Address != newAddress) {
            AssertEwsServerAddressNotUsed(newAddress);
            toModify.Address = newAddress;
            ServerDb.Save();
         }

         return toModify;
      }

      /// <summary>
      /// Changes the realm with no validation beyond the change check.
      /// </summary>
      public EwsServer ModifyServerRealm(string newRealm) {
         AssertIsConnected();
         AssertAutoCommit();

         EwsServer toModify = ServerDb.Items.FirstOrDefault(x => x.Id == Server.Id);
         AssertEntityNotDeleted(toModify);
         if (toModify.Realm != newRealm) {
            toModify.Realm = newRealm;
            ServerDb.Save();
         }

         return toModify;
      }

      /// <summary>
      /// Changes the stored page size that the PageSize property reports; the value is not
      /// range-checked here.
      /// </summary>
      public EwsServer ModifyServerPageSize(int newValue) {
         AssertIsConnected();
         AssertAutoCommit();

         EwsServer toModify = ServerDb.Items.FirstOrDefault(x => x.Id == Server.Id);
         AssertEntityNotDeleted(toModify);
         if (toModify.PageSize != newValue) {
            toModify.PageSize = newValue;
            ServerDb.Save();
         }

         return toModify;
      }

      /// <summary>
      /// Changes the alternate id of the root container; the new id must not clash with any item's
      /// alternate id on this server.
      /// </summary>
      public EwsServer ModifyServerRootContainerItemAlternateId(string newValue) {
         AssertIsConnected();
         AssertAutoCommit();

         EwsServer toModify = ServerDb.Items.FirstOrDefault(x => x.Id == Server.Id);
         AssertEntityNotDeleted(toModify);
         if (toModify.RootContainerItemAlternateId != newValue) {
            AssertAlternateIdNotUsed(newValue);
            toModify.RootContainerItemAlternateId = newValue;

            //update all ParentChangedAt timestamps for items that have null parent
            UpdateParentChangedRecursively(DateTime.UtcNow);

            // This save also persists the ParentChangedAt stamps set just above on the top-level
            // items, so hierarchy subscriptions see them as changed.
            ServerDb.Save();
         }

         return toModify;
      }

      /// <summary>
      /// Changes the root container's description; it saves only when the text differs.
      /// </summary>
      public EwsServer ModifyServerRootContainerItemDescription(string newValue) {
         AssertIsConnected();
         AssertAutoCommit();

         EwsServer toModify = ServerDb.Items.FirstOrDefault(x => x.Id == Server.Id);
         AssertEntityNotDeleted(toModify);
         if (toModify.RootContainerItemDescription != newValue) {
            toModify.RootContainerItemDescription = newValue;
            ServerDb.Save();
         }

         return toModify;
      }

      /// <summary>
      /// Replaces the supported-method flags that SupportedMethodNames and SupportedProfiles read;
      /// there is no change check, so it always saves.
      /// </summary>
      public EwsServer ModifyServerSupportedMethods(EwsServerMethods newValue) {
         AssertIsConnected();
         AssertAutoCommit();

         EwsServer toModify = ServerDb.Items.FirstOrDefault(x => x.Id == Server.Id);
         AssertEntityNotDeleted(toModify);
         toModify.SupportedMethods = newValue;
         ServerDb.Save();

         return toModify;
      }

      /// <summary>
      /// Replaces the hashing-algorithm flags; like the method flags it always saves.
      /// </summary>
      public EwsServer ModifyServerSupportedHashAlgorithms(EwsServerHashingAlgorithms newValue) {
         AssertIsConnected();
         AssertAutoCommit();

         EwsServer toModify = ServerDb.Items.FirstOrDefault(x => x.Id == Server.Id);
         AssertEntityNotDeleted(toModify);
         toModify.SupportedHashingAlgorithms = newValue;
         ServerDb.Save();

         return toModify;
      }

      /// <summary>
      /// Changes the maximum received message size; it is not range-checked here.
      /// </summary>
      public EwsServer ModifyMaxRecievedMessageSize(int newMaxRecievedMessageSize) {
         AssertIsConnected();
         AssertAutoCommit();

         EwsServer toModify = ServerDb.Items.FirstOrDefault(x => x.Id == Server.Id);
         AssertEntityNotDeleted(toModify);
         if (toModify.MaxRecievedMessageSize != newMaxRecievedMessageSize) {
            toModify.MaxRecievedMessageSize = newMaxRecievedMessageSize;
            ServerDb.Save();
         }

         return toModify;
      }
      /// <summary>
      /// Deletes the server row after discarding pending edits; removal of dependent rows is left
      /// to the data source.
      /// </summary>
      public void DeleteServer() {
         AssertIsConnected();
         DiscardChanges();

         ServerDb.Delete(Server);
         ServerDb.Save();
         // Clearing both ids leaves the adapter disconnected, so later calls fail
         // AssertIsConnected.
         _serverId = _authenticatedUserId = 0;
      }

      #endregion

      #region EwsUser CRUD

      /// <summary>
      /// Adds a user to this server after checking AutoCommit, that the name is unused on this
      /// server (exact match), that it has at least five characters and that the password meets
      /// IsValidPassword.
      /// </summary>
      public EwsUser AddUser(string username, string password, bool isActive = true) {
         AssertIsConnected();
         AssertAutoCommit();
         AssertUserNameNotUsed(username);
         AssertIsValidUsername(username);
         AssertIsValidPassword(password);

         return AddUser_Internal(Server, username, password, isActive);
      }

      /// <summary>
      /// Shared by AddUser and ConnectNew: saves the user at once, then recreates the data context
      /// and re-reads the user so the caller gets an entity from the new context.
      /// </summary>
      EwsUser AddUser_Internal(EwsServer server, string userName, string password, bool isActive = true) {
         var toAdd = new EwsUser {
            EwsServer = server,
            UserName = userName,
            Password = password,
            GetsEncrypted = true,
            IsEncrypted = false,
            IsActive = isActive
         };

         UserDb.Add(toAdd);
         UserDb.Save();
         // Recreating the context also clears HasPendingChanges.
         CreateDatabaseContext();
         return UserDb.Items.FirstOrDefault(x => x.Id == toAdd.Id);
      }

      /// <summary>
      /// Renames the given user object; the id overload below looks the user up first.
      /// </summary>
      public EwsUser ModifyUserUsername(EwsUser toModify, string newUserName) {
         AssertIsConnected();
         return ModifyUserUsername_Internal(toModify, newUserName);
      }

      /// <summary>
      /// Looks the user up among this server's users; an unknown id gives null, which the internal
      /// method rejects as deleted.
      /// </summary>
      public EwsUser ModifyUserUsername(int userId, string newUserName) {
         AssertIsConnected();

         EwsUser toModify = Users.FirstOrDefault(x => x.Id == userId);

         return ModifyUserUsername_Internal(toModify, newUserName);
      }

      /// <summary>
      /// Checks AutoCommit, existence and ownership, then validates and saves only when the name
      /// actually changes.
      /// </summary>
      EwsUser ModifyUserUsername_Internal(EwsUser toModify, string newUserName) {
         AssertAutoCommit();
         AssertEntityNotDeleted(toModify);
         AssertNoCrossServerAccess(toModify);

         // Name checks run only for a real change, so renaming a user to its current name never
         // fails on uniqueness.
         if (toModify.UserName != newUserName) {
            AssertUserNameNotUsed(newUserName);
            AssertIsValidUsername(newUserName);
            toModify.UserName = newUserName;
            UserDb.Save();
         }

         return toModify;
      }

      /// <summary>
      /// Changes the password of the given user object; see ModifyUserPassword_Internal.
      /// </summary>
      public EwsUser ModifyUserPassword(EwsUser toModify, string newPassword) {
         AssertIsConnected();

         return ModifyUserPassword_Internal(toModify, newPassword);
      }

      /// <summary>
      /// Id overload; an unknown id becomes null and is rejected as deleted.
      /// </summary>
      public EwsUser ModifyUserPassword(int userId, string newPassword) {
         AssertIsConnected();
         EwsUser toModify = Users.FirstOrDefault(x => x.Id == userId);

         return ModifyUserPassword_Internal(toModify, newPassword);
      }

      /// <summary>
      /// Validates the new password against IsValidPassword only when it differs from the stored
      /// one, then saves at once.
      /// </summary>
      EwsUser ModifyUserPassword_Internal(EwsUser toModify, string newPassword) {
         AssertAutoCommit();
         AssertEntityNotDeleted(toModify);
         AssertNoCrossServerAccess(toModify);
         if (toModify.Password != newPassword) {
            AssertIsValidPassword(newPassword);

            toModify.Password = newPassword;
            // The new value is stored as given, so it is marked not encrypted and its Vector is
            // cleared, matching how AddUser_Internal leaves a new user.
            toModify.IsEncrypted = false;
            toModify.Vector = null;
            UserDb.Save();
         }

         return toModify;
      }

      /// <summary>
      /// Activates or deactivates the given user; see ModifyUserIsActive_Internal.
      /// </summary>
      public EwsUser ModifyUserIsActive(EwsUser toModify, bool newIsActive) {
         AssertIsConnected();

         return ModifyUserIsActive_Internal(toModify, newIsActive);
      }

      /// <summary>
      /// Id overload; an unknown id becomes null and is rejected as deleted.
      /// </summary>
      public EwsUser ModifyUserIsActive(int userId, bool newIsActive) {
         AssertIsConnected();

         EwsUser toModify = Users.FirstOrDefault(x => x.Id == userId);
         return ModifyUserIsActive_Internal(toModify, newIsActive);
      }

      /// <summary>
      /// Only deactivation has extra rules; activating an inactive user needs no more than the
      /// common checks.
      /// </summary>
      EwsUser ModifyUserIsActive_Internal(EwsUser toModify, bool newIsActive) {
         AssertAutoCommit();
         AssertEntityNotDeleted(toModify);
         AssertNoCrossServerAccess(toModify);
         if (toModify.IsActive != newIsActive) {
            if (!newIsActive) {
               // Deactivation is refused when no other user exists on the server (the check counts
               // users of either state) and when the target is the signed-in user, who would
               // otherwise disconnect this adapter.
               AssertUserIsntOnlyUser(toModify);
               AssertIsNotCurrentUser(toModify);
            }

            toModify.IsActive = newIsActive;
            UserDb.Save();
         }

         return toModify;
      }

      /// <summary>
      /// Deletes one user object; a null object is ignored.
      /// </summary>
      public void DeleteUser(EwsUser toDelete) {
         AssertIsConnected();
         DeleteUser_Internal(toDelete);
      }

      /// <summary>
      /// Id overload; an unknown id gives null, which the internal method ignores.
      /// </summary>
      public void DeleteUser(int userId) {
         AssertIsConnected();

         EwsUser toDelete = Users.FirstOrDefault(x => x.Id == userId);

         DeleteUser_Internal(toDelete);
      }

      /// <summary>
      /// Checks every user before deleting any, so one bad entry stops the whole batch. This
      /// overload does not check AutoCommit and always saves.
      /// </summary>
      public void DeleteUser(List<EwsUser> toDelete) {
         AssertIsConnected();

         toDelete.ForEach(AssertUserIsDeleteable);

         UserDb.Delete(toDelete.ToList());
         UserDb.Save();
      }

      /// <summary>
      /// Checks AutoCommit before the null check, so with pending changes even a missing user makes
      /// it throw.
      /// </summary>
      void DeleteUser_Internal(EwsUser toDelete) {
         AssertAutoCommit();

         if (toDelete == null) {
            //silently eat attempts to modify an item that doesn't exist
            return;
         }

         // Same rules as deactivation: the user must belong to this server, must not be the only
         // user and must not be the signed-in user.
         AssertUserIsDeleteable(toDelete);

         UserDb.Delete(toDelete);
         UserDb.Save();
      }

      #endregion

      #region Common Model CRUD

      /// <summary>
      /// Moves a data item under another container, or to the top level when newParent is null.
      /// Only a real change runs preSaveAction, stamps ParentChangedAt and sets Parent.
      /// </summary>
      T ModifyCommonDataItemParent<T>(T toModify, EwsContainerItem newParent, IDataSource<T> dataSource,
                                      Action preSaveAction = null)
         where T : EwsCommonDataItem<int> {
         // AssertAutoCommit runs only when the item or the new parent has Id 0; for saved
         // entities, moves are allowed while other changes are pending.
         if ((toModify != null && toModify.Id == 0) || (newParent != null && newParent.Id == 0)) {
            AssertAutoCommit();
         }

         AssertEntityNotDeleted(toModify);
         AssertNoCrossServerAccess(toModify);

         // Compares parents by Id, so a different instance of the same container counts as no
         // change, and two nulls are equal.
         if (!AreLogicallyEqual(toModify.Parent, newParent)) {
            if (newParent != null) // newParent can be null in cases where we are relocating items to the RootContainer
            {
               AssertEntityNotDeleted(newParent);
               AssertNoCrossServerAccess(newParent);
            }

            // Runs before Parent is reassigned, so the action can still see the old parent and can
            // throw before anything changes.
            if (preSaveAction != null) {
               preSaveAction();
            }

            // This stamp is what hierarchy subscriptions compare against LastNotification in
            // CreateNotificationSession.
            toModify.ParentChangedAt = DateTime.UtcNow;
            toModify.Parent = newParent;

            // Saves only when AutoCommit is on; unlike HandleDeferredCommit this branch does not
            // set HasPendingChanges when it is off.
            if (AutoCommit) {
               dataSource.Save();
            }
         }

         return toModify;
      }

      /// <summary>
      /// Changes an alternate id after checking AutoCommit; the new id must be unused across this
      /// server's items, alarm events and the root container id, and the save ignores AutoCommit.
      /// </summary>
      T ModifyCommonDataItemAlternateId<T>(T toModify, string newAlternateId, IDataSource<T> dataSource)
         where T : EwsCommonDataItem<int> {
         AssertAutoCommit();
         AssertEntityNotDeleted(toModify);
         AssertNoCrossServerAccess(toModify);
         if (toModify.AlternateId != newAlternateId) {
            AssertAlternateIdNotUsed(newAlternateId);
            toModify.AlternateId = newAlternateId;
            dataSource.Save();
         }

         return toModify;
      }

      /// <summary>
      /// Renames an item; the new name must be unused among container and value items that share
      /// its parent. The save follows AutoCommit.
      /// </summary>
      T ModifyCommonDataItemName<T>(T toModify, string newName, IDataSource<T> dataSource)
         where T : EwsCommonDataItem<int>, INamedEwsCommonDataModelItem {
         AssertEntityNotDeleted(toModify);
         AssertNoCrossServerAccess(toModify);
         if (toModify.Name != newName) {
            AssertNameNotUsedInParentContainerItem(toModify.Parent, newName);
            toModify.Name = newName;
            HandleDeferredCommit(dataSource);
         }

         return toModify;
      }

      /// <summary>
      /// Changes a description with no validation beyond existence and ownership; the save follows
      /// AutoCommit.
      /// </summary>
      T ModifyServerItemDescription<T>(T toModify, string newDescription, IDataSource<T> dataSource)
         where T : EwsServerItem<int>, IDescription {
         AssertEntityNotDeleted(toModify);
         AssertNoCrossServerAccess(toModify);
         if (toModify.Description != newDescription) {
            toModify.Description = newDescription;
            HandleDeferredCommit(dataSource);
         }

         return toModify;
      }

      #endregion

      #region EwsContainerItem CRUD

      /// <summary>
      /// Adds a container and saves it at once. The alternate id must be unused, a Structure parent
      /// only accepts Structure children, and a Device parent refuses Equipment children.
      /// </summary>
      public EwsContainerItem AddContainerItem(string alternateId, string name, string description,
                                               EwsContainerTypeEnum type, EwsContainerItem parent = null) {
         AssertIsConnected();
         AssertAutoCommit();
         if (parent != null) {
            // A parent from another server, or with no server set, is rejected before it can be
            // linked.
            AssertNoCrossServerAccess(parent);
         }

         AssertAlternateIdNotUsed(alternateId);
         AssertContainerItemParentingType(type, parent);

         // Checked after the parenting rule, so an undefined type value can still pass
         // AssertContainerItemParentingType before it is rejected here.
         GenericValidator.AssertIsValidEnum(type);

         var toAdd = new EwsContainerItem {
            AlternateId = alternateId,
            Name = name,
            Description = description,
            Type = type,
            Parent = parent,
            EwsServer = Server,
            ParentChangedAt = DateTime.UtcNow
         };

         ContainerItemDb.Add(toAdd);
         ContainerItemDb.Save();

         // Re-reads the saved container through the server-filtered query, giving the stored
         // instance with its generated Id.
         return ContainerItems.FirstOrDefault(x => x.Id == toAdd.Id);
      }

      /// <summary>
      /// Changes a container's alternate id through ModifyCommonDataItemAlternateId.
      /// </summary>
      public EwsContainerItem ModifyContainerItemAlternateId(EwsContainerItem toModify, string newAlternateId) {
         AssertIsConnected();
         return ModifyContainerItemAlternateId_Internal(toModify, newAlternateId);
      }

      /// <summary>
      /// Every string overload in this region looks the container up by its current alternate id on
      /// this server; a miss gives null, which the shared code rejects as deleted.
      /// </summary>
      public EwsContainerItem ModifyContainerItemAlternateId(string containerItemAlternateId, string newAlternateId) {
         AssertIsConnected();

         EwsContainerItem toModify = ContainerItems.FirstOrDefault(x => x.AlternateId == containerItemAlternateId);

         return ModifyContainerItemAlternateId_Internal(toModify, newAlternateId);
      }

      EwsContainerItem ModifyContainerItemAlternateId_Internal(EwsContainerItem toModify, string newAlternateId) {
         return ModifyCommonDataItemAlternateId(toModify, newAlternateId, ContainerItemDb);
      }

      /// <summary>
      /// Renames a container; the name must be unused among its siblings.
      /// </summary>
      public EwsContainerItem ModifyContainerItemName(EwsContainerItem toModify, string newName) {
         AssertIsConnected();
         return ModifyContainerItemName_Internal(toModify, newName);
      }

      public EwsContainerItem ModifyContainerItemName(string containerItemAlternateId, string newName) {
         AssertIsConnected();

         EwsContainerItem toModify = ContainerItems.FirstOrDefault(x => x.AlternateId == containerItemAlternateId);

         return ModifyContainerItemName_Internal(toModify, newName);
      }

      EwsContainerItem ModifyContainerItemName_Internal(EwsContainerItem toModify, string newName) {
         return ModifyCommonDataItemName(toModify, newName, ContainerItemDb);
      }

      /// <summary>
      /// Changes a container's description.
      /// </summary>
      public EwsContainerItem ModifyContainerItemDescription(EwsContainerItem toModify, string newDescription) {
         AssertIsConnected();
         return ModifyContainerItemDescription_Internal(toModify, newDescription);
      }

      public EwsContainerItem ModifyContainerItemDescription(string containerItemAlternateId, string newDescription) {
         AssertIsConnected();

         EwsContainerItem toModify = ContainerItems.FirstOrDefault(x => x.AlternateId == containerItemAlternateId);

         return ModifyContainerItemDescription_Internal(toModify, newDescription);
      }

      EwsContainerItem ModifyContainerItemDescription_Internal(EwsContainerItem toModify, string newDescription) {
         return ModifyServerItemDescription(toModify, newDescription, ContainerItemDb);
      }

      /// <summary>
      /// Changes a container's type; the parenting rule is checked against the current parent only
      /// when the type really changes.
      /// </summary>
      public EwsContainerItem ModifyContainerItemType(EwsContainerItem toModify, EwsContainerTypeEnum newType) {
         AssertIsConnected();
         return ModifyContainerItemType_Internal(toModify, newType);
      }

      public EwsContainerItem ModifyContainerItemType(string containerItemAlternateId, EwsContainerTypeEnum newType) {
         AssertIsConnected();

         EwsContainerItem toModify = ContainerItems.FirstOrDefault(x => x.AlternateId == containerItemAlternateId);

         return ModifyContainerItemType_Internal(toModify, newType);
      }

      /// <summary>
      /// Does not check the container's children, so a Structure parent can still hold children
      /// that break the rule after this change.
      /// </summary>
      EwsContainerItem ModifyContainerItemType_Internal(EwsContainerItem toModify, EwsContainerTypeEnum newType) {
         AssertEntityNotDeleted(toModify);
         AssertNoCrossServerAccess(toModify);
         GenericValidator.AssertIsValidEnum(newType);
         if (toModify.Type != newType) {
            AssertContainerItemParentingType(newType, toModify.Parent);
            toModify.Type = newType;
            HandleDeferredCommit(ContainerItemDb);
         }

         return toModify;
      }

      /// <summary>
      /// Moves a container, refusing moves that would place it under itself or under one of its own
      /// descendants.
      /// </summary>
      public EwsContainerItem ModifyContainerItemParent(EwsContainerItem toModify, EwsContainerItem newParent) {
         AssertIsConnected();
         return ModifyContainerItemParent_Internal(toModify, newParent);
      }

      public EwsContainerItem ModifyContainerItemParent(string containerItemAlternateId, EwsContainerItem newParent) {
         AssertIsConnected();

         EwsContainerItem toModify = ContainerItems.FirstOrDefault(x => x.AlternateId == containerItemAlternateId);

         return ModifyContainerItemParent_Internal(toModify, newParent);
      }

      /// <summary>
      /// Walks up from the proposed parent one query at a time and fails if any ancestor has this
      /// container's alternate id.
      /// </summary>
      EwsContainerItem ModifyContainerItemParent_Internal(EwsContainerItem toModify, EwsContainerItem newParent) {
         // Neither the container itself nor any container below it may become its parent.
         for (var ancestor = newParent; ancestor != null;
              ancestor = ContainerItems.Where(x => x.Id == ancestor.Id).Select(x => x.Parent).FirstOrDefault()) {
            // With B inside A, moving A under B visits B, then B's parent A, which matches, so the
            // move is refused; moving A under A fails on the first step.
            if (toModify.AlternateId == ancestor.AlternateId) {
               throw new ApplicationException(
                  ReplaceTokens(EwsServerDataAdapterErrors.ContainerItemCannotBeItsOwnParent));
            }
         }

         // Runs only when the parent actually changes: it rechecks the type rule against the new
         // parent and stamps ParentChangedAt on the items whose parent is this container.
         Action preSaveAction = () => {
                                   AssertContainerItemParentingType(toModify.Type, newParent);

                                   //update all ParentChangedAt timestamps for items that have null parent
                                   UpdateParentChangedRecursively(DateTime.UtcNow,
                                                                  toModify);
                                };

         // Goes through the shared move logic, so the container's own ParentChangedAt is stamped
         // as well.
         return ModifyCommonDataItemParent(toModify,
                                           newParent,
                                           ContainerItemDb,
                                           preSaveAction);
      }

      /// <summary>
      /// Deletes a container; a null argument is ignored.
      /// </summary>
      public void DeleteContainerItem(EwsContainerItem toDelete) {
         AssertIsConnected();
         DeleteContainerItem_Internal(toDelete);
      }

      /// <summary>
      /// Looks the container up by alternate id; a miss is ignored.
      /// </summary>
      public void DeleteContainerItem(string containerItemAlternateId) {
         AssertIsConnected();

         EwsContainerItem toDelete = ContainerItems.FirstOrDefault(x => x.AlternateId == containerItemAlternateId);

         DeleteContainerItem_Internal(toDelete);
      }

      /// <summary>
      /// Checks ownership of every container before deleting; this batch form does not check
      /// AutoCommit and always saves.
      /// </summary>
      public void DeleteContainerItem(List<EwsContainerItem> toDelete) {
         AssertIsConnected();

         toDelete.ForEach(AssertNoCrossServerAccess);

         ContainerItemDb.Delete(toDelete.ToList());
         ContainerItemDb.Save();
      }

      /// <summary>
      /// Deletes one container and saves according to AutoCommit; no AutoCommit check is made
      /// first.
      /// </summary>
      void DeleteContainerItem_Internal(EwsContainerItem toDelete) {
         if (toDelete == null) {
            //silently eat attempts to modify an item that doesn't exist
            return;
         }

         AssertNoCrossServerAccess(toDelete);

         ContainerItemDb.Delete(toDelete);
         HandleDeferredCommit(ContainerItemDb);
      }

      #endregion

      #region EwsValueItem CRUD

      /// <summary>
      /// Creates a value item of the given type with that type's default value from
      /// GetDefaultValueForTypeAsString.
      /// </summary>
      public EwsValueItem AddValueItem(string alternateId, string name, string description, EwsValueTypeEnum type,
                                       EwsValueWriteableEnum writeable, EwsValueForceableEnum forceable,
                                       EwsValueStateEnum state, string unit, EwsContainerItem parent = null,
                                       EwsEnumItem enumItem = null) {
         return AddValueItem_Internal(GetDefaultValueForTypeAsString(type), alternateId, name, description, type,
                                      writeable, forceable, state, unit, parent, enumItem);
      }

      /// <summary>
      /// Typed overloads below turn the value into its stored string and fix the item type; this
      /// one stores the string as is with type String.
      /// </summary>
      public EwsValueItem AddValueItem(string value, string alternateId, string name, string description,
                                       EwsValueWriteableEnum writeable, EwsValueForceableEnum forceable,
                                       EwsValueStateEnum state, string unit, EwsContainerItem parent = null,
                                       EwsEnumItem enumItem = null) {
         return AddValueItem_Internal(value, alternateId, name, description, EwsValueTypeEnum.String, writeable,
                                      forceable, state, unit, parent, enumItem);
      }

      /// <summary>
      /// Booleans are stored with the invariant culture, so true is stored as "True"; a null value
      /// stores null.
      /// </summary>
      public EwsValueItem AddValueItem(bool? value, string alternateId, string name, string description,
                                       EwsValueWriteableEnum writeable, EwsValueForceableEnum forceable,
                                       EwsValueStateEnum state, string unit, EwsContainerItem parent = null,
                                       EwsEnumItem enumItem = null) {
         return AddValueItem_Internal(
            value.HasValue
               ? value.Value.ToString(EwsValueItemValueValidator.InvariantCulture)
               : null, alternateId, name, description, EwsValueTypeEnum.Boolean,
            writeable, forceable, state, unit, parent, enumItem);
      }

      /// <summary>
      /// Converted to UTC before formatting, so local times from different zones are stored on one
      /// clock.
      /// </summary>
      public EwsValueItem AddValueItem(DateTime? value, string alternateId, string name, string description,
                                       EwsValueWriteableEnum writeable, EwsValueForceableEnum forceable,
                                       EwsValueStateEnum state, string unit, EwsContainerItem parent = null,
                                       EwsEnumItem enumItem = null) {
         return AddValueItem_Internal(
            value.HasValue ? value.Value.ToUniversalTime().ToString(EwsValueItemValueValidator.ValueItemDateFormat)
               : null,
            alternateId,
            name,
            description,
            EwsValueTypeEnum.DateTime, writeable, forceable, state, unit, parent, enumItem);
      }

      /// <summary>
      /// Formatted with the invariant culture, so 1.5 is stored as "1.5" whatever the thread
      /// culture is.
      /// </summary>
      public EwsValueItem AddValueItem(double? value, string alternateId, string name, string description,
                                       EwsValueWriteableEnum writeable, EwsValueForceableEnum forceable,
                                       EwsValueStateEnum state, string unit, EwsContainerItem parent = null,
                                       EwsEnumItem enumItem = null) {
         return
            AddValueItem_Internal(
               value.HasValue
                  ? value.Value.ToString(EwsValueItemValueValidator.InvariantCulture)
                  : null, alternateId, name, description, EwsValueTypeEnum.Double,
               writeable, forceable, state, unit, parent, enumItem);
      }

      /// <summary>
      /// Long values are stored as invariant-culture text with type Long.
      /// </summary>
      public EwsValueItem AddValueItem(long? value, string alternateId, string name, string description,
                                       EwsValueWriteableEnum writeable, EwsValueForceableEnum forceable,
                                       EwsValueStateEnum state, string unit, EwsContainerItem parent = null,
                                       EwsEnumItem enumItem = null) {
         return
            AddValueItem_Internal(
               value.HasValue
                  ? value.Value.ToString(EwsValueItemValueValidator.InvariantCulture)
                  : null, alternateId, name, description, EwsValueTypeEnum.Long,
               writeable, forceable, state, unit, parent, enumItem);
      }

      /// <summary>
      /// An int value creates an item of type Enum, not Integer.
      /// </summary>
      public EwsValueItem AddValueItem(int? value, string alternateId, string name, string description,
                                       EwsValueWriteableEnum writeable, EwsValueForceableEnum forceable,
                                       EwsValueStateEnum state, string unit, EwsContainerItem parent = null,
                                       EwsEnumItem enumItem = null) {
         return AddValueItem_Internal(
            value.HasValue
               ? value.Value.ToString(EwsValueItemValueValidator.InvariantCulture)
               : null, alternateId, name, description, EwsValueTypeEnum.Enum,
            writeable, forceable, state, unit, parent, enumItem);
      }

      /// <summary>
      /// Converted with ToDuration; a null span stores null.
      /// </summary>
      public EwsValueItem AddValueItem(TimeSpan? value, string alternateId, string name, string description,
                                       EwsValueWriteableEnum writeable, EwsValueForceableEnum forceable,
                                       EwsValueStateEnum state, string unit, EwsContainerItem parent = null,
                                       EwsEnumItem enumItem = null) {
         return AddValueItem_Internal(
            value.HasValue
               ? value.Value.ToDuration()
               : null, alternateId, name, description, EwsValueTypeEnum.Duration,
            writeable, forceable, state, unit, parent, enumItem);
      }

      /// <summary>
      /// Shared creation path for every AddValueItem overload: checks the connection, AutoCommit
      /// and references, validates, saves at once and re-reads the item.
      /// </summary>
      EwsValueItem AddValueItem_Internal(string value, string alternateId, string name, string description,
                                         EwsValueTypeEnum type,
                                         EwsValueWriteableEnum writeable, EwsValueForceableEnum forceable,
                                         EwsValueStateEnum state, string unit, EwsContainerItem parent = null,
                                         EwsEnumItem enumItem = null) {
         AssertIsConnected();
         AssertAutoCommit();

         if (parent != null) {
            AssertNoCrossServerAccess(parent);
         }
         // Linking an enum forces the type to Enum, overriding whichever type the caller's
         // overload chose.
         if (enumItem != null) {
            AssertNoCrossServerAccess(enumItem);
            type = EwsValueTypeEnum.Enum;
         }

         // A new item cannot start in the Forced state unless it is forceable.
         if (forceable == EwsValueForceableEnum.NotForceable && state == EwsValueStateEnum.Forced) {
            throw new ApplicationException(
               ReplaceTokens(EwsServerDataAdapterErrors.ValueItemNotForceable));
         }

         // Alternate-id and enum checks come after the forced check, so that message wins when
         // several inputs are wrong.
         AssertAlternateIdNotUsed(alternateId);
         GenericValidator.AssertIsValidEnum(type);
         GenericValidator.AssertIsValidEnum(forceable);
         GenericValidator.AssertIsValidEnum(writeable);
         GenericValidator.AssertIsValidEnum(state);

         // One timestamp is used for both LastModified and ParentChangedAt, so the new item
         // appears in the next value and hierarchy notifications.
         DateTime now = DateTime.UtcNow;

         var toAdd = new EwsValueItem {
            AlternateId = alternateId,
            Name = name,
            Description = description,
            Type = type,
            Parent = parent,
            State = state,
            Value = value,
            Unit = unit,
            Writeable = writeable,
            Forceable = forceable,
            EwsServer = Server,
            Enum = enumItem,
            LastModified = now,
            ParentChangedAt = now
         };

         ValueItemDb.Add(toAdd);
         ValueItemDb.Save();

         return ValueItems.FirstOrDefault(x => x.Id == toAdd.Id);
      }

      /// <summary>
      /// Default values stored when AddValueItem is called without one; each is written in the same
      /// form the typed overloads use.
      /// </summary>
      string GetDefaultValueForTypeAsString(EwsValueTypeEnum type) {
         switch (type) {
            case EwsValueTypeEnum.DateTime:
               // The Unix epoch in UTC, formatted with the validator's date format.
               return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).ToString(
                  EwsValueItemValueValidator.ValueItemDateFormat);
            case EwsValueTypeEnum.Boolean:
               return (false).ToString(EwsValueItemValueValidator.InvariantCulture);
            case EwsValueTypeEnum.Double:
               return (0d).ToString(EwsValueItemValueValidator.InvariantCulture);
            case EwsValueTypeEnum.Long:
               return (0L).ToString(EwsValueItemValueValidator.InvariantCulture);
            case EwsValueTypeEnum.Integer:
            case EwsValueTypeEnum.Enum:
               return (0).ToString(EwsValueItemValueValidator.InvariantCulture);
            case EwsValueTypeEnum.String:
               return (string.Empty);
            case EwsValueTypeEnum.Duration:
               // An ISO 8601 duration of zero seconds.
               return ("PT0S");
            default:
               // Any type not listed above, such as an undefined enum value, throws.
               throw new NotImplementedException();
         }
      }

      /// <summary>
      /// Changes a value item's alternate id; see ModifyCommonDataItemAlternateId.
      /// </summary>
      public EwsValueItem ModifyValueItemAlternateId(EwsValueItem toModify, string newAlternateId) {
         AssertIsConnected();
         return ModifyValueItemAlternateId_Internal(toModify, newAlternateId);
      }

      /// <summary>
      /// The string overloads in this region look the item up by its current alternate id on this
      /// server; a miss gives null and is rejected as deleted.
      /// </summary>
      public EwsValueItem ModifyValueItemAlternateId(string valueItemAlternateId, string newAlternateId) {
         AssertIsConnected();

         EwsValueItem toModify = ValueItems.FirstOrDefault(x => x.AlternateId == valueItemAlternateId);

         return ModifyValueItemAlternateId_Internal(toModify, newAlternateId);
      }

      EwsValueItem ModifyValueItemAlternateId_Internal(EwsValueItem toModify, string newAlternateId) {
         return ModifyCommonDataItemAlternateId(toModify, newAlternateId, ValueItemDb);
      }

      /// <summary>
      /// Changes whether a value item may be forced; see the internal method.
      /// </summary>
      public EwsValueItem ModifyValueItemForceable(EwsValueItem toModify, EwsValueForceableEnum newForceable) {
         AssertIsConnected();
         return ModifyValueItemForceable_Internal(toModify, newForceable);
      }

      public EwsValueItem ModifyValueItemForceable(string valueItemAlternateId, EwsValueForceableEnum newForceable) {
         AssertIsConnected();

         EwsValueItem toModify = ValueItems.FirstOrDefault(x => x.AlternateId == valueItemAlternateId);

         return ModifyValueItemForceable_Internal(toModify, newForceable);
      }

      /// <summary>
      /// Does not check AutoCommit; when the item is forced and becomes not forceable, it is also
      /// released.
      /// </summary>
      EwsValueItem ModifyValueItemForceable_Internal(EwsValueItem toModify, EwsValueForceableEnum newForceable) {
         AssertEntityNotDeleted(toModify);
         AssertNoCrossServerAccess(toModify);
         GenericValidator.AssertIsValidEnum(newForceable);
         if (toModify.Forceable != newForceable) {
            toModify.Forceable = newForceable;

            // Clearing forceability releases a forced item to Good, stamps LastModified and writes
            // history, so the stored state never stays Forced on an item that cannot be forced.
            if ((toModify.State == EwsValueStateEnum.Forced) &&
                newForceable == EwsValueForceableEnum.NotForceable) {
               toModify.State = EwsValueStateEnum.Good;
               toModify.LastModified = DateTime.UtcNow;
               AddHistoryRecordsAsNeeded(toModify);
            }

            HandleDeferredCommit(ValueItemDb);
         }

         return toModify;
      }

      /// <summary>
      /// Renames a value item; the name must be unused among items sharing its parent.
      /// </summary>
      public EwsValueItem ModifyValueItemName(EwsValueItem toModify, string newName) {
         AssertIsConnected();
         return ModifyValueItemName_Internal(toModify, newName);
      }

      public EwsValueItem ModifyValueItemName(string valueItemAlternateId, string newName) {
         AssertIsConnected();

         EwsValueItem toModify = ValueItems.FirstOrDefault(x => x.AlternateId == valueItemAlternateId);

         return ModifyValueItemName_Internal(toModify, newName);
      }

      EwsValueItem ModifyValueItemName_Internal(EwsValueItem toModify, string newName) {
         return ModifyCommonDataItemName(toModify, newName, ValueItemDb);
      }

      /// <summary>
      /// Changes a value item's description.
      /// </summary>
      public EwsValueItem ModifyValueItemDescription(EwsValueItem toModify, string newDescription) {
         AssertIsConnected();
         return ModifyValueItemDescription_Internal(toModify, newDescription);
      }

      public EwsValueItem ModifyValueItemDescription(string valueItemAlternateId, string newDescription) {
         AssertIsConnected();

         EwsValueItem toModify = ValueItems.FirstOrDefault(x => x.AlternateId == valueItemAlternateId);

         return ModifyValueItemDescription_Internal(toModify, newDescription);
      }

      EwsValueItem ModifyValueItemDescription_Internal(EwsValueItem toModify, string newDescription) {
         return ModifyServerItemDescription(toModify, newDescription, ValueItemDb);
      }

      /// <summary>
      /// Links a value item to an enum, or swaps the one it has; the stored value is reset to the
      /// enum's lowest value when it would not fit.
      /// </summary>
      public EwsValueItem ModifyValueItemEnum(EwsValueItem toModify, EwsEnumItem newEnumItem) {
         AssertIsConnected();
         return ModifyValueItemEnum_Internal(toModify, newEnumItem);
      }

      public EwsValueItem ModifyValueItemEnum(string valueItemAlternateId, EwsEnumItem newEnumItem) {
         AssertIsConnected();

         EwsValueItem toModify = ValueItems.FirstOrDefault(x => x.AlternateId == valueItemAlternateId);

         return ModifyValueItemEnum_Internal(toModify, newEnumItem);
      }

      /// <summary>
      /// Compares enums by Id, so passing the enum already linked changes nothing.
      /// </summary>
      EwsValueItem ModifyValueItemEnum_Internal(EwsValueItem toModify, EwsEnumItem enumItem) {
         AssertEntityNotDeleted(toModify);
         AssertNoCrossServerAccess(toModify);
         AssertNoCrossServerAccess(enumItem);

         if (!AreLogicallyEqual(toModify.Enum, enumItem)) {
            // The lowest numeric value, which becomes the stored value when a reset is needed; an
            // enum with no values leads to an empty string instead.
            EwsEnumItemValue firstValue = enumItem.Values.OrderBy(x => x.Value).FirstOrDefault();

            //This will be the case in cases where the ValueItem previously had a haspayload value
            if (toModify.Type != EwsValueTypeEnum.Enum) {
               //if again previously forced, we should not allow a type change.  This should already be handled at the controller level as a 422.
               if (toModify.State == EwsValueStateEnum.Forced) {
                  throw new ApplicationException(
                     ReplaceTokens(EwsServerDataAdapterErrors.CannotChangeValueItemEnumWhileForced));
               }

               // An item switching to Enum gets the lowest enum value and a history record for the
               // change.
               toModify.Type = EwsValueTypeEnum.Enum;
               toModify.Value = (firstValue != null) ? firstValue.Value.ToString() : string.Empty;
               AddHistoryRecordsAsNeeded(toModify);
            }
               //this is the case where we already have an Enum and we are either swapping it out, or
               //changing its values.  
            else {
               // GetValue returns the stored value in its typed form, held as dynamic so it can be
               // compared with the numeric enum values.
               dynamic asInt = toModify.GetValue();
               // Keeps the current value when the new enum also defines it; for example a stored 2
               // survives a swap to an enum with 1, 2 and 3, but becomes 1 for an enum with only 1
               // and 3.
               if (enumItem.Values.All(x => x.Value != asInt)) {
                  toModify.Value = (firstValue != null) ? firstValue.Value.ToString() : string.Empty;
                  AddHistoryRecordsAsNeeded(toModify);
               }
            }

            // Linked after the value handling so the history records above are written while the
            // old link is still in place.
            toModify.Enum = enumItem;
            HandleDeferredCommit(ValueItemDb);
         }

         return toModify;
      }

      /// <summary>
      /// Changes a value item's type; see the internal method.
      /// </summary>
      public EwsValueItem ModifyValueItemType(EwsValueItem toModify, EwsValueTypeEnum newType) {
         AssertIsConnected();
         return ModifyValueItemType_Internal(toModify, newType);
      }

      public EwsValueItem ModifyValueItemType(string valueItemAlternateId, EwsValueTypeEnum newType) {
         AssertIsConnected();

         EwsValueItem toModify = ValueItems.FirstOrDefault(x => x.AlternateId == valueItemAlternateId);

         return ModifyValueItemType_Internal(toModify, newType);
      }

      /// <summary>
      /// Only the type and the enum link change; the stored value string is not converted to the
      /// new type.
      /// </summary>
      EwsValueItem ModifyValueItemType_Internal(EwsValueItem toModify, EwsValueTypeEnum newType) {
         AssertEntityNotDeleted(toModify);
         AssertNoCrossServerAccess(toModify);
         GenericValidator.AssertIsValidEnum(newType);

         if (toModify.Type != newType) {
            toModify.Type = newType;
            // Any type other than Enum drops the enum link.
            if (toModify.Type != EwsValueTypeEnum.Enum) {
               toModify.Enum = null;
            }
            HandleDeferredCommit(ValueItemDb);
         }

         return toModify;
      }

      /// <summary>
      /// Changes whether a value item is writeable.
      /// </summary>
      public EwsValueItem ModifyValueItemWriteable(EwsValueItem toModify, EwsValueWriteableEnum newWriteable) {
         AssertIsConnected();
         return ModifyValueItemWriteable_Internal(toModify, newWriteable);
      }

      public EwsValueItem ModifyValueItemWriteable(string valueItemAlternateId, EwsValueWriteableEnum newWriteable) {
         AssertIsConnected();

         EwsValueItem toModify = ValueItems.FirstOrDefault(x => x.AlternateId == valueItemAlternateId);

         return ModifyValueItemWriteable_Internal(toModify, newWriteable);
      }

      /// <summary>
      /// Validates the enum value and saves only when it differs.
      /// </summary>
      EwsValueItem ModifyValueItemWriteable_Internal(EwsValueItem toModify, EwsValueWriteableEnum newWriteable) {
         AssertEntityNotDeleted(toModify);
         AssertNoCrossServerAccess(toModify);
         GenericValidator.AssertIsValidEnum(newWriteable);

         if (toModify.Writeable != newWriteable) {
            toModify.Writeable = newWriteable;
            HandleDeferredCommit(ValueItemDb);
         }

         return toModify;
      }

      /// <summary>
      /// Changes a value item's state without touching its value.
      /// </summary>
      public EwsValueItem ModifyValueItemState(EwsValueItem toModify, EwsValueStateEnum newState) {
         AssertIsConnected();
         return ModifyValueItemState_Internal(toModify, newState);
      }

      public EwsValueItem ModifyValueItemState(string valueItemAlternateId, EwsValueStateEnum newState) {
         AssertIsConnected();

         EwsValueItem toModify = ValueItems.FirstOrDefault(x => x.AlternateId == valueItemAlternateId);

         return ModifyValueItemState_Internal(toModify, newState);
      }

      /// <summary>
      /// A real change stamps LastModified and writes history, so value subscriptions and history
      /// both see state-only changes.
      /// </summary>
      EwsValueItem ModifyValueItemState_Internal(EwsValueItem toModify, EwsValueStateEnum newState) {
         AssertEntityNotDeleted(toModify);
         AssertNoCrossServerAccess(toModify);
         GenericValidator.AssertIsValidEnum(newState);

         if (toModify.State != newState) {
            // Forced is refused for a not-forceable item, the same rule that creation and value
            // changes apply.
            if (newState == EwsValueStateEnum.Forced && toModify.Forceable == EwsValueForceableEnum.NotForceable) {
               throw new ApplicationException(ReplaceTokens(EwsServerDataAdapterErrors.ValueItemNotForceable));
            }

            toModify.State = newState;
            toModify.LastModified = DateTime.UtcNow;
            AddHistoryRecordsAsNeeded(toModify);
            HandleDeferredCommit(ValueItemDb);
         }

         return toModify;
      }

      /// <summary>
      /// Moves a value item under a container, or to the top level with null.
      /// </summary>
      public EwsValueItem ModifyValueItemParent(EwsValueItem toModify, EwsContainerItem newParent) {
         AssertIsConnected();
         return ModifyValueItemParent_Internal(toModify, newParent);
      }

      public EwsValueItem ModifyValueItemParent(string valueItemAlternateId, EwsContainerItem newParent) {
         AssertIsConnected();

         EwsValueItem toModify = ValueItems.FirstOrDefault(x => x.AlternateId == valueItemAlternateId);

         return ModifyValueItemParent_Internal(toModify, newParent);
      }

      EwsValueItem ModifyValueItemParent_Internal(EwsValueItem toModify, EwsContainerItem newParent) {
         return ModifyCommonDataItemParent(toModify, newParent, ValueItemDb);
      }

      /// <summary>
      /// Each typed overload below first checks that the item's type matches the argument type,
      /// then hands the string form to ModifyValueItemValue_Internal; a null newState keeps the
      /// current state.
      /// </summary>
      public EwsValueItem ModifyValueItemValue(EwsValueItem toModify, string newValue,
                                               EwsValueStateEnum? newState = null) {
         AssertIsConnected();
         // Only String items accept a string value here, so a typed item cannot get arbitrary text
         // through this overload.
         if (toModify.Type != EwsValueTypeEnum.String) {
            throw new ApplicationException(ReplaceTokens(EwsServerDataAdapterErrors.ValueItemValueNotConsistentWithType));
         }

         return ModifyValueItemValue_Internal(toModify, newValue, newState);
      }

      /// <summary>
      /// The string overloads look the item up by alternate id and call the matching object
      /// overload, so a miss reaches the type check with null.
      /// </summary>
      public EwsValueItem ModifyValueItemValue(string valueItemAlternateId, string newValue,
                                               EwsValueStateEnum? newState = null) {
         AssertIsConnected();

         EwsValueItem toModify = ValueItems.FirstOrDefault(x => x.AlternateId == valueItemAlternateId);

         return ModifyValueItemValue(toModify, newValue, newState);
      }

      /// <summary>
      /// Boolean items only; the value is stored as invariant-culture text.
      /// </summary>
      public EwsValueItem ModifyValueItemValue(EwsValueItem toModify, bool? newValue,
                                               EwsValueStateEnum? newState = null) {
         AssertIsConnected();
         if (toModify.Type != EwsValueTypeEnum.Boolean) {
            throw new ApplicationException(ReplaceTokens(EwsServerDataAdapterErrors.ValueItemValueNotConsistentWithType));
         }

         return ModifyValueItemValue_Internal(toModify,
                                              newValue.HasValue
                                                 ? newValue.Value.ToString(EwsValueItemValueValidator.InvariantCulture)
                                                 : null, newState);
      }

      public EwsValueItem ModifyValueItemValue(string valueItemAlternateId, bool? newValue,
                                               EwsValueStateEnum? newState = null) {
         AssertIsConnected();

         EwsValueItem toModify = ValueItems.FirstOrDefault(x => x.AlternateId == valueItemAlternateId);

         return ModifyValueItemValue(toModify, newValue, newState);
      }

      /// <summary>
      /// DateTime items only; converted to UTC and formatted the same way as at creation.
      /// </summary>
      public EwsValueItem ModifyValueItemValue(EwsValueItem toModify, DateTime? newValue,
                                               EwsValueStateEnum? newState = null) {
         AssertIsConnected();
         if (toModify.Type != EwsValueTypeEnum.DateTime) {
            throw new ApplicationException(ReplaceTokens(EwsServerDataAdapterErrors.ValueItemValueNotConsistentWithType));
         }

         return ModifyValueItemValue_Internal(toModify,
                                              newValue.HasValue
                                                 ? newValue.Value.ToUniversalTime().ToString(
                                                    EwsValueItemValueValidator.ValueItemDateFormat)
                                                 : null, newState);
      }

      public EwsValueItem ModifyValueItemValue(string valueItemAlternateId, DateTime? newValue,
                                               EwsValueStateEnum? newState = null) {
         AssertIsConnected();

         EwsValueItem toModify = ValueItems.FirstOrDefault(x => x.AlternateId == valueItemAlternateId);

         return ModifyValueItemValue(toModify, newValue, newState);
      }

      /// <summary>
      /// Double items only; stored as invariant-culture text.
      /// </summary>
      public EwsValueItem ModifyValueItemValue(EwsValueItem toModify, double? newValue,
                                               EwsValueStateEnum? newState = null) {
         AssertIsConnected();
         if (toModify.Type != EwsValueTypeEnum.Double) {
            throw new ApplicationException(ReplaceTokens(EwsServerDataAdapterErrors.ValueItemValueNotConsistentWithType));
         }

         return ModifyValueItemValue_Internal(toModify,
                                              newValue.HasValue
                                                 ? newValue.Value.ToString(EwsValueItemValueValidator.InvariantCulture)
                                                 : null, newState);
      }

      public EwsValueItem ModifyValueItemValue(string valueItemAlternateId, double? newValue,
                                               EwsValueStateEnum? newState = null) {
         AssertIsConnected();

         EwsValueItem toModify = ValueItems.FirstOrDefault(x => x.AlternateId == valueItemAlternateId);

         return ModifyValueItemValue(toModify, newValue, newState);
      }

      /// <summary>
      /// Long items only; stored as invariant-culture text.
      /// </summary>
      public EwsValueItem ModifyValueItemValue(EwsValueItem toModify, long? newValue,
                                               EwsValueStateEnum? newState = null) {
         AssertIsConnected();
         if (toModify.Type != EwsValueTypeEnum.Long) {
            throw new ApplicationException(ReplaceTokens(EwsServerDataAdapterErrors.ValueItemValueNotConsistentWithType));
         }

         return ModifyValueItemValue_Internal(toModify,
                                              newValue.HasValue
                                                 ? newValue.Value.ToString(EwsValueItemValueValidator.InvariantCulture)
                                                 : null, newState);
      }

      public EwsValueItem ModifyValueItemValue(string valueItemAlternateId, long? newValue,
                                               EwsValueStateEnum? newState = null) {
         AssertIsConnected();

         EwsValueItem toModify = ValueItems.FirstOrDefault(x => x.AlternateId == valueItemAlternateId);

         return ModifyValueItemValue(toModify, newValue, newState);
      }

      /// <summary>
      /// Both Enum and Integer items accept an int; for Enum items the internal method also
      /// requires the value to be one the enum defines.
      /// </summary>
      public EwsValueItem ModifyValueItemValue(EwsValueItem toModify, int? newValue,
                                               EwsValueStateEnum? newState = null) {
         AssertIsConnected();
         if (toModify.Type != EwsValueTypeEnum.Enum && toModify.Type != EwsValueTypeEnum.Integer) {
            throw new ApplicationException(ReplaceTokens(EwsServerDataAdapterErrors.ValueItemValueNotConsistentWithType));
         }

         return ModifyValueItemValue_Internal(toModify,
                                              newValue.HasValue
                                                 ? newValue.Value.ToString(EwsValueItemValueValidator.InvariantCulture)
                                                 : null, newState);
      }

      public EwsValueItem ModifyValueItemValue(string valueItemAlternateId, int? newValue,
                                               EwsValueStateEnum? newState = null) {
         AssertIsConnected();

         EwsValueItem toModify = ValueItems.FirstOrDefault(x => x.AlternateId == valueItemAlternateId);

         return ModifyValueItemValue(toModify, newValue, newState);
      }

      /// <summary>
      /// Duration items only; stored through ToDuration.
      /// </summary>
      public EwsValueItem ModifyValueItemValue(EwsValueItem toModify, TimeSpan? newValue,
                                               EwsValueStateEnum? newState = null) {
         AssertIsConnected();
         if (toModify.Type != EwsValueTypeEnum.Duration) {
            throw new ApplicationException(ReplaceTokens(EwsServerDataAdapterErrors.ValueItemValueNotConsistentWithType));
         }

         return ModifyValueItemValue_Internal(toModify,
                                              newValue.HasValue
                                                 ? newValue.Value.ToDuration()
                                                 : null, newState);
      }

      public EwsValueItem ModifyValueItemValue(string valueItemAlternateId, TimeSpan? newValue,
                                               EwsValueStateEnum? newState = null) {
         AssertIsConnected();

         EwsValueItem toModify = ValueItems.FirstOrDefault(x => x.AlternateId == valueItemAlternateId);

         return ModifyValueItemValue(toModify, newValue, newState);
      }

      /// <summary>
      /// Sets the value to an empty string, optionally with a new state; there is no type check in
      /// this overload.
      /// </summary>
      public EwsValueItem ModifyValueItemValue(EwsValueItem toModify, EwsValueStateEnum? newState = null) {
         AssertIsConnected();

         return ModifyValueItemValue_Internal(toModify, string.Empty, newState);
      }

      public EwsValueItem ModifyValueItemValue(string valueItemAlternateId, EwsValueStateEnum? newState = null) {
         AssertIsConnected();

         EwsValueItem toModify = ValueItems.FirstOrDefault(x => x.AlternateId == valueItemAlternateId);

         return ModifyValueItemValue(toModify, newState);
      }

      /// <summary>
      /// Shared path for every value change: if the value or the requested state differs it
      /// validates, assigns, writes history, stamps LastModified and commits according to
      /// AutoCommit.
      /// </summary>
      EwsValueItem ModifyValueItemValue_Internal(EwsValueItem toModify, string newValue,
                                                 EwsValueStateEnum? newState) {
         AssertEntityNotDeleted(toModify);
         AssertNoCrossServerAccess(toModify);

         // For a stored value "5" in state Good, passing "5" with no state changes nothing and
         // writes no history; passing "5" with Forced takes this branch.
         if (toModify.Value != newValue || (newState.HasValue && toModify.State != newState.Value)) {
            if (newState.HasValue && newState.Value == EwsValueStateEnum.Forced &&
                toModify.Forceable == EwsValueForceableEnum.NotForceable) {
               throw new ApplicationException(
                  ReplaceTokens(EwsServerDataAdapterErrors.ValueItemNotForceable));
            }

            // For an enum-bound item the new string must equal some enum value's ToString: with
            // values 0 and 1, "1" passes and "2" fails, an empty enum refuses everything, and null
            // never matches.
            if (toModify.Enum != null && (toModify.Enum.Values.Count == 0 ||
                                          toModify.Enum.Values.All(x => x.Value.ToString() != newValue))) {
               throw new ApplicationException(
                  ReplaceTokens(EwsServerDataAdapterErrors.NotAnAcceptableEnumValue));
            }

            toModify.Value = newValue;
            if (newState.HasValue) {
               toModify.State = newState.Value;
            }
            // History is written after both value and state are assigned, so each record holds the
            // new pair.
            AddHistoryRecordsAsNeeded(toModify);
            toModify.LastModified = DateTime.UtcNow;

            HandleDeferredCommit(ValueItemDb);
         }

         return toModify;
      }

      /// <summary>
      /// Changes a value item's unit text.
      /// </summary>
      public EwsValueItem ModifyValueItemUnit(EwsValueItem toModify, string newValue) {
         AssertIsConnected();
         return ModifyValueItemUnit_Internal(toModify, newValue);
      }

      public EwsValueItem ModifyValueItemUnit(string valueItemAlternateId, string newValue) {
         AssertIsConnected();

         EwsValueItem toModify = ValueItems.FirstOrDefault(x => x.AlternateId == valueItemAlternateId);

         return ModifyValueItemUnit_Internal(toModify, newValue);
      }

      /// <summary>
      /// No validation of the unit text; saves according to AutoCommit only when it differs.
      /// </summary>
      EwsValueItem ModifyValueItemUnit_Internal(EwsValueItem toModify, string newValue) {
         AssertEntityNotDeleted(toModify);
         AssertNoCrossServerAccess(toModify);

         if (toModify.Unit != newValue) {
            toModify.Unit = newValue;
            HandleDeferredCommit(ValueItemDb);
         }

         return toModify;
      }

      /// <summary>
      /// Each Force overload is a value change with state Forced, so the type check, the forceable
      /// check and history all come from ModifyValueItemValue.
      /// </summary>
      public EwsValueItem ForceValueItem(EwsValueItem toModify, string newValue) {
         return ModifyValueItemValue(toModify, newValue, EwsValueStateEnum.Forced);
      }

      public EwsValueItem ForceValueItem(string valueItemAlternateId, string newValue) {
         return ModifyValueItemValue(valueItemAlternateId, newValue, EwsValueStateEnum.Forced);
      }

      public EwsValueItem ForceValueItem(EwsValueItem toModify, bool? newValue) {
         return ModifyValueItemValue(toModify, newValue, EwsValueStateEnum.Forced);
      }

      public EwsValueItem ForceValueItem(string valueItemAlternateId, bool? newValue) {
         return ModifyValueItemValue(valueItemAlternateId, newValue, EwsValueStateEnum.Forced);
      }

      public EwsValueItem ForceValueItem(EwsValueItem toModify, DateTime? newValue) {
         return ModifyValueItemValue(toModify, newValue, EwsValueStateEnum.Forced);
      }

      public EwsValueItem ForceValueItem(string valueItemAlternateId, DateTime? newValue) {
         return ModifyValueItemValue(valueItemAlternateId, newValue, EwsValueStateEnum.Forced);
      }

      public EwsValueItem ForceValueItem(EwsValueItem toModify, double? newValue) {
         return ModifyValueItemValue(toModify, newValue, EwsValueStateEnum.Forced);
      }

      public EwsValueItem ForceValueItem(string valueItemAlternateId, double? newValue) {
         return ModifyValueItemValue(valueItemAlternateId, newValue, EwsValueStateEnum.Forced);
      }

      public EwsValueItem ForceValueItem(EwsValueItem toModify, long? newValue) {
         return ModifyValueItemValue(toModify, newValue, EwsValueStateEnum.Forced);
      }

      public EwsValueItem ForceValueItem(string valueItemAlternateId, long? newValue) {
         return ModifyValueItemValue(valueItemAlternateId, newValue, EwsValueStateEnum.Forced);
      }

      public EwsValueItem ForceValueItem(EwsValueItem toModify, int? newValue) {
         return ModifyValueItemValue(toModify, newValue, EwsValueStateEnum.Forced);
      }

      public EwsValueItem ForceValueItem(string valueItemAlternateId, int? newValue) {
         return ModifyValueItemValue(valueItemAlternateId, newValue, EwsValueStateEnum.Forced);
      }

      public EwsValueItem ForceValueItem(EwsValueItem toModify, TimeSpan? newValue) {
         return ModifyValueItemValue(toModify, newValue, EwsValueStateEnum.Forced);
      }

      public EwsValueItem ForceValueItem(string valueItemAlternateId, TimeSpan? newValue) {
         return ModifyValueItemValue(valueItemAlternateId, newValue, EwsValueStateEnum.Forced);
      }

      /// <summary>
      /// Releases a forced value item back to Good; see the internal method.
      /// </summary>
      public EwsValueItem UnforceValueItem(EwsValueItem toModify) {
         AssertIsConnected();

         return UnforceValueItem_Internal(toModify);
      }

      public EwsValueItem UnforceValueItem(string valueItemAlternateId) {
         AssertIsConnected();
         EwsValueItem toModify = ValueItems.FirstOrDefault(x => x.AlternateId == valueItemAlternateId);

         return UnforceValueItem_Internal(toModify);
      }

      /// <summary>
      /// Sets Good and stamps LastModified on every call, even when the item was not forced, so
      /// each call adds history records and a value notification.
      /// </summary>
      EwsValueItem UnforceValueItem_Internal(EwsValueItem toModify) {
         if (toModify == null) {
            //silently ignore.
            return null;
         }

         // A null item returns null above, but an item from another server throws here.
         AssertNoCrossServerAccess(toModify);

         toModify.State = EwsValueStateEnum.Good;
         toModify.LastModified = DateTime.UtcNow;
         AddHistoryRecordsAsNeeded(toModify);

         HandleDeferredCommit(ValueItemDb);

         return toModify;
      }

      /// <summary>
      /// Adds a record for each active history item that follows this value item, copying its
      /// current value and state with the current UTC time. Nothing is saved here; the caller's
      /// commit persists the records.
      /// </summary>
      void AddHistoryRecordsAsNeeded(EwsValueItem item) {
         //for each history item that points to the ValueItem and is active, add a new record
         //reflecting the changes.
         foreach (EwsHistoryItem hi in
            HistoryItems.Where(x => x.ValueItem.Id == item.Id && x.IsActive).ToList()) {
            HistoryRecordDb.Add(new EwsHistoryRecord {
                                                      EwsHistoryItem = hi,
                                                      EwsServer = Server,
                                                      EwsServerId = Server.Id,
                                                      State = item.State,
                                                      Timestamp = DateTime.UtcNow,
                                                      Value = item.Value
                                                     });
         }
      }

      /// <summary>
      /// Looks the history item up by alternate id, then adds the given records; see the object
      /// overload.
      /// </summary>
      public void AddHistoryRecordsManually(string ewsHistoryItemAlternateId,
                                            List<Tuple<EwsValueStateEnum, DateTime, string>> historyTuples) {
         EwsHistoryItem ewsHistoryItem = HistoryItems.FirstOrDefault(x => x.AlternateId == ewsHistoryItemAlternateId);

         AddHistoryRecordsManually(ewsHistoryItem, historyTuples);
      }

      /// <summary>
      /// Adds caller-supplied records (state, timestamp, value) after checking each value against
      /// the type of the followed value item; records that fail are logged and skipped, not thrown.
      /// </summary>
      public void AddHistoryRecordsManually(EwsHistoryItem ewsHistoryItem,
                                            List<Tuple<EwsValueStateEnum, DateTime, string>> historyTuples) {
         AssertIsConnected();
         AssertNoCrossServerAccess(ewsHistoryItem);
         AssertEntityNotDeleted(ewsHistoryItem);

         // The history item must follow a value item, because the type used for validation comes
         // from it.
         EwsValueTypeEnum valueItemType = ewsHistoryItem.ValueItem.Type;
         var validator = new EwsValueItemValueValidator();

         foreach (Tuple<EwsValueStateEnum, DateTime, string> historyTuple in historyTuples) {
            if (!validator.Validate(historyTuple.Item3, valueItemType)) {
               // A failing record only writes a debug log entry, so a batch with some bad values
               // still stores the good ones.
               Logger.LogDebug(Mongoose.Common.LogCategory.EwsServe, "Could not insert EwsHistoryRecord for value of because it is not consistent with the ValueItem's Type", historyTuple.Item3, valueItemType);
            }
            else {
               HistoryRecordDb.Add(new EwsHistoryRecord {
                                                         EwsHistoryItem = ewsHistoryItem,
                                                         EwsServer = Server,
                                                         EwsServerId = Server.Id,
                                                         State = historyTuple.Item1,
                                                         Timestamp = historyTuple.Item2,
                                                         Value = historyTuple.Item3
                                                        });
            }
         }

         // One commit covers all added records; with AutoCommit off they stay pending together.
         HandleDeferredCommit(HistoryRecordDb);
      }

      /// <summary>
      /// Deletes a value item; a null argument is ignored.
      /// </summary>
      public void DeleteValueItem(EwsValueItem toDelete) {
         AssertIsConnected();
         DeleteValueItem_Internal(toDelete);
      }

      /// <summary>
      /// Looks the value item up by alternate id; a miss is ignored.
      /// </summary>
      public void DeleteValueItem(string valueItemAlternateId) {
         AssertIsConnected();

         EwsValueItem toDelete = ValueItems.FirstOrDefault(x => x.AlternateId == valueItemAlternateId);

         DeleteValueItem_Internal(toDelete);
      }

      /// <summary>
      /// Checks ownership of every item before deleting; this batch form does not check AutoCommit
      /// and always saves.
      /// </summary>
      public void DeleteValueItem(List<EwsValueItem> toDelete) {
         AssertIsConnected();

         toDelete.ForEach(AssertNoCrossServerAccess);

         ValueItemDb.Delete(toDelete.ToList());
         ValueItemDb.Save();
      }

      /// <summary>
      /// Deletes one value item and commits according to AutoCommit; HistoryRecordDb is the same
      /// object as ValueItemDb.
      /// </summary>
      void DeleteValueItem_Internal(EwsValueItem toDelete) {
         if (toDelete == null) {
            //silently eat attempts to modify an item that doesn't exist
            return;
         }

         AssertNoCrossServerAccess(toDelete);

         ValueItemDb.Delete(toDelete);
         HandleDeferredCommit(HistoryRecordDb);
      }

      #endregion

      #region EwsHistoryItem CRUD

      /// <summary>
      /// Adds a history item and saves it at once; it may follow a value item, and its type and
      /// unit are copied from that item.
      /// </summary>
      public EwsHistoryItem AddHistoryItem(string alternateId, string name, string description,
                                           EwsValueItem valueItem, bool isActive = true, EwsContainerItem parent = null) {
         AssertIsConnected();
         AssertAutoCommit();
         if (parent != null) {
            AssertNoCrossServerAccess(parent);
         }
         if (valueItem != null) {
            AssertNoCrossServerAccess(valueItem);
         }

         AssertAlternateIdNotUsed(alternateId);

         // Without a value item the type defaults to String and the unit to null.
         var toAdd = new EwsHistoryItem {
            AlternateId = alternateId,
            Name = name,
            Description = description,
            Type = valueItem?.Type ?? EwsValueTypeEnum.String,
            Parent = parent,
            Unit = valueItem?.Unit,
            ValueItem = valueItem,
            EwsServer = Server,
            IsActive = isActive,
            ParentChangedAt = DateTime.UtcNow
         };

         HistoryItemDb.Add(toAdd);
         HistoryItemDb.Save();

         return HistoryItems.FirstOrDefault(x => x.Id == toAdd.Id);
      }

      /// <summary>
      /// This overload checks ownership before the shared alternate-id code, which checks existence
      /// and ownership again.
      /// </summary>
      public EwsHistoryItem ModifyHistoryItemAlternateId(EwsHistoryItem toModify, string newAlternateId) {
         AssertIsConnected();
         AssertNoCrossServerAccess(toModify);
         return ModifyHistoryItemAlternateId_Internal(toModify, newAlternateId);
      }

      /// <summary>
      /// Looks the history item up by alternate id and rejects a miss before the shared code runs.
      /// </summary>
      public EwsHistoryItem ModifyHistoryItemAlternateId(string historyItemAlternateId, string newAlternateId) {
         AssertIsConnected();

         EwsHistoryItem toModify = HistoryItems.FirstOrDefault(x => x.AlternateId == historyItemAlternateId);

         AssertEntityNotDeleted(toModify);
         AssertNoCrossServerAccess(toModify);

         return ModifyHistoryItemAlternateId_Internal(toModify, newAlternateId);
      }

      EwsHistoryItem ModifyHistoryItemAlternateId_Internal(EwsHistoryItem toModify, string newAlternateId) {
         return ModifyCommonDataItemAlternateId(toModify, newAlternateId, HistoryItemDb);
      }

      /// <summary>
      /// Renames a history item; the sibling-name check covers only container and value items.
      /// </summary>
      public EwsHistoryItem ModifyHistoryItemName(EwsHistoryItem toModify, string newName) {
         AssertIsConnected();
         return ModifyHistoryItemName_Internal(toModify, newName);
      }

      public EwsHistoryItem ModifyHistoryItemName(string historyItemAlternateId, string newName) {
         AssertIsConnected();

         EwsHistoryItem toModify = HistoryItems.FirstOrDefault(x => x.AlternateId == historyItemAlternateId);

         return ModifyHistoryItemName_Internal(toModify, newName);
      }

      EwsHistoryItem ModifyHistoryItemName_Internal(EwsHistoryItem toModify, string newName) {
         return ModifyCommonDataItemName(toModify, newName, HistoryItemDb);
      }

      /// <summary>
      /// Changes a history item's description.
      /// </summary>
      public EwsHistoryItem ModifyHistoryItemDescription(EwsHistoryItem toModify, string newDescription) {
         AssertIsConnected();
         return ModifyHistoryItemDescription_Internal(toModify, newDescription);
      }

      public EwsHistoryItem ModifyHistoryItemDescription(string historyItemAlternateId, string newDescription) {
         AssertIsConnected();

         EwsHistoryItem toModify = HistoryItems.FirstOrDefault(x => x.AlternateId == historyItemAlternateId);

         return ModifyHistoryItemDescription_Internal(toModify, newDescription);
      }

      EwsHistoryItem ModifyHistoryItemDescription_Internal(EwsHistoryItem toModify, string newDescription) {
         return ModifyServerItemDescription(toModify, newDescription, HistoryItemDb);
      }

      /// <summary>
      /// Moves a history item under a container, or to the top level with null.
      /// </summary>
      public EwsHistoryItem ModifyHistoryItemParent(EwsHistoryItem toModify, EwsContainerItem newParent) {
         AssertIsConnected();
         return ModifyHistoryItemParent_Internal(toModify, newParent);
      }

      public EwsHistoryItem ModifyHistoryItemParent(string historyItemAlternateId, EwsContainerItem newParent) {
         AssertIsConnected();

         EwsHistoryItem toModify = HistoryItems.FirstOrDefault(x => x.AlternateId == historyItemAlternateId);

         return ModifyHistoryItemParent_Internal(toModify, newParent);
      }

      EwsHistoryItem ModifyHistoryItemParent_Internal(EwsHistoryItem toModify, EwsContainerItem newParent) {
         return ModifyCommonDataItemParent(toModify, newParent, HistoryItemDb);
      }

      /// <summary>
      /// Turns recording on or off; AddHistoryRecordsAsNeeded only writes for active history items.
      /// </summary>
      public EwsHistoryItem ModifyHistoryItemIsActive(EwsHistoryItem toModify, bool newIsActive) {
         AssertIsConnected();

         return ModifyHistoryItemIsActive_Internal(toModify, newIsActive);
      }

      public EwsHistoryItem ModifyHistoryItemIsActive(string historyItemAlternateId, bool newIsActive) {
         AssertIsConnected();

         EwsHistoryItem toModify = HistoryItems.FirstOrDefault(x => x.AlternateId == historyItemAlternateId);

         return ModifyHistoryItemIsActive_Internal(toModify, newIsActive);
      }

      /// <summary>
      /// Saves according to AutoCommit only when the flag differs.
      /// </summary>
      EwsHistoryItem ModifyHistoryItemIsActive_Internal(EwsHistoryItem toModify, bool newIsActive) {
         AssertEntityNotDeleted(toModify);
         AssertNoCrossServerAccess(toModify);
         if (toModify.IsActive != newIsActive) {
            toModify.IsActive = newIsActive;
            HandleDeferredCommit(HistoryItemDb);
         }

         return toModify;
      }

      /// <summary>
      /// Deletes a history item; a null argument is ignored.
      /// </summary>
      public void DeleteHistoryItem(EwsHistoryItem toDelete) {
         AssertIsConnected();
         DeleteHistoryItem_Internal(toDelete);
      }

      /// <summary>
      /// Looks the history item up by alternate id; a miss is ignored.
      /// </summary>
      public void DeleteHistoryItem(string historyItemAlternateId) {
         AssertIsConnected();

         EwsHistoryItem toDelete = HistoryItems.FirstOrDefault(x => x.AlternateId == historyItemAlternateId);

         DeleteHistoryItem_Internal(toDelete);
      }

      /// <summary>
      /// Checks ownership of every item before deleting; this batch form does not check AutoCommit
      /// and always saves.
      /// </summary>
      public void DeleteHistoryItem(List<EwsHistoryItem> toDelete) {
         AssertIsConnected();

         toDelete.ForEach(AssertNoCrossServerAccess);

         HistoryItemDb.Delete(toDelete.ToList());
         HistoryItemDb.Save();
      }

      /// <summary>
      /// Deletes one history item and commits according to AutoCommit.
      /// </summary>
      void DeleteHistoryItem_Internal(EwsHistoryItem toDelete) {
         if (toDelete == null) {
            //silently eat attempts to modify an item that doesn't exist
            return;
         }

         AssertNoCrossServerAccess(toDelete);

         HistoryItemDb.Delete(toDelete);
         HandleDeferredCommit(HistoryItemDb);
      }

      /// <summary>
      /// Deletes a history item's records whose Timestamp falls in the optional range; a null bound
      /// leaves that side open.
      /// </summary>
      public void DeleteHistoryRecords(EwsHistoryItem toModify, DateTime? from = null, DateTime? to = null) {
         AssertIsConnected();
         AssertNoCrossServerAccess(toModify);
         DeleteHistoryRecords_Internal(toModify, @from, to);
      }

      /// <summary>
      /// Looks the history item up by alternate id and rejects a miss before the ownership check in
      /// the object overload.
      /// </summary>
      public void DeleteHistoryRecords(string historyItemAlternateId, DateTime? from = null, DateTime? to = null) {
         AssertIsConnected();

         EwsHistoryItem toModify = HistoryItems.FirstOrDefault(x => x.AlternateId == historyItemAlternateId);

         AssertEntityNotDeleted(toModify);

         DeleteHistoryRecords(toModify, @from, to);
      }

      /// <summary>
      /// Validates the range, then deletes the matching records and commits according to
      /// AutoCommit.
      /// </summary>
      void DeleteHistoryRecords_Internal(EwsHistoryItem toModify, DateTime? from = null, DateTime? to = null) {
         // Only a fully given range is checked; from equal to to is allowed and deletes nothing.
         if (@from != null && to != null) {
            if (@from.Value > to.Value) {
               throw new ApplicationException(ReplaceTokens(EwsServerDataAdapterErrors.InvalidDateRange));
            }
         }

         // The range includes from but excludes to: with from 10:00 and to 11:00, a record at
         // 10:00 is deleted and one at 11:00 is kept.
         List<EwsHistoryRecord> recordsToDelete =
            HistoryRecords.Where(
               x =>
                  x.EwsHistoryItem.Id == toModify.Id && (@from == null || x.Timestamp >= @from) &&
                  (to == null || x.Timestamp < to))
                          .ToList();

         HistoryRecordDb.Delete(recordsToDelete);
         HandleDeferredCommit(HistoryRecordDb);
      }

      #endregion

      #region EwsAlarmEventType CRUD

      /// <summary>
      /// Adds an alarm event type whose name is unique on this server, and saves it at once.
      /// </summary>
      public EwsAlarmEventType AddAlarmEventType(string name, string description) {
         AssertIsConnected();
         AssertAutoCommit();

         // Exact-match check among this server's types; subscriptions later match types by this
         // name.
         AssertEwsAlarmEventTypeNameNotUsed(name);

         EwsAlarmEventType toAdd = new EwsAlarmEventType {
            Name = name,
            Description = description,
            EwsServer = Server
         };

         AlarmEventTypeDb.Add(toAdd);
         AlarmEventTypeDb.Save();

         return AlarmEventTypes.FirstOrDefault(x => x.Id == toAdd.Id);
      }

      /// <summary>
      /// Renames an alarm event type; the new name must be unused on this server.
      /// </summary>
      public EwsAlarmEventType ModifyAlarmEventTypeName(EwsAlarmEventType toModify, string newName) {
         AssertIsConnected();
         return ModifyAlarmEventTypeName_Internal(toModify, newName);
      }

      /// <summary>
      /// The id overloads look the type up among this server's types; a miss gives null and is
      /// rejected as deleted.
      /// </summary>
      public EwsAlarmEventType ModifyAlarmEventTypeName(int alarmEventTypeId, string newName) {
         AssertIsConnected();

         EwsAlarmEventType toModify = AlarmEventTypes.FirstOrDefault(x => x.Id == alarmEventTypeId);

         return ModifyAlarmEventTypeName_Internal(toModify, newName);
      }

      /// <summary>
      /// The uniqueness check runs only for a real change; the save follows AutoCommit.
      /// </summary>
      EwsAlarmEventType ModifyAlarmEventTypeName_Internal(EwsAlarmEventType toModify, string newName) {
         AssertEntityNotDeleted(toModify);
         AssertNoCrossServerAccess(toModify);
         if (toModify.Name != newName) {
            AssertEwsAlarmEventTypeNameNotUsed(newName);
            toModify.Name = newName;
            HandleDeferredCommit(AlarmEventTypeDb);
         }

         return toModify;
      }

      /// <summary>
      /// Changes an alarm event type's description.
      /// </summary>
      public EwsAlarmEventType ModifyAlarmEventTypeDescription(EwsAlarmEventType toModify, string newDescription) {
         AssertIsConnected();
         return ModifyAlarmEventTypeDescription_Internal(toModify, newDescription);
      }

      public EwsAlarmEventType ModifyAlarmEventTypeDescription(int alarmEventTypeId, string newDescription) {
         AssertIsConnected();

         EwsAlarmEventType toModify = AlarmEventTypes.FirstOrDefault(x => x.Id == alarmEventTypeId);

         return ModifyAlarmEventTypeDescription_Internal(toModify, newDescription);
      }

      EwsAlarmEventType ModifyAlarmEventTypeDescription_Internal(EwsAlarmEventType toModify, string newDescription) {
         return ModifyServerItemDescription(toModify, newDescription, AlarmEventTypeDb);
      }

      /// <summary>
      /// Deletes an alarm event type; a null argument is ignored.
      /// </summary>
      public void DeleteAlarmEventType(EwsAlarmEventType toDelete) {
         AssertIsConnected();
         DeleteAlarmEventType_Internal(toDelete);
      }

      public void DeleteAlarmEventType(int alarmEventTypeId) {
         AssertIsConnected();

         EwsAlarmEventType toDelete = AlarmEventTypes.FirstOrDefault(x => x.Id == alarmEventTypeId);

         DeleteAlarmEventType_Internal(toDelete);
      }

      /// <summary>
      /// Deletes without checking AutoCommit and commits according to it.
      /// </summary>
      void DeleteAlarmEventType_Internal(EwsAlarmEventType toDelete) {
         if (toDelete == null) {
            return;
         }

         AssertNoCrossServerAccess(toDelete);

         AlarmEventTypeDb.Delete(toDelete);
         HandleDeferredCommit(AlarmEventTypeDb);
      }

      #endregion

      #region EwsAlarmItem CRUD

      /// <summary>
      /// Adds an alarm item in the Normal state, optionally linked to a value item and a parent
      /// container, and saves it at once.
      /// </summary>
      public EwsAlarmItem AddAlarmItem(string alternateId, string name, string description, EwsValueItem valueItem,
                                       AlarmTransitionModel transitionModel, EwsContainerItem parent = null) {
         AssertIsConnected();
         AssertAutoCommit();
         if (parent != null) {
            AssertNoCrossServerAccess(parent);
         }
         if (valueItem != null) {
            AssertNoCrossServerAccess(valueItem);
         }

         AssertAlternateIdNotUsed(alternateId);

         // The transition model decides which state changes the Acknowledge, Activate, Disable and
         // Reset methods below accept.
         GenericValidator.AssertIsValidEnum(transitionModel);

         var toAdd = new EwsAlarmItem {
            AlternateId = alternateId,
            Name = name,
            Description = description,
            Parent = parent,
            State = EwsAlarmStateEnum.Normal,
            ValueItem = valueItem,
            TransitionModel = transitionModel,
            EwsServer = Server,
            ParentChangedAt = DateTime.UtcNow
         };

         AlarmItemDb.Add(toAdd);
         // AlarmEventDb is the same object as AlarmItemDb (see CreateDatabaseContext), so this
         // Save covers the new alarm item.
         AlarmEventDb.Save();

         return AlarmItems.FirstOrDefault(x => x.Id == toAdd.Id);
      }

      /// <summary>
      /// Changes an alarm item's alternate id; the string overloads in this region look the item up
      /// by its current alternate id.
      /// </summary>
      public EwsAlarmItem ModifyAlarmItemAlternateId(EwsAlarmItem toModify, string newAlternateId) {
         AssertIsConnected();
         return ModifyAlarmItemAlternateId_Internal(toModify, newAlternateId);
      }

      public EwsAlarmItem ModifyAlarmItemAlternateId(string alarmItemAlternateId, string newAlternateId) {
         AssertIsConnected();

         EwsAlarmItem toModify = AlarmItems.FirstOrDefault(x => x.AlternateId == alarmItemAlternateId);

         return ModifyAlarmItemAlternateId_Internal(toModify, newAlternateId);
      }

      EwsAlarmItem ModifyAlarmItemAlternateId_Internal(EwsAlarmItem toModify, string newAlternateId) {
         return ModifyCommonDataItemAlternateId(toModify, newAlternateId, AlarmItemDb);
      }

      /// <summary>
      /// Renames an alarm item; the sibling-name check covers only container and value items.
      /// </summary>
      public EwsAlarmItem ModifyAlarmItemName(EwsAlarmItem toModify, string newName) {
         AssertIsConnected();
         return ModifyAlarmItemName_Internal(toModify, newName);
      }

      public EwsAlarmItem ModifyAlarmItemName(string alarmItemAlternateId, string newName) {
         AssertIsConnected();

         EwsAlarmItem toModify = AlarmItems.FirstOrDefault(x => x.AlternateId == alarmItemAlternateId);

         return ModifyAlarmItemName_Internal(toModify, newName);
      }

      EwsAlarmItem ModifyAlarmItemName_Internal(EwsAlarmItem toModify, string newName) {
         return ModifyCommonDataItemName(toModify, newName, AlarmItemDb);
      }

      /// <summary>
      /// Changes an alarm item's description.
      /// </summary>
      public EwsAlarmItem ModifyAlarmItemDescription(EwsAlarmItem toModify, string newDescription) {
         AssertIsConnected();
         return ModifyAlarmItemDescription_Internal(toModify, newDescription);
      }

      public EwsAlarmItem ModifyAlarmItemDescription(string alarmItemAlternateId, string newDescription) {
         AssertIsConnected();

         EwsAlarmItem toModify = AlarmItems.FirstOrDefault(x => x.AlternateId == alarmItemAlternateId);

         return ModifyAlarmItemDescription_Internal(toModify, newDescription);
      }

      EwsAlarmItem ModifyAlarmItemDescription_Internal(EwsAlarmItem toModify, string newDescription) {
         return ModifyServerItemDescription(toModify, newDescription, AlarmItemDb);
      }

      /// <summary>
      /// Moves an alarm item under a container, or to the top level with null.
      /// </summary>
      public EwsAlarmItem ModifyAlarmItemParent(EwsAlarmItem toModify, EwsContainerItem newParent) {
         AssertIsConnected();
         return ModifyAlarmItemParent_Internal(toModify, newParent);
      }

      public EwsAlarmItem ModifyAlarmItemParent(string alarmItemAlternateId, EwsContainerItem newParent) {
         AssertIsConnected();

         EwsAlarmItem toModify = AlarmItems.FirstOrDefault(x => x.AlternateId == alarmItemAlternateId);

         return ModifyAlarmItemParent_Internal(toModify, newParent);
      }

      EwsAlarmItem ModifyAlarmItemParent_Internal(EwsAlarmItem toModify, EwsContainerItem newParent) {
         return ModifyCommonDataItemParent(toModify, newParent, AlarmItemDb);
      }
      
      /// <summary>
      /// Deletes an alarm item; a null argument is ignored.
      /// </summary>
      public void DeleteAlarmItem(EwsAlarmItem toDelete) {
         AssertIsConnected();
         DeleteAlarmItem_Internal(toDelete);
      }

      /// <summary>
      /// Looks the alarm item up by alternate id; a miss is ignored.
      /// </summary>
      public void DeleteAlarmItem(string alarmItemAlternateId) {
         AssertIsConnected();

         EwsAlarmItem toDelete = AlarmItems.FirstOrDefault(x => x.AlternateId == alarmItemAlternateId);
         DeleteAlarmItem_Internal(toDelete);
      }

      /// <summary>
      /// Checks ownership of every item before deleting; this batch form does not check AutoCommit
      /// and always saves.
      /// </summary>
      public void DeleteAlarmItem(List<EwsAlarmItem> toDelete) {
         AssertIsConnected();

         toDelete.ForEach(AssertNoCrossServerAccess);

         AlarmItemDb.Delete(toDelete.ToList());
         AlarmItemDb.Save();
      }

      /// <summary>
      /// Deletes one alarm item and commits according to AutoCommit through AlarmEventDb, the same
      /// object as AlarmItemDb.
      /// </summary>
      void DeleteAlarmItem_Internal(EwsAlarmItem toDelete) {
         if (toDelete == null) {
            //silently eat attempts to modify an item that doesn't exist
            return;
         }

         //this should cascade delete
         AssertNoCrossServerAccess(toDelete);

         AlarmItemDb.Delete(toDelete);
         HandleDeferredCommit(AlarmEventDb);
      }

      /// <summary>
      /// Deletes an alarm item's events in the optional range and resets the item's state to match
      /// what remains.
      /// </summary>
      public void DeleteAlarmEvents(EwsAlarmItem toModify, DateTime? from = null, DateTime? to = null) {
         AssertIsConnected();
         AssertNoCrossServerAccess(toModify);
         DeleteAlarmEvents_Internal(toModify, from, to);
      }

      /// <summary>
      /// Looks the alarm item up by alternate id and rejects a miss before deleting.
      /// </summary>
      public void DeleteAlarmEvents(string alarmItemAlternateId, DateTime? from = null, DateTime? to = null) {
         AssertIsConnected();

         EwsAlarmItem toModify = AlarmItems.FirstOrDefault(x => x.AlternateId == alarmItemAlternateId);

         AssertEntityNotDeleted(toModify);
         AssertNoCrossServerAccess(toModify);

         DeleteAlarmEvents_Internal(toModify, from, to);
      }

      /// <summary>
      /// The range works like DeleteHistoryRecords: from inclusive, to exclusive, on
      /// TransitionDateTime; unlike there, from after to is not rejected and simply matches
      /// nothing.
      /// </summary>
      void DeleteAlarmEvents_Internal(EwsAlarmItem toModify, DateTime? from = null, DateTime? to = null) {
         List<EwsAlarmEvent> alarmEventsToDelete =
            AlarmEvents.Where(
               x =>
                  x.Source.Id == toModify.Id && (@from == null || x.TransitionDateTime >= @from) &&
                  (to == null || x.TransitionDateTime < to)).ToList();

         AlarmEventDb.Delete(alarmEventsToDelete);
         // The deletion is saved at once whatever AutoCommit says, so the query below sees only
         // the remaining events.
         AlarmEventDb.Save();

         //need to update the parent alarm item state to match the most recent event
         EwsAlarmEvent lastEvent = AlarmEvents.OrderByDescending(x => x.TransitionDateTime).FirstOrDefault(
            x => x.Source.Id == toModify.Id);

         // With every event gone the item returns to Normal; otherwise it takes the state of its
         // latest remaining event.
         EwsAlarmStateEnum newState = lastEvent?.State ?? EwsAlarmStateEnum.Normal;
         toModify.State = newState;

         HandleDeferredCommit(AlarmEventDb);
      }

      /// <summary>
      /// Acknowledges with the current UTC time as the transition time.
      /// </summary>
      public EwsAlarmItem AcknowledgeAlarmItem(EwsAlarmItem toModify, string message, EwsAlarmEventType type,
                                               int priority) {
         AssertIsConnected();
         return AcknowledgeAlarmItem(toModify, message, type, priority, DateTime.UtcNow);
      }

      /// <summary>
      /// The rule below picks the target state from the item's transition model and current state
      /// and throws for transitions the model does not allow; the new event is always marked not
      /// acknowledgeable.
      /// </summary>
      public EwsAlarmItem AcknowledgeAlarmItem(EwsAlarmItem toModify, string message, EwsAlarmEventType type,
                                               int priority, DateTime occurrenceTime) {
         AssertIsConnected();
         Func<EwsAlarmItem, Tuple<EwsAlarmStateEnum, EwsAlarmAcknowledgeableEnum>> confirmTransition = item => {
            EwsAlarmStateEnum newState = EwsAlarmStateEnum.Acknowledged;
            switch (item.TransitionModel) {
               case AlarmTransitionModel.Unrestricted:
                  // Unrestricted allows acknowledging from any state except Acknowledged itself.
                  if (newState == item.State) {
                     ModifyAlarmItemState_NotAllowed(item, newState);
                  }

                  break;
               // A simple system alarm can only be acknowledged while Active, and acknowledging
               // sends it straight to Normal.
               case AlarmTransitionModel.SimpleSystemAlarm:
                  if (item.State != EwsAlarmStateEnum.Active) {
                     ModifyAlarmItemState_NotAllowed(item, newState);
                  }

                  newState = EwsAlarmStateEnum.Normal;
                  break;
               // Only Active can be acknowledged here: Acknowledged reports already in state, and
               // Normal, Reset or Disabled are refused.
               case AlarmTransitionModel.NoAcknowledgeRequired:
                  switch (item.State) {
                     case EwsAlarmStateEnum.Acknowledged:
                        ModifyAlarmItemState_NotAllowed(item);
                        break;
                     case EwsAlarmStateEnum.Normal:
                     case EwsAlarmStateEnum.Reset:
                     case EwsAlarmStateEnum.Disabled:
                        ModifyAlarmItemState_NotAllowed(item, newState);
                        break;
                  }

                  break;
               // Acknowledgement is allowed only from Reset and goes to Normal; Active is refused,
               // so a transient alarm must be reset before it can be acknowledged.
               case AlarmTransitionModel.SimpleTransientAlarm:
                  switch (item.State) {
                     case EwsAlarmStateEnum.Reset:
                        newState = EwsAlarmStateEnum.Normal;
                        break;
                     case EwsAlarmStateEnum.Acknowledged:
                        ModifyAlarmItemState_NotAllowed(item);
                        break;
                     case EwsAlarmStateEnum.Normal:
                     case EwsAlarmStateEnum.Active:
                     case EwsAlarmStateEnum.Disabled:
                        ModifyAlarmItemState_NotAllowed(item, newState);
                        break;
                  }

                  break;
               // Both models accept Active (becoming Acknowledged) and Reset (becoming Normal),
               // and refuse Normal and Disabled.
               case AlarmTransitionModel.SingleAcknowledgeRequirement:
               case AlarmTransitionModel.ExtendedAcknowledgeRequirement:

                  switch (item.State) {
                     case EwsAlarmStateEnum.Reset:
                        newState = EwsAlarmStateEnum.Normal;
                        break;
                     case EwsAlarmStateEnum.Acknowledged:
                        ModifyAlarmItemState_NotAllowed(item);
                        break;
                     case EwsAlarmStateEnum.Normal:
                     case EwsAlarmStateEnum.Disabled:
                        ModifyAlarmItemState_NotAllowed(item, newState);
                        break;
                  }

                  break;
               default:
                  // Only reached for an undefined model value; the message text names
                  // DisableAlarmItem although this is the acknowledge path.
                  throw new ApplicationException("Unhandled AlarmTransitionModel in DisableAlarmItem method.");
            }

            return new Tuple<EwsAlarmStateEnum, EwsAlarmAcknowledgeableEnum>(newState, EwsAlarmAcknowledgeableEnum.No);
         };

         // With no message given, the latest event's message for this item is reused, or else the
         // auto-acknowledged prompt followed by the item's description, with trailing spaces
         // trimmed.
         if (string.IsNullOrEmpty(message)) {
            EwsAlarmEvent lastAlarmEvent =
               AlarmEvents.Where(x => x.Source.AlternateId == toModify.AlternateId).OrderByDescending(y => y.TransitionDateTime).
               FirstOrDefault();
            message = (lastAlarmEvent != null)
                         ? lastAlarmEvent.Message
                         : (Prompts.AutoAcknowledgedMessage + (toModify.Description ?? string.Empty)).TrimEnd();
         }

         // The rule runs inside ModifyAlarmItemState_Internal, after the existence and ownership
         // checks.
         return ModifyAlarmItemState_Internal(toModify, confirmTransition, message, type, priority, occurrenceTime);
      }

      /// <summary>
      /// Looks the alarm item up by alternate id and acknowledges it at the current UTC time.
      /// </summary>
      public EwsAlarmItem AcknowledgeAlarmItem(string alarmItemAlternateId, string message, EwsAlarmEventType type,
                                               int priority) {
         AssertIsConnected();

         EwsAlarmItem toModify = AlarmItems.FirstOrDefault(x => x.AlternateId == alarmItemAlternateId);

         return AcknowledgeAlarmItem(toModify, message, type, priority);
      }

      /// <summary>
      /// Looks the alarm item up by alternate id and acknowledges it at the given time.
      /// </summary>
      public EwsAlarmItem AcknowledgeAlarmItem(string alarmItemAlternateId, string message, EwsAlarmEventType type,
                                               int priority, DateTime occurrenceTime) {
         AssertIsConnected();

         EwsAlarmItem toModify = AlarmItems.FirstOrDefault(x => x.AlternateId == alarmItemAlternateId);

         return AcknowledgeAlarmItem(toModify, message, type, priority, occurrenceTime);
      }

      /// <summary>
      /// Activates with the current UTC time as both transition and occurrence time.
      /// </summary>
      public EwsAlarmItem ActivateAlarmItem(EwsAlarmItem toModify, string message, EwsAlarmEventType type,
                                            int priority) {
         AssertIsConnected();
         return ActivateAlarmItem(toModify, message, type, priority, DateTime.UtcNow);
      }

      /// <summary>
      /// Any model may go to Active except from Disabled; an item already Active is then refused by
      /// the same-state check in ModifyAlarmItemState_Internal.
      /// </summary>
      public EwsAlarmItem ActivateAlarmItem(EwsAlarmItem toModify, string message, EwsAlarmEventType type,
                                            int priority, DateTime occurrenceTime) {
         AssertIsConnected();
         Func<EwsAlarmItem, Tuple<EwsAlarmStateEnum, EwsAlarmAcknowledgeableEnum>> confirmTransition = item => {
            // The event needs acknowledging for every model except SimpleTransientAlarm.
            EwsAlarmAcknowledgeableEnum acknowledgeable =
               item.TransitionModel == AlarmTransitionModel.SimpleTransientAlarm
                  ? EwsAlarmAcknowledgeableEnum.No
                  : EwsAlarmAcknowledgeableEnum.Yes;

            if (item.State == EwsAlarmStateEnum.Disabled) {
               ModifyAlarmItemState_NotAllowed(item, EwsAlarmStateEnum.Active);
            }

            // OccurrenceDateTime of an Active event is the given time itself rather than one
            // inferred from earlier events.
            return new Tuple<EwsAlarmStateEnum, EwsAlarmAcknowledgeableEnum>(EwsAlarmStateEnum.Active,
                                                                            acknowledgeable);
         };
         return ModifyAlarmItemState_Internal(toModify, confirmTransition, message, type, priority, occurrenceTime);
      }

      /// <summary>
      /// Looks the alarm item up by alternate id and activates it at the current UTC time.
      /// </summary>
      public EwsAlarmItem ActivateAlarmItem(string alarmItemAlternateId, string message, EwsAlarmEventType type,
                                            int priority) {
         AssertIsConnected();

         EwsAlarmItem toModify = AlarmItems.FirstOrDefault(x => x.AlternateId == alarmItemAlternateId);

         return ActivateAlarmItem(toModify, message, type, priority);
      }

      /// <summary>
      /// Looks the alarm item up by alternate id and activates it at the given time.
      /// </summary>
      public EwsAlarmItem ActivateAlarmItem(string alarmItemAlternateId, string message, EwsAlarmEventType type,
                                            int priority, DateTime occurrenceTime) {
         AssertIsConnected();

         EwsAlarmItem toModify = AlarmItems.FirstOrDefault(x => x.AlternateId == alarmItemAlternateId);

         return ActivateAlarmItem(toModify, message, type, priority, occurrenceTime);
      }

      /// <summary>
      /// Disables with the current UTC time.
      /// </summary>
      public EwsAlarmItem DisableAlarmItem(EwsAlarmItem toModify, string message, EwsAlarmEventType type,
                                           int priority) {
         AssertIsConnected();
         return DisableAlarmItem(toModify, message, type, priority, DateTime.UtcNow);
      }

      /// <summary>
      /// An Unrestricted item may be disabled from any state but Disabled; every other model allows
      /// it only from Normal.
      /// </summary>
      public EwsAlarmItem DisableAlarmItem(EwsAlarmItem toModify, string message, EwsAlarmEventType type,
                                           int priority, DateTime occurrenceTime) {
         AssertIsConnected();
         Func<EwsAlarmItem, Tuple<EwsAlarmStateEnum, EwsAlarmAcknowledgeableEnum>> confirmTransition = item => {
            // An already disabled item reports already in state before the model is looked at.
            if (item.State == EwsAlarmStateEnum.Disabled) {
               ModifyAlarmItemState_NotAllowed(item);
            }

            switch (item.TransitionModel) {
               case AlarmTransitionModel.Unrestricted:
                  break;
               case AlarmTransitionModel.SimpleSystemAlarm:
               case AlarmTransitionModel.NoAcknowledgeRequired:
               case AlarmTransitionModel.SimpleTransientAlarm:
               case AlarmTransitionModel.SingleAcknowledgeRequirement:
               case AlarmTransitionModel.ExtendedAcknowledgeRequirement:
                  if (item.State != EwsAlarmStateEnum.Normal) {
                     ModifyAlarmItemState_NotAllowed(item, EwsAlarmStateEnum.Disabled);
                  }

                  break;
               default:
                  throw new ApplicationException("Unhandled AlarmTransitionModel in DisableAlarmItem method.");
            }

            // The disable event never needs acknowledging.
            return new Tuple<EwsAlarmStateEnum, EwsAlarmAcknowledgeableEnum>(EwsAlarmStateEnum.Disabled,
                                                                            EwsAlarmAcknowledgeableEnum
                                                                               .No);
         };

         return ModifyAlarmItemState_Internal(toModify, confirmTransition, message, type, priority, occurrenceTime);
      }

      /// <summary>
      /// Looks the alarm item up by alternate id and disables it at the current UTC time.
      /// </summary>
      public EwsAlarmItem DisableAlarmItem(string alarmItemAlternateId, string message, EwsAlarmEventType type,
                                           int priority) {
         AssertIsConnected();

         EwsAlarmItem toModify = AlarmItems.FirstOrDefault(x => x.AlternateId == alarmItemAlternateId);

         return DisableAlarmItem(toModify, message, type, priority);
      }

      /// <summary>
      /// Looks the alarm item up by alternate id and disables it at the given time.
      /// </summary>
      public EwsAlarmItem DisableAlarmItem(string alarmItemAlternateId, string message, EwsAlarmEventType type,
                                           int priority, DateTime occurrenceTime) {
         AssertIsConnected();

         EwsAlarmItem toModify = AlarmItems.FirstOrDefault(x => x.AlternateId == alarmItemAlternateId);

         return DisableAlarmItem(toModify, message, type, priority, occurrenceTime);
      }

      /// <summary>
      /// Resets with the current UTC time.
      /// </summary>
      public EwsAlarmItem ResetAlarmItem(EwsAlarmItem toModify, string message, EwsAlarmEventType type, int priority) {
         AssertIsConnected();
         return ResetAlarmItem(toModify, message, type, priority, DateTime.UtcNow);
      }

      /// <summary>
      /// Picks the state that a reset leads to and whether that event needs acknowledging,
      /// depending on the model and current state. Unless a case changes them, the target is Reset
      /// and the event is not acknowledgeable.
      /// </summary>
      public EwsAlarmItem ResetAlarmItem(EwsAlarmItem toModify, string message, EwsAlarmEventType type, int priority,
                                         DateTime occurrenceTime) {
         AssertIsConnected();
         Func<EwsAlarmItem, Tuple<EwsAlarmStateEnum, EwsAlarmAcknowledgeableEnum>> confirmTransition = item => {
            var resetState = EwsAlarmStateEnum.Reset;
            EwsAlarmAcknowledgeableEnum acknowledgeable = EwsAlarmAcknowledgeableEnum.No;

            switch (item.TransitionModel) {
               // Unrestricted always goes to Reset and marks the event acknowledgeable; the
               // same-state check still refuses an item already in Reset.
               case AlarmTransitionModel.Unrestricted:
                     //Not defined by OPC-UA-A9 or EWS... other transitions lose the ACKNOWLEDGED state on RESET
                  acknowledgeable = EwsAlarmAcknowledgeableEnum.Yes;
                  break;
               // Reset is never allowed for a simple system alarm.
               case AlarmTransitionModel.SimpleSystemAlarm:
                  //Not defined by OPC-UA-A9 or EWS
                  ModifyAlarmItemState_NotAllowed(item, resetState);
                  break;
               // From Active or Acknowledged the item goes straight to Normal, with no
               // acknowledgement needed.
               case AlarmTransitionModel.NoAcknowledgeRequired:
                  switch (item.State) {
                     case EwsAlarmStateEnum.Active:
                     case EwsAlarmStateEnum.Acknowledged:
                        resetState = EwsAlarmStateEnum.Normal;
                        break;
                     case EwsAlarmStateEnum.Reset:
                        ModifyAlarmItemState_NotAllowed(item);
                        break;
                     case EwsAlarmStateEnum.Normal:
                     case EwsAlarmStateEnum.Disabled:
                        ModifyAlarmItemState_NotAllowed(item, resetState);
                        break;
                  }

                  break;
               // Only Active can be reset; the result is Reset and the event needs acknowledging,
               // which AcknowledgeAlarmItem later turns into Normal.
               case AlarmTransitionModel.SimpleTransientAlarm:
                  switch (item.State) {
                     case EwsAlarmStateEnum.Active:
                        resetState = EwsAlarmStateEnum.Reset;
                        acknowledgeable = EwsAlarmAcknowledgeableEnum.Yes;
                        break;
                     case EwsAlarmStateEnum.Reset:
                        ModifyAlarmItemState_NotAllowed(item);
                        break;
                     case EwsAlarmStateEnum.Acknowledged:
                     case EwsAlarmStateEnum.Normal:
                     case EwsAlarmStateEnum.Disabled:
                        ModifyAlarmItemState_NotAllowed(item, resetState);
                        break;
                  }

                  break;
               // An acknowledged alarm resets to Normal, while an active one goes to Reset and
               // still needs acknowledging.
               case AlarmTransitionModel.SingleAcknowledgeRequirement:
                  switch (item.State) {
                     case EwsAlarmStateEnum.Acknowledged:
                        resetState = EwsAlarmStateEnum.Normal;
                        break;
                     case EwsAlarmStateEnum.Active:
                        resetState = EwsAlarmStateEnum.Reset;
                        acknowledgeable = EwsAlarmAcknowledgeableEnum.Yes;
                        break;
                     case EwsAlarmStateEnum.Reset:
                        ModifyAlarmItemState_NotAllowed(item);
                        break;
                     case EwsAlarmStateEnum.Normal:
                     case EwsAlarmStateEnum.Disabled:
                        ModifyAlarmItemState_NotAllowed(item, resetState);
                        break;
                  }

                  break;
               // Both Active and Acknowledged go to Reset and need acknowledging, so this model
               // always requires an acknowledgement after the reset.
               case AlarmTransitionModel.ExtendedAcknowledgeRequirement:
                  switch (item.State) {
                     case EwsAlarmStateEnum.Active:
                     case EwsAlarmStateEnum.Acknowledged:
                        resetState = EwsAlarmStateEnum.Reset;
                        acknowledgeable = EwsAlarmAcknowledgeableEnum.Yes;
                        break;
                     case EwsAlarmStateEnum.Reset:
                        ModifyAlarmItemState_NotAllowed(item);
                        break;
                     case EwsAlarmStateEnum.Normal:
                     case EwsAlarmStateEnum.Disabled:
                        ModifyAlarmItemState_NotAllowed(item, resetState);
                        break;
                  }

                  break;
               default:
                  throw new ApplicationException("Unhandled AlarmTransitionModel in DisableAlarmItem method.");
            }

            // The pair carries the target state and the acknowledgeable flag that
            // ModifyAlarmItemState_Internal writes into the event.
            return new Tuple<EwsAlarmStateEnum, EwsAlarmAcknowledgeableEnum>(resetState, acknowledgeable);
         };

         return ModifyAlarmItemState_Internal(toModify, confirmTransition, message, type, priority, occurrenceTime);
      }

      /// <summary>
      /// Looks the alarm item up by alternate id and resets it at the current UTC time.
      /// </summary>
      public EwsAlarmItem ResetAlarmItem(string alarmItemAlternateId, string message, EwsAlarmEventType type,
                                         int priority) {
         AssertIsConnected();

         EwsAlarmItem toModify = AlarmItems.FirstOrDefault(x => x.AlternateId == alarmItemAlternateId);

         return ResetAlarmItem(toModify, message, type, priority);
      }

      /// <summary>
      /// Looks the alarm item up by alternate id and resets it at the given time.
      /// </summary>
      public EwsAlarmItem ResetAlarmItem(string alarmItemAlternateId, string message, EwsAlarmEventType type,
                                         int priority, DateTime occurrenceTime) {
         AssertIsConnected();

         EwsAlarmItem toModify = AlarmItems.FirstOrDefault(x => x.AlternateId == alarmItemAlternateId);

         return ResetAlarmItem(toModify, message, type, priority, occurrenceTime);
      }

      /// <summary>
      /// Sets any state directly with the current UTC time; only for Unrestricted items.
      /// </summary>
      public EwsAlarmItem ModifyAlarmItemState(EwsAlarmItem toModify, EwsAlarmStateEnum newValue, string message,
                                               EwsAlarmAcknowledgeableEnum acknowledgeable,
                                               EwsAlarmEventType type, int priority) {
         AssertIsConnected();
         return ModifyAlarmItemState(toModify, newValue, message, acknowledgeable, type, priority,
                                     DateTime.UtcNow);
      }

      /// <summary>
      /// Direct state change with a caller-chosen acknowledgeable flag; it is refused with
      /// NotSupportedException for any model but Unrestricted, and for a target equal to the
      /// current state.
      /// </summary>
      public EwsAlarmItem ModifyAlarmItemState(EwsAlarmItem toModify, EwsAlarmStateEnum newValue,
                                               string message, EwsAlarmAcknowledgeableEnum acknowledgeable,
                                               EwsAlarmEventType type, int priority, DateTime occurrenceTime) {
         AssertIsConnected();

         //assert that these are valid enum values...
         GenericValidator.AssertIsValidEnum(newValue);
         GenericValidator.AssertIsValidEnum(acknowledgeable);
         // Runs before any state logic, so a restricted item fails with NotSupportedException
         // rather than the transition message.
         AssertNotAllowed(toModify.TransitionModel != AlarmTransitionModel.Unrestricted);

         //model logic here is basically a no-op... at the API/HMEINT layer is where the transition state logic should be implemented
         Func<EwsAlarmItem, Tuple<EwsAlarmStateEnum, EwsAlarmAcknowledgeableEnum>> confirmTransition = item => {
            if (item.State == newValue) {
               ModifyAlarmItemState_NotAllowed(item, newValue);
            }
            return new Tuple<EwsAlarmStateEnum, EwsAlarmAcknowledgeableEnum>(newValue, acknowledgeable);
         };
         return
            ModifyAlarmItemState_Internal(toModify, confirmTransition, message, type, priority, occurrenceTime);
      }

      /// <summary>
      /// Every alarm transition ends here: the caller's rule picks the new state and flag, then one
      /// event is recorded and the item's state updated.
      /// </summary>
      EwsAlarmItem ModifyAlarmItemState_Internal(EwsAlarmItem toModify,
                                                 Func<EwsAlarmItem, Tuple<EwsAlarmStateEnum, EwsAlarmAcknowledgeableEnum>>
                                                    confirmTransition, string message, EwsAlarmEventType type,
                                                 int priority, DateTime occurrenceTime) {
         AssertEntityNotDeleted(toModify);
         AssertNoCrossServerAccess(toModify);
         // The event type is optional, but when given it must exist and belong to this server.
         if (type != null) {
            AssertEntityNotDeleted(type);
            AssertNoCrossServerAccess(type);
         }

         //tuple allows us to determine the appropriate transition state and the alarm acknowlegeable flag consistently across models
         Tuple<EwsAlarmStateEnum, EwsAlarmAcknowledgeableEnum> transitionState = confirmTransition(toModify);

         // A second guard after the rule: a target equal to the current state is always refused,
         // even when the rule allowed it.
         if (toModify.State == transitionState.Item1) {
            ModifyAlarmItemState_NotAllowed(toModify);
         }

         // Each event gets a new GUID as alternate id. CreatedTime is the real insert time, which
         // CreateNotificationSession filters on, while TransitionDateTime is the caller's time and
         // may lie in the past.
         EwsAlarmEvent toAdd = new EwsAlarmEvent {
            EwsServer = Server,
            Source = toModify,
            State = transitionState.Item1,
            Priority = priority,
            Acknowledgeable = transitionState.Item2,
            //In side EWS land, an alarm transition to Raised uses the transition date time
            //as the time that the alarm originally occured
            OccurrenceDateTime = (transitionState.Item1 == EwsAlarmStateEnum.Active
                                     ? occurrenceTime
                                     : InferOccurrenceTime(toModify.Id, occurrenceTime)),
            TransitionDateTime = occurrenceTime,
            CreatedTime = DateTime.UtcNow,
            Message = message,
            AlternateId = Guid.NewGuid().ToNormalizedGuid(),
            Type = type
         };

         // The item's state is set in memory before the event is added, and one commit following
         // AutoCommit saves both.
         toModify.State = transitionState.Item1;

         AlarmEventDb.Add(toAdd);
         HandleDeferredCommit(AlarmEventDb);

         return toModify;
      }

      /// <summary>
      /// Returns the OccurrenceDateTime of the item's latest Active event by transition time, or
      /// the given time when it has none, so acknowledge and reset events keep the original
      /// occurrence.
      /// </summary>
      DateTime InferOccurrenceTime(int alarmItemId, DateTime now) {
         //we will attempt to use the time of the last ALARM.Raised event IF we are not
         //in an ALARM.Raised state.
         EwsAlarmEvent lastRaisedEvent =
            AlarmEvents.Where(x => x.Source.Id == alarmItemId).OrderByDescending(x => x
               .TransitionDateTime)
                       .FirstOrDefault(x => x.State == EwsAlarmStateEnum.Active);

         // Example: raised at 08:00 and reset at 09:00, the reset event still reports 08:00 as its
         // occurrence.
         return lastRaisedEvent != null ? lastRaisedEvent.OccurrenceDateTime : now;
      }

      /// <summary>
      /// Throws with the model name split from PascalCase, the item name, its current state and the
      /// requested state filled into the message.
      /// </summary>
      void ModifyAlarmItemState_NotAllowed(EwsAlarmItem toModify, EwsAlarmStateEnum newValue) {
         throw new ApplicationException(ReplaceTokens(
                                                      string.Format(
                                                                    EwsServerDataAdapterErrors.AlarmItemStateTransitionNotAllowed,
                                                                    toModify.TransitionModel.ToString().
                                                                             SplitPascalCase(),
                                                                    toModify.Name,
                                                                    toModify.State,
                                                                    newValue)));
      }

      /// <summary>
      /// Throws the already-in-state message with the model name, item name and current state
      /// filled in.
      /// </summary>
      void ModifyAlarmItemState_NotAllowed(EwsAlarmItem toModify) {
         throw new ApplicationException(ReplaceTokens(
                                                      string.Format(
                                                                    EwsServerDataAdapterErrors.AlarmItemStateTransitionAlreadyInState,
                                                                    toModify.TransitionModel.ToString().
                                                                             SplitPascalCase(),
                                                                    toModify.Name,
                                                                    toModify.State)));
      }
      #endregion

      #region EwsEnumItem CRUD

      /// <summary>
      /// Adds an enum item and saves it at once; both its alternate id and its name must be unused
      /// on this server.
      /// </summary>
      public EwsEnumItem AddEnumItem(string alternateId, string name, EwsContainerItem parent = null) {
         AssertIsConnected();
         AssertAutoCommit();
         if (parent != null) {
            AssertNoCrossServerAccess(parent);
         }

         AssertAlternateIdNotUsed(alternateId);
         // Enum names are unique across the whole server, not just within the parent container.
         AssertEnumNameNotUsed(name);

         var toAdd = new EwsEnumItem {
            AlternateId = alternateId,
            Name = name,
            Parent = parent,
            EwsServer = Server,
            ParentChangedAt = DateTime.UtcNow
         };

         EnumItemDb.Add(toAdd);
         EnumItemDb.Save();

         return EnumItems.FirstOrDefault(x => x.Id == toAdd.Id);
      }

      /// <summary>
      /// Renames an enum item; ModifyCommonDataItemName checks siblings, not the server-wide name
      /// rule that AddEnumItem enforces.
      /// </summary>
      public EwsEnumItem ModifyEnumItemName(EwsEnumItem toModify, string newName) {
         AssertIsConnected();
         return ModifyEnumItemName_Internal(toModify, newName);
      }

      /// <summary>
      /// The string overloads in this region look the enum up by alternate id; a miss gives null
      /// and is rejected as deleted.
      /// </summary>
      public EwsEnumItem ModifyEnumItemName(string enumItemAlternateId, string newName) {
         AssertIsConnected();

         EwsEnumItem toModify = EnumItems.FirstOrDefault(x => x.AlternateId == enumItemAlternateId);

         return ModifyEnumItemName_Internal(toModify, newName);
      }

      EwsEnumItem ModifyEnumItemName_Internal(EwsEnumItem toModify, string newName) {
         return ModifyCommonDataItemName(toModify, newName, EnumItemDb);
      }

      /// <summary>
      /// Moves an enum item under a container, or to the top level with null.
      /// </summary>
      public EwsEnumItem ModifyEnumItemParent(EwsEnumItem toModify, EwsContainerItem newParent) {
         AssertIsConnected();
         return ModifyEnumItemParent_Internal(toModify, newParent);
      }

      public EwsEnumItem ModifyEnumItemParent(string enumItemAlternateId, EwsContainerItem newParent) {
         AssertIsConnected();

         EwsEnumItem toModify = EnumItems.FirstOrDefault(x => x.AlternateId == enumItemAlternateId);

         return ModifyEnumItemParent_Internal(toModify, newParent);
      }

      EwsEnumItem ModifyEnumItemParent_Internal(EwsEnumItem toModify, EwsContainerItem newParent) {
         return ModifyCommonDataItemParent(toModify, newParent, EnumItemDb);
      }

      /// <summary>
      /// Appends a text and value pair to the enum.
      /// </summary>
      public EwsEnumItem ModifyEnumItemAddValue(EwsEnumItem toModify, string valueText, int valueValue) {
         AssertIsConnected();
         return ModifyEnumItemAddValue_Internal(toModify, valueText, valueValue);
      }

      public EwsEnumItem ModifyEnumItemAddValue(string enumItemAlternateId, string valueText, int valueValue) {
         AssertIsConnected();

         EwsEnumItem toModify = EnumItems.FirstOrDefault(x => x.AlternateId == enumItemAlternateId);

         return ModifyEnumItemAddValue_Internal(toModify, valueText, valueValue);
      }

      /// <summary>
      /// Duplicate texts or numbers are not checked, so the same value can be added twice.
      /// </summary>
      EwsEnumItem ModifyEnumItemAddValue_Internal(EwsEnumItem toModify, string valueText, int valueValue) {
         AssertEntityNotDeleted(toModify);
         AssertNoCrossServerAccess(toModify);

         // The new value is given the enum's own server id.
         toModify.Values.Add(new EwsEnumItemValue {
            EwsServerId = toModify.EwsServerId,
            Text = valueText,
            Value = valueValue
         });
         HandleDeferredCommit(EnumItemDb);

         return toModify;
      }

      /// <summary>
      /// Removes every value whose text matches exactly; a text that matches nothing changes
      /// nothing but still commits.
      /// </summary>
      public EwsEnumItem ModifyEnumItemRemoveValue(EwsEnumItem toModify, string valueText) {
         AssertIsConnected();
         return ModifyEnumItemRemoveValue_Internal(toModify, valueText);
      }

      public EwsEnumItem ModifyEnumItemRemoveValue(string enumItemAlternateId, string valueText) {
         AssertIsConnected();

         EwsEnumItem toModify = EnumItems.FirstOrDefault(x => x.AlternateId == enumItemAlternateId);

         return ModifyEnumItemRemoveValue_Internal(toModify, valueText);
      }

      EwsEnumItem ModifyEnumItemRemoveValue_Internal(EwsEnumItem toModify, string valueText) {
         AssertEntityNotDeleted(toModify);
         AssertNoCrossServerAccess(toModify);

         // RemoveAll removes every match, so duplicates added earlier all go at once.
         toModify.Values.RemoveAll(x => x.Text == valueText);
         HandleDeferredCommit(EnumItemDb);

         return toModify;
      }

      /// <summary>
      /// Deletes an enum item; a null argument is ignored.
      /// </summary>
      public void DeleteEnumItem(EwsEnumItem toDelete) {
         AssertIsConnected();
         DeleteEnumItem_Internal(toDelete);
      }

      /// <summary>
      /// Looks the enum up by alternate id; a miss is ignored.
      /// </summary>
      public void DeleteEnumItem(string enumItemAlternateId) {
         AssertIsConnected();

         EwsEnumItem toDelete = EnumItems.FirstOrDefault(x => x.AlternateId == enumItemAlternateId);
         DeleteEnumItem_Internal(toDelete);
      }

      /// <summary>
      /// Checks ownership of every enum before deleting; this batch form does not check AutoCommit
      /// and always saves.
      /// </summary>
      public void DeleteEnumItem(List<EwsEnumItem> toDelete) {
         AssertIsConnected();

         toDelete.ForEach(AssertNoCrossServerAccess);

         EnumItemDb.Delete(toDelete.ToList());
         EnumItemDb.Save();
      }

      /// <summary>
      /// Deletes one enum item and commits according to AutoCommit.
      /// </summary>
      void DeleteEnumItem_Internal(EwsEnumItem toDelete) {
         if (toDelete == null) {
            //silently eat attempts to modify an item that doesn't exist
            return;
         }

         //this should cascade delete
         AssertNoCrossServerAccess(toDelete);

         EnumItemDb.Delete(toDelete);
         HandleDeferredCommit(EnumItemDb);
      }

      #endregion

      #region EwsSubscription CRUD

      /// <summary>
      /// Creates an active value-change subscription for the given value items, expiring
      /// durationInMinutes from now, and saves it at once.
      /// </summary>
      public EwsSubscription AddValueSubscription(int durationInMinutes, List<EwsValueItem> itemsToMonitor) {
         AssertIsConnected();
         AssertAutoCommit();
         AssertNoCrossServerAccess(itemsToMonitor);

         // Subscriptions keep no direct link to items: each subscribed item is stored by alternate
         // id and type and looked up again when a notification session is built.
         var subscription = new EwsSubscription {
            EwsServer = Server,
            AlternateId = Guid.NewGuid().ToNormalizedGuid(),
            CreatedOn = DateTime.UtcNow,
            ExpiresOn = DateTime.UtcNow.AddMinutes(durationInMinutes),
            IncludeMetadata = false,
            Status = EwsSubscriptionStatusEnum.Active,
            Mode = EwsSubscriptionEventModeEnum.Exception,
            Type = EwsSubscriptionEventTypeEnum.ValueItemChanged
         };

         SubscriptionDb.Add(subscription);

         foreach (EwsValueItem valueItem in itemsToMonitor) {
            var item = new EwsSubscriptionItem {
               EwsServer = Server,
               AlternateId = valueItem.AlternateId,
               AlternateIdType = EwsDataModelTypeEnum.ValueItem,
               Subscription = subscription
            };

            SubscriptionItemDb.Add(item);
         }

         // Both saves go to the same data-source object, so the subscription and its items are
         // stored together.
         SubscriptionItemDb.Save();
         SubscriptionDb.Save();

         return Subscriptions.FirstOrDefault(x => x.Id == subscription.Id);
      }

      /// <summary>
      /// Creates an alarm subscription; events later qualify when their priority lies from
      /// priorityFrom to priorityTo, both inclusive, so the defaults accept 0 through 1000.
      /// </summary>
      public EwsSubscription AddAlarmSubscription(int durationInMinutes, List<EwsAlarmItem> itemsToMonitor,
                                                  int priorityFrom = 0,
                                                  int priorityTo = 1000,
                                                  List<string> eventTypes = null) {
         AssertIsConnected();
         AssertAutoCommit();
         AssertNoCrossServerAccess(itemsToMonitor);

         // An alarm subscription needs at least one alarm item.
         if (itemsToMonitor == null || itemsToMonitor.Count == 0) {
            throw new ApplicationException(ReplaceTokens(EwsServerDataAdapterErrors.InvalidIdList));
         }

         // Each requested event type must match an existing type name on this server; null or
         // empty means every type.
         if (eventTypes != null && eventTypes.Count > 0) {
            foreach (string eventType in eventTypes) {
               if (AlarmEventTypes.FirstOrDefault(x => x.Name == eventType) == null) {
                  throw new ApplicationException(
                     ReplaceTokens(string.Format(EwsServerDataAdapterErrors.InvalidTypeParameter, eventType,
                                                 EwsServerVocabManager
                                                    .GetToken(
                                                              EwsServerVocabularyTerm
                                                                 .AlarmEventType))));
               }
            }
         }

         var subscription = new EwsSubscription {
            EwsServer = Server,
            AlternateId = Guid.NewGuid().ToNormalizedGuid(),
            CreatedOn = DateTime.UtcNow,
            ExpiresOn = DateTime.UtcNow.AddMinutes(durationInMinutes),
            IncludeMetadata = false,
            PriorityFrom = priorityFrom,
            PriorityTo = priorityTo,
            Types = eventTypes,
            Status = EwsSubscriptionStatusEnum.Active,
            Mode = EwsSubscriptionEventModeEnum.Exception,
            Type = EwsSubscriptionEventTypeEnum.AlarmEventChanged
         };

         SubscriptionDb.Add(subscription);

         foreach (EwsAlarmItem alarmItem in itemsToMonitor) {
            var item = new EwsSubscriptionItem {
               EwsServer = Server,
               AlternateId = alarmItem.AlternateId,
               AlternateIdType = alarmItem.DataModelType,
               Subscription = subscription
            };

            SubscriptionItemDb.Add(item);
         }

         SubscriptionItemDb.Save();
         SubscriptionDb.Save();

         return Subscriptions.FirstOrDefault(x => x.Id == subscription.Id);
      }

      /// <summary>
      /// Creates a hierarchy subscription over mixed data items; each item's own DataModelType is
      /// stored so CreateNotificationSession knows which set to search.
      /// </summary>
      public EwsSubscription AddHierarchySubscription(int durationInMinutes,
                                                      List<EwsCommonDataItem<int>> itemsToMonitor) {
         AssertIsConnected();
         AssertAutoCommit();
         AssertNoCrossServerAccess(itemsToMonitor);

         var subscription = new EwsSubscription {
            EwsServer = Server,
            AlternateId = Guid.NewGuid().ToNormalizedGuid(),
            CreatedOn = DateTime.UtcNow,
            ExpiresOn = DateTime.UtcNow.AddMinutes(durationInMinutes),
            IncludeMetadata = false,
            Status = EwsSubscriptionStatusEnum.Active,
            Mode = EwsSubscriptionEventModeEnum.Exception,
            Type = EwsSubscriptionEventTypeEnum.HierarchyChanged
         };

         SubscriptionDb.Add(subscription);

         foreach (EwsCommonDataItem<int> commonDataItem in itemsToMonitor) {
            var item = new EwsSubscriptionItem {
               EwsServer = Server,
               AlternateId = commonDataItem.AlternateId,
               AlternateIdType = commonDataItem.DataModelType,
               Subscription = subscription
            };

            SubscriptionItemDb.Add(item);
         }

         SubscriptionItemDb.Save();
         SubscriptionDb.Save();

         return Subscriptions.FirstOrDefault(x => x.Id == subscription.Id);
      }

      /// <summary>
      /// Renews an active subscription; see the internal method.
      /// </summary>
      public EwsSubscription RenewSubscription(EwsSubscription toModify, int durationInMinutes) {
         AssertIsConnected();
         return RenewSubscription_Internal(toModify, durationInMinutes);
      }

      /// <summary>
      /// Looks the subscription up by alternate id; a miss is rejected as deleted.
      /// </summary>
      public EwsSubscription RenewSubscription(string subscriptionAlternateId, int durationInMinutes) {
         AssertIsConnected();

         EwsSubscription toModify = Subscriptions.FirstOrDefault(x => x.AlternateId == subscriptionAlternateId);

         return RenewSubscription_Internal(toModify, durationInMinutes);
      }

      /// <summary>
      /// The new expiry counts from now, not from the old expiry: renewing at 12:00 for 30 minutes
      /// gives 12:30 however much time was left.
      /// </summary>
      EwsSubscription RenewSubscription_Internal(EwsSubscription toModify, int durationInMinutes) {
         AssertEntityNotDeleted(toModify);
         AssertNoCrossServerAccess(toModify);
         AssertSubscriptionIsActive(toModify);
         // A subscription whose expiry has passed is marked inactive and saved, then refused, so
         // it cannot be renewed.
         AutoExpireSubscription(toModify);

         toModify.ExpiresOn = DateTime.UtcNow.AddMinutes(durationInMinutes);

         HandleDeferredCommit(SubscriptionDb);

         return toModify;
      }

      /// <summary>
      /// Ends an active subscription; see the internal method.
      /// </summary>
      public EwsSubscription TerminateSubscription(EwsSubscription toModify) {
         AssertIsConnected();
         return TerminateSubscription_Internal(toModify);
      }

      /// <summary>
      /// Looks the subscription up by alternate id; a miss is rejected as deleted.
      /// </summary>
      public EwsSubscription TerminateSubscription(string subscriptionAlternateId) {
         AssertIsConnected();

         EwsSubscription toModify = Subscriptions.FirstOrDefault(x => x.AlternateId == subscriptionAlternateId);

         return TerminateSubscription_Internal(toModify);
      }

      /// <summary>
      /// Ending an already inactive or expired subscription throws rather than being ignored.
      /// </summary>
      EwsSubscription TerminateSubscription_Internal(EwsSubscription toModify) {
         AssertEntityNotDeleted(toModify);
         AssertNoCrossServerAccess(toModify);
         AssertSubscriptionIsActive(toModify);
         AutoExpireSubscription(toModify);

         toModify.Status = EwsSubscriptionStatusEnum.Inactive;
         HandleDeferredCommit(SubscriptionDb);

         return toModify;
      }

      /// <summary>
      /// Marks every active subscription whose expiry has passed as inactive.
      /// </summary>
      public void UpdateSubscriptions() {
         AssertIsConnected();

         //should be a no-op if no subscriptions are active.
         List<EwsSubscription> subscriptionsToUpdate =
            Subscriptions.Where(x => x.Status == EwsSubscriptionStatusEnum.Active).ToList();

         // With AutoCommit on each expired subscription is saved on its own; with it off they all
         // stay pending.
         foreach (EwsSubscription subscription in subscriptionsToUpdate) {
            //if the expiration time has come and gone, set the service state to expired
            if (subscription.ExpiresOn < DateTime.UtcNow) {
               subscription.Status = EwsSubscriptionStatusEnum.Inactive;
               HandleDeferredCommit(SubscriptionDb);
            }
         }
      }

      /// <summary>
      /// Deletes a subscription; a null argument is ignored.
      /// </summary>
      public void DeleteSubscription(EwsSubscription toDelete) {
         AssertIsConnected();
         DeleteSubscription_Internal(toDelete);
      }

      /// <summary>
      /// Looks the subscription up by alternate id; a miss is ignored.
      /// </summary>
      public void DeleteSubscription(string subscriptionAlternateId) {
         AssertIsConnected();

         EwsSubscription toDelete = Subscriptions.FirstOrDefault(x => x.AlternateId == subscriptionAlternateId);
         DeleteSubscription_Internal(toDelete);
      }

      /// <summary>
      /// Checks ownership of every subscription before deleting; this batch form does not check
      /// AutoCommit and always saves.
      /// </summary>
      public void DeleteSubscription(List<EwsSubscription> toDelete) {
         AssertIsConnected();

         toDelete.ForEach(AssertNoCrossServerAccess);

         SubscriptionDb.Delete(toDelete.ToList());
         SubscriptionDb.Save();
      }

      /// <summary>
      /// Deletes one subscription and commits according to AutoCommit.
      /// </summary>
      void DeleteSubscription_Internal(EwsSubscription toDelete) {
         if (toDelete == null) {
            //silently eat attempts to modify an item that doesn't exist
            return;
         }

         AssertNoCrossServerAccess(toDelete);

         SubscriptionDb.Delete(toDelete);
         HandleDeferredCommit(SubscriptionDb);
      }

      /// <summary>
      /// Looks the notification up by alternate id and rejects a miss before deleting it.
      /// </summary>
      public void DeleteNotification(string notificationAlternateId) {
         AssertIsConnected();

         EwsNotification toDelete = Notifications.FirstOrDefault(x => x.AlternateId == notificationAlternateId);
         AssertEntityNotDeleted(toDelete);

         DeleteNotification_Internal(toDelete);
      }

      /// <summary>
      /// Deletes the given notification after checking that it belongs to this server.
      /// </summary>
      public void DeleteNotification(EwsNotification notification) {
         AssertIsConnected();
         AssertNoCrossServerAccess(notification);
         DeleteNotification_Internal(notification);
      }

      /// <summary>
      /// A notification that is the active or next one of an active subscription cannot be deleted;
      /// once the subscription is inactive, any of its notifications can.
      /// </summary>
      void DeleteNotification_Internal(EwsNotification notification) {
         if (notification?.Subscription?.Status == EwsSubscriptionStatusEnum.Active) {
            if (notification.Subscription.ActiveNotificationId == notification.AlternateId ||
                notification.Subscription.NextNotificationId == notification.AlternateId) {
               throw new NotSupportedException(ReplaceTokens(EwsServerDataAdapterErrors.NotificationNotDeletable));
            }
         }

         // The commit goes through SubscriptionDb, the same object as NotificationDb.
         NotificationDb.Delete(notification);
         HandleDeferredCommit(SubscriptionDb);
      }

      /// <summary>
      /// Looks the subscription up by alternate id, then deletes its older notifications.
      /// </summary>
      public void DeleteNotifications(string subscriptionAlternateId) {
         AssertIsConnected();

         EwsSubscription subscription =
            Subscriptions.FirstOrDefault(x => x.AlternateId == subscriptionAlternateId);

         DeleteNotifications_Internal(subscription);
      }

      public void DeleteNotifications(EwsSubscription subscription) {
         AssertIsConnected();
         DeleteNotifications_Internal(subscription);
      }

      /// <summary>
      /// Deletes every notification of the subscription except its active and next ones, whatever
      /// the subscription's status.
      /// </summary>
      void DeleteNotifications_Internal(EwsSubscription subscription) {
         AssertNoCrossServerAccess(subscription);
         AssertEntityNotDeleted(subscription);

         List<EwsNotification> notificationsToDelete =
            Notifications.Where(
                                notification =>
                                   notification.Subscription.AlternateId == subscription.AlternateId
                                   &&
                                   notification.AlternateId !=
                                   subscription.ActiveNotificationId
                                   &&
                                   notification.AlternateId !=
                                   subscription.NextNotificationId).ToList();

         NotificationDb.Delete(notificationsToDelete);
         HandleDeferredCommit(SubscriptionDb);
      }

      /// <summary>
      /// Builds a new notification for the subscription; see the internal method for how the
      /// changes included are chosen.
      /// </summary>
      public EwsNotification CreateNotificationSession(EwsSubscription subscription,
                                                       string notificationSessionAlternateId = null) {
         AssertIsConnected();
         return CreateNotificationSession_Internal(subscription, notificationSessionAlternateId);
      }

      /// <summary>
      /// Looks the subscription up by alternate id; a miss is rejected as deleted.
      /// </summary>
      public EwsNotification CreateNotificationSession(string subscriptionAlternateId,
                                                       string notificationSessionAlternateId = null) {
         AssertIsConnected();

         EwsSubscription subscription = Subscriptions.FirstOrDefault(x => x.AlternateId == subscriptionAlternateId);

         return CreateNotificationSession_Internal(subscription, notificationSessionAlternateId);
      }

      /// <summary>
      /// Creates a notification holding every change since a baseline time, then moves the
      /// subscription's active, next and last-notification markers forward. The subscription must
      /// be active and not past its expiry.
      /// </summary>
      EwsNotification CreateNotificationSession_Internal(EwsSubscription subscription, string alternateId = null) {
         AssertEntityNotDeleted(subscription);
         AssertNoCrossServerAccess(subscription);
         AssertSubscriptionIsActive(subscription);
         AutoExpireSubscription(subscription);
         // A caller-supplied id must not already be used by a notification on this server; null or
         // empty passes because a GUID is generated below.
         AssertNotificationIdNotUsed(alternateId);

         bool autoAssignedAlternateIdFromNext = false;

         // A generated id means a full snapshot: the baseline below becomes a time a hundred years
         // back instead of the last notification.
         if (string.IsNullOrEmpty(alternateId)) {
            alternateId = Guid.NewGuid().ToNormalizedGuid();
            autoAssignedAlternateIdFromNext = true;
         }

         DateTime notificationSessionCreated = DateTime.UtcNow;

         //add an EwsNotification
         var newSession = new EwsNotification {
            EwsServer = Server,
            CreatedOn = notificationSessionCreated,
            AlternateId = alternateId,
            Subscription = subscription
         };
         NotificationDb.Add(newSession);

         // Example: LastNotification is 10:00 and the caller passes an id; an event created at
         // 10:05 is included and one created at 09:59 is not. With no id, both are included.
         DateTime? lastNotification = !autoAssignedAlternateIdFromNext && subscription.LastNotification.HasValue
                                         ? subscription.LastNotification
                                         : DateTime.UtcNow.AddYears(-100);

         //walk all the assocatiated EwsSubscriptionItems to generate EwsNotificationItems for this EwsNotification
         List<EwsSubscriptionItem> subscribedItems =
            SubscriptionItems.Where(x => x.SubscriptionId == subscription.Id).ToList();

         // Each subscription type reads a different timestamp: alarm events use CreatedTime,
         // hierarchy items ParentChangedAt and value items LastModified.
         switch (subscription.Type) {
            case EwsSubscriptionEventTypeEnum.AlarmEventChanged: {
               foreach (EwsSubscriptionItem si in subscribedItems) {
                  EwsAlarmItem alarm =
                     AlarmItems.FirstOrDefault(x => x.AlternateId == si.AlternateId);
                  // Alarm items that no longer exist are skipped; events must be newer than the
                  // baseline and within the priority range, and, when Types is set, of a listed
                  // type name. They are added in transition-time order.
                  if (alarm != null && subscription.Type == EwsSubscriptionEventTypeEnum.AlarmEventChanged) {
                     //get all active alarm events for this supbscription based on the last notification
                     //timestamp and add collectively to the EwsNotificationItem list as AlarmChanged notifications.
                     foreach (EwsAlarmEvent evt in
                        (subscription.Types == null || subscription.Types.Count == 0 ? AlarmEvents.Where(ae => ae.Source.Id == alarm.Id && ae.CreatedTime > lastNotification && ae.Priority >= subscription.PriorityFrom && ae.Priority <= subscription.PriorityTo)
                                                                                                  .OrderBy(x => x.TransitionDateTime)
                                                                                                  .ToList()
                                       : AlarmEvents.Where(ae => ae.Source.Id == alarm.Id && ae.CreatedTime > lastNotification && ae.Priority >= subscription.PriorityFrom && ae.Priority <= subscription.PriorityTo && subscription.Types
                                                                                                                                                                                                                                 .Contains(ae.Type.Name)
                                                                                                                                                                                                                                 ).OrderBy(x => x.TransitionDateTime)
                                                                                                                                                                                                                  .ToList())) {
                        NotificationItemDb.Add(new EwsNotificationItem {
                                                                        EwsServer = Server,
                                                                        Notification = newSession,
                                                                        AlarmChanged = new EwsAlarmItemChanged {
                                                                           AlternateId = evt.AlternateId,
                                                                           ChangedAt = evt.TransitionDateTime,
                                                                           State = evt.State
                                                                        }
                                                                       });
                     }
                  }
               }
            }
               break;
            // The stored AlternateIdType selects which item set to search; an unknown type throws
            // and aborts the whole notification.
            case EwsSubscriptionEventTypeEnum.HierarchyChanged: {
               foreach (EwsSubscriptionItem si in subscribedItems) {
                  EwsCommonDataItem<int> item = null;

                  switch (si.AlternateIdType) {
                     case EwsDataModelTypeEnum.AlarmItem:
                        item = AlarmItems.FirstOrDefault(x => x.AlternateId == si.AlternateId);
                        break;
                     case EwsDataModelTypeEnum.ContainerItem:
                        item = ContainerItems.FirstOrDefault(x => x.AlternateId == si.AlternateId);
                        break;
                     case EwsDataModelTypeEnum.EnumItem:
                        item = EnumItems.FirstOrDefault(x => x.AlternateId == si.AlternateId);
                        break;
                     case EwsDataModelTypeEnum.HistoryItem:
                        item = HistoryItems.FirstOrDefault(x => x.AlternateId == si.AlternateId);
                        break;
                     case EwsDataModelTypeEnum.ValueItem:
                        item = ValueItems.FirstOrDefault(x => x.AlternateId == si.AlternateId);
                        break;
                     default:
                        throw new NotImplementedException("Unhandled EwsDataModelType encountered");
                  }

                  if (item != null) {
                     // Only items moved or created after the baseline are reported, using the
                     // ParentChangedAt stamps set by the add and move methods.
                     if (item.ParentChangedAt > lastNotification) {
                        NotificationItemDb.Add(new EwsNotificationItem {
                                                                        EwsServer = Server,
                                                                        Notification = newSession,
                                                                        HierarchyChanged = new EwsHierarchyChanged {
                                                                           AlternateId = item.AlternateId,
                                                                           ItemType = item.DataModelType,
                                                                           ChangedAt = item.ParentChangedAt
                                                                        }
                                                                       });
                     }
                  }
               }
            }
               break;
            // Value items report their current value and state, not each change in between, so two
            // changes since the baseline produce one item.
            case EwsSubscriptionEventTypeEnum.ValueItemChanged: {
               foreach (EwsSubscriptionItem si in subscribedItems) {
                  EwsValueItem item = ValueItems.FirstOrDefault(x => x.AlternateId == si.AlternateId);

                  if (item != null) {
                     // An item whose LastModified is null never compares greater, so it is not
                     // reported.
                     if (item.LastModified > lastNotification) {
                        NotificationItemDb.Add(new EwsNotificationItem {
                                                                        EwsServer = Server,
                                                                        Notification = newSession,
                                                                        ValueChanged = new EwsValueItemChanged {
                                                                           AlternateId = item.AlternateId,
                                                                           Value = item.Value,
                                                                           State = item.State,
                                                                           ChangedAt = item.LastModified.Value
                                                                        }
                                                                       });
                     }
                  }
               }
            }
               break;
            // System event subscriptions produce a notification with no items.
            case EwsSubscriptionEventTypeEnum.SystemEventChanged:
               break;
            default:
               throw new NotImplementedException("Unhandled EwsSubscriptionEventTypeEnum value encountered");
         }

         // Setting these markers after the items are built makes the next incremental session
         // start at this session's creation time.
         subscription.ActiveNotificationId = alternateId;
         subscription.NextNotificationId = Guid.NewGuid().ToNormalizedGuid();
         subscription.LastNotification = notificationSessionCreated;

         // Three commits on the same object; with AutoCommit off they only set HasPendingChanges.
         HandleDeferredCommit(NotificationItemDb);
         HandleDeferredCommit(NotificationDb);
         HandleDeferredCommit(SubscriptionDb);

         return newSession;
      }

      /// <summary>
      /// Saves the inactive status at once and then throws through AssertSubscriptionIsActive, so a
      /// caller sees the expiry as an error even though the status change is already stored.
      /// </summary>
      void AutoExpireSubscription(EwsSubscription subsription) {
         if (subsription.ExpiresOn < DateTime.UtcNow) {
            subsription.Status = EwsSubscriptionStatusEnum.Inactive;
            SubscriptionDb.Save();
            AssertSubscriptionIsActive(subsription);
         }
      }

      #endregion

      #region Other AlternateId Methods

      /// <summary>
      /// Finds an item by alternate id when its type is not needed.
      /// </summary>
      public EwsCommonDataItem<int> FindCommonDataModelItemByAlternateId(string alternateId) {
         EwsDataModelTypeEnum innerItemType;
         return FindCommonDataModelItemByAlternateId(alternateId, out innerItemType);
      }

      /// <summary>
      /// Searches value, container, alarm, history and enum items in that order and returns the
      /// first hit with its type; alternate ids are kept unique across these sets by
      /// AssertAlternateIdNotUsed.
      /// </summary>
      public EwsCommonDataItem<int> FindCommonDataModelItemByAlternateId(string alternateId,
                                                                         out EwsDataModelTypeEnum itemType) {
         EwsValueItem valueItem = ValueItems.FirstOrDefault(x => x.AlternateId == alternateId);

         if (valueItem != null) {
            itemType = EwsDataModelTypeEnum.ValueItem;
            return valueItem;
         }

         EwsContainerItem containerItem = ContainerItems.FirstOrDefault(x => x.AlternateId == alternateId);

         if (containerItem != null) {
            itemType = EwsDataModelTypeEnum.ContainerItem;
            return containerItem;
         }

         EwsAlarmItem alarmItem = AlarmItems.FirstOrDefault(x => x.AlternateId == alternateId);

         if (alarmItem != null) {
            itemType = EwsDataModelTypeEnum.AlarmItem;
            return alarmItem;
         }

         EwsHistoryItem historyItem = HistoryItems.FirstOrDefault(x => x.AlternateId == alternateId);

         if (historyItem != null) {
            itemType = EwsDataModelTypeEnum.HistoryItem;
            return historyItem;
         }

         EwsEnumItem enumItem = EnumItems.FirstOrDefault(x => x.AlternateId == alternateId);

         if (enumItem != null) {
            itemType = EwsDataModelTypeEnum.EnumItem;
            return enumItem;
         }

         //no item was found, so return null
         itemType = EwsDataModelTypeEnum.ContainerItem;
         // A miss returns null with the type set to ContainerItem, so callers must test the
         // result, not the out value.
         return null;
      }

      /// <summary>
      /// Returns one entry per input id in input order, with null for ids that match nothing.
      /// </summary>
      public List<EwsCommonDataItem<int>> FindCommonDataModelItemsByAlternateId(List<string> alternateIds) {
         EwsDataModelTypeEnum dontCare;
         var returnList = new List<EwsCommonDataItem<int>>();
         returnList.AddRange(alternateIds.Select(alternateId => FindCommonDataModelItemByAlternateId(alternateId, out dontCare)));
         return returnList;
      }

      #endregion

      #region Helpers

      /// <summary>
      /// With AutoCommit off, the first deferred edit is allowed; after that, any method calling
      /// this throws until CommitChanges or DiscardChanges clears HasPendingChanges.
      /// </summary>
      void AssertAutoCommit() {
         if (!AutoCommit && HasPendingChanges) {
            // Changes will silently fail when AutoCommit == false && HasPendingChanges == true.
            // The main problem here is that since we inject a new context in the adapter constructor...
            // if a change is already pending, then this is like modifying an item from a different context
            // which just won't work.
            throw new ApplicationException(
               ReplaceTokens(EwsServerDataAdapterErrors.ChangeNotAllowedWithPendingChanges));
         }
      }

      /// <summary>
      /// Both the server and the signed-in user are queried again on every call, so deleting the
      /// server or deactivating the user elsewhere disconnects this adapter on its next call.
      /// </summary>
      protected void AssertIsConnected() {
         if (Server == null) {
            throw new ApplicationException(ReplaceTokens(EwsServerDataAdapterErrors.NotConnected));
         }

         EwsUser connectedUser = UserDb.Items.FirstOrDefault(x => x.EwsServerId == _serverId && x.Id == _authenticatedUserId);
         if (connectedUser == null || !connectedUser.IsActive) {
            throw new ApplicationException(ReplaceTokens(EwsServerDataAdapterErrors.NotConnected));
         }
      }

      /// <summary>
      /// An item with no server set is also refused, so unsaved or unlinked entities cannot be
      /// passed in.
      /// </summary>
      protected void AssertNoCrossServerAccess(IEwsServerItem item) {
         if (item.EwsServer == null || item.EwsServer.Id != Server.Id) {
            throw new ApplicationException(
               ReplaceTokens(EwsServerDataAdapterErrors.CrossServerAccessNotAllowed));
         }
      }

      /// <summary>
      /// A null list is accepted; otherwise every item is checked and the first foreign one throws.
      /// </summary>
      protected void AssertNoCrossServerAccess<T>(IList<T> items) where T : EwsCommonDataItem<int> {
         if (items == null) {
            //no-op since null iteself doesn't constitute cross server access
            return;
         }

         foreach (T item in items) {
            AssertNoCrossServerAccess(item);
         }
      }

      /// <summary>
      /// Alternate ids must be non-empty and unique across this server's root container id,
      /// containers, value, alarm, history and enum items and alarm events.
      /// </summary>
      protected void AssertAlternateIdNotUsed(string alternateId) {
         if (string.IsNullOrEmpty(alternateId)) {
            throw new ApplicationException(ReplaceTokens(string.Format(EwsServerDataAdapterErrors.RequiredField,
                                                                       EwsServerVocabManager.
                                                                          GetToken(
                                                                                    EwsServerVocabularyTerm
                                                                                       .
                                                                                       AlternateId))));
         }
         // History records, subscriptions and notifications are not part of this check.
         if ((Server.RootContainerItemAlternateId == alternateId) ||
             ContainerItems.Any(x => x.AlternateId == alternateId) ||
             ValueItems.Any(x => x.AlternateId == alternateId) ||
             AlarmItems.Any(x => x.AlternateId == alternateId) ||
             HistoryItems.Any(x => x.AlternateId == alternateId) ||
             EnumItems.Any(x => x.AlternateId == alternateId) ||
             AlarmEvents.Any(x => x.AlternateId == alternateId)) {
            throw new ApplicationException(
               ReplaceTokens(string.Format(EwsServerDataAdapterErrors.AlternateIdAlreadyInUse, alternateId)));
         }
      }

      /// <summary>
      /// Structure parents accept only Structure children, and Device parents refuse Equipment
      /// children; a null parent means the top level and accepts any type.
      /// </summary>
      protected void AssertContainerItemParentingType(EwsContainerTypeEnum type, EwsContainerItem parent) {
         if (parent != null) {
            if (parent.Type == EwsContainerTypeEnum.Structure && type != EwsContainerTypeEnum.Structure) {
               throw new ApplicationException(ReplaceTokens(EwsServerDataAdapterErrors.ContainerItemStructureChildTypeError));
            }
            if (parent.Type == EwsContainerTypeEnum.Device && type == EwsContainerTypeEnum.Equipment) {
               throw new ApplicationException(ReplaceTokens(EwsServerDataAdapterErrors.ContainerItemDeviceChildTypeError));
            }
         }
      }

      /// <summary>
      /// Lookups return null for missing rows, so a null here is reported as an item that has been
      /// deleted.
      /// </summary>
      protected void AssertEntityNotDeleted(object item) {
         if (item == null) {
            throw new ApplicationException(ReplaceTokens(EwsServerDataAdapterErrors.ItemDeleted));
         }
      }

      /// <summary>
      /// Exact name match among this server's alarm event types.
      /// </summary>
      protected void AssertEwsAlarmEventTypeNameNotUsed(string name) {
         if (AlarmEventTypes.Any(x => x.Name == name)) {
            throw new ApplicationException(
               ReplaceTokens(string.Format(EwsServerDataAdapterErrors.EwsAlarmEventTypeNameAlreadyUsed, name)));
         }
      }

      /// <summary>
      /// Checks names across every server in the store, not just this one.
      /// </summary>
      protected void AssertEwsServerNameNotUsed(string name) {
         if (ServerDb.Items.Any(x => x.Name == name)) {
            throw new ApplicationException(
               ReplaceTokens(string.Format(EwsServerDataAdapterErrors.EwsServerNameAlreadyUsed, name)));
         }
      }

      /// <summary>
      /// Exact name match among this server's enum items.
      /// </summary>
      protected void AssertEnumNameNotUsed(string name) {
         if (EnumItems.Any(x => x.Name == name)) {
            throw new ApplicationException(
               ReplaceTokens(string.Format(EwsServerDataAdapterErrors.EwsEnumNameAlreadyUsed, name)));
         }
      }

      /// <summary>
      /// Compares addresses across every server without regard to case.
      /// </summary>
      protected void AssertEwsServerAddressNotUsed(string address) {
         if (ServerDb.Items.Any(x => x.Address.ToLower() == address.ToLower())) {
            throw new ApplicationException(ReplaceTokens(EwsServerDataAdapterErrors.EwsServerAddressAlreadyUsed));
         }
      }

      /// <summary>
      /// Checks only container and value items sharing the given parent, with null meaning the top
      /// level; the message is built before the checks so it can be thrown from any branch.
      /// </summary>
      protected void AssertNameNotUsedInParentContainerItem(EwsContainerItem parent, string newName) {
         string errorMessage = ReplaceTokens(string.Format(EwsServerDataAdapterErrors.NameAlreadyUsed, (newName)));

         if (parent == null) {
            if (ContainerItems.Any(x => x.Parent == null && x.Name == newName)) {
               throw new ApplicationException(errorMessage);
            }

            if (ValueItems.Any(x => x.Parent == null && x.Name == newName)) {
               throw new ApplicationException(errorMessage);
            }
         }
         else {
            if (ContainerItems.Any(x => x.Parent.Id == parent.Id && x.Name == newName)) {
               throw new ApplicationException(errorMessage);
            }

            if (ValueItems.Any(x => x.Parent.Id == parent.Id && x.Name == newName)) {
               throw new ApplicationException(errorMessage);
            }
         }
      }

      /// <summary>
      /// Public and throws NotSupportedException rather than ApplicationException, so callers
      /// catching only ApplicationException will not catch it.
      /// </summary>
      public void AssertNotAllowed(bool condition) {
         if (condition) {
            throw new NotSupportedException(ReplaceTokens(EwsServerDataAdapterErrors.NotAllowed));
         }
      }

      /// <summary>
      /// Compares Ids with the signed-in user; also used for deactivation although the message
      /// speaks of deletion.
      /// </summary>
      protected void AssertIsNotCurrentUser(EwsUser item) {
         if (item.Id == _authenticatedUserId) {
            throw new ApplicationException(
               ReplaceTokens(EwsServerDataAdapterErrors.CannotDeleteCurrentUser));
         }
      }

      /// <summary>
      /// Null or empty is allowed because CreateNotificationSession then generates the id.
      /// </summary>
      protected void AssertNotificationIdNotUsed(string alternateId) {
         if (string.IsNullOrEmpty(alternateId)) {
            return;
         }

         if (Notifications.Any(x => x.AlternateId == alternateId)) {
            throw new ApplicationException(
               ReplaceTokens(string.Format(EwsServerDataAdapterErrors.AlternateIdAlreadyInUse, alternateId)));
         }
      }

      /// <summary>
      /// The three rules that user deletion shares: same server, not the only user, not the
      /// signed-in user.
      /// </summary>
      void AssertUserIsDeleteable(EwsUser toDelete) {
         AssertNoCrossServerAccess(toDelete);
         AssertUserIsntOnlyUser(toDelete);
         AssertIsNotCurrentUser(toDelete);
      }

      /// <summary>
      /// Exact name match among this server's users; sign-in matches names without regard to case.
      /// </summary>
      protected void AssertUserNameNotUsed(string name) {
         if (UserDb.Items.Any(x => x.EwsServerId == _serverId && x.UserName == name)) {
            throw new ApplicationException(
               ReplaceTokens(string.Format(EwsServerDataAdapterErrors.EwsUserAlreadyExists, name)));
         }
      }

      /// <summary>
      /// Passes when any other user exists on this server, active or not.
      /// </summary>
      protected void AssertUserIsntOnlyUser(EwsUser user) {
         if (!Users.Any(x => x.Id != user.Id)) {
            //Only user... no can do.
            throw new ApplicationException(ReplaceTokens(EwsServerDataAdapterErrors.CannotDeleteOnlyUser));
         }
      }

      /// <summary>
      /// Applies IsValidPassword and throws InvalidPassword when it fails.
      /// </summary>
      protected void AssertIsValidPassword(string password) {
         if (!IsValidPassword(password)) {
            throw new ApplicationException(ReplaceTokens(EwsServerDataAdapterErrors.InvalidPassword));
         }
      }

      /// <summary>
      /// Applies IsValidUsername and throws InvalidUsername when it fails.
      /// </summary>
      protected void AssertIsValidUsername(string username) {
         if (!IsValidUsername(username)) {
            throw new ApplicationException(ReplaceTokens(EwsServerDataAdapterErrors.InvalidUsername));
         }
      }

      /// <summary>
      /// Checks only the stored status; AutoExpireSubscription handles subscriptions that are past
      /// their expiry but still marked active.
      /// </summary>
      protected void AssertSubscriptionIsActive(EwsSubscription subscription) {
         if (subscription.Status != EwsSubscriptionStatusEnum.Active) {
            throw new ApplicationException(
               ReplaceTokens(EwsServerDataAdapterErrors.SubscriptionNotActive));
         }
      }

      /// <summary>
      /// Needs at least eight characters and at least three of four classes: upper case, lower
      /// case, digit, and non-word character. "Passw0rd" passes with three; "password12" fails with
      /// two; an underscore is a word character and does not count.
      /// </summary>
      public static bool IsValidPassword(string password) {
         bool basicLengthCheckPassed = !string.IsNullOrEmpty(password) && (password.Length >= 8);
         int matchingRulesCount = 0;

         if (basicLengthCheckPassed) {
            //must have three of the four character traits to pass
            if (Regex.Match(password, "[A-Z]").Success) {
               matchingRulesCount++;
            }
            if (Regex.Match(password, "[a-z]").Success) {
               matchingRulesCount++;
            }
            if (Regex.Match(password, @"\d").Success) {
               matchingRulesCount++;
            }
            if (Regex.Match(password, @"\W").Success) {
               matchingRulesCount++;
            }
         }

         return basicLengthCheckPassed && matchingRulesCount >= 3;
      }

      /// <summary>
      /// A user name needs at least five characters: "admin" passes, "bob" fails; null and empty
      /// fail.
      /// </summary>
      public static bool IsValidUsername(string username) {
         return (!string.IsNullOrEmpty(username)) && (username.Length >= 5);
      }

      #endregion

      #region IDisposable Implementation

      /// <summary>
      /// Standard dispose pattern; finalization is suppressed because there is nothing left to
      /// release afterwards.
      /// </summary>
      public void Dispose() {
         Dispose(true);
         GC.SuppressFinalize(this);
      }

      /// <summary>
      /// Releases the data sources and clears the license cache only when called from Dispose;
      /// _disposed makes repeat calls do nothing.
      /// </summary>
      protected virtual void Dispose(bool disposing) {
         if (!_disposed) {
            if (disposing) {
               ServerDb?.Dispose();
               UserDb?.Dispose();
               ContainerItemDb?.Dispose();
               ValueItemDb?.Dispose();
               HistoryItemDb?.Dispose();
               ServerRequestDb?.Dispose();
               AlarmEventTypeDb?.Dispose();
               AlarmItemDb?.Dispose();
               AlarmEventDb?.Dispose();

               _customLicenseFeatures = null;
               _customLicenseFeaturesRetrieved = false;
            }
            _disposed = true;
         }
      }

      #endregion

      #region internal helpers

      /// <summary>
      /// The single commit point for edits that respect AutoCommit: save now, or only record that
      /// something is pending.
      /// </summary>
      void HandleDeferredCommit<T>(IDataSource<T> db) where T : class {
         if (AutoCommit) {
            db.Save();
         }
         else {
            //In the event that the client explicitly disposes of the adapter when there are pending changes,
            //this will allow that class to silently ignore (or revert) such changes.  This can be helpful to
            //ensure that mult-context data model hierarches don't mangle forign keys.
            HasPendingChanges = true;
         }
      }

      #endregion

      #region Concrete-only Members

      /// <summary>
      /// Each RevertChanges overload hands the entity to the data source's own RevertChanges;
      /// nothing in this class changes the HasPendingChanges flag there.
      /// </summary>
      public void RevertChanges(EwsAlarmEvent item) {
         AlarmEventDb.RevertChanges(item);
      }

      public void RevertChanges(EwsAlarmEventType item) {
         AlarmEventTypeDb.RevertChanges(item);
      }

      public void RevertChanges(EwsAlarmItem item) {
         AlarmItemDb.RevertChanges(item);
      }

      public void RevertChanges(EwsContainerItem item) {
         ContainerItemDb.RevertChanges(item);
      }

      public void RevertChanges(EwsHistoryItem item) {
         HistoryItemDb.RevertChanges(item);
      }

      public void RevertChanges(EwsServer item) {
         ServerDb.RevertChanges(item);
      }

      public void RevertChanges(EwsUser item) {
         UserDb.RevertChanges(item);
      }

      public void RevertChanges(EwsValueItem item) {
         ValueItemDb.RevertChanges(item);
      }

		public void RevertChanges(EwsEnumItem item) {
			EnumItemDb.RevertChanges(item);
		}
		
      #endregion

      /// <summary>
      /// Stamps ParentChangedAt on the direct children of the given container, or on top-level
      /// items when parent is null, for value, alarm, history, container and enum items. Nothing is
      /// saved here; the caller's save persists the stamps.
      /// </summary>
      void UpdateParentChangedRecursively(DateTime timeStamp, EwsContainerItem parent = null) {
         UpdateParentChangedREcursively(ValueItems, timeStamp, parent);
         UpdateParentChangedREcursively(AlarmItems, timeStamp, parent);
         UpdateParentChangedREcursively(HistoryItems, timeStamp, parent);
         UpdateParentChangedREcursively(ContainerItems, timeStamp, parent);
			UpdateParentChangedREcursively(EnumItems, timeStamp, parent);
      }

      /// <summary>
      /// Only one level is touched: items whose parent is the given container, not their
      /// descendants.
      /// </summary>
      void UpdateParentChangedREcursively<T>(IQueryable<T> items, DateTime timeStamp, EwsContainerItem parent = null)
         where T : EwsCommonDataItem<int> {
         IQueryable<T> toUpdate;

         if (parent != null) {
            toUpdate = items.Where(x => x.Parent.Id == parent.Id);
         }
         else {
            toUpdate = items.Where(x => x.Parent == null);
         }

         foreach (T item in toUpdate.ToList()) {
            item.ParentChangedAt = timeStamp;
         }
      }

      /// <summary>
      /// Treats two nulls as equal and one null as different; otherwise only Ids are compared, so
      /// two unsaved entities with Id 0 count as equal.
      /// </summary>
      bool AreLogicallyEqual<T>(T first, T second) where T : EntityBase<int> {
         if (first == null && second == null) {
            return true;
         }

         if (first != null && second != null) {
            return (first.Id == second.Id);
         }

         return false;
      }

      /// <summary>
      /// Chooses how ReplaceTokens fills vocabulary tokens in this adapter's error messages; the
      /// static connect methods use the Default mode instead.
      /// </summary>
      public EwsServerVocabularyMode VocabularyMode { get; set; }

      string ReplaceTokens(string withTokens) {
         return EwsServerVocabManager.Current.ReplaceTokens(withTokens, this.VocabularyMode);
      }
   }
}
