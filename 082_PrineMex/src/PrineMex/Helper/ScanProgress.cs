/*
 * Tracks running scans in the tsysCurrentScans table through one in-memory queue that all
 * instances share. NewScan writes its row at once and returns the new ScanID as the scan
 * reference, while UpdateScan and DeleteScan only add queue items or rewrite pending ones.
 * ProcessScanQueue later drains those items into the database one at a time. When this server's
 * ClearQueue flag is set, ClearQueue pauses the scanners, empties the wait queues, requeues
 * inserts for entries in the process table and IpProcessList, and has the repository clear this
 * server's rows. NewScan, UpdateScan and DeleteScan return early when DisableScanQueue is set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading;
using PrineMex.BL;
using PrineMex.BL.TableCaches;
using PrineMex.Domain;
using PrineMex.Domain.Enums;
using PrineMex.Domain.Extensions;
using PrineMex.Domain.Scanning;
using PrineMex.DL.Infrastructure;
using PrineMex.IBL;
using PrineMex.Logging;
using PrineMex.Utilities;
using PrineMex.Utilities.Collections;
using PrineMex.Utilities.Data;
using PrineMex.Interfaces;
using PrineMex.Queue;

namespace PrineMex.Helper;

public class ScanProgress : IScanProgress
{
    private readonly IDB _db;

    private readonly IScanConfig _scanConfig;

    private readonly IComputerWaitQueue _computerWaitQueue;

    private readonly IIpWaitQueue _ipWaitQueue;

    private readonly IActiveScanning _activeScanning;
    
    private readonly IAdsiScheduleScanning _adsiScheduleScanning;
    
    private readonly IPerformanceCounterScanning _performanceCounterScanning;
    
    private readonly IProcessTableManager _processTableManager;

    public ScanProgress(IDB db, IScanConfig scanConfig, IComputerWaitQueue computerWaitQueue, IIpWaitQueue ipWaitQueue, IActiveScanning activeScanning, IAdsiScheduleScanning adsiScheduleScanning, IPerformanceCounterScanning performanceCounterScanning, IProcessTableManager processTableManager)
    {

        _db = db ?? throw new ArgumentNullException(nameof(db));
        _scanConfig = scanConfig ?? throw new ArgumentNullException(nameof(scanConfig));
        _computerWaitQueue = computerWaitQueue ?? throw new ArgumentNullException(nameof(computerWaitQueue));
        _ipWaitQueue = ipWaitQueue ?? throw new ArgumentNullException(nameof(ipWaitQueue));
        _activeScanning = activeScanning ?? throw new ArgumentNullException(nameof(activeScanning));
        _adsiScheduleScanning = adsiScheduleScanning ?? throw new ArgumentNullException(nameof(adsiScheduleScanning));
        _performanceCounterScanning = performanceCounterScanning ?? throw new ArgumentNullException(nameof(performanceCounterScanning));
        _processTableManager = processTableManager ?? throw new ArgumentNullException(nameof(processTableManager));
    }

    /// <summary>
    /// Each IP in this list is requeued as a priority Network insert when the queue is cleared;
    /// nothing in this class adds to it.
    /// </summary>
    public List<string> IpProcessList { get; } = [];

    /// <summary>
    /// Static like ScanQueue, so every ScanProgress instance shares one queue and one lock.
    /// </summary>
    private static readonly object QueueLock = new object();

    private static readonly PriorityQueue<ScanQueueItem> ScanQueue = new PriorityQueue<ScanQueueItem>(1);

    /// <summary>
    /// One pending change to tsysCurrentScans. The action chooses the SQL that is run, and a
    /// scanReference that parses as a number is used as the ScanID in place of target plus server.
    /// </summary>
    private sealed class ScanQueueItem
    {
        public DbAction action;
        public bool priority;
        public ScanProgressType scanType;
        public string target;
        public string ipAddress;
        public string scanReference;
    }

    public string NewScan(string target, bool priority, ScanProgressType scanType, string ipAddress)
    {
        try
        {
            if (_scanConfig.DisableScanQueue)
            {
                return string.Empty;
            }
            lock (QueueLock)
            {
                // A target already waiting in the queue, compared case-insensitively, is not added
                // again and returns an empty reference. Only queued items are checked here; rows
                // already in the database are checked inside AddToDbAndReturnAddElement.
                if (ScanQueue.Any(it => string.Equals(it.target, target, StringComparison.InvariantCultureIgnoreCase)))
                {
                    return string.Empty;
                }
                // The insert runs immediately under the lock instead of being queued, so the
                // caller gets the ScanID back; the connection is disposed when the lock block
                // ends.
                using var sqlcon = _db.NewDbConnection();
                _db.OpenConn(sqlcon);
                var addedElmt = new ScanQueueItem
                {
                    action = DbAction.Insert,
                    priority = priority,
                    scanType = scanType,
                    target = target,
                    ipAddress = ipAddress
                };
                // Gives null when no row was inserted, because this new item has no reference of
                // its own to fall back on.
                return AddToDbAndReturnAddElement(addedElmt, sqlcon)?.scanReference;
            }
        }
        catch (Exception ex)
        {
            Logger.LogSection(LogSection.scScanning, LogLevel.error, ex, $"Error adding new scan for target={target} for scanType={scanType}");
            throw;
        }
    }

    public void UpdateScan(string target, string scanReference, ScanProgressType scanType)
    {
        try
        {
            if (_scanConfig.DisableScanQueue)
            {
                return;
            }
            lock (QueueLock)
            {
                // With a reference, the match is on scanReference; with a blank reference it falls
                // back to target. Both comparisons ignore case. A pending item keeps its action
                // and only takes the new scan type, so a queued insert is later written with the
                // updated type.
                var elementInQueue = ScanQueue.FirstOrDefault(it => 
                    !string.IsNullOrWhiteSpace(scanReference) && string.Equals(it.scanReference, scanReference, StringComparison.InvariantCultureIgnoreCase) ||
                    string.IsNullOrWhiteSpace(scanReference) && it.target.Equals(target, StringComparison.InvariantCultureIgnoreCase));
                if (elementInQueue != null)
                {
                    elementInQueue.scanType = scanType;
                }
                else
                {
                    // With no pending item, an Update is queued; ProcessScanqueueAndInsert applies
                    // it by ScanID or by target on this server.
                    ScanQueue.Enqueue(new ScanQueueItem { action = DbAction.Update, scanType = scanType, scanReference = scanReference, target = target });
                }
            }
        }
        catch (Exception ex)
        {
            Logger.LogSection(LogSection.scScanning, LogLevel.error, ex, $"Error updating scan for target={target} for scan reference={scanReference} for scanType={scanType}");
            throw;
        }
    }

    public void DeleteScan(string scanReference, string target)
    {
        try
        {
            if (_scanConfig.DisableScanQueue)
            {
                return;
            }
            Logger.LogSection(LogSection.scScanning, LogLevel.trace, $"About to delete scan for scan reference='{scanReference}', target={target}");
            lock (QueueLock)
            {
                var elementInQueue = ScanQueue.FirstOrDefault(it =>
                    !string.IsNullOrWhiteSpace(scanReference) && string.Equals(it.scanReference, scanReference, StringComparison.InvariantCultureIgnoreCase) ||
                    string.IsNullOrWhiteSpace(scanReference) && it.target.Equals(target, StringComparison.InvariantCultureIgnoreCase));
                if (elementInQueue != null)
                {
                    // Marking the pending item as Delete replaces its queued insert or update, so
                    // only the delete reaches the database.
                    elementInQueue.action = DbAction.Delete;
                }
                else
                {
                    ScanQueue.Enqueue(new ScanQueueItem { action = DbAction.Delete, scanReference = scanReference, target = target });
                }
            }
            Logger.LogSection(LogSection.scScanning, LogLevel.trace, $"Deleted scan for scan reference='{scanReference}', target ={target}");
        }
        catch (Exception ex)
        {
            Logger.LogSection(LogSection.scScanning, LogLevel.error, ex, $"Error deleting scan for scan reference='{scanReference}', target={target}");
            throw;
        }
    }

    /// <summary>
    /// Bypasses the queue and QueueLock. It builds an item whose target is the ScannedBy value, a
    /// colon and the reference, and applies the given action at once. Errors are logged and not
    /// rethrown, unlike NewScan, UpdateScan and DeleteScan.
    /// </summary>
    public void ProcessScanQueueDbOnly(ScanProgressType scanType, ScannedBy scanningType, string ipAddress, string scanReference, DbAction dbAction)
    {
        try
        {
            using var sqlcon = _db.NewDbConnection();
            _db.OpenConn(sqlcon);

            var addedQueueElmt = new ScanQueueItem
            {
                scanType = scanType,
                target = $"{scanningType}:{scanReference}",
                ipAddress = ipAddress,
                scanReference = scanReference,
                action = dbAction
            };

            ProcessScanqueueAndInsert(addedQueueElmt, sqlcon);
        }
        catch (Exception ex)
        {
            Logger.LogSection(LogSection.scScanning, LogLevel.error, ex, "Error processing scan queue");
        }
    }

    public void ProcessScanQueue(out bool interrupted)
    {
        interrupted = false;

        try
        {
            // CanNotClear sleeps and returns true when the queue is disabled or empty. When this
            // server's ClearQueue flag is set, it first runs a full clear.
            if (CanNotClear(ref interrupted))
            {
                return;
            }

            using var sqlcon = _db.NewDbConnection();
            _db.OpenConn(sqlcon);

            // Items are dequeued and written one at a time under the lock, with a 10 ms pause
            // between them in which other threads can take the lock. The loop ends when the queue
            // is empty or when this server's ClearQueue flag turns on; the rest waits for the next
            // call, where the flag triggers a clear.
            do
            {
                lock (QueueLock)
                {
                    if (ScanQueue.Count <= 0)
                    {
                        break;
                    }
                    var qelmtsToRemove = ScanQueue.Dequeue();
                        // The item is dequeued before it is processed, so if processing throws it
                        // is not retried; the exception ends this call and is logged below.
                        ProcessScanqueueAndInsert(qelmtsToRemove, sqlcon);
                }
                Thread.Sleep(10);
            } while (!_scanConfig.TsysAsServersCache.ThisServer.ClearQueue);
        }
        catch (Exception ex)
        {
            Logger.Info(ex, "Error during process scan queue");
        }
    }

    private bool CanNotClear(ref bool interrupted)
    {
        // If the queue is disabled = wait
        if (_scanConfig.DisableScanQueue)
        {
            Thread.Sleep(5000);
            return true;
        }
        // interrupted tells the caller that a clear took place. Afterwards the queue holds only
        // the re-added entries, so the count check below decides whether draining goes on.
        if (_scanConfig.TsysAsServersCache.ThisServer.ClearQueue)
        {
            interrupted = true;
            ClearQueue();
        }
        // If there is nothing in the queue = wait
        if (ScanQueue.Count <= 0)
        {
            Thread.Sleep(1000);
            return true;
        }

        return false;
    }

    /// <summary>
    /// Applies one queued change to tsysCurrentScans. Delete and Update go by ScanID when
    /// scanReference parses as a long, such as "1042"; otherwise they match target together with
    /// this server's name, which can hit several rows. Exceptions are logged with the item's
    /// details and rethrown.
    /// </summary>
    private void ProcessScanqueueAndInsert(ScanQueueItem deletedQueueElmt, IDbConnection sqlcon)
    {
        try
        {
            var deleted = 0;
            switch (deletedQueueElmt.action)
            {
                case DbAction.Delete:
                    if (!string.IsNullOrWhiteSpace(deletedQueueElmt.scanReference) && long.TryParse(deletedQueueElmt.scanReference, out var scanId))
                    {
                        deleted = _db.ExecuteNonQuery(sqlcon, "delete from tsysCurrentScans WITH (ROWLOCK) where ScanID=@ScanId",
                            _db.NewDBParameter("@ScanId", scanId));
                    } else {
                        deleted = _db.ExecuteNonQuery(sqlcon, "delete from tsysCurrentScans WITH (ROWLOCK) where target=@target and scanserver=@scanserver",
                            _db.NewDBParameter("@target", deletedQueueElmt.target), _db.NewDBParameter("@scanserver", _scanConfig.ThisServer));
                    }
                    // A zero count is only logged; the item is not queued again.
                    if (deleted < 1)
                    {
                        Logger.Info($"Could not find anything to delete from tsysCurrentScans for target={deletedQueueElmt.target}, ScanId={deletedQueueElmt.scanReference}");
                    }
                    break;

                case DbAction.Insert:
                    deletedQueueElmt = AddToDbAndReturnAddElement(deletedQueueElmt, sqlcon);
                    break;

                case DbAction.Update:
                    if (!string.IsNullOrWhiteSpace(deletedQueueElmt.scanReference) && long.TryParse(deletedQueueElmt.scanReference, out var result))
                    {
                        _db.ExecuteNonQuery(sqlcon, "update tsysCurrentScans set scantype=@scantype where ScanID=@ScanId",
                            _db.NewDBParameter("@scantype", (int)deletedQueueElmt.scanType),
                            _db.NewDBParameter("@ScanId", result));
                    }
                    else
                    {
                        _db.ExecuteNonQuery(sqlcon, "update tsysCurrentScans set scantype=@scantype where target=@target and scanserver=@scanserver",
                            _db.NewDBParameter("@target", deletedQueueElmt.target),
                            _db.NewDBParameter("@scanserver", _scanConfig.ThisServer),
                            _db.NewDBParameter("@scantype", (int)deletedQueueElmt.scanType)
                        );
                    }
                    break;
            }
        }
        catch (Exception ex)
        {
            Logger.LogSection(LogSection.scScanning, LogLevel.error, ex, $"Error processing scan queue action for target={deletedQueueElmt.target} for scan reference={deletedQueueElmt.scanReference} for scanType={deletedQueueElmt.scanType} and action={deletedQueueElmt.action}");
            throw;
        }
    }

    /// <summary>
    /// Inserts a tsysCurrentScans row unless this server already has a row for the same target, or
    /// failing that for the same IP address, whose scantype is below 3. The same parameter array
    /// feeds both lookups and the insert.
    /// </summary>
    private ScanQueueItem AddToDbAndReturnAddElement(ScanQueueItem addedQueueElmt, IDbConnection sqlcon)
    {
        var parms = new IDbDataParameter[]
        {
            new SqlParameter("@target", addedQueueElmt.target ?? string.Empty),
            new SqlParameter("@scanserver", _scanConfig.ThisServer),
            new SqlParameter("@priority", addedQueueElmt.priority),
            new SqlParameter("@scantype", (int)addedQueueElmt.scanType),
            new SqlParameter("@ipaddress", addedQueueElmt.ipAddress ?? string.Empty)
        };

        _db.OpenConn(sqlcon);
        var exists = false;

        // A blank target or IP skips that lookup, so an item with neither counts as new.
        if (!string.IsNullOrEmpty(addedQueueElmt.target))
        {
            using var findExistByTarget = _db.ExecuteDataset(sqlcon,
                "SELECT 1 FROM tsysCurrentScans WITH (UPDLOCK) WHERE scanserver = @scanserver AND target = @target AND scantype < 3",
                parms);

            exists = findExistByTarget.Rows.Count > 0;
        }

        if (!exists && !string.IsNullOrEmpty(addedQueueElmt.ipAddress))
        {
            using var findExistByIpAddress = _db.ExecuteDataset(sqlcon,
                "SELECT 1 FROM tsysCurrentScans WITH (UPDLOCK) WHERE scanserver = @scanserver AND IPAddress = @ipaddress AND scantype < 3",
                parms);

            exists = findExistByIpAddress.Rows.Count > 0;
        }

        long scanid = 0;
        // Scan types above ActiveScanning are inserted even when a matching row exists. At or
        // below it, a match suppresses the insert and scanid stays 0. Example: an ActiveScanning
        // item whose target already has a row inserts nothing and is returned unchanged.
        if (addedQueueElmt.scanType > ScanProgressType.ActiveScanning || !exists)
        {
            _db.ExecuteInsert(sqlcon,
                "INSERT INTO tsysCurrentScans (target, scanserver, priority, scantype, IPAddress) VALUES (@target, @scanserver, @priority, @scantype, @ipaddress)",
                ref scanid, parms);

            // A reference supplied by the caller is kept; only an empty one takes the new ScanID.
            if (string.IsNullOrWhiteSpace(addedQueueElmt.scanReference))
            {
                addedQueueElmt.scanReference = scanid.ToString();
            }
        }

        return addedQueueElmt;
    }

    /// <summary>
    /// Change observation is stopped and the three scanners are interrupted before any queue is
    /// emptied. The finally block resumes all of them whether or not clearing succeeded, and errors
    /// are only logged.
    /// </summary>
    private void ClearQueue()
    {
        try
        {
            ScanStateGuard.StopObservingChanges();
            ScanCacheControl.StopObservingChanges(_scanConfig, _db);

            _activeScanning.Interrupt();
            _adsiScheduleScanning.Interrupt();
            _performanceCounterScanning.Interrupt();
            // lock all the queues before clearing it.
            lock (_computerWaitQueue.LockObject)
                _computerWaitQueue.Clear();

            lock (_ipWaitQueue.LockObject)
                _ipWaitQueue.Clear();

            lock (QueueLock)
            {
                // After emptying, each process-table entry is requeued as a priority Service
                // insert, using its key as reference and Item1 and Item2 as target and IP. Each
                // IpProcessList address is requeued as a priority Network insert with the IP in
                // all three fields.
                ScanQueue.Clear();

                foreach (var asset in _processTableManager.ProcessTable)
                {
                    ScanQueue.Enqueue(new ScanQueueItem
                    {
                        scanReference = asset.Key,
                        target = asset.Value.Item1,
                        scanType = ScanProgressType.Service,
                        action = DbAction.Insert,
                        priority = true,
                        ipAddress = asset.Value.Item2
                    });
                }

                foreach (var ip in IpProcessList)
                {
                    ScanQueue.Enqueue(new ScanQueueItem
                    {
                        scanReference = ip,
                        target = ip,
                        scanType = ScanProgressType.Network,
                        action = DbAction.Insert,
                        priority = true,
                        ipAddress = ip
                    });
                }
            }

            using var connObject = _db.NewDbConnection();
            DB.Instance.OpenConn(connObject);
            // Runs after the requeue, so the re-added items are written into a table already
            // cleared for this server when the queue is next drained.
            _scanConfig.SqlRepository.ClearQueueForServer(DB.Instance, connObject, ServerContext.Instance.ThisServer);
            _scanConfig.SqlRepository.UpdateAsServersUpdateDate(DB.Instance, connObject);
        }
        catch (Exception ex)
        {
            Logger.LogSection(LogSection.scScanning, LogLevel.error, ex, "Error clearing scan queue");
        }
        finally
        {
            ScanStateGuard.ContinueObservingChanges();
            ScanCacheControl.ContinueObservingChanges();

            _activeScanning.Continue();
            _adsiScheduleScanning.Continue();
            _performanceCounterScanning.Continue();
        }
    }
}
