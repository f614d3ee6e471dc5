/*
 * Vendor is an Entity Framework EntityObject mapped to the Vendor type of DORDANORModel, carrying
 * its key, name, remarks and audit fields. Each scalar setter wraps the field write between
 * ReportPropertyChanging and ReportPropertyChanged, so the owning context's change tracker records
 * the old and new value. Strings pass through StructuralObject.SetValidValue, which enforces the
 * nullability flag declared in the mapping attribute. The three navigation properties hold no
 * fields of their own: they ask the entity's RelationshipManager for the collection named by a
 * relationship in DORDANORModel. The data-contract attributes with IsReference let Vendor graphs
 * be serialized with shared references kept.
 */
namespace DORDANOR.Domain
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DORDANORModel", Name="Vendor")]
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class Vendor : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new Vendor object.
        /// </summary>
        /// <param name="vendorID">Initial value of the VendorID property.</param>
        /// <param name="vendorName">Initial value of the VendorName property.</param>
        /// <param name="createdBy">Initial value of the CreatedBy property.</param>
        /// <param name="createdDate">Initial value of the CreatedDate property.</param>
        public static Vendor CreateVendor(int vendorID, string vendorName, string createdBy, global::System.DateTime createdDate)
        {
            // The factory fills only the four non-nullable properties, so Remarks, ModifiedBy and
            // ModifiedDate start null. Each assignment goes through its setter, so the change
            // notifications fire here as well.
            Vendor vendor = new Vendor();
            vendor.VendorID = vendorID;
            vendor.VendorName = vendorName;
            vendor.CreatedBy = createdBy;
            vendor.CreatedDate = createdDate;
            return vendor;
        }

        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int VendorID
        {
            get
            {
                return _VendorID;
            }
            set
            {
                // Only the key setter compares first, so assigning the current ID again raises no
                // change notifications and the tracker sees no change.
                if (this._VendorID != value)
                {
                    // Changing must come before the field write and Changed after it, so the
                    // tracker can capture the value before and after the write.
                    this.ReportPropertyChanging("VendorID");
                    // For a non-nullable int, SetValidValue returns the value unchanged, so any
                    // int is accepted here.
                    this._VendorID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("VendorID");
                }
            }
        }
        /// <summary>
        /// Backing field for the entity key; it is 0 until set, for example through CreateVendor.
        /// </summary>
        private int _VendorID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string VendorName
        {
            get
            {
                return _VendorName;
            }
            set
            {
                // Unlike VendorID, there is no equality check, so assigning the same name still
                // raises both notifications.
                this.ReportPropertyChanging("VendorName");
                // The false flag makes SetValidValue throw a ConstraintException on null, matching
                // IsNullable=false. An empty string is still accepted.
                this._VendorName = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("VendorName");
            }
        }
        /// <summary>
        /// Holds the required name; it is null only on a Vendor built without the factory and not
        /// yet assigned.
        /// </summary>
        private string _VendorName;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Remarks
        {
            get
            {
                return _Remarks;
            }
            set
            {
                this.ReportPropertyChanging("Remarks");
                // The true flag lets null through, matching IsNullable=true, so Remarks may be
                // cleared.
                this._Remarks = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Remarks");
            }
        }
        private string _Remarks;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CreatedBy
        {
            get
            {
                return _CreatedBy;
            }
            set
            {
                this.ReportPropertyChanging("CreatedBy");
                // Like VendorName, null is rejected here, so every tracked Vendor keeps a creator
                // value.
                this._CreatedBy = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("CreatedBy");
            }
        }
        private string _CreatedBy;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime CreatedDate
        {
            get
            {
                return _CreatedDate;
            }
            set
            {
                this.ReportPropertyChanging("CreatedDate");
                // DateTime cannot be null, so a Vendor made with new and never assigned keeps
                // default(DateTime) here.
                this._CreatedDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CreatedDate");
            }
        }
        private global::System.DateTime _CreatedDate;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ModifiedBy
        {
            get
            {
                return _ModifiedBy;
            }
            set
            {
                this.ReportPropertyChanging("ModifiedBy");
                // Nullable like Remarks, so ModifiedBy may stay null until a change is recorded.
                this._ModifiedBy = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ModifiedBy");
            }
        }
        private string _ModifiedBy;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> ModifiedDate
        {
            get
            {
                return _ModifiedDate;
            }
            set
            {
                this.ReportPropertyChanging("ModifiedDate");
                // The nullable overload of SetValidValue passes null and dates through unchanged.
                this._ModifiedDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ModifiedDate");
            }
        }
        /// <summary>
        /// A null value means no modification date has been set.
        /// </summary>
        private global::System.Nullable<global::System.DateTime> _ModifiedDate;

        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DORDANORModel", "FK_EquipmentMaintenanceHistories_Vendors", "EquipmentMaintenanceHistories")]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<EquipmentMaintenanceHistory> EquipmentMaintenanceHistories
        {
            get
            {
                // The relationship and end names must match the DORDANORModel mapping exactly. Each
                // call returns the same related collection for this instance.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EquipmentMaintenanceHistory>("DORDANORModel.FK_EquipmentMaintenanceHistories_Vendors", "EquipmentMaintenanceHistories");
            }
            set
            {
                // A null assignment is ignored and the current collection stays in place. A
                // non-null collection is handed to the RelationshipManager with
                // InitializeRelatedCollection, which is the path data-contract deserialization
                // takes through this DataMember setter.
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EquipmentMaintenanceHistory>("DORDANORModel.FK_EquipmentMaintenanceHistories_Vendors", "EquipmentMaintenanceHistories", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DORDANORModel", "FK_EquipmentModels_Vendors", "EquipmentModels")]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<EquipmentModel> EquipmentModels
        {
            // Each getter returns the related collection from the RelationshipManager, which is
            // why the class has no backing fields for navigation properties.
            get
            {
                // The names must match FK_EquipmentModels_Vendors in DORDANORModel, as for the other
                // collections.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EquipmentModel>("DORDANORModel.FK_EquipmentModels_Vendors", "EquipmentModels");
            }
            set
            {
                // As for the other collections, a null value is ignored and a non-null one is
                // attached under FK_EquipmentModels_Vendors.
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EquipmentModel>("DORDANORModel.FK_EquipmentModels_Vendors", "EquipmentModels", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DORDANORModel", "FK_Equipments_Vendors", "Equipments")]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<Equipment> Equipments
        {
            // The tracker uses this relationship to tie each Equipment to this Vendor.
            get
            {
                // The names must match FK_Equipments_Vendors in DORDANORModel, as for the other
                // collections.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Equipment>("DORDANORModel.FK_Equipments_Vendors", "Equipments");
            }
            set
            {
                // As for the other collections, a null value is ignored and a non-null one is
                // attached under FK_Equipments_Vendors.
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Equipment>("DORDANORModel.FK_Equipments_Vendors", "Equipments", value);
                }
            }
        }

        #endregion
    }

    #endregion
    
}
