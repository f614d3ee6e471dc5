#pragma warning disable 1591

namespace DORDANOR.Domain
{
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DORDANORModel", Name="EquipmentMaintenanceHistory")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class EquipmentMaintenanceHistory : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new EquipmentMaintenanceHistory object.
        /// </summary>
        /// <param name="maintenance">Initial value of the Maintenance property.</param>
        /// <param name="equipmentID">Initial value of the EquipmentID property.</param>
        /// <param name="maintainDate">Initial value of the MaintainDate property.</param>
        /// <param name="maintainBy">Initial value of the MaintainBy property.</param>
        public static EquipmentMaintenanceHistory CreateEquipmentMaintenanceHistory(global::System.String maintenance, global::System.String equipmentID, global::System.DateTime maintainDate, global::System.String maintainBy)
        {
            EquipmentMaintenanceHistory equipmentMaintenanceHistory = new EquipmentMaintenanceHistory();
            equipmentMaintenanceHistory.Maintenance = maintenance;
            equipmentMaintenanceHistory.EquipmentID = equipmentID;
            equipmentMaintenanceHistory.MaintainDate = maintainDate;
            equipmentMaintenanceHistory.MaintainBy = maintainBy;
            return equipmentMaintenanceHistory;
        }

        #endregion
        #region Primitive Properties
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Maintenance
        {
            get
            {
                return _Maintenance;
            }
            set
            {
                if (_Maintenance != value)
                {
                    ReportPropertyChanging("Maintenance");
                    _Maintenance = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("Maintenance");
                }
            }
        }
        private global::System.String _Maintenance;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String EquipmentID
        {
            get
            {
                return _EquipmentID;
            }
            set
            {
                if (_EquipmentID != value)
                {
                    ReportPropertyChanging("EquipmentID");
                    _EquipmentID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("EquipmentID");
                }
            }
        }
        private global::System.String _EquipmentID;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime MaintainDate
        {
            get
            {
                return _MaintainDate;
            }
            set
            {
                if (_MaintainDate != value)
                {
                    ReportPropertyChanging("MaintainDate");
                    _MaintainDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("MaintainDate");
                }
            }
        }
        private global::System.DateTime _MaintainDate;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String MaintainBy
        {
            get
            {
                return _MaintainBy;
            }
            set
            {
                ReportPropertyChanging("MaintainBy");
                _MaintainBy = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("MaintainBy");
            }
        }
        private global::System.String _MaintainBy;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> VendorID
        {
            get
            {
                return _VendorID;
            }
            set
            {
                ReportPropertyChanging("VendorID");
                _VendorID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VendorID");
            }
        }
        private global::System.Nullable<global::System.Int32> _VendorID;

        #endregion
        #region Navigation Properties
        
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DORDANORModel", "FK_EquipmentMaintenanceHistories_EquipmentMaintenances", "EquipmentMaintenances")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public EquipmentMaintenance EquipmentMaintenance
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EquipmentMaintenance>("DORDANORModel.FK_EquipmentMaintenanceHistories_EquipmentMaintenances", "EquipmentMaintenances").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EquipmentMaintenance>("DORDANORModel.FK_EquipmentMaintenanceHistories_EquipmentMaintenances", "EquipmentMaintenances").Value = value;
            }
        }
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<EquipmentMaintenance> EquipmentMaintenanceReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EquipmentMaintenance>("DORDANORModel.FK_EquipmentMaintenanceHistories_EquipmentMaintenances", "EquipmentMaintenances");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<EquipmentMaintenance>("DORDANORModel.FK_EquipmentMaintenanceHistories_EquipmentMaintenances", "EquipmentMaintenances", value);
                }
            }
        }
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DORDANORModel", "FK_EquipmentMaintenanceHistories_Vendors", "Vendors")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public Vendor Vendor
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Vendor>("DORDANORModel.FK_EquipmentMaintenanceHistories_Vendors", "Vendors").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Vendor>("DORDANORModel.FK_EquipmentMaintenanceHistories_Vendors", "Vendors").Value = value;
            }
        }
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<Vendor> VendorReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Vendor>("DORDANORModel.FK_EquipmentMaintenanceHistories_Vendors", "Vendors");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Vendor>("DORDANORModel.FK_EquipmentMaintenanceHistories_Vendors", "Vendors", value);
                }
            }
        }
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DORDANORModel", "FK_EquipmentMaintenanceHistoryDocuments_EquipmentMaintenanceHistories", "EquipmentMaintenanceHistoryDocuments")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<EquipmentMaintenanceHistoryDocument> EquipmentMaintenanceHistoryDocuments
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EquipmentMaintenanceHistoryDocument>("DORDANORModel.FK_EquipmentMaintenanceHistoryDocuments_EquipmentMaintenanceHistories", "EquipmentMaintenanceHistoryDocuments");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EquipmentMaintenanceHistoryDocument>("DORDANORModel.FK_EquipmentMaintenanceHistoryDocuments_EquipmentMaintenanceHistories", "EquipmentMaintenanceHistoryDocuments", value);
                }
            }
        }

        #endregion
    }
}

#pragma warning restore 1591
