using System.ComponentModel;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Data.Entity.Core.EntityClient;
using System.Xml.Serialization;

namespace DORDANOR.Domain
{
    /// <summary>
    /// Context for the equipment model under the container "DORDANOREntities". Each set name string
    /// below must match a set in that container, or creating or adding to the set fails.
    /// </summary>
    public class DORDANOREntities : ObjectContext
    {
        #region Constructors
    
        /// <summary>
        /// Initializes a new DORDANOREntities object using the connection string found in the 'DORDANOREntities' section of the application configuration file.
        /// </summary>
        public DORDANOREntities() : base("name=DORDANOREntities", "DORDANOREntities")
        {
            // Lazy loading is on in every constructor. Related entities load on first navigation
            // access, one query each, while the context is alive.
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        /// <summary>
        /// Initialize a new DORDANOREntities object.
        /// </summary>
        public DORDANOREntities(string connectionString) : base(connectionString, "DORDANOREntities")
        {
            // Accepts either a full entity connection string or a "name=" reference into the
            // configuration file.
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        /// <summary>
        /// Initialize a new DORDANOREntities object.
        /// </summary>
        public DORDANOREntities(EntityConnection connection) : base(connection, "DORDANOREntities")
        {
            // Takes a ready EntityConnection. The container name stays fixed, so the connection's
            // metadata must describe this model.
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        #endregion

        #region ObjectSet Properties
    
        /// <summary>
        /// Each set is created on first access and cached, so every call on one context returns the
        /// same ObjectSet instance.
        /// </summary>
        private ObjectSet<Category> _Categories;
        public ObjectSet<Category> Categories
        {
            get
            {
                if ((_Categories == null))
                {
                    _Categories = base.CreateObjectSet<Category>("Categories");
                }
                return _Categories;
            }
        }

        /// <summary>
        /// Documents and DocumentContents are separate sets keyed by DocID.
        /// DocumentRepository.Delete relies on that shared key when it attaches a content stub.
        /// </summary>
        private ObjectSet<Document> _Documents;
        public ObjectSet<Document> Documents
        {
            get
            {
                if ((_Documents == null))
                {
                    _Documents = base.CreateObjectSet<Document>("Documents");
                }
                return _Documents;
            }
        }

        private ObjectSet<EquipmentDocument> _EquipmentDocuments;
        public ObjectSet<EquipmentDocument> EquipmentDocuments
        {
            get
            {
                if ((_EquipmentDocuments == null))
                {
                    _EquipmentDocuments = base.CreateObjectSet<EquipmentDocument>("EquipmentDocuments");
                }
                return _EquipmentDocuments;
            }
        }

        private ObjectSet<EquipmentMaintenanceHistory> _EquipmentMaintenanceHistories;
        public ObjectSet<EquipmentMaintenanceHistory> EquipmentMaintenanceHistories
        {
            get
            {
                if ((_EquipmentMaintenanceHistories == null))
                {
                    _EquipmentMaintenanceHistories = base.CreateObjectSet<EquipmentMaintenanceHistory>("EquipmentMaintenanceHistories");
                }
                return _EquipmentMaintenanceHistories;
            }
        }

        private ObjectSet<EquipmentMaintenanceHistoryDocument> _EquipmentMaintenanceHistoryDocuments;
        public ObjectSet<EquipmentMaintenanceHistoryDocument> EquipmentMaintenanceHistoryDocuments
        {
            get
            {
                if ((_EquipmentMaintenanceHistoryDocuments == null))
                {
                    _EquipmentMaintenanceHistoryDocuments = base.CreateObjectSet<EquipmentMaintenanceHistoryDocument>("EquipmentMaintenanceHistoryDocuments");
                }
                return _EquipmentMaintenanceHistoryDocuments;
            }
        }

        private ObjectSet<EquipmentMaintenanceReminder> _EquipmentMaintenanceReminders;
        public ObjectSet<EquipmentMaintenanceReminder> EquipmentMaintenanceReminders
        {
            get
            {
                if ((_EquipmentMaintenanceReminders == null))
                {
                    _EquipmentMaintenanceReminders = base.CreateObjectSet<EquipmentMaintenanceReminder>("EquipmentMaintenanceReminders");
                }
                return _EquipmentMaintenanceReminders;
            }
        }

        private ObjectSet<EquipmentMaintenance> _EquipmentMaintenances;
        public ObjectSet<EquipmentMaintenance> EquipmentMaintenances
        {
            get
            {
                if ((_EquipmentMaintenances == null))
                {
                    _EquipmentMaintenances = base.CreateObjectSet<EquipmentMaintenance>("EquipmentMaintenances");
                }
                return _EquipmentMaintenances;
            }
        }

        private ObjectSet<EquipmentMaintenanceType> _EquipmentMaintenanceTypes;
        public ObjectSet<EquipmentMaintenanceType> EquipmentMaintenanceTypes
        {
            get
            {
                if ((_EquipmentMaintenanceTypes == null))
                {
                    _EquipmentMaintenanceTypes = base.CreateObjectSet<EquipmentMaintenanceType>("EquipmentMaintenanceTypes");
                }
                return _EquipmentMaintenanceTypes;
            }
        }

        private ObjectSet<EquipmentModelDocument> _EquipmentModelDocuments;
        public ObjectSet<EquipmentModelDocument> EquipmentModelDocuments
        {
            get
            {
                if ((_EquipmentModelDocuments == null))
                {
                    _EquipmentModelDocuments = base.CreateObjectSet<EquipmentModelDocument>("EquipmentModelDocuments");
                }
                return _EquipmentModelDocuments;
            }
        }

        private ObjectSet<EquipmentModel> _EquipmentModels;
        public ObjectSet<EquipmentModel> EquipmentModels
        {
            get
            {
                if ((_EquipmentModels == null))
                {
                    _EquipmentModels = base.CreateObjectSet<EquipmentModel>("EquipmentModels");
                }
                return _EquipmentModels;
            }
        }

        /// <summary>
        /// Equipments backs EquipmentRepository.Items. Queries composed on it are translated and
        /// run in the database, not in memory.
        /// </summary>
        private ObjectSet<Equipment> _Equipments;
        public ObjectSet<Equipment> Equipments
        {
            get
            {
                if ((_Equipments == null))
                {
                    _Equipments = base.CreateObjectSet<Equipment>("Equipments");
                }
                return _Equipments;
            }
        }

        private ObjectSet<Location> _Locations;
        public ObjectSet<Location> Locations
        {
            get
            {
                if ((_Locations == null))
                {
                    _Locations = base.CreateObjectSet<Location>("Locations");
                }
                return _Locations;
            }
        }

        private ObjectSet<Owner> _Owners;
        public ObjectSet<Owner> Owners
        {
            get
            {
                if ((_Owners == null))
                {
                    _Owners = base.CreateObjectSet<Owner>("Owners");
                }
                return _Owners;
            }
        }

        private ObjectSet<ReminderUser> _ReminderUsers;
        public ObjectSet<ReminderUser> ReminderUsers
        {
            get
            {
                if ((_ReminderUsers == null))
                {
                    _ReminderUsers = base.CreateObjectSet<ReminderUser>("ReminderUsers");
                }
                return _ReminderUsers;
            }
        }

        private ObjectSet<Station> _Stations;
        public ObjectSet<Station> Stations
        {
            get
            {
                if ((_Stations == null))
                {
                    _Stations = base.CreateObjectSet<Station>("Stations");
                }
                return _Stations;
            }
        }

        private ObjectSet<Vendor> _Vendors;
        public ObjectSet<Vendor> Vendors
        {
            get
            {
                if ((_Vendors == null))
                {
                    _Vendors = base.CreateObjectSet<Vendor>("Vendors");
                }
                return _Vendors;
            }
        }

        private ObjectSet<EquipmentLocationHistory> _EquipmentLocationHistories;
        public ObjectSet<EquipmentLocationHistory> EquipmentLocationHistories
        {
            get
            {
                if ((_EquipmentLocationHistories == null))
                {
                    _EquipmentLocationHistories = base.CreateObjectSet<EquipmentLocationHistory>("EquipmentLocationHistories");
                }
                return _EquipmentLocationHistories;
            }
        }

        /// <summary>
        /// Content rows are keyed by the DocID of their Document. Attaching a second content entity
        /// with a DocID that is already tracked fails.
        /// </summary>
        private ObjectSet<DocumentContent> _DocumentContents;
        public ObjectSet<DocumentContent> DocumentContents
        {
            get
            {
                if ((_DocumentContents == null))
                {
                    _DocumentContents = base.CreateObjectSet<DocumentContent>("DocumentContents");
                }
                return _DocumentContents;
            }
        }

        #endregion
        #region AddTo Methods
    
        /// <summary>
        /// Deprecated Method for adding a new object to the Categories EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToCategories(Category category)
        {
            // AddObject by set name queues the entity as Added. Nothing is inserted until
            // SaveChanges, and the string must name a set in this container.
            base.AddObject("Categories", category);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the Documents EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToDocuments(Document document)
        {
            base.AddObject("Documents", document);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the EquipmentDocuments EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToEquipmentDocuments(EquipmentDocument equipmentDocument)
        {
            base.AddObject("EquipmentDocuments", equipmentDocument);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the EquipmentMaintenanceHistories EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToEquipmentMaintenanceHistories(EquipmentMaintenanceHistory equipmentMaintenanceHistory)
        {
            base.AddObject("EquipmentMaintenanceHistories", equipmentMaintenanceHistory);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the EquipmentMaintenanceHistoryDocuments EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToEquipmentMaintenanceHistoryDocuments(EquipmentMaintenanceHistoryDocument equipmentMaintenanceHistoryDocument)
        {
            base.AddObject("EquipmentMaintenanceHistoryDocuments", equipmentMaintenanceHistoryDocument);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the EquipmentMaintenanceReminders EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToEquipmentMaintenanceReminders(EquipmentMaintenanceReminder equipmentMaintenanceReminder)
        {
            base.AddObject("EquipmentMaintenanceReminders", equipmentMaintenanceReminder);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the EquipmentMaintenances EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToEquipmentMaintenances(EquipmentMaintenance equipmentMaintenance)
        {
            base.AddObject("EquipmentMaintenances", equipmentMaintenance);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the EquipmentMaintenanceTypes EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToEquipmentMaintenanceTypes(EquipmentMaintenanceType equipmentMaintenanceType)
        {
            base.AddObject("EquipmentMaintenanceTypes", equipmentMaintenanceType);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the EquipmentModelDocuments EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToEquipmentModelDocuments(EquipmentModelDocument equipmentModelDocument)
        {
            base.AddObject("EquipmentModelDocuments", equipmentModelDocument);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the EquipmentModels EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToEquipmentModels(EquipmentModel equipmentModel)
        {
            base.AddObject("EquipmentModels", equipmentModel);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the Equipments EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToEquipments(Equipment equipment)
        {
            base.AddObject("Equipments", equipment);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the Locations EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToLocations(Location location)
        {
            base.AddObject("Locations", location);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the Owners EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToOwners(Owner owner)
        {
            base.AddObject("Owners", owner);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the ReminderUsers EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToReminderUsers(ReminderUser reminderUser)
        {
            base.AddObject("ReminderUsers", reminderUser);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the Stations EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToStations(Station station)
        {
            base.AddObject("Stations", station);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the Vendors EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToVendors(Vendor vendor)
        {
            base.AddObject("Vendors", vendor);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the EquipmentLocationHistories EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToEquipmentLocationHistories(EquipmentLocationHistory equipmentLocationHistory)
        {
            base.AddObject("EquipmentLocationHistories", equipmentLocationHistory);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the DocumentContents EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToDocumentContents(DocumentContent documentContent)
        {
            base.AddObject("DocumentContents", documentContent);
        }

        #endregion

    }
}
