/*
 * Bindable item holding a type name, description, image URL, and visibility and enabled flags,
 * with change notifications raised through the Model base. A new item starts visible and enabled
 * with an empty description, while TypeName and ImageUrl start null.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using TeldeRex.ObjectModel.Base;

namespace TeldeRex.Misc
{
    public class ResourceItem:Model
    {
        private string _typeName;
        private string _description;
        private string _imageUrl;
        private bool _visible;
        private bool _isEnabled;

        /// <summary>
        /// This is a bool, not the Visibility enumeration, so binding it to UIElement.Visibility
        /// needs a converter.
        /// </summary>
        public bool Visibility
        {
            get { return _visible; }
            set
            {
                if(_visible!=value)
                {
                    _visible = value;
                    // The string passed must match the property name, or bindings to it will not
                    // refresh.
                    OnPropertyChanged("Visibility");
                }
            }
        }

        public string TypeName
        {
            get { return _typeName; }
            set
            {
                if (_typeName != value)
                {
                    _typeName = value;
                    OnPropertyChanged("TypeName");
                }
            }
        }

        public string Description
        {
            get { return _description; }
            set
            {
                if (_description != value)
                {
                    _description = value;
                    OnPropertyChanged("Description");
                }
            }
        }

        public string ImageUrl
        {
            get { return _imageUrl; }
            set
            {
                if (_imageUrl != value)
                {
                    _imageUrl = value;
                    OnPropertyChanged("ImageUrl");
                }
            }
        }

        public bool IsEnabled
        {
            get { return _isEnabled; }
            set
            {
                // Unlike the other setters there is no equality check, so assigning the same value
                // still raises PropertyChanged.
                _isEnabled = value;
                OnPropertyChanged("IsEnabled");
            }
        }
 
        public ResourceItem()
        {
            _description = String.Empty;
            _visible = true;
            _isEnabled = true;
        }
    }
}
