/*
 * Defines an Entity Framework entity for a reminder user, keyed by a string UserID, with required
 * name, email, active flag and creation fields, and optional phone and modification fields. Each
 * scalar setter reports the change to the tracker before and after the write. Each setter also
 * checks nullability with StructuralObject.SetValidValue, which throws for null on required string
 * columns. The one-to-many collection of EquipmentMaintenanceReminder entities is held by the
 * RelationshipManager under the relationship
 * "DORDANORModel.FK_EquipmentMaintenanceReminders_ReminderUsers".
 */
using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
namespace DORDANOR.Domain
{
    /// <summary>
    /// Entity mapped to the DORDANORModel type ReminderUser; unlike the other entities its key is a
    /// string, not an int.
    /// </summary>
    [EdmEntityType(NamespaceName="DORDANORModel", Name="ReminderUser")]
    [Serializable()]
    [DataContract(IsReference=true)]
    public class ReminderUser : EntityObject
    {
        /// <summary>
        /// Sets the six non-nullable properties through their setters, leaving PhoneNo, ModifiedBy
        /// and ModifiedDate null. A null userName, email or createdBy throws a ConstraintException
        /// from the matching setter.
        /// </summary>
        public static ReminderUser CreateReminderUser(string userID, string userName, string email, bool isActive, string createdBy, global::System.DateTime createdDate)
        {
            ReminderUser reminderUser = new ReminderUser();
            reminderUser.UserID = userID;
            reminderUser.UserName = userName;
            reminderUser.Email = email;
            reminderUser.IsActive = isActive;
            reminderUser.CreatedBy = createdBy;
            reminderUser.CreatedDate = createdDate;
            return reminderUser;
        }
        private string _UserID;
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public string UserID
        {
            get
            {
                return _UserID;
            }
            set
            {
                // String != compares by value and is case-sensitive, so "abc" then "abc" reports
                // nothing, while "abc" then "ABC" counts as a key change. EF rejects that change
                // on a tracked entity.
                if (_UserID != value)
                {
                    ReportPropertyChanging("UserID");
                    // Passing false makes SetValidValue throw when a non-null key is replaced by
                    // null.
                    _UserID = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("UserID");
                }
            }
        }
        private string _UserName;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public string UserName
        {
            get
            {
                return _UserName;
            }
            set
            {
                ReportPropertyChanging("UserName");
                _UserName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("UserName");
            }
        }
        private string _Email;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public string Email
        {
            get
            {
                return _Email;
            }
            set
            {
                ReportPropertyChanging("Email");
                // Required column: null throws, but an empty or malformed string is accepted,
                // since only nullability is checked here.
                _Email = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Email");
            }
        }
        private string _PhoneNo;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string PhoneNo
        {
            get
            {
                return _PhoneNo;
            }
            set
            {
                ReportPropertyChanging("PhoneNo");
                // Passing true makes PhoneNo the only optional string besides ModifiedBy, so null
                // clears it.
                _PhoneNo = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PhoneNo");
            }
        }
        private bool _IsActive;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public bool IsActive
        {
            get
            {
                return _IsActive;
            }
            set
            {
                ReportPropertyChanging("IsActive");
                // A bool cannot be null, so SetValidValue returns it as is; an unset IsActive is
                // false.
                _IsActive = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsActive");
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
                // An unset CreatedDate stays DateTime.MinValue, as value types have no null to
                // reject.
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
                // Null is allowed here, matching IsNullable=true.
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
                // The Nullable overload accepts null, clearing the date.
                _ModifiedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ModifiedDate");
            }
        }
        [EdmRelationshipNavigationProperty("DORDANORModel", "FK_EquipmentMaintenanceReminders_ReminderUsers", "EquipmentMaintenanceReminders")]
        [DataMember()]
        [System.Xml.Serialization.XmlIgnore()]
        [System.Xml.Serialization.SoapIgnore()]
        public EntityCollection<EquipmentMaintenanceReminder> EquipmentMaintenanceReminders
        {
            get
            {
                // The manager creates an empty collection on first access and returns that same
                // tracked collection afterwards.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EquipmentMaintenanceReminder>("DORDANORModel.FK_EquipmentMaintenanceReminders_ReminderUsers", "EquipmentMaintenanceReminders");
            }
            set
            {
                // A null assignment is ignored; a non-null collection is adopted as this end of
                // the relationship.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EquipmentMaintenanceReminder>("DORDANORModel.FK_EquipmentMaintenanceReminders_ReminderUsers", "EquipmentMaintenanceReminders", value);
                }
            }
        }
    }
}
