/*
 * Groups one shared equipment context, a separate change-log context and lazily created
 * repositories into a single unit of work. Every repository receives the same _entities, so adds
 * and deletes queued through any of them are committed together by Save. A handler attached in the
 * constructor passes each command text reported by the equipment context to insertChangeLog, which
 * skips SELECT statements, classifies the rest, extracts a table name and saves a ChangeLog row
 * through _logger at once. Dispose releases both contexts.
 */
using System;
using System.Text.RegularExpressions;
using System.Threading;
using DORDANOR.Domain.Repository;

namespace DORDANOR.Domain
{
    public class UnitOfWork : IUnitOfWork, IDisposable
    {
        public readonly ExtendedDORDANOREntities _entities;
        readonly DbLogger _logger;
        IRepository<Vendor> _vendorRepo;
        IRepository<Category> _categoryRepo;
        IRepository<Equipment> _equipmentRepo;
        IRepository<Owner> _ownerRepo;
        IRepository<EquipmentModel> _equipmentModelRepo;
        IRepository<ReminderUser> _reminderUserRepository;
        IRepository<Location> _locationRepository;
        IRepository<Station> _stationRepository;
        IRepository<EquipmentMaintenance> _eqMntRepository;
        IRepository<EquipmentMaintenanceType> _eqMntTypeRepository;
        IRepository<Document> _documentRepository;

        private bool _disposed = false;

        public UnitOfWork()
        {
            _entities = new ExtendedDORDANOREntities();
            _logger = new DbLogger();

            // The handler is attached only to _entities, so the SaveChanges on _logger inside
            // insertChangeLog does not feed back into this handler.
            _entities.CommandFinished += (sender, e) => insertChangeLog(e.ToTraceString());
        }

        private void insertChangeLog(string changeLog)
        {
            // Only text whose first characters spell SELECT, in any letter case, is skipped;
            // everything else, including text with other leading characters, is logged.
            if (changeLog.ToUpper().StartsWith("SELECT")) return;

            var changeType = getChangeType(changeLog);

            // Takes the first bracketed name, or the second of a "[schema].[table]" pair. For example,
            // "INSERT [dbo].[Vendors](...)" and "INSERT INTO [Vendors](...)" both give TableName
            // "Vendors", and no match gives an empty name.
            var regex = new Regex(@"\[(?:[a-zA-Z0-9_]*\]\.\[)?([a-zA-Z0-9_]*)\]");
            var match = regex.Match(changeLog);
            var tableName = match.Success ? match.Groups[1].Value : string.Empty;

            // ChangedBy takes the name of the current thread's principal, and ChangeDate is local
            // time from DateTime.Now.
            _logger.ChangeLogs.AddObject(new ChangeLog
                            {
                                ChangeDate = DateTime.Now,
                                Changes = changeLog,
                                ChangeType = changeType,
                                TableName = tableName,
                                ChangedBy = Thread.CurrentPrincipal.Identity.Name
                            });

            // Saved at once in its own call, apart from any SaveChanges on _entities, so each
            // handled command gets its own log save.
            _logger.SaveChanges();
        }

        /// <summary>
        /// Example: "UPDATE [dbo].[Owners] SET ..." gives "U"; text starting with anything else
        /// gives an empty string, which ChangeType accepts because it is not null.
        /// </summary>
        private static string getChangeType(string changeLog)
        {
            if (changeLog.ToUpper().StartsWith("INSERT")) return "I";
            if (changeLog.ToUpper().StartsWith("UPDATE")) return "U";
            if (changeLog.ToUpper().StartsWith("DELETE")) return "D";
            return string.Empty;
        }

        public IRepository<Vendor> VendorRepo
        {
            // Each repository is built on first access and kept, so repeated reads return the same
            // instance, bound to the shared _entities.
            get { return _vendorRepo ?? (_vendorRepo = new VendorRepository( _entities )); }
        }
        public IRepository<Category> CategoryRepo
        {
            get { return _categoryRepo ?? (_categoryRepo = new CategoryRepository( _entities )); }
        }
        public IRepository<Equipment> EquipmentRepo
        {
            get { return _equipmentRepo ?? (_equipmentRepo = new EquipmentRepository( _entities )); }
        }
        public IRepository<Owner> OwnerRepo
        {
            get { return _ownerRepo ?? (_ownerRepo = new OwnerRepository( _entities )); }
        }
        public IRepository<EquipmentModel> EquipmentModelRepo
        {
            get { return _equipmentModelRepo ?? (_equipmentModelRepo = new EquipmentModelRepository( _entities )); }
        }
        public IRepository<ReminderUser> ReminderUserRepo
        {
            get { return _reminderUserRepository ?? (_reminderUserRepository = new ReminderUserRepository( _entities )); }
        }
        public IRepository<Location> LocationRepo
        {
            get { return _locationRepository ?? (_locationRepository = new LocationRepository( _entities )); }
        }
        public IRepository<Station> StationRepo
        {
            get { return _stationRepository ?? (_stationRepository = new StationRepository( _entities )); }
        }
        public IRepository<EquipmentMaintenance> EqMntRepo
        {
            get { return _eqMntRepository ?? (_eqMntRepository = new EqMntRepository( _entities )); }
        }
        public IRepository<EquipmentMaintenanceType> EqMntTypeRepo
        {
            get { return _eqMntTypeRepository ?? (_eqMntTypeRepository = new EqMntTypeRepository( _entities )); }
        }
        public IRepository<Document> DocumentRepo
        {
            get { return _documentRepository ?? (_documentRepository = new DocumentRepository( _entities )); }
        }

        #region IUnitOfWork Implementation
        public void Save()
        {
            // Commits every pending add, delete and edit made through any repository in one call,
            // since they all share this context.
            _entities.SaveChanges();
        }
        #endregion

        #region IDisposable Implementation
        protected virtual void Dispose(bool disposing)
        {
            // Repeated Dispose calls do nothing more; both contexts are released only if the first
            // call passes disposing as true.
            if (!_disposed)
                if (disposing)
                {
                    _entities.Dispose();
                    _logger.Dispose();
                }
            
            _disposed = true;
        }

        public void Dispose()
        {
            Dispose( true );
            GC.SuppressFinalize( this );
        }
        #endregion
    }
}
