/*
 * Defines an Entity Framework entity for a location row, with four required and three optional
 * scalar columns and three one-to-many collections of related Equipment, Station and
 * EquipmentLocationHistory entities. Each scalar setter wraps the field write between
 * ReportPropertyChanging and ReportPropertyChanged so the change tracker records the edit. Each
 * setter also passes the value through StructuralObject.SetValidValue, which enforces the
 * nullability stated in that property's mapping attribute. The collections are not stored in
 * fields: they are fetched by relationship name from the entity's RelationshipManager, so both
 * ends of each relationship share one tracked set.
 */
using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
namespace DORDANOR.Domain
{
    /// <summary>
    /// Entity mapped to the DORDANORModel conceptual type Location; the type name and namespace in this
    /// attribute must match the model or materialization fails.
    /// </summary>
    [EdmEntityType(NamespaceName="DORDANORModel", Name="Location")]
    [Serializable()]
    [DataContract(IsReference=true)]
    public class Location : EntityObject
    {
        /// <summary>
        /// Builds a detached entity with only the non-nullable properties set, each through its
        /// public setter so the same checks apply. ModifiedBy, ModifiedDate and Remarks stay null.
        /// A null locationName or createdBy makes its setter throw a ConstraintException before
        /// anything is returned.
        /// </summary>
        public static Location CreateLocation(int locationID, string locationName, string createdBy, global::System.DateTime createdDate)
        {
            Location location = new Location();
            location.LocationID = locationID;
            location.LocationName = locationName;
            location.CreatedBy = createdBy;
            location.CreatedDate = createdDate;
            return location;
        }
        private int _LocationID;
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int LocationID
        {
            get
            {
                return _LocationID;
            }
            set
            {
                // Only a real change is reported, because EF rejects a reported change to a key
                // property once the entity is tracked, so reassigning the current key must stay
                // silent. A new object starts at 0, so CreateLocation(0, ...) raises no
                // notification for the key at all.
                if (_LocationID != value)
                {
                    ReportPropertyChanging("LocationID");
                    _LocationID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LocationID");
                }
            }
        }
        private string _LocationName;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public string LocationName
        {
            get
            {
                return _LocationName;
            }
            set
            {
                // Non-key setters have no equality check, so assigning the same text still
                // notifies the tracker.
                ReportPropertyChanging("LocationName");
                // Passing false makes SetValidValue throw for null; an empty string is accepted.
                _LocationName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("LocationName");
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
                // DateTime is a value type and cannot be null, so SetValidValue returns it
                // unchanged; if the property is never set it holds DateTime.MinValue.
                _CreatedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedDate");
            }
        }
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
                // Passing true lets null through, matching IsNullable=true in the attribute above.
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
                // The Nullable overload passes null through, so ModifiedDate can be cleared back
                // to no value.
                _ModifiedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ModifiedDate");
            }
        }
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
                _Remarks = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Remarks");
            }
        }
        /// <summary>
        /// DataMember includes the collection in data contract serialization, while XmlIgnore and
        /// SoapIgnore keep it out of XML and SOAP serialization.
        /// </summary>
        [EdmRelationshipNavigationProperty("DORDANORModel", "FK_Equipments_Locations", "Equipments")]
        [DataMember()]
        [System.Xml.Serialization.XmlIgnore()]
        [System.Xml.Serialization.SoapIgnore()]
        public EntityCollection<Equipment> Equipments
        {
            get
            {
                // GetRelatedCollection returns the manager's collection for this relationship end,
                // creating an empty one on first access, so the getter does not return null.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Equipment>("DORDANORModel.FK_Equipments_Locations", "Equipments");
            }
            set
            {
                // Assigning null is ignored rather than clearing the relationship. A non-null
                // collection is adopted as this end's collection through
                // InitializeRelatedCollection instead of being copied item by item.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Equipment>("DORDANORModel.FK_Equipments_Locations", "Equipments", value);
                }
            }
        }
        [EdmRelationshipNavigationProperty("DORDANORModel", "FK_Stations_Locations", "Stations")]
        [DataMember()]
        [System.Xml.Serialization.XmlIgnore()]
        [System.Xml.Serialization.SoapIgnore()]
        public EntityCollection<Station> Stations
        {
            get
            {
                // The relationship name "DORDANORModel.FK_Stations_Locations" must match the one
                // Station uses for its Location end, or the two sides will not stay in sync.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Station>("DORDANORModel.FK_Stations_Locations", "Stations");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Station>("DORDANORModel.FK_Stations_Locations", "Stations", value);
                }
            }
        }
        [EdmRelationshipNavigationProperty("DORDANORModel", "FK_EquipmentLocationHistories_Locations", "EquipmentLocationHistory")]
        [DataMember()]
        [System.Xml.Serialization.XmlIgnore()]
        [System.Xml.Serialization.SoapIgnore()]
        public EntityCollection<EquipmentLocationHistory> EquipmentLocationHistories
        {
            get
            {
                // The role name passed here is the singular "EquipmentLocationHistory", the same
                // string as in the attribute above; it is this string, not the plural property
                // name, that has to match the model.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EquipmentLocationHistory>("DORDANORModel.FK_EquipmentLocationHistories_Locations", "EquipmentLocationHistory");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EquipmentLocationHistory>("DORDANORModel.FK_EquipmentLocationHistories_Locations", "EquipmentLocationHistory", value);
                }
            }
        }
    }
}
