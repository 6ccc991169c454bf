using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System;
using TeldeRex.ObjectModel.Attributes;
using System.Windows.Controls;
using TeldeRex.ObjectModel.Base;

namespace TeldeRex.ObjectModel
{


    /// <summary>
    /// UI layout unit with grouped controls
    /// </summary>
    [PropertyTemplate("Type:UIControlViewModel")]
    [DataContract]
    public class Group : BaseElement
    {
        /// <summary>
        /// Defaults to a one-time, editable group at layer 0 with empty collections.
        /// </summary>
        public Group()
        {
            isOnetime = true;
            itms = new ObservableCollection<BaseElement>();
            cntrls = new ObservableCollection<System.Windows.Controls.Control>();
            this.ControlType = "Group";
            CanChageInnerItems = true;
            // Assigned last because the setter also rewrites CanChageInnerItems, and 0 leaves it
            // true.
            LevelIndex = 0;
        }

        /// <summary>
        /// flag that group is shown only once in storyflow
        /// </summary>
        private bool isOnetime;
		/// <summary>
        /// Gets or sets flag that group is shown only once in storyflow
        /// </summary>
		[DataMember(EmitDefaultValue = false, Name = "iot")]
        public bool IsOnetime
        {
            get { return isOnetime; }
            // Raises the change notification even when the value is unchanged.
            set {
				var old = isOnetime;
				isOnetime = value; 
				OnPropertyChanged("IsOnetime", value, old);
			}
        }



        /// <summary>
        /// Gets or sets flag that group can be changed on the screen (i.e. its item)
        /// </summary>
		[DataMember(EmitDefaultValue = false, Name = "ccii")]
        public Boolean CanChageInnerItems { get; set; }
        /// <summary>
        /// level index for indicating of the current layer
        /// </summary>
        private int levelIndex;
		/// <summary>
        /// Gets or sets level index for indicating of the current layer
        /// </summary>
		[DataMember(EmitDefaultValue = false, Name = "lvlndx")]
        public int LevelIndex
        {
            get { return levelIndex; }
            // Negative values are clamped, e.g. -3 becomes 0. Only layer 0 keeps inner items
            // editable, so 2 sets CanChageInnerItems to false.
            set { 
                levelIndex = value>0?value:0;
                // On load, "ccii" sorts before "lvlndx", so the stored level overwrites the stored
                // CanChageInnerItems.
                CanChageInnerItems = levelIndex == 0;
                OnPropertyChanged("LevelIndex");
            }
        }

        /// <summary>
        /// collection of elements
        /// </summary>
        private ObservableCollection<BaseElement> itms;
		/// <summary>
		/// Gets or sets collection of elements
		/// </summary>
        [DataMember(EmitDefaultValue = false, Name = "itms")]
        public ObservableCollection<BaseElement> Items
        {
            get { return itms; }
            set { itms = value; OnPropertyChanged("Items"); }
        }
        /// <summary>
        /// collection of collections of controls
        /// </summary>
        private ObservableCollection<System.Windows.Controls.Control> cntrls;


        /// <summary>
        /// return recursivelly all controls in current group
        /// </summary>
        /// <returns></returns>
        public override List<BaseElement> GetAllControls()
        {
            var ret = new List<BaseElement>();
            foreach (var item in this.Items)
            {
                
                ret.AddRange(item.GetAllControls());
            }
            return ret;
        }
    }
}
