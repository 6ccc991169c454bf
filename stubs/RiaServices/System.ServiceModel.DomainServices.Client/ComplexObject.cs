// Stand-in for System.ServiceModel.DomainServices.Client.ComplexObject (WCF RIA Services client): the base of the
// generated DTO types. It validates property values against their data-annotation attributes and raises PropertyChanged.
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace System.ServiceModel.DomainServices.Client
{
    [DataContract]
    public abstract class ComplexObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaiseDataMemberChanging(string propertyName)
        {
        }

        protected void RaiseDataMemberChanged(string propertyName)
        {
            RaisePropertyChanged(propertyName);
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>Throws a ValidationException when the value breaks one of the property's data-annotation attributes.</summary>
        protected void ValidateProperty(string propertyName, object value)
        {
            Validator.ValidateProperty(value, new ValidationContext(this) { MemberName = propertyName });
        }
    }
}
