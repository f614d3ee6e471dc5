/*
 * Defines an Entity Framework entity for an owner row: two required scalar columns and one key
 * column, creation and modification fields, and a one-to-many collection of Equipment. Scalar
 * setters bracket each write with change notifications for the tracker and run the value through
 * StructuralObject.SetValidValue to enforce the declared nullability. The Equipment collection
 * lives in the RelationshipManager under "DORDANORModel.FK_Equipments_Owners" rather than in a
 * field.
 */
using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
namespace DORDANOR.Domain
{
    /// <summary>
    /// Entity mapped to the DORDANORModel conceptual type Owner; IsReference=true keeps shared
    /// references and cycles with Equipment intact under data contract serialization.
    /// </summary>
    [EdmEntityType(NamespaceName="DORDANORModel", Name="Owner")]
    [Serializable()]
    [DataContract(IsReference=true)]
    public class Owner : EntityObject
    {
        /// <summary>
        /// Sets only the non-nullable properties, through their setters; ModifiedBy and
        /// ModifiedDate stay null. For example, CreateOwner(5, null, ...) throws a
        /// ConstraintException from the OwnerName setter.
        /// </summary>
        public static Owner CreateOwner(int ownerID, string ownerName, string createdBy, global::System.DateTime createdDate)
        {
            Owner owner = new Owner();
            owner.OwnerID = ownerID;
            owner.OwnerName = ownerName;
            owner.CreatedBy = createdBy;
            owner.CreatedDate = createdDate;
            return owner;
        }
        private int _OwnerID;
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int OwnerID
        {
            get
            {
                return _OwnerID;
            }
            set
            {
                // The inequality guard keeps a same-value assignment from reporting a change,
                // which EF would reject for a key property on a tracked entity.
                if (_OwnerID != value)
                {
                    ReportPropertyChanging("OwnerID");
                    _OwnerID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("OwnerID");
                }
            }
        }
        private string _OwnerName;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public string OwnerName
        {
            get
            {
                return _OwnerName;
            }
            set
            {
                ReportPropertyChanging("OwnerName");
                // No equality check here, so every assignment is reported, even of the current
                // value. Passing false makes null throw.
                _OwnerName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("OwnerName");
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
                // SetValidValue on a DateTime returns it unchanged; an unset CreatedDate is
                // DateTime.MinValue.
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
                // Passing true lets null through, as IsNullable=true declares.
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
                // Null is accepted, so ModifiedDate can be cleared.
                _ModifiedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ModifiedDate");
            }
        }
        /// <summary>
        /// Serialized as a data contract member but skipped by XML and SOAP serialization.
        /// </summary>
        [EdmRelationshipNavigationProperty("DORDANORModel", "FK_Equipments_Owners", "Equipments")]
        [DataMember()]
        [System.Xml.Serialization.XmlIgnore()]
        [System.Xml.Serialization.SoapIgnore()]
        public EntityCollection<Equipment> Equipments
        {
            get
            {
                // A first access creates an empty collection in the manager, so callers can add to
                // it straight away without a null check.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Equipment>("DORDANORModel.FK_Equipments_Owners", "Equipments");
            }
            set
            {
                // Assigning null leaves the existing collection in place; only a non-null
                // collection is adopted.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Equipment>("DORDANORModel.FK_Equipments_Owners", "Equipments", value);
                }
            }
        }
    }
}
