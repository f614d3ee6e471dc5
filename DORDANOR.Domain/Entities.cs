/*
 * Defines two change-tracked Entity Framework entities. Equipment holds scalar columns and
 * navigation links to its category, model, location, owner, station, vendor, documents,
 * maintenance records and location history. EquipmentDocument pairs an equipment key with a
 * document key. Each scalar setter runs a partial Changing hook, reports the change to the
 * entity's tracker, stores the value through StructuralObject.SetValidValue, reports completion
 * and then runs a partial Changed hook. Navigation properties hold no fields; they go through the
 * RelationshipManager, keyed by association and role names that must match the DORDANORModel
 * metadata.
 */
namespace DORDANOR.Domain
{
    using System;
    using System.ComponentModel;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [DataContract(IsReference = true)]
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="DORDANORModel", Name="Equipment")]
    public partial class Equipment : EntityObject
    {
        /// <summary>
        /// Builds a new, detached Equipment with every non-nullable scalar set; SerialNo, AssetNo,
        /// Description, VendorID, StationID, ModifiedBy and ModifiedDate stay null. Each assignment
        /// goes through the public setter, so the partial hooks fire for every value. A null
        /// equipmentName, modelNo, transferredBy or createdBy makes SetValidValue throw before
        /// anything is returned.
        /// </summary>
        public static Equipment CreateEquipment(string equipmentID, string equipmentName, string modelNo, int locationID, int ownerID, string transferredBy, global::System.DateTime transferredDate, int categoryID, bool requireCalibration, bool isDisposed, bool isActive, global::System.DateTime receivedDate, string createdBy, global::System.DateTime createdDate)
        {
            Equipment equipment = new Equipment();
            // The key goes through the setter's equality guard: a null equipmentID equals the
            // initial null field, so nothing is stored or reported and the key stays null without
            // an exception.
            equipment.EquipmentID = equipmentID;
            equipment.EquipmentName = equipmentName;
            equipment.ModelNo = modelNo;
            equipment.LocationID = locationID;
            equipment.OwnerID = ownerID;
            equipment.TransferredBy = transferredBy;
            equipment.TransferredDate = transferredDate;
            equipment.CategoryID = categoryID;
            equipment.RequireCalibration = requireCalibration;
            equipment.IsDisposed = isDisposed;
            equipment.IsActive = isActive;
            equipment.ReceivedDate = receivedDate;
            equipment.CreatedBy = createdBy;
            equipment.CreatedDate = createdDate;
            return equipment;
        }

        /// <summary>
        /// Marked as the entity key, so it identifies the row; EquipmentDocument also carries an
        /// EquipmentID as the first part of its own composite key.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public string EquipmentID
        {
            get
            {
                return _EquipmentID;
            }
            set
            {
                // Only the key setters compare before changing. Assigning the current value is a
                // no-op, so no hooks or notifications run; Entity Framework refuses key changes on
                // an entity it already tracks, and this keeps a same-value assignment from
                // reaching that check.
                if (_EquipmentID != value)
                {
                    // The Changing hook sees the incoming value while the field still holds the
                    // old one.
                    OnEquipmentIDChanging(value);
                    // Must come before the assignment so the tracker can record the original
                    // value; the string must match the property name exactly.
                    ReportPropertyChanging("EquipmentID");
                    // With isNullable false, SetValidValue throws a ConstraintException for null,
                    // so a required string is never stored as null through this setter.
                    _EquipmentID = StructuralObject.SetValidValue(value, false);
                    // Closes the pair opened above: it marks the property modified on a tracked
                    // entity and raises PropertyChanged.
                    ReportPropertyChanged("EquipmentID");
                    OnEquipmentIDChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for the key, read and written only through EquipmentID; the fields below
        /// are declared among neighbouring properties but each serves its own property.
        /// </summary>
        private string _EquipmentID;
        private string _EquipmentName;
                /// <summary>
                /// Partial hooks that another part of this partial class may implement to validate
                /// or react; by C# rules a call to a partial method with no implementation does
                /// nothing and its arguments are not evaluated.
                /// </summary>
                partial void OnEquipmentIDChanging(string value);
        partial void OnEquipmentIDChanged();

        /// <summary>
        /// Required column; unlike the key, this and every other non-key setter has no equality
        /// check.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public string EquipmentName
        {
            get
            {
                return _EquipmentName;
            }
            set
            {
                // The full hook and notification sequence runs even when the value is unchanged,
                // so setting EquipmentName to its current text still reports a change.
                OnEquipmentNameChanging(value);
                ReportPropertyChanging("EquipmentName");
                // Null throws here because the column is required.
                _EquipmentName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("EquipmentName");
                OnEquipmentNameChanged();
            }
        }
        private string _SerialNo;
                partial void OnEquipmentNameChanging(string value);
        partial void OnEquipmentNameChanged();

        /// <summary>
        /// Optional column: IsNullable true on the attribute and true passed to SetValidValue go
        /// together, so null is accepted and stored.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string SerialNo
        {
            get
            {
                return _SerialNo;
            }
            set
            {
                OnSerialNoChanging(value);
                ReportPropertyChanging("SerialNo");
                _SerialNo = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SerialNo");
                OnSerialNoChanged();
            }
        }
        private string _AssetNo;
                partial void OnSerialNoChanging(string value);
        partial void OnSerialNoChanged();

        /// <summary>
        /// Optional like SerialNo; assigning null clears the value.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string AssetNo
        {
            get
            {
                return _AssetNo;
            }
            set
            {
                OnAssetNoChanging(value);
                ReportPropertyChanging("AssetNo");
                _AssetNo = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("AssetNo");
                OnAssetNoChanged();
            }
        }
        private string _ModelNo;
                partial void OnAssetNoChanging(string value);
        partial void OnAssetNoChanged();

        /// <summary>
        /// Required string, and one of the values CreateEquipment demands.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public string ModelNo
        {
            get
            {
                return _ModelNo;
            }
            set
            {
                OnModelNoChanging(value);
                ReportPropertyChanging("ModelNo");
                _ModelNo = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ModelNo");
                OnModelNoChanged();
            }
        }
        /// <summary>
        /// _Description and _VendorID back optional columns, so they start as null on a new
        /// instance.
        /// </summary>
        private string _Description;
        private Nullable<int> _VendorID;
                partial void OnModelNoChanging(string value);
        partial void OnModelNoChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                OnDescriptionChanging(value);
                ReportPropertyChanging("Description");
                _Description = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Description");
                OnDescriptionChanged();
            }
        }
        /// <summary>
        /// _LocationID is an int and starts at 0 until set; _StationID is nullable and starts null.
        /// </summary>
        private int _LocationID;
        private Nullable<int> _StationID;
                partial void OnDescriptionChanging(string value);
        partial void OnDescriptionChanged();

        /// <summary>
        /// Nullable id; the Vendor navigation property below is resolved through the relationship
        /// manager, not through this field.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> VendorID
        {
            get
            {
                return _VendorID;
            }
            set
            {
                OnVendorIDChanging(value);
                ReportPropertyChanging("VendorID");
                // The value-type overload of SetValidValue takes no nullability flag; a null
                // Nullable<int> is stored as null.
                _VendorID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VendorID");
                OnVendorIDChanged();
            }
        }
        private int _OwnerID;
        private string _TransferredBy;
                partial void OnVendorIDChanging(Nullable<int> value);
        partial void OnVendorIDChanged();

        /// <summary>
        /// Required int with no range check here; 0 or a negative id is accepted like any other
        /// value.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public int LocationID
        {
            get
            {
                return _LocationID;
            }
            set
            {
                OnLocationIDChanging(value);
                ReportPropertyChanging("LocationID");
                _LocationID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LocationID");
                OnLocationIDChanged();
            }
        }
        private global::System.DateTime _TransferredDate;
        private int _CategoryID;
                partial void OnLocationIDChanging(int value);
        partial void OnLocationIDChanged();

        /// <summary>
        /// Optional, so an Equipment can exist without a station; null is stored as is.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> StationID
        {
            get
            {
                return _StationID;
            }
            set
            {
                OnStationIDChanging(value);
                ReportPropertyChanging("StationID");
                _StationID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StationID");
                OnStationIDChanged();
            }
        }
        private bool _RequireCalibration;
        private bool _IsDisposed;
                partial void OnStationIDChanging(Nullable<int> value);
        partial void OnStationIDChanged();

        /// <summary>
        /// Required int id, set by CreateEquipment from ownerID.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public int OwnerID
        {
            get
            {
                return _OwnerID;
            }
            set
            {
                OnOwnerIDChanging(value);
                ReportPropertyChanging("OwnerID");
                _OwnerID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OwnerID");
                OnOwnerIDChanged();
            }
        }
        private bool _IsActive;
        private global::System.DateTime _ReceivedDate;
                partial void OnOwnerIDChanging(int value);
        partial void OnOwnerIDChanged();

        /// <summary>
        /// Required text, set alongside TransferredDate by CreateEquipment.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public string TransferredBy
        {
            get
            {
                return _TransferredBy;
            }
            set
            {
                OnTransferredByChanging(value);
                ReportPropertyChanging("TransferredBy");
                // Throws for null, as every required string setter in this document does.
                _TransferredBy = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("TransferredBy");
                OnTransferredByChanged();
            }
        }
        private string _CreatedBy;
        private global::System.DateTime _CreatedDate;
                partial void OnTransferredByChanging(string value);
        partial void OnTransferredByChanged();

        /// <summary>
        /// Required DateTime; as a value type it never fails SetValidValue, and a field that is
        /// never set holds DateTime.MinValue.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.DateTime TransferredDate
        {
            get
            {
                return _TransferredDate;
            }
            set
            {
                OnTransferredDateChanging(value);
                ReportPropertyChanging("TransferredDate");
                _TransferredDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TransferredDate");
                OnTransferredDateChanged();
            }
        }
        /// <summary>
        /// _ModifiedBy and _ModifiedDate back the only audit values CreateEquipment leaves unset,
        /// so a new instance has them null.
        /// </summary>
        private string _ModifiedBy;
        private Nullable<global::System.DateTime> _ModifiedDate;
        
                partial void OnTransferredDateChanging(global::System.DateTime value);
        partial void OnTransferredDateChanged();

        /// <summary>
        /// Required int id with no validation beyond its type.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public int CategoryID
        {
            get
            {
                return _CategoryID;
            }
            set
            {
                OnCategoryIDChanging(value);
                ReportPropertyChanging("CategoryID");
                _CategoryID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CategoryID");
                OnCategoryIDChanged();
            }
        }
                partial void OnCategoryIDChanging(int value);
        partial void OnCategoryIDChanged();

        /// <summary>
        /// Plain flag; RequireCalibration, IsDisposed and IsActive accept either value and notify
        /// even when unchanged.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public bool RequireCalibration
        {
            get
            {
                return _RequireCalibration;
            }
            set
            {
                OnRequireCalibrationChanging(value);
                ReportPropertyChanging("RequireCalibration");
                _RequireCalibration = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RequireCalibration");
                OnRequireCalibrationChanged();
            }
        }
                partial void OnRequireCalibrationChanging(bool value);
        partial void OnRequireCalibrationChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public bool IsDisposed
        {
            get
            {
                return _IsDisposed;
            }
            set
            {
                OnIsDisposedChanging(value);
                ReportPropertyChanging("IsDisposed");
                _IsDisposed = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsDisposed");
                OnIsDisposedChanged();
            }
        }
                partial void OnIsDisposedChanging(bool value);
        partial void OnIsDisposedChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public bool IsActive
        {
            get
            {
                return _IsActive;
            }
            set
            {
                OnIsActiveChanging(value);
                ReportPropertyChanging("IsActive");
                _IsActive = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsActive");
                OnIsActiveChanged();
            }
        }
                partial void OnIsActiveChanging(bool value);
        partial void OnIsActiveChanged();

        /// <summary>
        /// Required date; CreateEquipment sets it from receivedDate.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.DateTime ReceivedDate
        {
            get
            {
                return _ReceivedDate;
            }
            set
            {
                OnReceivedDateChanging(value);
                ReportPropertyChanging("ReceivedDate");
                _ReceivedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ReceivedDate");
                OnReceivedDateChanged();
            }
        }
                partial void OnReceivedDateChanging(global::System.DateTime value);
        partial void OnReceivedDateChanged();

        /// <summary>
        /// Required string; a null createdBy passed to CreateEquipment makes the factory throw
        /// here.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public string CreatedBy
        {
            get
            {
                return _CreatedBy;
            }
            set
            {
                OnCreatedByChanging(value);
                ReportPropertyChanging("CreatedBy");
                _CreatedBy = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("CreatedBy");
                OnCreatedByChanged();
            }
        }
                partial void OnCreatedByChanging(string value);
        partial void OnCreatedByChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.DateTime CreatedDate
        {
            get
            {
                return _CreatedDate;
            }
            set
            {
                OnCreatedDateChanging(value);
                ReportPropertyChanging("CreatedDate");
                _CreatedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedDate");
                OnCreatedDateChanged();
            }
        }
                partial void OnCreatedDateChanging(global::System.DateTime value);
        partial void OnCreatedDateChanged();

        /// <summary>
        /// Optional counterpart to CreatedBy; null is accepted.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string ModifiedBy
        {
            get
            {
                return _ModifiedBy;
            }
            set
            {
                OnModifiedByChanging(value);
                ReportPropertyChanging("ModifiedBy");
                _ModifiedBy = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ModifiedBy");
                OnModifiedByChanged();
            }
        }
                partial void OnModifiedByChanging(string value);
        partial void OnModifiedByChanged();

        /// <summary>
        /// Nullable DateTime, so unlike CreatedDate it can stay unset as null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> ModifiedDate
        {
            get
            {
                return _ModifiedDate;
            }
            set
            {
                OnModifiedDateChanging(value);
                ReportPropertyChanging("ModifiedDate");
                _ModifiedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ModifiedDate");
                OnModifiedDateChanged();
            }
        }
                partial void OnModifiedDateChanging(Nullable<global::System.DateTime> value);
        partial void OnModifiedDateChanged();

        /// <summary>
        /// Navigation to the related Category, stored nowhere in this class: each access asks the
        /// relationship manager for the FK_Equipments_Categories reference at the Categories role.
        /// XmlIgnore and SoapIgnore leave it out of XML and SOAP output, while DataMember keeps it
        /// in data contract serialization.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DORDANORModel", "FK_Equipments_Categories", "Categories")]
        public Category Category
        {
            get
            {
                // Value may be null when no Category is attached or loaded for this entity.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("DORDANORModel.FK_Equipments_Categories", "Categories").Value;
            }
            // Assigning through Value changes the association itself; assigning null removes the
            // related Category.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("DORDANORModel.FK_Equipments_Categories", "Categories").Value = value;
            }
        }

        /// <summary>
        /// Exposes the EntityReference itself, for example to call Load or read its EntityKey;
        /// Browsable(false) hides it from designer property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Category> CategoryReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("DORDANORModel.FK_Equipments_Categories", "Categories");
            }
            set
            {
                // A null assignment is ignored and the current reference stays. A non-null one
                // goes to InitializeRelatedReference, which attaches a reference object created
                // outside the manager, as a data contract deserializer does for this DataMember
                // property.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Category>("DORDANORModel.FK_Equipments_Categories", "Categories", value);
                }
            }
        }

        /// <summary>
        /// Many side of FK_EquipmentDocuments_Equipments: EquipmentDocument.Equipment is the other
        /// end, so adding a document here and setting Equipment there describe the same link, and
        /// the relationship manager keeps both ends in step.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DORDANORModel", "FK_EquipmentDocuments_Equipments", "EquipmentDocuments")]
        public EntityCollection<EquipmentDocument> EquipmentDocuments
        {
            get
            {
                // Returns the managed collection, never a field of this class; it is empty until
                // related entities are added or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EquipmentDocument>("DORDANORModel.FK_EquipmentDocuments_Equipments", "EquipmentDocuments");
            }
            set
            {
                // Null is ignored as in the reference setters; a non-null collection is attached
                // through InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EquipmentDocument>("DORDANORModel.FK_EquipmentDocuments_Equipments", "EquipmentDocuments", value);
                }
            }
        }

        /// <summary>
        /// Maintenance records linked by FK_EquipmentMaintenances_Equipments, read and attached the
        /// same way as EquipmentDocuments.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DORDANORModel", "FK_EquipmentMaintenances_Equipments", "EquipmentMaintenances")]
        public EntityCollection<EquipmentMaintenance> EquipmentMaintenances
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EquipmentMaintenance>("DORDANORModel.FK_EquipmentMaintenances_Equipments", "EquipmentMaintenances");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EquipmentMaintenance>("DORDANORModel.FK_EquipmentMaintenances_Equipments", "EquipmentMaintenances", value);
                }
            }
        }

        /// <summary>
        /// Navigation to EquipmentModel; the association and role strings must match the model
        /// metadata exactly, or the relationship manager throws.
        /// </summary>
        [SoapIgnoreAttribute()]
        [XmlIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DORDANORModel", "FK_Equipments_EquipmentModels", "EquipmentModels")]
        public EquipmentModel EquipmentModel
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EquipmentModel>("DORDANORModel.FK_Equipments_EquipmentModels", "EquipmentModels").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EquipmentModel>("DORDANORModel.FK_Equipments_EquipmentModels", "EquipmentModels").Value = value;
            }
        }

        /// <summary>
        /// Reference object behind EquipmentModel, with the same null-ignoring setter as
        /// CategoryReference.
        /// </summary>
        [DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<EquipmentModel> EquipmentModelReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EquipmentModel>("DORDANORModel.FK_Equipments_EquipmentModels", "EquipmentModels");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<EquipmentModel>("DORDANORModel.FK_Equipments_EquipmentModels", "EquipmentModels", value);
                }
            }
        }

        /// <summary>
        /// Navigation to Location; it is separate from the LocationID scalar, which this class
        /// never reads when resolving Location.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DORDANORModel", "FK_Equipments_Locations", "Locations")]
        public Location Location
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Location>("DORDANORModel.FK_Equipments_Locations", "Locations").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Location>("DORDANORModel.FK_Equipments_Locations", "Locations").Value = value;
            }
        }

        /// <summary>
        /// Reference object for Location; a null assignment leaves the current one in place.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Location> LocationReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Location>("DORDANORModel.FK_Equipments_Locations", "Locations");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Location>("DORDANORModel.FK_Equipments_Locations", "Locations", value);
                }
            }
        }

        /// <summary>
        /// Navigation to Owner through FK_Equipments_Owners, using the same get and set through
        /// Value as Category.
        /// </summary>
        [SoapIgnoreAttribute()]
        [XmlIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DORDANORModel", "FK_Equipments_Owners", "Owners")]
        public Owner Owner
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Owner>("DORDANORModel.FK_Equipments_Owners", "Owners").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Owner>("DORDANORModel.FK_Equipments_Owners", "Owners").Value = value;
            }
        }

        /// <summary>
        /// Reference object for Owner, hidden from designers and ignoring null.
        /// </summary>
        [DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<Owner> OwnerReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Owner>("DORDANORModel.FK_Equipments_Owners", "Owners");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Owner>("DORDANORModel.FK_Equipments_Owners", "Owners", value);
                }
            }
        }

        /// <summary>
        /// StationID is nullable, so this reference can be null for a valid Equipment.
        /// </summary>
        [SoapIgnoreAttribute()]
        [XmlIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DORDANORModel", "FK_Equipments_Stations", "Stations")]
        public Station Station
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Station>("DORDANORModel.FK_Equipments_Stations", "Stations").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Station>("DORDANORModel.FK_Equipments_Stations", "Stations").Value = value;
            }
        }

        /// <summary>
        /// Reference object for Station; only non-null values are passed to the manager.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Station> StationReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Station>("DORDANORModel.FK_Equipments_Stations", "Stations");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Station>("DORDANORModel.FK_Equipments_Stations", "Stations", value);
                }
            }
        }

        /// <summary>
        /// Vendor link; like Station, its scalar id is nullable, so null here is an expected state.
        /// </summary>
        [SoapIgnoreAttribute()]
        [XmlIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DORDANORModel", "FK_Equipments_Vendors", "Vendors")]
        public Vendor Vendor
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Vendor>("DORDANORModel.FK_Equipments_Vendors", "Vendors").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Vendor>("DORDANORModel.FK_Equipments_Vendors", "Vendors").Value = value;
            }
        }

        /// <summary>
        /// Reference object for Vendor; a null assignment is ignored.
        /// </summary>
        [DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<Vendor> VendorReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Vendor>("DORDANORModel.FK_Equipments_Vendors", "Vendors");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Vendor>("DORDANORModel.FK_Equipments_Vendors", "Vendors", value);
                }
            }
        }

        /// <summary>
        /// Location history records; the role string EquipmentLocationHistory differs from the
        /// property name and must match the model as written.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DORDANORModel", "FK_EquipmentLocationHistories_Equipments", "EquipmentLocationHistory")]
        public EntityCollection<EquipmentLocationHistory> EquipmentLocationHistories
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EquipmentLocationHistory>("DORDANORModel.FK_EquipmentLocationHistories_Equipments", "EquipmentLocationHistory");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EquipmentLocationHistory>("DORDANORModel.FK_EquipmentLocationHistories_Equipments", "EquipmentLocationHistory", value);
                }
            }
        }
    }
    
    [EdmEntityTypeAttribute(NamespaceName="DORDANORModel", Name="EquipmentDocument")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class EquipmentDocument : EntityObject
    {
        /// <summary>
        /// Builds a detached EquipmentDocument from its two key parts and its audit values. Because
        /// the key setters skip equal values, a docID of 0 or a null equipmentID leaves those
        /// fields at their defaults without running any hooks; a null createdBy throws from
        /// SetValidValue.
        /// </summary>
        public static EquipmentDocument CreateEquipmentDocument(string equipmentID, int docID, string createdBy, global::System.DateTime createdDate)
        {
            EquipmentDocument equipmentDocument = new EquipmentDocument();
            equipmentDocument.EquipmentID = equipmentID;
            equipmentDocument.DocID = docID;
            equipmentDocument.CreatedBy = createdBy;
            equipmentDocument.CreatedDate = createdDate;
            return equipmentDocument;
        }

        /// <summary>
        /// First half of a composite key; with DocID it identifies one row, so the same equipment
        /// id can appear with many documents.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public string EquipmentID
        {
            get
            {
                return _EquipmentID;
            }
            set
            {
                // Same guard as on Equipment's key: assigning the current value reports nothing
                // and runs no hooks.
                if (_EquipmentID != value)
                {
                    OnEquipmentIDChanging(value);
                    ReportPropertyChanging("EquipmentID");
                    _EquipmentID = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("EquipmentID");
                    OnEquipmentIDChanged();
                }
            }
        }
        private string _EquipmentID;
        partial void OnEquipmentIDChanging(string value);
        partial void OnEquipmentIDChanged();

        /// <summary>
        /// Second key part; an int, so a new instance starts with 0.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int DocID
        {
            get
            {
                return _DocID;
            }
            set
            {
                // Example: CreateEquipmentDocument("E1", 0, ...) compares 0 with the default 0,
                // skips the body, and no DocID change is reported.
                if (_DocID != value)
                {
                    OnDocIDChanging(value);
                    ReportPropertyChanging("DocID");
                    _DocID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("DocID");
                    OnDocIDChanged();
                }
            }
        }
        private int _DocID;
        partial void OnDocIDChanging(int value);
        partial void OnDocIDChanged();

        /// <summary>
        /// Required audit text with no equality guard, so every assignment notifies.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string CreatedBy
        {
            get
            {
                return _CreatedBy;
            }
            set
            {
                OnCreatedByChanging(value);
                ReportPropertyChanging("CreatedBy");
                _CreatedBy = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("CreatedBy");
                OnCreatedByChanged();
            }
        }
        private string _CreatedBy;
                partial void OnCreatedByChanging(string value);
        partial void OnCreatedByChanged();

        /// <summary>
        /// Required DateTime; it holds DateTime.MinValue only if the instance is built without the
        /// factory and never set.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime CreatedDate
        {
            get
            {
                return _CreatedDate;
            }
            set
            {
                OnCreatedDateChanging(value);
                ReportPropertyChanging("CreatedDate");
                _CreatedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedDate");
                OnCreatedDateChanged();
            }
        }
        private global::System.DateTime _CreatedDate;
                partial void OnCreatedDateChanging(global::System.DateTime value);
        partial void OnCreatedDateChanged();

        /// <summary>
        /// Reference to the Document this row links to, through FK_EquipmentDocuments_Documents at
        /// the Documents role.
        /// </summary>
        [SoapIgnoreAttribute()]
        [XmlIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DORDANORModel", "FK_EquipmentDocuments_Documents", "Documents")]
        public Document Document
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Document>("DORDANORModel.FK_EquipmentDocuments_Documents", "Documents").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Document>("DORDANORModel.FK_EquipmentDocuments_Documents", "Documents").Value = value;
            }
        }
        
        /// <summary>
        /// Reference object for Document, hidden from designers; null assignments are ignored.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Document> DocumentReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Document>("DORDANORModel.FK_EquipmentDocuments_Documents", "Documents");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Document>("DORDANORModel.FK_EquipmentDocuments_Documents", "Documents", value);
                }
            }
        }

        /// <summary>
        /// Back-reference to the Equipment. The role Equipments is the opposite end of the role
        /// EquipmentDocuments that Equipment.EquipmentDocuments uses in the same association.
        /// </summary>
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DORDANORModel", "FK_EquipmentDocuments_Equipments", "Equipments")]
        [XmlIgnoreAttribute()]
        public Equipment Equipment
        {
            get
            {
                // Returns the related Equipment or null. IsReference on the data contracts lets an
                // Equipment and its documents serialize across this cycle without repeating
                // objects.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Equipment>("DORDANORModel.FK_EquipmentDocuments_Equipments", "Equipments").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Equipment>("DORDANORModel.FK_EquipmentDocuments_Equipments", "Equipments").Value = value;
            }
        }
        
        [DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<Equipment> EquipmentReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Equipment>("DORDANORModel.FK_EquipmentDocuments_Equipments", "Equipments");
            }
            set
            {
                // A non-null reference is initialized through the manager; null leaves the
                // existing reference untouched.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Equipment>("DORDANORModel.FK_EquipmentDocuments_Equipments", "Equipments", value);
                }
            }
        }
    }
}
