/*
 * Keeps EWS server records' IsRunning flags in step with hosts opened in this process. Run clears
 * stale flags and starts auto-start servers, then every two seconds applies pending requests in
 * RequestedOn order and records each outcome; each pass uses and saves a fresh store from the
 * object factory. Start, Stop and Dispose share the dictionary of open hosts, and Dispose closes
 * what remains and clears those flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Mongoose.Common;
using Mongoose.Ews.Server.Data;

namespace Mongoose.Service
{
    /// <summary>
    /// Opens the EWS server hosts that auto-start or have a pending Start request, and closes them
    /// on a Stop request and on exit.
    /// </summary>
    public sealed class EwsServerManager : IDisposable
    {
        /// <summary>
        /// Holds a host only once Open has succeeded, keyed by server Id; it has no locking, so Run
        /// and Dispose must not overlap.
        /// </summary>
        private readonly Dictionary<int, EwsServiceHost> _hosts = new Dictionary<int, EwsServiceHost>();

        private static readonly TimeSpan PollInterval = TimeSpan.FromSeconds(2);

        public void Run(CancellationToken token)
        {
            using (var store = NewStore())
            {
                // Hosts from an earlier run are gone, so no server is running now.
                foreach (var server in store.Items.Where(s => s.IsRunning).ToList())
                    server.IsRunning = false;
                foreach (var server in store.Items.Where(s => s.IsAutoStart).ToList())
                    Start(server);
                store.Save();
            }
            // WaitOne returns true at once when the token is cancelled, ending the loop, and false
            // after each interval.
            do
            {
                using (var store = NewStore())
                {
                    // The store must also implement the request source. Sorting by RequestedOn
                    // applies a Start followed by a Stop for one server in that order.
                    var requests = ((IEwsServerRequestDataSource)store).Items.Where(r => r.Resolution == EwsServerRequestResolution.Pending).OrderBy(r => r.RequestedOn).ToList();
                    foreach (var request in requests)
                    {
                        var server = store.Items.FirstOrDefault(s => s.Id == request.EwsServerId);
                        // A request naming no known server fails; Stop always succeeds, and Start
                        // fails on any error.
                        var done = server != null && (request.RequestType == EwsServerRequestType.Start ? Start(server) : Stop(server));
                        request.Resolution = done ? EwsServerRequestResolution.Completed : EwsServerRequestResolution.Failed;
                        request.CompletedOn = DateTime.UtcNow;
                    }
                    ((IEwsServerRequestDataSource)store).Save();
                }
            } while (!token.WaitHandle.WaitOne(PollInterval));
        }

        private static IEwsServerDataSource NewStore() => MongooseObjectFactory.Current.GetInstance<IEwsServerDataSource>();

        private bool Start(EwsServer server)
        {
            // An already hosted server is only flagged again, so a repeated Start completes
            // without a second host.
            if (_hosts.ContainsKey(server.Id))
                return server.IsRunning = true;
            EwsServiceHost host = null;
            try
            {
                host = ActivatorHelper.ActivateObject<EwsServiceHost>(server.AssemblyFile, server.ClassName, out _, server);
                // Only licensed hosts are checked: an error prompt, or a refused licence thrown by
                // LicenceErrors, ends in the catch.
                if (host.IsLicensed && Program.LicenceErrors(host).Any())
                    throw new UnauthorizedAccessException("The licence does not allow this server.");
                OpenOnOwnThread(host);
                _hosts[server.Id] = host;
                Console.WriteLine($"[EWS] server '{server.Name}' open at {server.Address}");
                return server.IsRunning = true;
            }
            catch (Exception e)
            {
                host?.Abort();
                Console.WriteLine($"[EWS] server '{server.Name}' not started: {e.Message}");
                return server.IsRunning = false;
            }
        }

        /// <summary>
        /// Mono leaves an ambient transaction on the thread that opens a host, which the data
        /// store would then refuse, so each host is opened on a thread of its own.
        /// </summary>
        private static void OpenOnOwnThread(EwsServiceHost host)
        {
            // Captured on the opener thread and rethrown here, so Start still sees Open failing.
            Exception failure = null;
            var opener = new Thread(() =>
            {
                try
                {
                    host.Open();
                }
                catch (Exception e)
                {
                    failure = e;
                }
            });
            opener.Start();
            // Join keeps Start synchronous: the host is open or has failed before it is recorded.
            opener.Join();
            if (failure != null)
                throw failure;
        }

        private bool Stop(EwsServer server)
        {
            // Without a host the server is still flagged stopped and the request counts as
            // completed.
            if (_hosts.TryGetValue(server.Id, out var host))
            {
                Close(host);
                _hosts.Remove(server.Id);
                Console.WriteLine($"[EWS] server '{server.Name}' closed");
            }
            server.IsRunning = false;
            return true;
        }

        private static void Close(EwsServiceHost host)
        {
            try
            {
                host.Close();
            }
            catch (Exception)
            {
                host.Abort();
            }
        }

        public void Dispose()
        {
            foreach (var host in _hosts.Values)
                Close(host);
            if (_hosts.Count == 0)
                return;
            using (var store = NewStore())
            {
                foreach (var server in store.Items.Where(s => _hosts.Keys.Contains(s.Id)).ToList())
                    server.IsRunning = false;
                store.Save();
            }
            // Cleared last because the query above matches servers by the dictionary's keys.
            _hosts.Clear();
        }
    }
}
