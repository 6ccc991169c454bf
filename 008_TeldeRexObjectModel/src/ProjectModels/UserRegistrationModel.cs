/*
 * Bindable registration data: a user id, name, email and password. Each setter raises a change
 * notification through Model only when the new value differs from the stored one.
 */
using System;
using TeldeRex.ObjectModel.Base;

namespace TeldeRex.ObjectModel.ProjectModels
{
   public class UserRegistrationModel : Model
    {
       private System.Guid _userID;
       public Guid UserID
       {
           get { return _userID; }
           // Guid compares by value, so assigning an equal id raises no notification.
           set { if(value!=_userID){
               _userID=value;
               OnPropertyChanged("UserID");
           }
               
           }
       }
       private string _userName;
       public string UserName { get { return _userName; }
        set {
                // String != compares content rather than reference, so assigning the same text
                // again stays silent.
                if (value != _userName)
                {
                    _userName = value;
                    OnPropertyChanged("UserName");
                }
        }
        }
        private string _userEmail;
       public string UserEmail { get { return _userEmail; }
           set
           {
               if (value != _userEmail)
               {
                   _userEmail = value;
                   OnPropertyChanged("UserEmail");
               }
           }
       }
       private string _userPasword;
       public string  UserPasword
        { 
           get { return _userPasword; }
           set
           {
               if (value != _userPasword)
               {
                   _userPasword = value;
                   OnPropertyChanged("UserPasword");
               }
           }
        }
    }
}
