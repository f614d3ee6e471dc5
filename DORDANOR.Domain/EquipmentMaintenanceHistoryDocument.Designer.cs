#pragma warning disable 1591

namespace DORDANOR.Domain
{
	#region 实体
	
	/// <summary>
	/// EquipmentMaintenanceHistoryDocument
	/// </summary>
	[global::System.Serializable]
	[global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DORDANORModel", Name="EquipmentMaintenanceHistoryDocument")]
	[global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
	public partial class EquipmentMaintenanceHistoryDocument : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
	{
	
		#region Factory Method
	
		/// <summary>
		/// Create a new EquipmentMaintenanceHistoryDocument object.
		/// </summary>
		/// <param name="maintenance">Initial value of the Maintenance property.</param>
		/// <param name="equipmentID">Initial value of the EquipmentID property.</param>
		/// <param name="maintainDate">Initial value of the MaintainDate property.</param>
		/// <param name="docID">Initial value of the DocID property.</param>
		/// <param name="createdBy">Initial value of the CreatedBy property.</param>
		/// <param name="createdDate">Initial value of the CreatedDate property.</param>
		public static EquipmentMaintenanceHistoryDocument CreateEquipmentMaintenanceHistoryDocument(global::System.String maintenance, global::System.String equipmentID, global::System.DateTime maintainDate, global::System.Int32 docID, global::System.String createdBy, global::System.DateTime createdDate)
		{
			EquipmentMaintenanceHistoryDocument equipmentMaintenanceHistoryDocument = new EquipmentMaintenanceHistoryDocument();
			equipmentMaintenanceHistoryDocument.Maintenance = maintenance;
			equipmentMaintenanceHistoryDocument.EquipmentID = equipmentID;
			equipmentMaintenanceHistoryDocument.MaintainDate = maintainDate;
			equipmentMaintenanceHistoryDocument.DocID = docID;
			equipmentMaintenanceHistoryDocument.CreatedBy = createdBy;
			equipmentMaintenanceHistoryDocument.CreatedDate = createdDate;
			return equipmentMaintenanceHistoryDocument;
		}

		#endregion
		#region Primitive Properties
	
		/// <summary>
		/// Maintenance
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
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
					OnMaintenanceChanging(value);
					ReportPropertyChanging("Maintenance");
					_Maintenance = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
					ReportPropertyChanged("Maintenance");
					OnMaintenanceChanged();
				}
			}
		}
		private global::System.String _Maintenance;
		partial void OnMaintenanceChanging(global::System.String value);
		partial void OnMaintenanceChanged();
	
		/// <summary>
		/// EquipmentID
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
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
					OnEquipmentIDChanging(value);
					ReportPropertyChanging("EquipmentID");
					_EquipmentID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
					ReportPropertyChanged("EquipmentID");
					OnEquipmentIDChanged();
				}
			}
		}
		private global::System.String _EquipmentID;
		partial void OnEquipmentIDChanging(global::System.String value);
		partial void OnEquipmentIDChanged();
	
		/// <summary>
		/// MaintainDate
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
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
					OnMaintainDateChanging(value);
					ReportPropertyChanging("MaintainDate");
					_MaintainDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
					ReportPropertyChanged("MaintainDate");
					OnMaintainDateChanged();
				}
			}
		}
		private global::System.DateTime _MaintainDate;
		partial void OnMaintainDateChanging(global::System.DateTime value);
		partial void OnMaintainDateChanged();
	
		/// <summary>
		/// DocID
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		public global::System.Int32 DocID
		{
			get
			{
				return _DocID;
			}
			set
			{
				if (_DocID != value)
				{
					OnDocIDChanging(value);
					ReportPropertyChanging("DocID");
					_DocID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
					ReportPropertyChanged("DocID");
					OnDocIDChanged();
				}
			}
		}
		private global::System.Int32 _DocID;
		partial void OnDocIDChanging(global::System.Int32 value);
		partial void OnDocIDChanged();
	
		/// <summary>
		/// CreatedBy
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		public global::System.String CreatedBy
		{
			get
			{
				return _CreatedBy;
			}
			set
			{
				OnCreatedByChanging(value);
				ReportPropertyChanging("CreatedBy");
				_CreatedBy = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
				ReportPropertyChanged("CreatedBy");
				OnCreatedByChanged();
			}
		}
		private global::System.String _CreatedBy;
		partial void OnCreatedByChanging(global::System.String value);
		partial void OnCreatedByChanged();
	
		/// <summary>
		/// CreatedDate
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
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
				_CreatedDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
				ReportPropertyChanged("CreatedDate");
				OnCreatedDateChanged();
			}
		}
		private global::System.DateTime _CreatedDate;
		partial void OnCreatedDateChanging(global::System.DateTime value);
		partial void OnCreatedDateChanged();

		#endregion

		#region Navigation Properties
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DORDANORModel", "FK_EquipmentMaintenanceHistoryDocuments_Documents", "Documents")]
		public global::DORDANOR.Domain.Document Document
		{
			get
			{
				return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DORDANOR.Domain.Document>("DORDANORModel.FK_EquipmentMaintenanceHistoryDocuments_Documents", "Documents").Value;
			}
			set
			{
				((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DORDANOR.Domain.Document>("DORDANORModel.FK_EquipmentMaintenanceHistoryDocuments_Documents", "Documents").Value = value;
			}
		}
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<global::DORDANOR.Domain.Document> DocumentReference
		{
			get
			{
				return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DORDANOR.Domain.Document>("DORDANORModel.FK_EquipmentMaintenanceHistoryDocuments_Documents", "Documents");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::DORDANOR.Domain.Document>("DORDANORModel.FK_EquipmentMaintenanceHistoryDocuments_Documents", "Documents", value);
				}
			}
		}
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DORDANORModel", "FK_EquipmentMaintenanceHistoryDocuments_EquipmentMaintenanceHistories", "EquipmentMaintenanceHistories")]
		public global::DORDANOR.Domain.EquipmentMaintenanceHistory EquipmentMaintenanceHistory
		{
			get
			{
				return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DORDANOR.Domain.EquipmentMaintenanceHistory>("DORDANORModel.FK_EquipmentMaintenanceHistoryDocuments_EquipmentMaintenanceHistories", "EquipmentMaintenanceHistories").Value;
			}
			set
			{
				((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DORDANOR.Domain.EquipmentMaintenanceHistory>("DORDANORModel.FK_EquipmentMaintenanceHistoryDocuments_EquipmentMaintenanceHistories", "EquipmentMaintenanceHistories").Value = value;
			}
		}
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.ComponentModel.Browsable(false)]
		public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<global::DORDANOR.Domain.EquipmentMaintenanceHistory> EquipmentMaintenanceHistoryReference
		{
			get
			{
				return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DORDANOR.Domain.EquipmentMaintenanceHistory>("DORDANORModel.FK_EquipmentMaintenanceHistoryDocuments_EquipmentMaintenanceHistories", "EquipmentMaintenanceHistories");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::DORDANOR.Domain.EquipmentMaintenanceHistory>("DORDANORModel.FK_EquipmentMaintenanceHistoryDocuments_EquipmentMaintenanceHistories", "EquipmentMaintenanceHistories", value);
				}
			}
		}

		#endregion
	
	}
	
	#endregion
	

}

#pragma warning restore 1591
