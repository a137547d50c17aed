/*
 * Maps the EWS server entities onto one SQLite file with EF Core and serves them through the
 * data-source interfaces, and it also issues and checks access tokens. Each interface member sends
 * its call to a few shared generics. Most Items queries go through Graph, which on first use in a
 * context loads the small tables so navigations are connected in memory. Add and Delete first swap
 * in this context's own instance of any entity that came from another context, and Save does the
 * same for every tracked entry before SaveChanges. Tokens are AES-encrypted "server|user" texts
 * under a key made once per process.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Mongoose.Common.Data;

namespace Mongoose.Ews.Server.Data
{
    /// <summary>
    /// The store behind EwsServerDataAdapter: an EF Core context over one SQLite file that is every
    /// IEws*DataSource at once, so Save on any of them commits all pending changes. Register it so
    /// that each resolution gives a new context, e.g.
    /// MongooseObjectFactory.Current.Register&lt;IEwsServerDataSource&gt;(() =&gt; new EwsServerDataContext()).
    /// The file comes from DatabaseFile, else the environment variable or appSettings key named
    /// DatabaseFileSetting, else Mongoose.Ews.Server.db beside the program.
    /// </summary>
    public class EwsServerDataContext : DbContext,
        IEwsServerDataSource,
        IEwsUserDataSource,
        IEwsContainerItemDataSource,
        IEwsValueItemDataSource,
        IEwsHistoryItemDataSource,
        IEwsHistoryRecordDataSource,
        IEwsServerRequestDataSource,
        IEwsAlarmEventTypeDataSource,
        IEwsAlarmItemDataSource,
        IEwsAlarmEventDataSource,
        IEwsEnumItemDataSource,
        IEwsSubscriptionDataSource,
        IEwsSubscriptionItemDataSource,
        IEwsNotificationDataSource,
        IEwsNotificationItemDataSource,
        IEwsTokenAuthenticator
    {
        /// <summary>
        /// The same name is looked up both as an environment variable and as an appSettings key.
        /// </summary>
        public const string DatabaseFileSetting = "EwsServerDatabaseFile";

        /// <summary>
        /// Overrides the setting for the whole process (tests, hosts).
        /// </summary>
        public static string DatabaseFile { get; set; }

        /// <summary>
        /// Read anew each time, so a changed DatabaseFile or environment affects only contexts
        /// created afterward; only null falls through to the next source.
        /// </summary>
        public static string DefaultDatabaseFile =>
            DatabaseFile
            ?? Environment.GetEnvironmentVariable(DatabaseFileSetting)
            ?? ConfigurationManager.AppSettings[DatabaseFileSetting]
            ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Mongoose.Ews.Server.db");

        /// <summary>
        /// Holds the full paths whose schema and journal mode this process has already set up; it
        /// is locked on itself because contexts can be built on several threads.
        /// </summary>
        static readonly HashSet<string> CreatedFiles = new HashSet<string>();

        // Tokens only travel inside this process (claims to processors), so a key per process is
        // enough; every context shares it.
        static readonly byte[] TokenKey = NewTokenKey();

        /// <summary>
        /// Kept as a full path, so two relative spellings of one file share one entry in
        /// CreatedFiles.
        /// </summary>
        readonly string _databaseFile;
        /// <summary>
        /// This flag belongs to each context, so every new context loads the graph again on its
        /// first Graph call.
        /// </summary>
        bool _graphLoaded;

        static EwsServerDataContext()
        {
            // Sets up the native SQLite provider once per process, before any context can open a
            // connection.
            SQLitePCL.Batteries_V2.Init();
        }

        public EwsServerDataContext() : this(DefaultDatabaseFile)
        {
        }

        public EwsServerDataContext(string databaseFile)
        {
            // Normalised here because it serves both as the key in CreatedFiles and as the
            // connection's data source.
            _databaseFile = Path.GetFullPath(databaseFile);
            // Subscribed before any query or Add can track an entity, so every tracked container
            // gets non-null child lists.
            ChangeTracker.Tracked += OnTracked;
            lock (CreatedFiles)
            {
                if (CreatedFiles.Add(_databaseFile))
                {
                    // EnsureCreated builds the schema from OnModelCreating only when the database
                    // has no tables, so model changes do not reach an existing file.
                    Database.EnsureCreated();
                    // Write-ahead logging: readers (WCF requests) do not wait for the publisher, and a
                    // commit costs one sync instead of several.
                    Database.ExecuteSqlRaw("PRAGMA journal_mode=WAL;");
                }
            }
        }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // ForeignKeys = true turns on SQLite foreign-key enforcement on each connection; the
            // database needs it to apply the SetNull and Cascade rules to rows this context has
            // not loaded.
            optionsBuilder.UseSqlite(new SqliteConnectionStringBuilder { DataSource = _databaseFile, ForeignKeys = true }.ToString());
        }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            var server = modelBuilder.Entity<EwsServer>();
            // Owned types are stored as columns of the server row, not in tables of their own.
            server.OwnsOne(x => x.SupportedMethods);
            server.OwnsOne(x => x.SupportedHashingAlgorithms);
            NoCase(server.Property(x => x.Name));

            var user = modelBuilder.Entity<EwsUser>();
            // EncryptedPropery is a reflection PropertyInfo, not data, so it has to stay out of
            // the mapping.
            user.Ignore(x => x.EncryptedPropery);
            NoCase(user.Property(x => x.UserName));

            // Registered without configuration so that its table is part of the model.
            modelBuilder.Entity<EwsServerRequest>();

            // Optional links are cleared when their target goes, as EF6 did for loaded rows (a deleted
            // container leaves its contents at the root); what would dangle is deleted with its
            // owner: history items and their records with the value item, events with the alarm.
            var container = modelBuilder.Entity<EwsContainerItem>();
            container.HasMany(x => x.ContainerItems).WithOne(x => x.Parent).OnDelete(DeleteBehavior.SetNull);
            container.HasMany(x => x.ValueItems).WithOne(x => x.Parent).OnDelete(DeleteBehavior.SetNull);
            container.HasMany(x => x.HistoryItems).WithOne(x => x.Parent).OnDelete(DeleteBehavior.SetNull);
            container.HasMany(x => x.AlarmItems).WithOne(x => x.Parent).OnDelete(DeleteBehavior.SetNull);
            NoCase(container.Property(x => x.Name));

            var enumItem = modelBuilder.Entity<EwsEnumItem>();
            // WithMany() has no inverse collection: an enum item points to a parent container, but
            // the container keeps no list of enums.
            enumItem.HasOne(x => x.Parent).WithMany().OnDelete(DeleteBehavior.SetNull);
            // Values have no back reference; IsRequired makes their foreign key non-nullable, so a
            // value row exists only under its enum and is deleted with it.
            enumItem.HasMany(x => x.Values).WithOne().IsRequired().OnDelete(DeleteBehavior.Cascade);
            NoCase(enumItem.Property(x => x.Name));

            var valueItem = modelBuilder.Entity<EwsValueItem>();
            // The Enum link is optional, so deleting an enum item only clears Enum on the value
            // items that use it.
            valueItem.HasOne(x => x.Enum).WithMany().OnDelete(DeleteBehavior.SetNull);
            NoCase(valueItem.Property(x => x.Name));

            modelBuilder.Entity<EwsHistoryItem>().HasOne(x => x.ValueItem).WithMany().OnDelete(DeleteBehavior.Cascade);
            modelBuilder.Entity<EwsHistoryRecord>().HasOne(x => x.EwsHistoryItem).WithMany().OnDelete(DeleteBehavior.Cascade);
            // Unlike history items, alarm items survive the deletion of their value item with the
            // link cleared.
            modelBuilder.Entity<EwsAlarmItem>().HasOne(x => x.ValueItem).WithMany().OnDelete(DeleteBehavior.SetNull);

            var alarmEvent = modelBuilder.Entity<EwsAlarmEvent>();
            // Events are removed with their source alarm, while deleting an event type only clears
            // Type on its events.
            alarmEvent.HasOne(x => x.Source).WithMany().OnDelete(DeleteBehavior.Cascade);
            alarmEvent.HasOne(x => x.Type).WithMany().OnDelete(DeleteBehavior.SetNull);

            NoCase(modelBuilder.Entity<EwsAlarmEventType>().Property(x => x.Name));

            modelBuilder.Entity<EwsSubscription>();
            modelBuilder.Entity<EwsSubscriptionItem>();
            modelBuilder.Entity<EwsNotification>();

            var notificationItem = modelBuilder.Entity<EwsNotificationItem>();
            // The three kinds of change are owned, so they live in the notification item's row and
            // load with it.
            notificationItem.OwnsOne(x => x.ValueChanged);
            notificationItem.OwnsOne(x => x.HierarchyChanged);
            notificationItem.OwnsOne(x => x.AlarmChanged);

            // All seven types must have a property of exactly this name, because it is looked up
            // by the name taken from EwsContainerItem.
            foreach (var type in new[] { typeof(EwsContainerItem), typeof(EwsValueItem), typeof(EwsHistoryItem), typeof(EwsAlarmItem), typeof(EwsAlarmEvent), typeof(EwsEnumItem), typeof(EwsSubscriptionItem) })
                NoCase(modelBuilder.Entity(type).Property(nameof(EwsContainerItem.AlternateId)));

            // The indexes the entities declare with EF6's [Index].
            foreach (var entityType in modelBuilder.Model.GetEntityTypes().Where(x => !x.IsOwned()).ToList())
                foreach (var property in entityType.ClrType.GetProperties())
                    foreach (var index in property.GetCustomAttributes<System.ComponentModel.DataAnnotations.Schema.IndexAttribute>())
                        modelBuilder.Entity(entityType.ClrType).HasIndex(property.Name).IsUnique(index.IsUnique);
        }

        /// <summary>
        /// SQL Server compared these texts case-insensitively, and the adapter relies on it.
        /// </summary>
        static void NoCase(PropertyBuilder property) => property.HasColumnType("TEXT COLLATE NOCASE");

        #region IDataSource

        /// <summary>
        /// References are adopted before SaveChanges so that every tracked entity points only at
        /// instances this context tracks, including those set from an earlier context of the
        /// adapter.
        /// </summary>
        public void Save()
        {
            AdoptReferences();
            SaveChanges();
        }

        /// <summary>
        /// Users and server requests below query their sets directly, without starting the preload;
        /// every other type goes through Graph.
        /// </summary>
        IQueryable<EwsServer> IDataSource<EwsServer>.Items => Graph<EwsServer>();
        void IDataSource<EwsServer>.Add(EwsServer item) => AddItem(item);
        void IDataSource<EwsServer>.Delete(EwsServer item) => DeleteItem(item);
        void IDataSource<EwsServer>.Delete(IEnumerable<EwsServer> items) => DeleteItems(items);
        void IDataSource<EwsServer>.RevertChanges(EwsServer item) => RevertItem(item);

        IQueryable<EwsUser> IDataSource<EwsUser>.Items => Set<EwsUser>();
        void IDataSource<EwsUser>.Add(EwsUser item) => AddItem(item);
        void IDataSource<EwsUser>.Delete(EwsUser item) => DeleteItem(item);
        void IDataSource<EwsUser>.Delete(IEnumerable<EwsUser> items) => DeleteItems(items);
        void IDataSource<EwsUser>.RevertChanges(EwsUser item) => RevertItem(item);

        IQueryable<EwsContainerItem> IDataSource<EwsContainerItem>.Items => Graph<EwsContainerItem>();
        void IDataSource<EwsContainerItem>.Add(EwsContainerItem item) => AddItem(item);
        void IDataSource<EwsContainerItem>.Delete(EwsContainerItem item) => DeleteItem(item);
        void IDataSource<EwsContainerItem>.Delete(IEnumerable<EwsContainerItem> items) => DeleteItems(items);
        void IDataSource<EwsContainerItem>.RevertChanges(EwsContainerItem item) => RevertItem(item);

        IQueryable<EwsValueItem> IDataSource<EwsValueItem>.Items => Graph<EwsValueItem>();
        void IDataSource<EwsValueItem>.Add(EwsValueItem item) => AddItem(item);
        void IDataSource<EwsValueItem>.Delete(EwsValueItem item) => DeleteItem(item);
        void IDataSource<EwsValueItem>.Delete(IEnumerable<EwsValueItem> items) => DeleteItems(items);
        void IDataSource<EwsValueItem>.RevertChanges(EwsValueItem item) => RevertItem(item);

        IQueryable<EwsHistoryItem> IDataSource<EwsHistoryItem>.Items => Graph<EwsHistoryItem>();
        void IDataSource<EwsHistoryItem>.Add(EwsHistoryItem item) => AddItem(item);
        void IDataSource<EwsHistoryItem>.Delete(EwsHistoryItem item) => DeleteItem(item);
        void IDataSource<EwsHistoryItem>.Delete(IEnumerable<EwsHistoryItem> items) => DeleteItems(items);
        void IDataSource<EwsHistoryItem>.RevertChanges(EwsHistoryItem item) => RevertItem(item);

        IQueryable<EwsHistoryRecord> IDataSource<EwsHistoryRecord>.Items => Graph<EwsHistoryRecord>();
        void IDataSource<EwsHistoryRecord>.Add(EwsHistoryRecord item) => AddItem(item);
        void IDataSource<EwsHistoryRecord>.Delete(EwsHistoryRecord item) => DeleteItem(item);
        void IDataSource<EwsHistoryRecord>.Delete(IEnumerable<EwsHistoryRecord> items) => DeleteItems(items);
        void IDataSource<EwsHistoryRecord>.RevertChanges(EwsHistoryRecord item) => RevertItem(item);

        IQueryable<EwsServerRequest> IDataSource<EwsServerRequest>.Items => Set<EwsServerRequest>();
        void IDataSource<EwsServerRequest>.Add(EwsServerRequest item) => AddItem(item);
        void IDataSource<EwsServerRequest>.Delete(EwsServerRequest item) => DeleteItem(item);
        void IDataSource<EwsServerRequest>.Delete(IEnumerable<EwsServerRequest> items) => DeleteItems(items);
        void IDataSource<EwsServerRequest>.RevertChanges(EwsServerRequest item) => RevertItem(item);

        IQueryable<EwsAlarmEventType> IDataSource<EwsAlarmEventType>.Items => Graph<EwsAlarmEventType>();
        void IDataSource<EwsAlarmEventType>.Add(EwsAlarmEventType item) => AddItem(item);
        void IDataSource<EwsAlarmEventType>.Delete(EwsAlarmEventType item) => DeleteItem(item);
        void IDataSource<EwsAlarmEventType>.Delete(IEnumerable<EwsAlarmEventType> items) => DeleteItems(items);
        void IDataSource<EwsAlarmEventType>.RevertChanges(EwsAlarmEventType item) => RevertItem(item);

        IQueryable<EwsAlarmItem> IDataSource<EwsAlarmItem>.Items => Graph<EwsAlarmItem>();
        void IDataSource<EwsAlarmItem>.Add(EwsAlarmItem item) => AddItem(item);
        void IDataSource<EwsAlarmItem>.Delete(EwsAlarmItem item) => DeleteItem(item);
        void IDataSource<EwsAlarmItem>.Delete(IEnumerable<EwsAlarmItem> items) => DeleteItems(items);
        void IDataSource<EwsAlarmItem>.RevertChanges(EwsAlarmItem item) => RevertItem(item);

        IQueryable<EwsAlarmEvent> IDataSource<EwsAlarmEvent>.Items => Graph<EwsAlarmEvent>();
        void IDataSource<EwsAlarmEvent>.Add(EwsAlarmEvent item) => AddItem(item);
        void IDataSource<EwsAlarmEvent>.Delete(EwsAlarmEvent item) => DeleteItem(item);
        void IDataSource<EwsAlarmEvent>.Delete(IEnumerable<EwsAlarmEvent> items) => DeleteItems(items);
        void IDataSource<EwsAlarmEvent>.RevertChanges(EwsAlarmEvent item) => RevertItem(item);

        IQueryable<EwsEnumItem> IDataSource<EwsEnumItem>.Items => Graph<EwsEnumItem>();
        void IDataSource<EwsEnumItem>.Add(EwsEnumItem item) => AddItem(item);
        void IDataSource<EwsEnumItem>.Delete(EwsEnumItem item) => DeleteItem(item);
        void IDataSource<EwsEnumItem>.Delete(IEnumerable<EwsEnumItem> items) => DeleteItems(items);
        void IDataSource<EwsEnumItem>.RevertChanges(EwsEnumItem item) => RevertItem(item);

        IQueryable<EwsSubscription> IDataSource<EwsSubscription>.Items => Graph<EwsSubscription>();
        void IDataSource<EwsSubscription>.Add(EwsSubscription item) => AddItem(item);
        void IDataSource<EwsSubscription>.Delete(EwsSubscription item) => DeleteItem(item);
        void IDataSource<EwsSubscription>.Delete(IEnumerable<EwsSubscription> items) => DeleteItems(items);
        void IDataSource<EwsSubscription>.RevertChanges(EwsSubscription item) => RevertItem(item);

        IQueryable<EwsSubscriptionItem> IDataSource<EwsSubscriptionItem>.Items => Graph<EwsSubscriptionItem>();
        void IDataSource<EwsSubscriptionItem>.Add(EwsSubscriptionItem item) => AddItem(item);
        void IDataSource<EwsSubscriptionItem>.Delete(EwsSubscriptionItem item) => DeleteItem(item);
        void IDataSource<EwsSubscriptionItem>.Delete(IEnumerable<EwsSubscriptionItem> items) => DeleteItems(items);
        void IDataSource<EwsSubscriptionItem>.RevertChanges(EwsSubscriptionItem item) => RevertItem(item);

        IQueryable<EwsNotification> IDataSource<EwsNotification>.Items => Graph<EwsNotification>();
        void IDataSource<EwsNotification>.Add(EwsNotification item) => AddItem(item);
        void IDataSource<EwsNotification>.Delete(EwsNotification item) => DeleteItem(item);
        void IDataSource<EwsNotification>.Delete(IEnumerable<EwsNotification> items) => DeleteItems(items);
        void IDataSource<EwsNotification>.RevertChanges(EwsNotification item) => RevertItem(item);

        IQueryable<EwsNotificationItem> IDataSource<EwsNotificationItem>.Items => Graph<EwsNotificationItem>();
        void IDataSource<EwsNotificationItem>.Add(EwsNotificationItem item) => AddItem(item);
        void IDataSource<EwsNotificationItem>.Delete(EwsNotificationItem item) => DeleteItem(item);
        void IDataSource<EwsNotificationItem>.Delete(IEnumerable<EwsNotificationItem> items) => DeleteItems(items);
        void IDataSource<EwsNotificationItem>.RevertChanges(EwsNotificationItem item) => RevertItem(item);

        /// <summary>
        /// Queries of entities that the adapter walks in memory (Parent, EwsServer, Enum.Values,
        /// Source, Subscription...): the first one loads the small tables into this context, so that
        /// those references and the containers' child lists are filled as EF6 lazy loading did.
        /// </summary>
        IQueryable<T> Graph<T>() where T : class
        {
            // The flag is set first and belongs to this context, so the tables are loaded once per
            // context, read whole each time.
            if (!_graphLoaded)
            {
                _graphLoaded = true;
                // Loading these tables into one context lets EF connect the navigations between
                // them without Include. History records, subscription items and notification items
                // are not preloaded, but a query for them still gets, for example, its history
                // item filled, since those rows are already tracked. Only enum Values needs an
                // explicit Include.
                Set<EwsServer>().Load();
                Set<EwsAlarmEventType>().Load();
                Set<EwsEnumItem>().Include(x => x.Values).Load();
                Set<EwsContainerItem>().Load();
                Set<EwsValueItem>().Load();
                Set<EwsHistoryItem>().Load();
                Set<EwsAlarmItem>().Load();
                Set<EwsSubscription>().Load();
                Set<EwsNotification>().Load();
            }
            // The query still reads the database; rows that are already tracked come back as the
            // same instances, with their navigations filled.
            return Set<T>();
        }

        void AddItem<T>(T item) where T : class
        {
            // References are replaced first, so that Add does not bring a stale instance from
            // another context into this context's tracking.
            AdoptReferences(item);
            Set<T>().Add(item);
        }

        void DeleteItem<T>(T item) where T : class
        {
            // An entity from another context is swapped for the tracked copy found by Id; an Id
            // with no row gives null, and nothing is removed.
            var tracked = (T)Tracked(item);
            if (tracked != null)
                Set<T>().Remove(tracked);
        }

        void DeleteItems<T>(IEnumerable<T> items) where T : class
        {
            // ToList takes a copy first, because removing can change the source being enumerated,
            // for example a navigation list that EF updates on removal.
            foreach (var item in items.ToList())
                DeleteItem(item);
        }

        void RevertItem<T>(T item) where T : class
        {
            // Added entities are dropped from tracking rather than saved; Modified and Deleted
            // ones get their original values back and become Unchanged, so Save writes nothing for
            // them. Unchanged and Detached entries are left alone.
            var entry = Entry(item);
            switch (entry.State)
            {
                case EntityState.Added:
                    entry.State = EntityState.Detached;
                    break;
                case EntityState.Modified:
                case EntityState.Deleted:
                    // Copies every original property value, foreign keys included, over the
                    // current values.
                    entry.CurrentValues.SetValues(entry.OriginalValues);
                    entry.State = EntityState.Unchanged;
                    break;
            }
        }

        /// <summary>
        /// The instance this context tracks for an entity that may come from an earlier context of
        /// the same adapter (the adapter renews its context after some calls).
        /// </summary>
        object Tracked(object item)
        {
            // Null, and any instance this context already tracks, is returned as it is.
            if (item == null || Entry(item).State != EntityState.Detached)
                return item;
            // Every entity that reaches this point must derive from EntityBase<int>, or the cast
            // throws.
            var id = ((EntityBase<int>)item).Id;
            // Id 0 marks a row that was never saved, so the instance itself is used; otherwise
            // Find returns the tracked copy, loads the row from the database, or gives null for a
            // missing row.
            return id == 0 ? item : Find(item.GetType(), id);
        }

        void AdoptReferences(object item)
        {
            // Objects whose type is not part of the model are ignored.
            var entityType = Model.FindEntityType(item.GetType());
            if (entityType == null)
                return;
            // Only single references are swapped; collections and owned parts are left as they
            // are.
            foreach (var navigation in entityType.GetNavigations().Where(x => !x.IsCollection() && !x.ForeignKey.IsOwnership))
            {
                var target = navigation.PropertyInfo.GetValue(item);
                var tracked = Tracked(target);
                // The setter runs only when the instance differs, so references already tracked
                // are not touched; a reference to a missing row is set to null.
                if (!ReferenceEquals(target, tracked))
                    navigation.PropertyInfo.SetValue(item, tracked);
            }
        }

        void AdoptReferences()
        {
            // Entries() would otherwise run DetectChanges on each call; the references changed by
            // reflection are picked up by the DetectChanges that SaveChanges runs.
            ChangeTracker.AutoDetectChangesEnabled = false;
            try
            {
                // ToList takes a snapshot, because Find inside Tracked can start tracking new
                // entities while the loop runs.
                foreach (var entry in ChangeTracker.Entries().ToList())
                    AdoptReferences(entry.Entity);
            }
            finally
            {
                // Restored in finally so that an exception does not leave the context without
                // automatic change detection.
                ChangeTracker.AutoDetectChangesEnabled = true;
            }
        }

        /// <summary>
        /// EF6 proxies gave a container empty child lists; callers iterate them without a null check.
        /// </summary>
        static void OnTracked(object sender, EntityTrackedEventArgs e)
        {
            // Runs both for entities loaded by queries and for entities added, since both raise
            // Tracked; it is static because it uses no state of the context.
            if (e.Entry.Entity is EwsContainerItem container)
            {
                container.ContainerItems = container.ContainerItems ?? new List<EwsContainerItem>();
                container.ValueItems = container.ValueItems ?? new List<EwsValueItem>();
                container.HistoryItems = container.HistoryItems ?? new List<EwsHistoryItem>();
                container.AlarmItems = container.AlarmItems ?? new List<EwsAlarmItem>();
            }
        }

        #endregion

        #region IEwsTokenAuthenticator

        /// <summary>
        /// Each token gets a fresh IV, returned as vector, and the plain text is serverId|userId:
        /// server 3 and user "42" give "3|42". The key is new in each process, so tokens do not
        /// carry across processes.
        /// </summary>
        public string CreateToken(string userId, int serverId, out string vector)
        {
            using (var aes = Aes.Create())
            {
                // The Aes defaults apply, CBC mode with PKCS7 padding, and the key is the 256-bit
                // one that NewTokenKey generated.
                aes.Key = TokenKey;
                aes.GenerateIV();
                vector = Convert.ToBase64String(aes.IV);
                var plain = Encoding.UTF8.GetBytes(serverId.ToString(CultureInfo.InvariantCulture) + "|" + userId);
                using (var encryptor = aes.CreateEncryptor())
                    return Convert.ToBase64String(encryptor.TransformFinalBlock(plain, 0, plain.Length));
            }
        }

        /// <summary>
        /// Null unless the token decrypts with its vector to a server and one of its users.
        /// </summary>
        public Tuple<EwsServer, EwsUser> Authenticate(string encryptedToken, string initializationVector)
        {
            int serverId, userId;
            try
            {
                using (var aes = Aes.Create())
                {
                    aes.Key = TokenKey;
                    // Bad Base64, an IV of the wrong length or padding that fails to check all
                    // throw here; the filter below turns those into null.
                    aes.IV = Convert.FromBase64String(initializationVector);
                    var cipher = Convert.FromBase64String(encryptedToken);
                    string plain;
                    using (var decryptor = aes.CreateDecryptor())
                        plain = Encoding.UTF8.GetString(decryptor.TransformFinalBlock(cipher, 0, cipher.Length));
                    var parts = plain.Split('|');
                    // Needs exactly two parts of plain digits: NumberStyles.None rejects signs,
                    // spaces and separators, so "3|42" passes, while "3|-1" or a user id
                    // containing '|' or letters gives null.
                    if (parts.Length != 2 || !int.TryParse(parts[0], NumberStyles.None, CultureInfo.InvariantCulture, out serverId) || !int.TryParse(parts[1], NumberStyles.None, CultureInfo.InvariantCulture, out userId))
                        return null;
                }
            }
            catch (Exception e) when (e is FormatException || e is CryptographicException || e is ArgumentException)
            {
                return null;
            }
            // Looking up the server through Graph starts the preload in this context. The user
            // must belong to that same server, so a user id from a different server gives null.
            var server = Graph<EwsServer>().FirstOrDefault(x => x.Id == serverId);
            var user = server == null ? null : Set<EwsUser>().FirstOrDefault(x => x.Id == userId && x.EwsServerId == serverId);
            return user == null ? null : new Tuple<EwsServer, EwsUser>(server, user);
        }

        /// <summary>
        /// Runs once, from the static field initializer; this class keeps the key only in memory
        /// and writes it nowhere.
        /// </summary>
        static byte[] NewTokenKey()
        {
            using (var aes = Aes.Create())
            {
                aes.GenerateKey();
                return aes.Key;
            }
        }

        #endregion
    }
}
