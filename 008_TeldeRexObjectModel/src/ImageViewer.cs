/*
 * Defines a mobile and tablet image viewer whose only setting is Address, a string that starts as
 * placeholder text.
 */
using System;
using System.Runtime.Serialization;
using TeldeRex.ObjectModel.Attributes;
using TeldeRex.ObjectModel.Base;

namespace TeldeRex.ObjectModel
{
    [ProjectType(ProjectFilterType.Mobile | ProjectFilterType.Tablet)]
    [DataContract]
    public class ImageViewer : BaseElement
    {
        string mAddress;

        public ImageViewer() : base()
        {
            mAddress = "no filepath";
        }



        public String Address
        {
            get
            {
                return mAddress;
            }

            // There is no equality check, so every assignment, even of the same string, raises a
            // notification. Address has no DataMember, so data contract serialization leaves it
            // out.
            set
            {
                var oldVal = mAddress;
                mAddress = value;
                OnPropertyChanged("Address", mAddress, oldVal);
            }
        }
    }
}
