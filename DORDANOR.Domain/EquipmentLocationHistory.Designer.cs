#pragma warning disable 1591

namespace DORDANOR.Domain
{
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DORDANORModel", Name="EquipmentLocationHistory")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class EquipmentLocationHistory : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new EquipmentLocationHistory object.
        /// </summary>
        /// <param name="equipmentID">Initial value of the EquipmentID property.</param>
        /// <param name="locationID">Initial value of the LocationID property.</param>
        /// <param name="transferredBy">Initial value of the TransferredBy property.</param>
        /// <param name="transferredDate">Initial value of the TransferredDate property.</param>
        public static EquipmentLocationHistory CreateEquipmentLocationHistory(global::System.String equipmentID, global::System.Int32 locationID, global::System.String transferredBy, global::System.DateTime transferredDate)
        {
            EquipmentLocationHistory equipmentLocationHistory = new EquipmentLocationHistory();
            equipmentLocationHistory.EquipmentID = equipmentID;
            equipmentLocationHistory.LocationID = locationID;
            equipmentLocationHistory.TransferredBy = transferredBy;
            equipmentLocationHistory.TransferredDate = transferredDate;
            return equipmentLocationHistory;
        }

        #endregion
        #region Primitive Properties
    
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
        public global::System.Int32 LocationID
        {
            get
            {
                return _LocationID;
            }
            set
            {
                if (_LocationID != value)
                {
                    ReportPropertyChanging("LocationID");
                    _LocationID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LocationID");
                }
            }
        }
        private global::System.Int32 _LocationID;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> StationID
        {
            get
            {
                return _StationID;
            }
            set
            {
                ReportPropertyChanging("StationID");
                _StationID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StationID");
            }
        }
        private global::System.Nullable<global::System.Int32> _StationID;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String TransferredBy
        {
            get
            {
                return _TransferredBy;
            }
            set
            {
                if (_TransferredBy != value)
                {
                    ReportPropertyChanging("TransferredBy");
                    _TransferredBy = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("TransferredBy");
                }
            }
        }
        private global::System.String _TransferredBy;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime TransferredDate
        {
            get
            {
                return _TransferredDate;
            }
            set
            {
                if (_TransferredDate != value)
                {
                    ReportPropertyChanging("TransferredDate");
                    _TransferredDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("TransferredDate");
                }
            }
        }
        private global::System.DateTime _TransferredDate;

        #endregion
        #region Navigation Properties
        
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DORDANORModel", "FK_EquipmentLocationHistories_Equipments", "Equipment")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public Equipment Equipment
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Equipment>("DORDANORModel.FK_EquipmentLocationHistories_Equipments", "Equipment").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Equipment>("DORDANORModel.FK_EquipmentLocationHistories_Equipments", "Equipment").Value = value;
            }
        }
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<Equipment> EquipmentReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Equipment>("DORDANORModel.FK_EquipmentLocationHistories_Equipments", "Equipment");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Equipment>("DORDANORModel.FK_EquipmentLocationHistories_Equipments", "Equipment", value);
                }
            }
        }
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DORDANORModel", "FK_EquipmentLocationHistories_Locations", "Location")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public Location Location
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Location>("DORDANORModel.FK_EquipmentLocationHistories_Locations", "Location").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Location>("DORDANORModel.FK_EquipmentLocationHistories_Locations", "Location").Value = value;
            }
        }
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<Location> LocationReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Location>("DORDANORModel.FK_EquipmentLocationHistories_Locations", "Location");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Location>("DORDANORModel.FK_EquipmentLocationHistories_Locations", "Location", value);
                }
            }
        }
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DORDANORModel", "FK_EquipmentLocationHistories_Stations", "Station")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public Station Station
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Station>("DORDANORModel.FK_EquipmentLocationHistories_Stations", "Station").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Station>("DORDANORModel.FK_EquipmentLocationHistories_Stations", "Station").Value = value;
            }
        }
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<Station> StationReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Station>("DORDANORModel.FK_EquipmentLocationHistories_Stations", "Station");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Station>("DORDANORModel.FK_EquipmentLocationHistories_Stations", "Station", value);
                }
            }
        }

        #endregion
    }
}

#pragma warning restore 1591
