/*
 * Defines the Station entity for Entity Framework's ObjectContext change tracking. Each scalar
 * property keeps its value in a private field and wraps every write in ReportPropertyChanging and
 * ReportPropertyChanged, so an attached context can record the old and new values. The navigation
 * properties keep no fields of their own and resolve everything through the RelationshipManager by
 * relationship name and role name. As a result, Location and LocationReference read the same
 * reference for FK_Stations_Locations. CreateStation fills the required scalars, and the
 * relationships are wired separately.
 */
using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.ComponentModel;
namespace DORDANOR.Domain
{
    /// <summary>
    /// Entity mapped to the DORDANORModel type Station; each station belongs to one Location through
    /// LocationID and FK_Stations_Locations.
    /// </summary>
    [EdmEntityType(NamespaceName="DORDANORModel", Name="Station")]
    [Serializable()]
    [DataContract(IsReference=true)]
    public class Station : EntityObject
    {
        /// <summary>
        /// Sets LocationID as a plain value; the Location navigation is not loaded or attached by
        /// this method.
        /// </summary>
        public static Station CreateStation(int stationID, string stationName, int locationID, string createdBy, global::System.DateTime createdDate)
        {
            // The setters below can throw, for example on a null stationName or createdBy; when
            // that happens the exception leaves the method and no partly filled station is
            // returned.
            Station station = new Station();
            station.StationID = stationID;
            station.StationName = stationName;
            // The int setter does no range check, so a locationID of 0 or a negative value is
            // stored as given.
            station.LocationID = locationID;
            station.CreatedBy = createdBy;
            station.CreatedDate = createdDate;
            return station;
        }
        /// <summary>
        /// Holds 0 until a key is assigned, which is also the value a station has if it is created
        /// with new instead of the factory.
        /// </summary>
        private int _StationID;
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int StationID
        {
            get
            {
                return _StationID;
            }
            set
            {
                // Assigning 7 to a station whose key is already 7 skips both notifications, so
                // re-setting the key on an attached station does not trip the context's rule
                // against key changes.
                if (_StationID != value)
                {
                    ReportPropertyChanging("StationID");
                    _StationID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("StationID");
                }
            }
        }
        /// <summary>
        /// Backing field for a required name; it stays null only on instances built without the
        /// factory.
        /// </summary>
        private string _StationName;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public string StationName
        {
            get
            {
                return _StationName;
            }
            set
            {
                ReportPropertyChanging("StationName");
                // Passing false makes a null name throw; an empty string still passes, because
                // only null is checked.
                _StationName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("StationName");
            }
        }
        /// <summary>
        /// Stores the foreign key value for FK_Stations_Locations, separately from the Location
        /// navigation object.
        /// </summary>
        private int _LocationID;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public int LocationID
        {
            get
            {
                return _LocationID;
            }
            set
            {
                // Unlike the key setter, this always raises change events, even when the value is
                // unchanged.
                ReportPropertyChanging("LocationID");
                // LocationID is the foreign key of FK_Stations_Locations; on a tracked entity,
                // changing it and setting Location to a different location can disagree until
                // changes are saved.
                _LocationID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LocationID");
            }
        }
        /// <summary>
        /// Optional free text; null is a valid stored value.
        /// </summary>
        private string _Remarks;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string Remarks
        {
            get
            {
                return _Remarks;
            }
            set
            {
                ReportPropertyChanging("Remarks");
                // Passing true lets Remarks be cleared back to null.
                _Remarks = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Remarks");
            }
        }
        private string _CreatedBy;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public string CreatedBy
        {
            get
            {
                return _CreatedBy;
            }
            set
            {
                ReportPropertyChanging("CreatedBy");
                // Required audit field; a null value throws here, before the change is reported as
                // complete.
                _CreatedBy = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("CreatedBy");
            }
        }
        private global::System.DateTime _CreatedDate;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.DateTime CreatedDate
        {
            get
            {
                return _CreatedDate;
            }
            set
            {
                ReportPropertyChanging("CreatedDate");
                // A DateTime cannot be null, so a station that never had this set holds
                // DateTime.MinValue rather than null.
                _CreatedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedDate");
            }
        }
        /// <summary>
        /// Optional audit fields; they stay null on a station created by the factory.
        /// </summary>
        private string _ModifiedBy;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string ModifiedBy
        {
            get
            {
                return _ModifiedBy;
            }
            set
            {
                ReportPropertyChanging("ModifiedBy");
                // Passing true accepts null, matching IsNullable=true on the attribute above.
                _ModifiedBy = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ModifiedBy");
            }
        }
        private Nullable<global::System.DateTime> _ModifiedDate;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> ModifiedDate
        {
            get
            {
                return _ModifiedDate;
            }
            set
            {
                ReportPropertyChanging("ModifiedDate");
                // Nullable DateTime passes through unchanged, so null and real dates are both
                // stored as given.
                _ModifiedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ModifiedDate");
            }
        }
        /// <summary>
        /// The station end of FK_Equipments_Stations; its items are owned by the
        /// RelationshipManager, not by a field.
        /// </summary>
        [EdmRelationshipNavigationProperty("DORDANORModel", "FK_Equipments_Stations", "Equipments")]
        [DataMember()]
        [System.Xml.Serialization.XmlIgnore()]
        [System.Xml.Serialization.SoapIgnore()]
        public EntityCollection<Equipment> Equipments
        {
            get
            {
                // Every get returns the same manager-held collection, so adding to it changes the
                // relationship itself rather than a copy.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Equipment>("DORDANORModel.FK_Equipments_Stations", "Equipments");
            }
            set
            {
                // A null value is dropped, so a serializer that sends null cannot wipe out the
                // current equipment collection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Equipment>("DORDANORModel.FK_Equipments_Stations", "Equipments", value);
                }
            }
        }
        /// <summary>
        /// The role name is plural "Locations" even though this end holds one Location; the string
        /// must match the model's role, not the property name.
        /// </summary>
        [EdmRelationshipNavigationProperty("DORDANORModel", "FK_Stations_Locations", "Locations")]
        [DataMember()]
        [System.Xml.Serialization.XmlIgnore()]
        [System.Xml.Serialization.SoapIgnore()]
        public Location Location
        {
            get
            {
                // Value is null when the related Location has not been loaded or attached, even if
                // LocationID is set.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Location>("DORDANORModel.FK_Stations_Locations", "Locations").Value;
            }
            // Unlike the collection setters, this one has no null check. Assigning null clears the
            // station's link to its location, and assigning another Location repoints the
            // reference.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Location>("DORDANORModel.FK_Stations_Locations", "Locations").Value = value;
            }
        }
        /// <summary>
        /// Hidden from designers but still serialized, so the reference and its key travel with the
        /// station under data contract serialization.
        /// </summary>
        [Browsable(false)]
        [DataMember()]
        public EntityReference<Location> LocationReference
        {
            // Both this getter and the Location property ask for the same relationship and role,
            // so they see one shared EntityReference.
            get
            {
                // Returns the EntityReference itself, which allows explicit loading or reading the
                // related EntityKey without loading the Location.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Location>("DORDANORModel.FK_Stations_Locations", "Locations");
            }
            set
            {
                // Null is ignored so deserialization never discards the existing reference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Location>("DORDANORModel.FK_Stations_Locations", "Locations", value);
                }
            }
        }
        /// <summary>
        /// A second, separate history link that runs through stations instead of locations.
        /// </summary>
        [EdmRelationshipNavigationProperty("DORDANORModel", "FK_EquipmentLocationHistories_Stations", "EquipmentLocationHistory")]
        [DataMember()]
        [System.Xml.Serialization.XmlIgnore()]
        [System.Xml.Serialization.SoapIgnore()]
        public EntityCollection<EquipmentLocationHistory> EquipmentLocationHistories
        {
            get
            {
                // Shares the role name "EquipmentLocationHistory" with the Location side but uses
                // the relationship FK_EquipmentLocationHistories_Stations, so the two histories
                // are tracked separately.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EquipmentLocationHistory>("DORDANORModel.FK_EquipmentLocationHistories_Stations", "EquipmentLocationHistory");
            }
            set
            {
                // The null check keeps deserialization from replacing the manager-held history
                // collection with nothing.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EquipmentLocationHistory>("DORDANORModel.FK_EquipmentLocationHistories_Stations", "EquipmentLocationHistory", value);
                }
            }
        }
    }
}
